using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Manutencao_Clientes.Cliente
{
    /// <summary>
    /// "Observações gerais" section of the customer register: the customer's general notes
    /// (clsCliente.Observacoes_Gerais, saved by clsCliente as cust_memo).
    /// </summary>
    public class uscCad_Cliente_Observacoes : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Cliente
    {
        protected clsCliente myCliente;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Observacoes" };

        public clsCliente Cliente { set { myCliente = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Cliente { get; set; }

        /// <summary>
        /// The customer field this section shows and saves.
        /// </summary>
        protected virtual string Observacao
        {
            get => myCliente.Observacoes_Gerais;
            set => myCliente.Observacoes_Gerais = value;
        }

        public uscCad_Cliente_Observacoes()
        {
            Dock = DockStyle.Fill;
            Controls.Add(memoEdit_Observacoes);
        }

        public void Carregar()
        {
            memoEdit_Observacoes.Text = Observacao;
        }

        public void Limpar()
        {
            memoEdit_Observacoes.Text = string.Empty;
        }

        public void Salvar()
        {
            Observacao = memoEdit_Observacoes.Text;
        }

        /// <summary>
        /// Free text: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
