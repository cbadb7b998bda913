// Written from their caller (uscCRM_Pre_Cotacao_Itens_AZ): the three dialogs that add or change a
// pre-quotation item (free text, registered product, quick system) stand in no part. Each shows the values
// the panel hands in, and on OK the panel reads them back into its item; Cancel leaves the item as it was.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraRichEdit;
using BriveVan.Consultas.Filtros;
using BriveVan.Objetos;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    /// <summary>The fields every kind of item shares (quantity, discount, notes and the application data).</summary>
    public abstract class frmCRM_Pre_Cotacao_Itens_Novo_Base : XtraForm
    {
        /// <summary>
        /// Two columns and no fixed row count: controls added without a cell position flow left to
        /// right, so each label lands in column 0 and its editor in column 1 of a new row.
        /// AutoScroll lets a long form scroll instead of clipping.
        /// </summary>
        private readonly TableLayoutPanel myLayout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly SpinEdit spinEdit_Quantidade = new SpinEdit();
        private readonly SpinEdit spinEdit_Desconto = new SpinEdit();
        private readonly MemoEdit memoEdit_Observacoes = new MemoEdit { Height = 60 };
        private readonly TextEdit textEdit_Fluido = new TextEdit();
        private readonly TextEdit textEdit_Concentracao = new TextEdit();
        private readonly TextEdit textEdit_Estado = new TextEdit();
        private readonly TextEdit textEdit_Vazao_Maxima = new TextEdit();
        private readonly TextEdit textEdit_Temperatura_Maxima = new TextEdit();
        private readonly TextEdit textEdit_Pressao_Maxima = new TextEdit();

        /// <summary>
        /// Builds only the frame, that is the button bar and the empty field table; each derived
        /// constructor runs after this one and adds the fields.
        /// </summary>
        protected frmCRM_Pre_Cotacao_Itens_Novo_Base(string sTitulo)
        {
            Text = sTitulo;
            StartPosition = FormStartPosition.CenterParent;
            Size = new System.Drawing.Size(560, 520);
            // The 170-pixel column holds the labels, and the rest of the width goes to the
            // editors.
            myLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 170));
            myLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));

            // Each button carries a DialogResult, so clicking either one closes the modal dialog
            // with that result; nothing is validated before OK.
            SimpleButton simpleButton_OK = new SimpleButton { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            SimpleButton simpleButton_Cancelar = new SimpleButton { Text = "Cancelar", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel panel_Botoes = new Panel { Dock = DockStyle.Bottom, Height = 32 };
            panel_Botoes.Controls.Add(simpleButton_OK);
            // Both dock right and the later-added one docks first, so Cancelar sits at the right
            // edge with OK to its left.
            panel_Botoes.Controls.Add(simpleButton_Cancelar);
            // Enter acts as OK and Esc as Cancelar.
            AcceptButton = simpleButton_OK;
            CancelButton = simpleButton_Cancelar;

            // The Fill table is added before the Bottom button bar, so the bar is docked first and
            // the table takes only the space above it.
            Controls.Add(myLayout);
            Controls.Add(panel_Botoes);
        }

        /// <summary>The fields of the kind come first, then the shared ones.</summary>
        protected void Adicionar_Campo(string sRotulo, Control objControle)
        {
            // The editor fills its cell in column 1, while the label is sized to its text and kept
            // at the left.
            objControle.Dock = DockStyle.Fill;
            myLayout.Controls.Add(new Label { Text = sRotulo, AutoSize = true, Anchor = AnchorStyles.Left });
            myLayout.Controls.Add(objControle);
        }

        /// <summary>
        /// Derived constructors call this after adding their own fields, so the shared fields
        /// always close the form, in this order.
        /// </summary>
        protected void Adicionar_Campos_Comuns()
        {
            Adicionar_Campo("Quantidade", spinEdit_Quantidade);
            Adicionar_Campo("Desconto (%)", spinEdit_Desconto);
            Adicionar_Campo("Fluido", textEdit_Fluido);
            Adicionar_Campo("Concentração", textEdit_Concentracao);
            Adicionar_Campo("Estado", textEdit_Estado);
            Adicionar_Campo("Vazão máxima", textEdit_Vazao_Maxima);
            Adicionar_Campo("Temperatura máxima", textEdit_Temperatura_Maxima);
            Adicionar_Campo("Pressão máxima", textEdit_Pressao_Maxima);
            Adicionar_Campo("Observações", memoEdit_Observacoes);
        }

        /// <summary>
        /// The properties read and write the editors directly, so setting them before ShowDialog
        /// fills the form and reading them after OK gives what the user left there.
        /// </summary>
        public decimal Quantidade { get { return spinEdit_Quantidade.Value; } set { spinEdit_Quantidade.Value = value; } }
        /// <summary>
        /// No range is set here, so the limits are the SpinEdit's own.
        /// </summary>
        public decimal Desconto { get { return spinEdit_Desconto.Value; } set { spinEdit_Desconto.Value = value; } }
        public string Observacoes { get { return memoEdit_Observacoes.Text; } set { memoEdit_Observacoes.Text = value; } }
        public string Fluido { get { return textEdit_Fluido.Text; } set { textEdit_Fluido.Text = value; } }
        public string Concentracao { get { return textEdit_Concentracao.Text; } set { textEdit_Concentracao.Text = value; } }
        public string Estado { get { return textEdit_Estado.Text; } set { textEdit_Estado.Text = value; } }
        public string Vazao_Maxima { get { return textEdit_Vazao_Maxima.Text; } set { textEdit_Vazao_Maxima.Text = value; } }
        public string Temperatura_Maxima { get { return textEdit_Temperatura_Maxima.Text; } set { textEdit_Temperatura_Maxima.Text = value; } }
        public string Pressao_Maxima { get { return textEdit_Pressao_Maxima.Text; } set { textEdit_Pressao_Maxima.Text = value; } }
    }

    /// <summary>A free-text item: its description is written in the editor (kept as HTML and as plain text).</summary>
    public class frmCRM_Pre_Cotacao_Itens_Novo_Livre : frmCRM_Pre_Cotacao_Itens_Novo_Base
    {
        /// <summary>
        /// The only field of this kind; its height is fixed so it stays a box of a few lines inside
        /// the scrolling table.
        /// </summary>
        private readonly RichEditControl richEditControl_Descritivo = new RichEditControl { Height = 120 };

        public frmCRM_Pre_Cotacao_Itens_Novo_Livre() : base("Item livre")
        {
            Adicionar_Campo("Descritivo", richEditControl_Descritivo);
            Adicionar_Campos_Comuns();
        }

        /// <summary>
        /// Both properties read the same editor: the HTML keeps the formatting and Descritivo_Texto
        /// gives the same content without markup. Descritivo_Texto has no setter, so the text is
        /// filled only through Descritivo_HTML.
        /// </summary>
        public string Descritivo_HTML { get { return richEditControl_Descritivo.HtmlText; } set { richEditControl_Descritivo.HtmlText = value; } }
        public string Descritivo_Texto { get { return richEditControl_Descritivo.Text; } }
    }

    /// <summary>An item of a registered product, chosen in the product filter.</summary>
    public class frmCRM_Pre_Cotacao_Itens_Novo_Item : frmCRM_Pre_Cotacao_Itens_Novo_Base
    {
        /// <summary>
        /// The product filter holds the chosen product, and Produto reads and writes it directly.
        /// </summary>
        private readonly uscFiltro_Produto_Persistencia_Simples uscFiltro_Produto = new uscFiltro_Produto_Persistencia_Simples();

        public frmCRM_Pre_Cotacao_Itens_Novo_Item() : base("Item do cadastro")
        {
            Adicionar_Campo("Produto", uscFiltro_Produto);
            Adicionar_Campos_Comuns();
        }

        public clsProduto Produto { get { return uscFiltro_Produto.Produto; } set { uscFiltro_Produto.Produto = value; } }
    }

    /// <summary>A quick-system item: its tag, and the actuator pressure and operating and failure positions.</summary>
    public class frmCRM_Pre_Cotacao_Itens_Novo_QS : frmCRM_Pre_Cotacao_Itens_Novo_Base
    {
        private readonly TextEdit textEdit_TAG = new TextEdit();
        private readonly TextEdit textEdit_Pressao_Atuador = new TextEdit();
        private readonly TextEdit textEdit_Posicao_Operacao = new TextEdit();
        private readonly TextEdit textEdit_Posicao_Falha = new TextEdit();

        public frmCRM_Pre_Cotacao_Itens_Novo_QS() : base("Item QS")
        {
            // The four fields of this kind come first, then Adicionar_Campos_Comuns appends the
            // nine shared ones, giving thirteen rows; the other two kinds have ten.
            Adicionar_Campo("TAG", textEdit_TAG);
            Adicionar_Campo("Pressão do atuador", textEdit_Pressao_Atuador);
            Adicionar_Campo("Posição de operação", textEdit_Posicao_Operacao);
            Adicionar_Campo("Posição de falha", textEdit_Posicao_Falha);
            Adicionar_Campos_Comuns();
        }

        /// <summary>
        /// All four values are plain text, read back exactly as typed.
        /// </summary>
        public string TAG { get { return textEdit_TAG.Text; } set { textEdit_TAG.Text = value; } }
        public string QS_Pressao_Atuador { get { return textEdit_Pressao_Atuador.Text; } set { textEdit_Pressao_Atuador.Text = value; } }
        public string QS_Posicao_de_Operacao { get { return textEdit_Posicao_Operacao.Text; } set { textEdit_Posicao_Operacao.Text = value; } }
        public string QS_Posicao_de_Falha { get { return textEdit_Posicao_Falha.Text; } set { textEdit_Posicao_Falha.Text = value; } }
    }
}
