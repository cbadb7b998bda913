/*
 * Shows a read-only text summary of the supplier's identifying data, built by Carregar from the
 * clsFornecedor set through Fornecedor. Salvar and Validar do nothing, so this section never
 * changes the supplier. The text is refreshed only when Carregar is called again.
 */
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Compras.Manutencao_Fornecedores
{
    /// <summary>
    /// "Resumo" section of the supplier register: the loaded supplier's main data, read only.
    /// </summary>
    public class uscCad_Fornecedor_Resumo : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Fornecedor
    {
        private clsFornecedor myFornecedor;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Resumo = new DevExpress.XtraEditors.MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Resumo" };

        public clsFornecedor Fornecedor { set { myFornecedor = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Fornecedor { get; set; }

        public uscCad_Fornecedor_Resumo()
        {
            Dock = DockStyle.Fill;
            memoEdit_Resumo.Properties.ReadOnly = true;
            Controls.Add(memoEdit_Resumo);
        }

        public void Carregar()
        {
            // Each of the eight lines is a label followed by its value, and the lines are joined
            // with Environment.NewLine. A code of "12" gives "Código: 12" on the first line. A
            // null value concatenates as empty, so a missing CPF shows "CPF: " without throwing.
            memoEdit_Resumo.Text = string.Join(System.Environment.NewLine,
                "Código: " + myFornecedor.Codigo,
                "Razão social: " + myFornecedor.Razao_Social,
                "Fantasia: " + myFornecedor.Fantasia,
                "CNPJ: " + myFornecedor.CNPJ,
                "CPF: " + myFornecedor.CPF,
                "IE/RG: " + myFornecedor.IE_RG,
                "E-mail comercial: " + myFornecedor.Email_Comercial,
                "Site: " + myFornecedor.Site);
        }

        public void Limpar()
        {
            memoEdit_Resumo.Text = string.Empty;
        }

        /// <summary>
        /// Read only: nothing to save.
        /// </summary>
        public void Salvar()
        {
        }

        /// <summary>
        /// Read only: nothing to check.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
