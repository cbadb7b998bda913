using System;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// Fixed header of the product register: code, description and active flag. Enter in the code field searches
    /// the typed code, F3 opens the search (CALTARIX_Procurar, which the form hands to its CRUD component).
    /// </summary>
    public class uscCad_Produto_Fixo : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        private clsProduto myProduto;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Codigo" };
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_Descricao" };
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit { Dock = DockStyle.Top, Name = "checkEdit_Ativo", Text = "Ativo" };

        public event EventHandler<CALTARIXCad_Busca_EventArgs> CALTARIX_Procurar;

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        /// <summary>The code shown in the header.</summary>
        public string Codigo { set { textEdit_Codigo.Text = (value ?? string.Empty).Trim(); } }

        public uscCad_Produto_Fixo()
        {
            Dock = DockStyle.Top;
            Height = 110;
            Controls.Add(checkEdit_Ativo);
            Controls.Add(textEdit_Descricao);
            Controls.Add(new Label { Text = "Descrição", Dock = DockStyle.Top });
            Controls.Add(textEdit_Codigo);
            Controls.Add(new Label { Text = "Código", Dock = DockStyle.Top });

            textEdit_Codigo.KeyDown += (s, e) =>
            {
                // A read-only code (a record being edited) starts no search.
                if (textEdit_Codigo.Properties.ReadOnly) return;
                if (e.KeyCode == Keys.Return && !string.IsNullOrWhiteSpace(textEdit_Codigo.Text))
                    CALTARIX_Procurar?.Invoke(this, new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_ENTER, Codigo_1 = textEdit_Codigo.Text.Trim() });
                else if (e.KeyCode == Keys.F3)
                    CALTARIX_Procurar?.Invoke(this, new CALTARIXCad_Busca_EventArgs { Origem_Solicitacao = CALTARIXCad_Busca_EventArgs.eModo_Busca.Tecla_F3 });
            };
        }

        /// <summary>Unlocks the code field after the section was locked, so a code can still be typed to search.</summary>
        public void Habilitar_Codigo()
        {
            textEdit_Codigo.Enabled = true;
            textEdit_Codigo.Properties.ReadOnly = false;
        }

        public void Carregar()
        {
            textEdit_Codigo.Text = myProduto.Codigo;
            textEdit_Descricao.Text = myProduto.Descricao;
            checkEdit_Ativo.Checked = myProduto.Ativo;
        }

        public void Limpar()
        {
            textEdit_Codigo.Text = textEdit_Descricao.Text = string.Empty;
            checkEdit_Ativo.Checked = true;
        }

        public void Salvar()
        {
            myProduto.Codigo = textEdit_Codigo.Text.Trim();
            myProduto.Descricao = textEdit_Descricao.Text;
            myProduto.Ativo = checkEdit_Ativo.Checked;
        }

        /// <summary>
        /// Nothing to check here.
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
