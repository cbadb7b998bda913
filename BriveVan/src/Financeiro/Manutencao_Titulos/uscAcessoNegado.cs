using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan.Financeiro.Manutencao_Titulos
{
    /// <summary>
    /// Written from its caller (frmManutencao_Titulos, which docks it in the filter panel until a section is selected, and
    /// leaves it there when the user has neither the payable nor the receivable right): the access-denied notice.
    /// </summary>
    public class uscAcessoNegado : XtraUserControl
    {
        public uscAcessoNegado()
        {
            Name = "uscAcessoNegado";
            LabelControl labelControl_Mensagem = new LabelControl
            {
                Name = "labelControl_Mensagem",
                Dock = DockStyle.Fill,
                AutoSizeMode = LabelAutoSizeMode.None,
                Text = "Acesso negado. Você não tem permissão para acessar as contas a pagar nem as contas a receber."
            };
            labelControl_Mensagem.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            Controls.Add(labelControl_Mensagem);
        }
    }
}
