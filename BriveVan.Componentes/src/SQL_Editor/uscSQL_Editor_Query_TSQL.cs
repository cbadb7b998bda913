using FastColoredTextBoxNS;
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace BriveVan.Componentes.SQL_Editor
{
    [System.ComponentModel.ToolboxItem(false)]
    public partial class uscSQL_Editor_Query_TSQL : UserControl
    {
        // Evento exposto para os formulários injetarem estilos dinâmicos no TextChanged
        public event EventHandler<TextChangedEventArgs> CALTARIX_TextChanged;

        public string TSQL { get { return fctbSQL.Text; } set { fctbSQL.Text = value; } }
        public string TSQL_Selecionado { get { return fctbSQL.SelectedText; } }

        public FastColoredTextBoxNS.FastColoredTextBox CALTARIX_Controle_FastColoredTextBox { get { return fctbSQL; } }

        /// <summary>
        /// FromLine is zero-based, and the +1 gives the one-based number that Ir_Para_Linha takes.
        /// A selection starting on the first line returns 1.
        /// </summary>
        public int Linha_Inicial_Selecao { get { return (fctbSQL.Selection.FromLine + 1); } }

        private MarkerStyle SameWordsStyle = new MarkerStyle(new SolidBrush(Color.FromArgb(40, Color.Gray)));
       
        public uscSQL_Editor_Query_TSQL()
        {
            InitializeComponent();
            Inicializar_Componentes();

            // Registrando o evento interno do fctbSQL e repassando para o formulário pai
            fctbSQL.TextChanged += FctbSQL_TextChanged;
        }

        /// <summary>
        /// The sender passed on is fctbSQL, not this control.
        /// </summary>
        private void FctbSQL_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Repassa o evento para o formulário pai
            CALTARIX_TextChanged?.Invoke(sender, e);
        }

        // ==========================================================
        // HIGHLIGHT DO SQL
        // ==========================================================
        private void Inicializar_Componentes()
        {
            fctbSQL.ClearStylesBuffer();
            fctbSQL.Range.ClearStyle(StyleIndex.All);

            fctbSQL.AddStyle(SameWordsStyle);        

            // Definindo SQL
            fctbSQL.Language = Language.SQL;

            // Run once over the whole range so text already in the box is coloured for the new
            // language.
            fctbSQL.OnSyntaxHighlight(new TextChangedEventArgs(fctbSQL.Range));
        }

        /// <summary>
        /// Returns the error instead of throwing; null means the file was loaded.
        /// </summary>
        public Exception Carregar(string sArquivo)
        {
            try
            {
                // Desassina temporariamente para não formatar o texto inteiro ao carregar o arquivo
                fctbSQL.TextChanged -= FctbSQL_TextChanged;
                fctbSQL.OpenFile(sArquivo, Encoding.UTF8);
                fctbSQL.UpdateScrollbars();

                return null;
            }
            catch (Exception ex) { return ex; }
            finally
            {
                // In finally so forwarding resumes even when OpenFile throws.
                fctbSQL.TextChanged += FctbSQL_TextChanged;
            }
        }

        public void Ir_Para_Linha(int iLinha)
        {
            if (iLinha < 1 || iLinha > fctbSQL.LinesCount) return;

            fctbSQL.Navigate(iLinha - 1);
            fctbSQL.Focus();
        }

        public void Limpar()
        {
            fctbSQL.Clear();
        }

        // ==========================================================
        // CONTROLES DE FONTE E DESFAZER (EDIT MENU)
        // ==========================================================
        public void Desfazer() { fctbSQL.Undo(); }
        public void Refazer() { fctbSQL.Redo(); }

        public void Ampliar_Fonte()
        {
            // Aumenta o tamanho da fonte em 1pt
            fctbSQL.ChangeFontSize(1);
        }

        public void Reduzir_Fonte()
        {
            // Diminui o tamanho da fonte em 1pt
            fctbSQL.ChangeFontSize(-1);
        }

        /// <summary>
        /// Same contract as Carregar: null on success, otherwise the caught exception.
        /// </summary>
        public Exception Salvar(string sFilename)
        {
            try
            {
                fctbSQL.SaveToFile(sFilename, Encoding.UTF8);
                return null;
            }
            catch (Exception ex) { return ex; }
        }
    }
}
