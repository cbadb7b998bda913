using System.Windows.Forms;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Orcamento
{
    /// <summary>
    /// Information centre of a budget (opened from the customer centre and the connector): Carregar reads the budget
    /// by its Pkey or ID through clsOrcamento and the form shows its data.
    /// </summary>
    public class frmInfo_ORC : DevExpress.XtraEditors.XtraForm
    {
        private PropertyGrid propertyGrid_Orcamento = new PropertyGrid { Dock = DockStyle.Fill, HelpVisible = false, ToolbarVisible = false, Name = "propertyGrid_Orcamento" };

        public frmInfo_ORC()
        {
            Text = "Orçamento";
            Width = 700;
            Height = 600;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(propertyGrid_Orcamento);
        }

        /// <summary>Reads the budget with objOrcamento's Pkey (or ID); false when no budget has it.</summary>
        public bool Carregar(clsOrcamento objOrcamento)
        {
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            try
            {
                clsOrcamento objCarregado = new clsOrcamento(Util.Sessao.Sessao_Atual, objConexao) { Pkey = objOrcamento.Pkey, ID = objOrcamento.ID };
                if (!objCarregado.Carregar()) return false;
                Text = "Orçamento " + objCarregado.ID;
                propertyGrid_Orcamento.SelectedObject = objCarregado;
                return true;
            }
            finally
            {
                objConexao.Fechar();
            }
        }
    }
}
