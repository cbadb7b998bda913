using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Objetos;
using BriveVan._Util.Seguranca;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// "Fiscal" tab of the Quick System (frmCodigo_Inteligente): the registration data of the product being built. The
    /// form sets the product (new: type, SPED item type, unit and manufacturer preset; loaded: the stored product) and
    /// calls Carregar; the NCM is typed here and Salvar writes it into the product, which the form then saves. The other
    /// data are shown as the form set them.
    /// </summary>
    public class uscCodigo_Inteligente_Cadastro : XtraUserControl
    {
        private TextEdit textEdit_NCM = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_NCM" };
        private TextEdit textEdit_Tipo_Produto = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Tipo_Produto" };
        private TextEdit textEdit_SPED_Tipo_Item = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_SPED_Tipo_Item" };
        private TextEdit textEdit_Unidade = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Unidade" };
        private TextEdit textEdit_Fabricante = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Fabricante" };

        public clsProduto Produto { get; set; }

        public uscCodigo_Inteligente_Cadastro()
        {
            Criar_Linha("Fabricante:", textEdit_Fabricante);
            Criar_Linha("Unidade:", textEdit_Unidade);
            Criar_Linha("Tipo de Item (SPED):", textEdit_SPED_Tipo_Item);
            Criar_Linha("Tipo de Produto:", textEdit_Tipo_Produto);
            Criar_Linha("NCM:", textEdit_NCM);
            Name = "uscCodigo_Inteligente_Cadastro";

            textEdit_Tipo_Produto.Properties.ReadOnly = true;
            textEdit_SPED_Tipo_Item.Properties.ReadOnly = true;
            textEdit_Unidade.Properties.ReadOnly = true;
            textEdit_Fabricante.Properties.ReadOnly = true;
        }

        private void Criar_Linha(string sTexto, Control objControle)
        {
            Panel objLinha = new Panel { Dock = DockStyle.Top, Height = 26, Padding = new Padding(5, 3, 5, 3) };
            objLinha.Controls.Add(objControle);
            objLinha.Controls.Add(new LabelControl { Text = sTexto, Dock = DockStyle.Left, AutoSizeMode = LabelAutoSizeMode.None, Width = 130 });
            Controls.Add(objLinha);
        }

        public void Carregar()
        {
            if (Produto == null) return;
            textEdit_NCM.Text = Produto.NCM;
            textEdit_Tipo_Produto.Text = Produto.Tipo_Produto?.ID;
            textEdit_SPED_Tipo_Item.Text = Produto.SPED_Tipo_Item?.ID;
            textEdit_Unidade.Text = Produto.Unidade_Medida?.ID;
            textEdit_Fabricante.Text = Produto.Fabricante?.ID;
        }

        /// <summary>
        /// No field of this tab is required.
        /// </summary>
        public void Validar(clsRestricoes objRestricoes) { }

        public void Salvar()
        {
            Produto.NCM = textEdit_NCM.Text.Trim();
        }
    }
}
