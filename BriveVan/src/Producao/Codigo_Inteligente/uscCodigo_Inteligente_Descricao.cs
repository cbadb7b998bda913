/*
 * Lays out five labelled editors for a generated item code and its descriptions, and exposes their
 * text as properties that the host reads and writes. The code box is read-only, so the code
 * changes only through the Codigo setter. Pegar_Proximo_Codigo passes that text on to draw the
 * next sequence number.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CALTARIX;

namespace BriveVan.Producao.Codigo_Inteligente
{
    /// <summary>
    /// "Descrição" tab of the Quick System (frmCodigo_Inteligente): the code and descriptions generated from the
    /// attributes (Util_Codigo_Iteligente.Gerar_Codigo / Gerar_Descricoes), editable before saving. The generated code
    /// ends in "-?????"; Pegar_Proximo_Codigo draws the sequence of its prefix (Util_Codigo_Iteligente.Pegar_Codigo_Sequencial).
    /// </summary>
    public class uscCodigo_Inteligente_Descricao : XtraUserControl
    {
        private TextEdit textEdit_Codigo = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Codigo" };
        private TextEdit textEdit_Descricao = new TextEdit { Dock = DockStyle.Fill, Name = "textEdit_Descricao" };
        private MemoEdit memoEdit_Descricao_Tecnica_PT = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Descricao_Tecnica_PT" };
        private MemoEdit memoEdit_Descricao_Tecnica_EN = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Descricao_Tecnica_EN" };
        private MemoEdit memoEdit_Descricao_Tecnica_ES = new MemoEdit { Dock = DockStyle.Fill, Name = "memoEdit_Descricao_Tecnica_ES" };

        public uscCodigo_Inteligente_Descricao()
        {
            // Rows are added bottom-up: each Dock=Top panel added later docks above the earlier
            // ones. From the top, the screen therefore reads Código, Descrição, then the PT, EN
            // and ES technical descriptions.
            Criar_Linha("Descrição Técnica (ES):", memoEdit_Descricao_Tecnica_ES, 90);
            Criar_Linha("Descrição Técnica (EN):", memoEdit_Descricao_Tecnica_EN, 90);
            Criar_Linha("Descrição Técnica (PT):", memoEdit_Descricao_Tecnica_PT, 90);
            Criar_Linha("Descrição:", textEdit_Descricao, 26);
            Criar_Linha("Código:", textEdit_Codigo, 26);
            Name = "uscCodigo_Inteligente_Descricao";
            textEdit_Codigo.Properties.ReadOnly = true;
        }

        private void Criar_Linha(string sTexto, Control objControle, int iAltura)
        {
            // The editor is added before the label, so the Left-docked 140-pixel label is laid out
            // first and the Fill-docked editor takes the rest of the row. The padding of 3 at top
            // and bottom leaves memos 84 of their 90 pixels and text boxes 20 of their 26.
            Panel objLinha = new Panel { Dock = DockStyle.Top, Height = iAltura, Padding = new Padding(5, 3, 5, 3) };
            objLinha.Controls.Add(objControle);
            objLinha.Controls.Add(new LabelControl { Text = sTexto, Dock = DockStyle.Left, AutoSizeMode = LabelAutoSizeMode.None, Width = 140 });
            Controls.Add(objLinha);
        }

        /// <summary>
        /// Codigo is returned as it stands, untrimmed, while the four description getters trim. The
        /// setters all store the value unchanged.
        /// </summary>
        public string Codigo { get { return textEdit_Codigo.Text; } set { textEdit_Codigo.Text = value; } }
        public string Descricao { get { return textEdit_Descricao.Text.Trim(); } set { textEdit_Descricao.Text = value; } }
        public string Descricao_Tecnica_PT { get { return memoEdit_Descricao_Tecnica_PT.Text.Trim(); } set { memoEdit_Descricao_Tecnica_PT.Text = value; } }
        public string Descricao_Tecnica_EN { get { return memoEdit_Descricao_Tecnica_EN.Text.Trim(); } set { memoEdit_Descricao_Tecnica_EN.Text = value; } }
        public string Descricao_Tecnica_ES { get { return memoEdit_Descricao_Tecnica_ES.Text.Trim(); } set { memoEdit_Descricao_Tecnica_ES.Text = value; } }

        /// <summary>
        /// The next code of the generated code's prefix, drawn on the caller's connection (its transaction).
        /// </summary>
        public string Pegar_Proximo_Codigo(ConexaoSqlClient objConexao)
        {
            // Passes the code currently displayed, so Codigo must already hold the generated code
            // when this runs.
            return Util_Codigo_Iteligente.Pegar_Codigo_Sequencial(objConexao, Codigo);
        }
    }
}
