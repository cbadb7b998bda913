// Written from its caller: frmRomaneio_Embarque opens it for a loose item of the shipment manifest and, unless it is
// cancelled, hands Produto, Quantidade and Observacoes to clsRomaneio_Embarque.Adicionar_Item_Avulso. The dialog asks for
// the product (the product picker of Componentes), a quantity above zero and the notes; Confirmar closes it with OK.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Objetos;

namespace BriveVan.Faturamento.Manutencao_Romaneio_Embarque
{
    /// <summary>
    /// The three editors are created with the form, and the public properties read them live rather
    /// than keeping copies.
    /// </summary>
    public class frmRomaneio_Embarque_Item_Avulso : XtraForm
    {
        private readonly CALTARIXFiltro_Produto_Persistencia_Single caltarixFiltro_Produto = new CALTARIXFiltro_Produto_Persistencia_Single { Dock = DockStyle.Fill };
        private readonly SpinEdit spinEdit_Quantidade = new SpinEdit { Dock = DockStyle.Fill };
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Dock = DockStyle.Fill };

        public clsProduto Produto => caltarixFiltro_Produto.CALTARIX_Produto;
        public decimal Quantidade => spinEdit_Quantidade.Value;
        /// <summary>
        /// Trimmed on read, so notes made only of spaces come back as an empty string.
        /// </summary>
        public string Observacoes => memoEdit_Observacoes.Text.Trim();

        public frmRomaneio_Embarque_Item_Avulso()
        {
            Text = "Item Avulso do Romaneio";
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(560, 300);

            TableLayoutPanel oTabela = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2 };
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100));
            oTabela.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            // Each call fills the row at index RowCount and then increments it, so rows are added
            // top to bottom: Produto in row 0, Quantidade in row 1, Observações in row 2.
            void adicionar(string sRotulo, Control objControle, SizeType eTipo, int iAltura)
            {
                oTabela.RowStyles.Add(new RowStyle(eTipo, iAltura));
                oTabela.Controls.Add(new LabelControl { Text = sRotulo, Dock = DockStyle.Fill }, 0, oTabela.RowCount);
                oTabela.Controls.Add(objControle, 1, oTabela.RowCount);
                oTabela.RowCount++;
            }
            adicionar("Produto", caltarixFiltro_Produto, SizeType.Absolute, 30);
            adicionar("Quantidade", spinEdit_Quantidade, SizeType.Absolute, 26);
            // The percent row takes all the height left after the two fixed rows of 30 and 26
            // pixels.
            adicionar("Observações", memoEdit_Observacoes, SizeType.Percent, 100);
            Controls.Add(oTabela);

            // A minimum of 0 lets the editor hold zero, which Confirmar then rejects. The value
            // starts at 1, which Confirmar accepts.
            spinEdit_Quantidade.Properties.MinValue = 0;
            spinEdit_Quantidade.Properties.MaxValue = 999999999;
            spinEdit_Quantidade.Value = 1;

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, Confirmar);
        }

        private void Confirmar()
        {
            // The product is checked before the quantity, so with both missing only the product
            // warning shows. Any warning returns and leaves the dialog open with the input kept.
            if (Produto == null)
            {
                Util.Mensagem.Exibir_Aviso("Informe o produto.", this);
                return;
            }
            if (Quantidade <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Informe uma quantidade maior que zero.", this);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
