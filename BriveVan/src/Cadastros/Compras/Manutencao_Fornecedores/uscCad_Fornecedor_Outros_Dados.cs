using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    /// <summary>
    /// "Outros dados" section of the supplier register: marketing class and the note printed on every purchase order
    /// (clsFornecedor.Mkt_Classe, Observacao_Fixa_Pedido_Compra; site and business group stand in the Geral and Fixo
    /// sections).
    /// </summary>
    public class uscCad_Fornecedor_Outros_Dados : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Fornecedor
    {
        private clsFornecedor myFornecedor;
        private DevExpress.XtraEditors.TextEdit textEdit_Mkt_Classe = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Mkt_Classe" };
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao_Pedido_Compra = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacao_Pedido_Compra" };

        public clsFornecedor Fornecedor { set { myFornecedor = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        public uscCad_Fornecedor_Outros_Dados()
        {
            Dock = DockStyle.Fill;
            // Docked controls are laid out from the last added: the note fills what the lines above leave.
            Controls.Add(memoEdit_Observacao_Pedido_Compra);
            Controls.Add(new Label { Text = "Observação fixa do pedido de compra", Dock = DockStyle.Top });
            Controls.Add(textEdit_Mkt_Classe);
            Controls.Add(new Label { Text = "Classe de marketing", Dock = DockStyle.Top });
        }

        public void Carregar()
        {
            textEdit_Mkt_Classe.Text = myFornecedor.Mkt_Classe;
            memoEdit_Observacao_Pedido_Compra.Text = myFornecedor.Observacao_Fixa_Pedido_Compra;
        }

        public void Limpar()
        {
            textEdit_Mkt_Classe.Text = memoEdit_Observacao_Pedido_Compra.Text = string.Empty;
        }

        public void Salvar()
        {
            myFornecedor.Mkt_Classe = textEdit_Mkt_Classe.Text;
            myFornecedor.Observacao_Fixa_Pedido_Compra = memoEdit_Observacao_Pedido_Compra.Text;
        }

        /// <summary>
        /// Free text: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
