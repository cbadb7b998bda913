using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace BriveVan._Util.Seguranca
{
    /// <summary>
    /// The message at the top of the restrictions dialog (frmRestricoes): what the list is and who may authorize it.
    /// </summary>
    public class uscRestricoes_Painel_Mensagem : XtraUserControl
    {
        public uscRestricoes_Painel_Mensagem()
        {
            Dock = DockStyle.Fill;
            Controls.Add(new LabelControl
            {
                Dock = DockStyle.Fill,
                AutoSizeMode = LabelAutoSizeMode.None,
                Text = "Esta operação possui restrições. Cada item pendente deve ser autorizado por um usuário com atributo de " +
                       "gerência e com direito à diretiva do item; informe as credenciais em Autorizar (todos os itens) ou no botão do item."
            });
        }
    }
}
