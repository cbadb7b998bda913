/*
 * Shows a script or other text read-only in a syntax-highlighting editor, with a close button
 * below. The constructor turns on SQL highlighting, and the caller then fills the form with either
 * Carregar or Carregar_Texto. Carregar builds the title from a plan line's fields, while
 * Carregar_Texto takes a title as given. Carregar does not set Language, so if Carregar_Texto ran
 * first on the same instance, the text keeps the plain style.
 */
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using FastColoredTextBoxNS;

namespace ValroZa.Updater{
	public class frmUpdater_Script:DevExpress.XtraEditors.XtraForm
	{
		private System.ComponentModel.IContainer components = null;
		private FastColoredTextBox fctbScript;
		private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
		private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

		public frmUpdater_Script()
		{
			InitializeComponent();

			simpleButton_Fechar.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Fechar, DevExpress.XtraEditors.ImageLocation.MiddleCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
			// DialogResult Cancel closes only a modal form, so Close also covers a form opened
			// with Show.
			simpleButton_Fechar.Click += (s, e) =>
			{
				this.Close();
			};

			fctbScript.Language =
				FastColoredTextBoxNS.Language.SQL;
			fctbScript.ReadOnly = true;
		}

		internal void Carregar(clsUpdater_Plano_Linha objLinha,
			string sScript)
		{
			// A null or empty Procedure drops the last part of the title, giving "A: pacote 2,
			// item 5" instead of "A: pacote 2, item 5, procedure P".
			this.Text = string.IsNullOrEmpty(objLinha.Procedure) ?
				string.Format("{0}: pacote {1}, item {2}",
					objLinha.Alvo,
					objLinha.Pacote,
					objLinha.Item) :
				string.Format("{0}: pacote {1}, item {2}, procedure {3}",
					objLinha.Alvo,
					objLinha.Pacote,
					objLinha.Item,
					objLinha.Procedure);

			fctbScript.Text = sScript;
			// Moving the caret to the first character and making it visible scrolls the editor
			// back to the top after the text is replaced.
			fctbScript.Selection.Start =
				new FastColoredTextBoxNS.Place(0, 0);
			fctbScript.DoCaretVisible();
		}

		internal void Carregar_Texto(string sTitulo,
			string sTexto)
		{
			this.Text = sTitulo;

			// Custom turns off SQL highlighting, and only the constructor sets SQL.
			fctbScript.Language = FastColoredTextBoxNS.Language.Custom;
			fctbScript.Text = sTexto;
			fctbScript.Selection.Start =
				new FastColoredTextBoxNS.Place(0, 0);
			fctbScript.DoCaretVisible();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The bottom panel takes 46 pixels of the 600-pixel client height, which leaves 554 for
		/// the editor filling the space above it.
		/// </summary>
		private void InitializeComponent()
		{
            this.fctbScript = new FastColoredTextBoxNS.FastColoredTextBox();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.fctbScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // fctbScript
            // 
            this.fctbScript.AutoScrollMinSize = new System.Drawing.Size(27, 15);
            this.fctbScript.BackBrush = null;
            this.fctbScript.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.fctbScript.CharHeight = 15;
            this.fctbScript.CharWidth = 7;
            this.fctbScript.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.fctbScript.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.fctbScript.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fctbScript.Font = new System.Drawing.Font("Consolas", 9.75F);
            this.fctbScript.IsReplaceMode = false;
            this.fctbScript.Location = new System.Drawing.Point(0, 0);
            this.fctbScript.Name = "fctbScript";
            this.fctbScript.Paddings = new System.Windows.Forms.Padding(0);
            this.fctbScript.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.fctbScript.Size = new System.Drawing.Size(900, 554);
            this.fctbScript.TabIndex = 0;
            this.fctbScript.Zoom = 100;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 554);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(900, 46);
            this.panelControl_Botoes.TabIndex = 1;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButton_Fechar.Location = new System.Drawing.Point(792, 10);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(96, 26);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "Fechar";
            // 
            // frmUpdater_Script
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Fechar;
            this.ClientSize = new System.Drawing.Size(900, 600);
            this.Controls.Add(this.fctbScript);
            this.Controls.Add(this.panelControl_Botoes);
            this.MinimizeBox = false;
            this.Name = "frmUpdater_Script";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Script";
            ((System.ComponentModel.ISupportInitialize)(this.fctbScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            this.ResumeLayout(false);

		}
	}
}
