using System;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.CALTARIXCadastroCRUD;
using BriveVan.Objetos;

namespace BriveVan.Cadastros.Produto
{
    /// <summary>
    /// "IBS/CBS" section of the product register: the product's IBS/CBS tax situation and tax classification (clsProduto.CST_IBS_CBS_ID, IBS_CBS_cClassTrib_ID).
    /// </summary>
    public class uscCad_Produto_IBSCBS : DevExpress.XtraEditors.XtraUserControl, I_uscCad_Produto
    {
        private clsProduto myProduto;
        private DevExpress.XtraEditors.TextEdit textEdit_CST_IBS_CBS_ID = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_CST_IBS_CBS_ID" };
        private DevExpress.XtraEditors.TextEdit textEdit_IBS_CBS_cClassTrib_ID = new DevExpress.XtraEditors.TextEdit { Dock = DockStyle.Top, Name = "textEdit_IBS_CBS_cClassTrib_ID" };

        public clsProduto Produto { set { myProduto = value; } }

        public CALTARIXCadastroCRUD caltarixCadastroCRUD_Produto { get; set; }

        public uscCad_Produto_IBSCBS()
        {
            Dock = DockStyle.Fill;
            AutoScroll = true;
            // Docked controls are laid out from the last added, so the fields are added bottom first.
            Controls.Add(textEdit_IBS_CBS_cClassTrib_ID);
            Controls.Add(new Label { Text = "Classificação tributária (cClassTrib)", Dock = DockStyle.Top });
            Controls.Add(textEdit_CST_IBS_CBS_ID);
            Controls.Add(new Label { Text = "CST IBS/CBS", Dock = DockStyle.Top });
        }

        public void Carregar()
        {
            textEdit_CST_IBS_CBS_ID.Text = myProduto.CST_IBS_CBS_ID;
            textEdit_IBS_CBS_cClassTrib_ID.Text = myProduto.IBS_CBS_cClassTrib_ID;
        }

        public void Limpar()
        {
            textEdit_CST_IBS_CBS_ID.Text = string.Empty;
            textEdit_IBS_CBS_cClassTrib_ID.Text = string.Empty;
        }

        public void Salvar()
        {
            // The IDs are set through the objects (clsProduto keeps their IDs); a blank field clears them.
            myProduto.CST_IBS_CBS = string.IsNullOrWhiteSpace(textEdit_CST_IBS_CBS_ID.Text) ? null : new BriveVan.Objetos.SPED.clsSPED_NFe_CST_IBS_CBS(Util.Sessao.Sessao_Atual) { ID = textEdit_CST_IBS_CBS_ID.Text.Trim() };
            myProduto.IBS_CBS_cClassTrib = string.IsNullOrWhiteSpace(textEdit_IBS_CBS_cClassTrib_ID.Text) ? null : new BriveVan.Objetos.SPED.clsSPED_NFe_cClassTrib_IBS_CBS(Util.Sessao.Sessao_Atual) { ID = textEdit_IBS_CBS_cClassTrib_ID.Text.Trim() };
        }

        /// <summary>
        /// Values of the product's own record: nothing to check here (clsProduto checks what it saves).
        /// </summary>
        public void Validar(_Util.Seguranca.clsRestricoes objRestricoes)
        {
        }
    }
}
