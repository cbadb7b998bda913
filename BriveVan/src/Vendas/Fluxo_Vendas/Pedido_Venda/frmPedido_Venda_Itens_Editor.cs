/*
 * Shows a sales order's item editor control inside a dialog. Exibir builds the form and loads the
 * order and an optional item into the editor while a busy indicator is shown. If loading fails, it
 * reports the error and returns false. Otherwise it shows the form modally and returns the
 * editor's Itens_Alterados flag. F6 is passed on to the editor's Produto_Descartavel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using CALTARIX.Exceptions;
using BriveVan.Objetos;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Pedidos;

namespace BriveVan.Vendas.Fluxo_Vendas.Pedido_Venda
{
    public class frmPedido_Venda_Itens_Editor : DevExpress.XtraEditors.XtraForm
    {
        #region Interface

        /// <summary>
        /// If either screen dimension is at or below these values, the form is maximized. For
        /// example, a 1366x900 screen maximizes because its width equals 1366.
        /// </summary>
        private const int cntHD_Largura = 1366;
        private const int cntHD_Altura = 768;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Editor;
        private uscPedido_Venda_Itens_Editor myEditor = new uscPedido_Venda_Itens_Editor();

        public frmPedido_Venda_Itens_Editor()
        {
            this.InitializeComponent();

            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Atmos);
            this.Ajustar_Abertura();

            // KeyPreview lets the form see F6 before the focused child control does, and Handled
            // stops the key from going any further.
            this.KeyPreview = true;
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.F6)
                {
                    e.Handled = true;
                    this.myEditor.Produto_Descartavel();
                }
            };

            this.myEditor.Dock = DockStyle.Fill;
            this.panelControl_Editor.Controls.Add(this.myEditor);
        }

        private void Ajustar_Abertura()
        {
            // Takes the screen of the form that is active while this one is being built, or the
            // screen under the cursor if none is active.
            Form frmAtual = Form.ActiveForm;

            Screen screen = frmAtual != null ? Screen.FromControl(frmAtual) : Screen.FromPoint(Cursor.Position);

            if (screen.Bounds.Width <= cntHD_Largura || screen.Bounds.Height <= cntHD_Altura)
            {
                this.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.WindowState = FormWindowState.Normal;
                this.StartPosition = FormStartPosition.CenterScreen;
            }
        }

        public static Boolean Exibir(Negocios.Vendas.Pedidos.Pedido_Venda pedido, Pedido_Venda_Item item = null, String sProduto_Inicial = null)
        {
            using (frmPedido_Venda_Itens_Editor objForm = new frmPedido_Venda_Itens_Editor())
            {
                clsPedido_Venda objPedido = pedido.Cabecalho.Pedido;
                // An ID of Int32.MinValue marks an unsaved order, so the title says "novo" instead
                // of showing a number.
                objForm.Text = objPedido.ID != Int32.MinValue ? "Editar Itens - Pedido de Venda " + objPedido.Numero.Trim() : "Editar Itens - Pedido de Venda novo";

                Util.Trabalho.Iniciar(true);
                Exception excErro = objForm.myEditor.Carregar(pedido, item);
                Util.Trabalho.Descansar();

                if (excErro != null)
                {
                    Util.Erros.Processar_Erro(excErro, null);
                    return false;
                }

                if (!String.IsNullOrWhiteSpace(sProduto_Inicial))
                {
                    // This runs on Shown so the initial product is applied once the editor is
                    // visible. Blank or whitespace values skip it.
                    objForm.Shown += (s, e) => { objForm.myEditor.Usar_Produto_Inicial(sProduto_Inicial); };
                }

                objForm.ShowDialog();

                // This is read after ShowDialog returns, while the form is still inside the using
                // block and not yet disposed.
                return objForm.myEditor.Itens_Alterados;
            }
        }

        #endregion

        #region Métodos sobrescritos

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Código gerado pelo Windows Forms Designer

        private void InitializeComponent()
        {
            this.panelControl_Editor = new DevExpress.XtraEditors.PanelControl();

            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Editor)).BeginInit();
            this.SuspendLayout();

            this.panelControl_Editor.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Editor.Dock = DockStyle.Fill;
            this.panelControl_Editor.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Editor.Name = "panelControl_Editor";
            this.panelControl_Editor.Size = new System.Drawing.Size(1280, 740);
            this.panelControl_Editor.TabIndex = 0;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 740);
            this.Controls.Add(this.panelControl_Editor);
            this.Name = "frmPedido_Venda_Itens_Editor";
            this.Text = "Editar Itens";

            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Editor)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
