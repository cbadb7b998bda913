using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Especifico.FENVETOR.Produto_Encomenda
{
    // Designer half of frmProduto_Encomenda, missing from the first commit and written from the other pieces: the
    // controls they declare (frmProduto_Encomenda.cs) and read, laid out plainly in one layout control. Left: the
    // catalogue cascade (supplier, type, name, finish, covering, dimensions, line, designer), the product's data
    // and descriptions; right: the photo and its buttons. The "Adicionais" tab holds code and family, which the
    // Chamador setter enables for "PC" only; cost, price and IPI are shown as Moty_Pkey/Sopo_Pkey decide.
    partial class frmProduto_Encomenda
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Cadastro = new LayoutControl();
            this.Root = new LayoutControlGroup();
            this.layoutControlGroup_Dados = new LayoutControlGroup();
            this.tabbedControlGroup1 = new TabbedControlGroup();
            this.layoutControlGroup1 = new LayoutControlGroup();
            this.layoutControlGroup_Adicionais = new LayoutControlGroup();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);

            this.simpleButton_Planilha_Fornecedor = new DevExpress.XtraEditors.SimpleButton { Text = "Lista de Fornecedores" };
            this.simpleButton_Colar = new DevExpress.XtraEditors.SimpleButton { Text = "Colar" };
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton { Text = "Limpar" };
            this.searchLookUpEdit_Fornecedor = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.searchLookUpEdit_Tipo_Produto = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEdit_Nome = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Acabamento_Fixo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Acabamento_Variavel = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Revestimento_Fixo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Revestimento_Variavel = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Dimensoes = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Largura = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Profundidade = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Altura = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.searchLookUpEdit_Linha_Produto = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.comboBoxEdit_Designer = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEdit_Info_Adicional = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ref_Fornecedor = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_UN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoTextEditNumero_Entrega = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Preco = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_Custo = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.evranoTextEditNumero_IPI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Descricao_Tecnica = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.uscFiltro_Familia_N3_searchLookUpEdit_Familia = new BriveVan.Consultas.Filtros.uscFiltro_Familia_N3_searchLookUpEdit();
            this.pictureEdit_Imagem = new DevExpress.XtraEditors.PictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Foto_Add_Disco = new DevExpress.XtraEditors.SimpleButton { Text = "Disco" };
            this.simpleButton_Foto_Add_Galeria = new DevExpress.XtraEditors.SimpleButton { Text = "Galeria" };
            this.simpleButton_Colar_Imagem = new DevExpress.XtraEditors.SimpleButton { Text = "Colar" };
            this.simpleButton_Foto_Limpar = new DevExpress.XtraEditors.SimpleButton { Text = "Limpar" };

            this.layoutControl_Cadastro.SuspendLayout();
            this.SuspendLayout();

            this.searchLookUpEdit_Fornecedor.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Tipo_Produto.Properties.View = this.gridView1;
            this.searchLookUpEdit_Linha_Produto.Properties.View = this.gridView2;
            this.evranoTextEditNumero_Largura.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Profundidade.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Altura.Mascara = "#,###,###,##0.00";
            this.evranoTextEditNumero_Entrega.Mascara = "#####0";
            this.pictureEdit_Imagem.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;

            // Photo buttons in one row under the picture.
            Button_In_Panel(this.simpleButton_Foto_Add_Disco, 0);
            Button_In_Panel(this.simpleButton_Foto_Add_Galeria, 1);
            Button_In_Panel(this.simpleButton_Colar_Imagem, 2);
            Button_In_Panel(this.simpleButton_Foto_Limpar, 3);

            // Left column: one row per field, label text on the layout item, editor at x = 140.
            int y = 10;
            this.layoutControlItem_Planilha = Item(this.Root, this.simpleButton_Planilha_Fornecedor, 140, y, 160, 26, "");
            Item(this.Root, this.simpleButton_Colar, 305, y, 90, 26, "");
            Item(this.Root, this.simpleButton_Limpar, 400, y, 90, 26, "");
            y += 34;
            LayoutControlGroup g = this.layoutControlGroup_Dados;
            g.Text = "Dados do Produto";
            Item(g, this.searchLookUpEdit_Fornecedor, 140, y, 420, 20, "Fornecedor"); y += 26;
            Item(g, this.searchLookUpEdit_Tipo_Produto, 140, y, 420, 20, "Tipo de Produto"); y += 26;
            Item(g, this.comboBoxEdit_Nome, 140, y, 420, 20, "Nome"); y += 26;
            Item(g, this.comboBoxEdit_Acabamento_Fixo, 140, y, 205, 20, "Acabamento");
            Item(g, this.textEdit_Acabamento_Variavel, 355, y, 205, 20, ""); y += 26;
            Item(g, this.comboBoxEdit_Revestimento_Fixo, 140, y, 205, 20, "Revestimento");
            Item(g, this.textEdit_Revestimento_Variavel, 355, y, 205, 20, ""); y += 26;
            Item(g, this.comboBoxEdit_Dimensoes, 140, y, 420, 20, "Dimensões"); y += 26;
            Item(g, this.evranoTextEditNumero_Largura, 140, y, 130, 20, "Largura");
            Item(g, this.evranoTextEditNumero_Profundidade, 285, y, 130, 20, "Profundidade");
            Item(g, this.evranoTextEditNumero_Altura, 430, y, 130, 20, "Altura"); y += 26;
            Item(g, this.searchLookUpEdit_Linha_Produto, 140, y, 420, 20, "Linha do Produto"); y += 26;
            Item(g, this.comboBoxEdit_Designer, 140, y, 420, 20, "Designer"); y += 26;
            Item(g, this.textEdit_Info_Adicional, 140, y, 420, 20, "Informações Adicionais"); y += 26;
            Item(g, this.textEdit_ref_Fornecedor, 140, y, 420, 20, "Ref. Fornecedor"); y += 26;
            Item(g, this.comboBoxEdit_UN, 140, y, 130, 20, "Unidade");
            Item(g, this.evranoTextEditNumero_Entrega, 430, y, 130, 20, "Prazo de Entrega"); y += 26;
            this.layoutControlItem_Preco = Item(g, this.evranoTextEditNumero_Preco, 140, y, 130, 20, "Preço de Venda");
            this.layoutControlItem_Custo = Item(g, this.evranoTextEditNumero_Custo, 285, y, 130, 20, "Custo");
            this.layoutControlItem_IPI = Item(g, this.evranoTextEditNumero_IPI, 430, y, 130, 20, "IPI"); y += 26;
            // Cost and IPI show only where Moty_Pkey, Sopo_Pkey or Chamador ask; price is enabled once a product is loaded.
            this.layoutControlItem_Custo.Visibility = LayoutVisibility.Never;
            this.layoutControlItem_IPI.Visibility = LayoutVisibility.Never;
            this.layoutControlItem_Preco.Enabled = false;
            Item(g, this.textEdit_Descricao, 140, y, 420, 20, "Descrição"); y += 26;
            Item(g, this.memoEdit_Descricao_Tecnica, 140, y, 420, 60, "Descrição Técnica"); y += 66;
            this.Root.Items.Add(g);

            // "Adicionais" tab: code and family (a purchase order's caller, "PC").
            this.layoutControlGroup1.Text = "Imagem";
            this.layoutControlGroup_Adicionais.Text = "Adicionais";
            Item(this.layoutControlGroup_Adicionais, this.textEdit_Codigo, 140, y, 420, 20, "Código"); y += 26;
            Item(this.layoutControlGroup_Adicionais, this.uscFiltro_Familia_N3_searchLookUpEdit_Familia, 140, y, 420, 22, "Família");
            this.tabbedControlGroup1.TabPages.Add(this.layoutControlGroup_Adicionais);
            this.tabbedControlGroup1.TabPages.Add(this.layoutControlGroup1);
            this.Root.Items.Add(this.tabbedControlGroup1);

            // Right column: the photo.
            Item(this.layoutControlGroup1, this.pictureEdit_Imagem, 580, 44, 300, 300, "");
            Item(this.layoutControlGroup1, this.panelControl2, 580, 350, 300, 34, "");

            this.layoutControl_Cadastro.Dock = DockStyle.Fill;
            this.layoutControl_Cadastro.Name = "layoutControl_Cadastro";
            this.layoutControl_Cadastro.Root = this.Root;
            this.Root.Name = "Root";
            this.Root.TextVisible = false;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(900, y + 40);
            this.Controls.Add(this.layoutControl_Cadastro);
            this.Name = "frmProduto_Encomenda";
            this.Text = "Cadastro de Produto";
            this.layoutControl_Cadastro.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>Places the control in the layout control at the given bounds and adds its item (caption sText) to the group.</summary>
        private LayoutControlItem Item(LayoutControlGroup objGrupo, Control objControle, int x, int y, int w, int h, string sText)
        {
            objControle.Bounds = new Rectangle(x, y, w, h);
            this.layoutControl_Cadastro.Controls.Add(objControle);
            LayoutControlItem objItem = new LayoutControlItem { Control = objControle, Text = sText, TextVisible = sText != "" };
            objGrupo.Items.Add(objItem);
            return objItem;
        }

        private void Button_In_Panel(DevExpress.XtraEditors.SimpleButton objBotao, int iPosicao)
        {
            objBotao.Bounds = new Rectangle(4 + iPosicao * 74, 4, 70, 26);
            this.panelControl2.Controls.Add(objBotao);
        }
    }
}
