/*
 * Designer layout for the combo dialog: an instruction panel docked at the top, a white button
 * panel docked at the bottom with OK and Cancel anchored bottom-right, and the combo in between.
 * The designer wires only the form's Load event, and that handler attaches the button clicks.
 */
using BriveVan.Global;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Winforms.Componentes;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    partial class frmGenerico_ComboBoxEdit
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its default placeholder message stays until the caller sets Instrucoes.
        /// </summary>
        private CALTARIXPainelInfo evranoPainelInfo_Instrucoes;
        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_OK;
        /// <summary>
        /// Its text editor is hidden, so a value can only come from the dropdown, which keeps
        /// SelectedIndex pointing at a loaded item.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Generico;
        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here; the base class handles the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region [ Codigo gerado no Designer ]

        /// <summary> 
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.evranoPainelInfo_Instrucoes = new CALTARIXPainelInfo();
            this.panel1 = new System.Windows.Forms.Panel();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_OK = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Generico = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Generico.Properties)).BeginInit();
            this.SuspendLayout();
            
            this.evranoPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.evranoPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.evranoPainelInfo_Instrucoes.Name = "evranoPainelInfo_Instrucoes";
            this.evranoPainelInfo_Instrucoes.Size = new System.Drawing.Size(562, 71);
            this.evranoPainelInfo_Instrucoes.TabIndex = 1;

            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.simpleButton_Fechar);
            this.panel1.Controls.Add(this.simpleButton_OK);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 136);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(562, 56);
            this.panel1.TabIndex = 3;

            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.Location = new System.Drawing.Point(461, 14);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(89, 30);
            this.simpleButton_Fechar.TabIndex = 2;
            this.simpleButton_Fechar.Text = "&Cancelar";

            this.simpleButton_OK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_OK.Location = new System.Drawing.Point(366, 14);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new System.Drawing.Size(89, 30);
            this.simpleButton_OK.TabIndex = 1;
            this.simpleButton_OK.Text = "&Ok";

            this.comboBoxEdit_Generico.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Generico.Location = new System.Drawing.Point(12, 93);
            this.comboBoxEdit_Generico.Name = "comboBoxEdit_Generico";
            this.comboBoxEdit_Generico.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Generico.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_Generico.Size = new System.Drawing.Size(538, 20);
            this.comboBoxEdit_Generico.TabIndex = 4;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(562, 192);
            this.Controls.Add(this.comboBoxEdit_Generico);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.evranoPainelInfo_Instrucoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGenerico_ComboBoxEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmGenerico_ComboBoxEdit_Load);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Generico.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
