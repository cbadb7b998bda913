/*
 * Hosts the budget item editor control in a modal window sized to the screen it opens on. Exibir
 * titles the window from the budget header, loads the budget and the optional item into the editor
 * behind a busy indicator, and returns false if loading fails. Otherwise it shows the window and
 * returns the editor's Itens_Alterados flag, whatever way the window was closed. An optional
 * starting product is applied only once the window is shown, and F6 calls Produto_Descartavel
 * through form-level key preview.
 */
namespace BriveVan.Vendas.Fluxo_Vendas.Orcamento
{
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Negocios.Vendas.Orcamento;
    using System;
    using System.Windows.Forms;

    public class frmOrcamento_Itens_Editor : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// A screen whose width or height is at or below these values counts as small, and the
        /// editor opens maximized there.
        /// </summary>
        const int cntHD_Largura = 1366;
        const int cntHD_Altura = 768;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Editor;

        private uscOrcamento_Itens_Editor myEditor = new uscOrcamento_Itens_Editor();

        public frmOrcamento_Itens_Editor()
        {
            this.InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);

            this.Ajustar_Abertura();

            // Atalho F6: aciona Produto_Descartavel no editor.
            // Nao conflita: so dispara com frmOrcamento_Itens_Editor aberto. KeyPreview no form garante que a tecla passe pelo form.
            this.KeyPreview = true;
            this.KeyDown += (s, e) => {
                if (e.KeyCode == Keys.F6)
                {
                    // Marking the key handled stops F6 from also reaching the focused control
                    // inside the editor.
                    e.Handled = true;
                    this.myEditor.Produto_Descartavel();
                }
            };

            this.myEditor.Dock = DockStyle.Fill;
            this.panelControl_Editor.Controls.Add(this.myEditor);
        }

        /// <summary>
        /// Ajusta o tamanho e a posição de abertura. Respeita o monitor do form pai; em notebook HD (<= 1366x768) abre maximizado.
        /// </summary>
        void Ajustar_Abertura()
        {
            Form pai = Form.ActiveForm;
            // Form.ActiveForm is null when no window of this application is active, so the screen
            // under the mouse cursor is used instead.
            Screen tela = (pai != null) ? Screen.FromControl(pai) : Screen.FromPoint(Cursor.Position);

            // Either side is enough: 1366x768 and 1600x768 both open maximized, while 1920x1080
            // opens normal.
            if (tela.Bounds.Width <= cntHD_Largura || tela.Bounds.Height <= cntHD_Altura)
            {
                this.WindowState = FormWindowState.Maximized;
                return;
            }

            // On larger screens the form opens centered at its designer client size of 1280x740.
            this.WindowState = FormWindowState.Normal;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        public static bool Exibir(Orcamento orcamento, Orcamento_Item item = null, string sProduto_Inicial = null)
        {
            using (frmOrcamento_Itens_Editor objForm = new frmOrcamento_Itens_Editor())
            {
                BriveVan.Objetos.clsOrcamento cabecalho = orcamento.Cabecalho.Orcamento;
                // An ID of int.MinValue marks a header not yet saved, which gets the "novo" title;
                // Numero is trimmed before it is shown.
                objForm.Text = (cabecalho.ID != int.MinValue) ? "Editar Itens - Orçamento " + cabecalho.Numero.Trim() : "Editar Itens - Orçamento novo";

                Util.Trabalho.Iniciar(true);

                Exception erro = objForm.myEditor.Carregar(orcamento, item);

                Util.Trabalho.Descansar();

                if (erro != null)
                {
                    Util.Erros.Processar_Erro(erro, null);
                    return false;
                }

                // The handler is added only after Carregar has succeeded and runs on Shown, so the
                // starting product goes into an editor that is already loaded and visible.
                if (!string.IsNullOrWhiteSpace(sProduto_Inicial))
                {
                    objForm.Shown += (s, e) => { objForm.myEditor.Usar_Produto_Inicial(sProduto_Inicial); };
                }

                objForm.ShowDialog();

                // The flag is returned whatever DialogResult was, so the caller learns about
                // changes even when the window is just closed.
                return objForm.myEditor.Itens_Alterados;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelControl_Editor = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Editor)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Editor
            // 
            this.panelControl_Editor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Editor.Dock = DockStyle.Fill;
            this.panelControl_Editor.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Editor.Name = "panelControl_Editor";
            this.panelControl_Editor.Size = new System.Drawing.Size(1280, 740);
            this.panelControl_Editor.TabIndex = 0;
            // 
            // frmOrcamento_Itens_Editor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 740);
            this.Controls.Add(this.panelControl_Editor);
            this.Name = "frmOrcamento_Itens_Editor";
            this.Text = "Editar Itens";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Editor)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
