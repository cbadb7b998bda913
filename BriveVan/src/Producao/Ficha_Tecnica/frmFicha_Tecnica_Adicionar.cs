// Written from its callers (uscFicha_Tecnica_Estrutura_Itens.cs, uscFicha_Tecnica_Estrutura_Itens.2.cs): the dialog
// that adds a component to a structure. It shows the parent (Descricao_Produto_Pai), lets the user pick the component
// product and its quantity, and on OK hands them back (Produto, Quantidade); the caller checks and writes the item.
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;
using DevExpress.XtraEditors;

namespace BriveVan.Producao.Ficha_Tecnica
{
    public class frmFicha_Tecnica_Adicionar : XtraForm
    {
        private readonly LabelControl labelControl_Produto_Pai = new LabelControl();
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single();
        private readonly TextEdit textEdit_Quantidade = new TextEdit();

        public string Descricao_Produto_Pai { get => labelControl_Produto_Pai.Text; set => labelControl_Produto_Pai.Text = value; }
        public clsProduto Produto { get; private set; }
        public decimal Quantidade { get; private set; }

        public frmFicha_Tecnica_Adicionar()
        {
            Text = "Ficha Técnica - Adicionar Item";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(520, 130);
            labelControl_Produto_Pai.Location = new Point(12, 12);
            Controls.Add(labelControl_Produto_Pai);
            Controls.Add(new LabelControl { Text = "Produto", Location = new Point(12, 36) });
            caltarixFiltro_Produto.Location = new Point(12, 52);
            caltarixFiltro_Produto.Width = 380;
            Controls.Add(caltarixFiltro_Produto);
            Controls.Add(new LabelControl { Text = "Quantidade", Location = new Point(400, 36) });
            textEdit_Quantidade.Location = new Point(400, 52);
            textEdit_Quantidade.Width = 108;
            textEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico(true, "#,###,##0.000#####");
            Controls.Add(textEdit_Quantidade);
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar, false);
        }

        private void Confirmar()
        {
            // The caller reads the product's key right after OK, so a product must be chosen.
            if (caltarixFiltro_Produto.CALTARIX_Produto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto.");
                return;
            }
            Produto = caltarixFiltro_Produto.CALTARIX_Produto;
            Quantidade = Convert.ToDecimal(textEdit_Quantidade.EditValue);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
