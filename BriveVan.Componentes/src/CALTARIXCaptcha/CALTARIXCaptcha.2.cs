/*
 * Shows a random five-character code in a large label and checks that the user retypes it in the
 * text box below it. The constructor wires the key and edit handlers and then draws the first
 * code. CALTARIX_Sortear draws a new code and clears the input. CALTARIX_Conferir compares the
 * input with the stored code; on a mismatch it warns, clears and refocuses. Pressing Enter raises
 * CALTARIX_Enter so the host can run the check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace BriveVan.Componentes.CALTARIXCaptcha
{
    public class CALTARIXCaptcha : DevExpress.XtraEditors.XtraUserControl
    {
        //Inicialização
        #region Inicializacao

        private const string cntCaracteres = "ABCDEFGHJKMNPQRSTUVWXYZ23456789"; // evita 0/O, 1/I/L
        /// <summary>
        /// Number of characters drawn per code. The label and the comparison both use the whole
        /// stored code, so changing this needs no other edit.
        /// </summary>
        private const int cntTamanho_Codigo = 5;
        /// <summary>
        /// Static, so all instances share one generator. Random is not thread-safe, which is why
        /// CALTARIX_Sortear locks on it while drawing.
        /// </summary>
        private static readonly Random myRandom = new Random();
        private string myCodigo = string.Empty;

        public event EventHandler CALTARIX_Enter;

        public CALTARIXCaptcha()
        {
            InitializeComponent();

            this.textEdit_Codigo.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Marks the key as handled so the editor does not process the Return further.
                    // The host decides what Enter does by handling the event.
                    e.Handled = true;
                    CALTARIX_Enter?.Invoke(this, EventArgs.Empty);
                }
            };

            this.textEdit_Codigo.EditValueChanging += (s, e) =>
            {
                // se tentar inserir mais de 1 caractere (ex.: paste/autofill), cancela
                var oldText = Convert.ToString(e.OldValue) ?? string.Empty;
                var newText = Convert.ToString(e.NewValue) ?? string.Empty;
                // Example: with "AB" typed, a change to "ABC" passes, while pasting "ABCDE" into
                // an empty box (length 0 to 5) is cancelled. Deleting or shortening text is never
                // blocked.
                if (newText.Length > oldText.Length + 1) e.Cancel = true;
                
            };

            CALTARIX_Sortear();
        }

        public void CALTARIX_Sortear()
        {
            var s = new System.Text.StringBuilder();
            lock (myRandom)
            {
                for (int i = 0; i < cntTamanho_Codigo; i++)
                    s.Append(cntCaracteres[myRandom.Next(cntCaracteres.Length)]);
            }
            myCodigo = s.ToString();
            // The code is shown with spaces for readability. CALTARIX_Conferir strips spaces, so
            // the user may type them or not.
            this.labelControl_Codigo.Text = string.Join(" ", myCodigo.ToCharArray()); // "A B C D E"

            CALTARIX_Limpar();
        }

        public void CALTARIX_Limpar()
        {
            this.textEdit_Codigo.Text = string.Empty;
        }

        public void CALTARIX_Focar()
        {
            this.textEdit_Codigo.Focus();
        }

        #endregion

        public bool CALTARIX_Conferir()
        {
            var typed = this.textEdit_Codigo.Text.Replace(" ", string.Empty).Trim().ToUpperInvariant();
            // Input is normalized before the exact comparison: "a b c d e" becomes "ABCDE" and
            // matches a stored code of ABCDE.
            if (typed == myCodigo) return true;

            GlobalUtil.Mensagem.Exibir_Aviso("O código digitado não confere. Digite o código exibido na tela para confirmar a operação.");
            // Only the input is reset. The stored code stays the same, so the user retries against
            // the same characters until CALTARIX_Sortear is called again.
            CALTARIX_Limpar();
            CALTARIX_Focar();
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region CodigoGeradoPeloDesigner

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Codigo;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Digitado;


        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Codigo = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Digitado = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Digitado)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.labelControl_Codigo);
            this.layoutControl1.Controls.Add(this.textEdit_Codigo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(516, 128);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // labelControl_Codigo
            // 
            this.labelControl_Codigo.Appearance.Font = new System.Drawing.Font("Consolas", 20F, System.Drawing.FontStyle.Bold);
            this.labelControl_Codigo.Appearance.Options.UseFont = true;
            this.labelControl_Codigo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Codigo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl_Codigo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Codigo.Location = new System.Drawing.Point(10, 10);
            this.labelControl_Codigo.Name = "labelControl_Codigo";
            this.labelControl_Codigo.Size = new System.Drawing.Size(496, 40);
            this.labelControl_Codigo.StyleController = this.layoutControl1;
            this.labelControl_Codigo.TabIndex = 0;
            this.labelControl_Codigo.Text = "A B C D E";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(10, 90);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.MaxLength = 20;
            this.textEdit_Codigo.Size = new System.Drawing.Size(496, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl1;
            this.textEdit_Codigo.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.layoutControlItem_Digitado});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(516, 128);
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.labelControl_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.MaxSize = new System.Drawing.Size(0, 60);
            this.layoutControlItem_Codigo.MinSize = new System.Drawing.Size(24, 60);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(516, 60);
            this.layoutControlItem_Codigo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Codigo.TextVisible = false;
            // 
            // layoutControlItem_Digitado
            // 
            this.layoutControlItem_Digitado.Control = this.textEdit_Codigo;
            this.layoutControlItem_Digitado.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem_Digitado.Name = "layoutControlItem_Digitado";
            this.layoutControlItem_Digitado.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 10);
            this.layoutControlItem_Digitado.Size = new System.Drawing.Size(516, 68);
            this.layoutControlItem_Digitado.Text = "Para confirmar, digite o código acima:";
            this.layoutControlItem_Digitado.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Digitado.TextSize = new System.Drawing.Size(190, 13);
            // 
            // CALTARIXCaptcha
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "CALTARIXCaptcha";
            this.Size = new System.Drawing.Size(516, 128);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Digitado)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
