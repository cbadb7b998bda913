/*
 * Builds a fixed-size modal dialog that shows one link between two Gantt tasks and lets the user
 * choose its dependency type and a lag in days, or ask to delete it. The constructor fills the
 * controls from the caller's values, and after the dialog closes the caller reads Excluir, Tipo
 * and Atraso. Both delete and OK close with DialogResult.OK, so a caller must check Excluir before
 * applying Tipo and Atraso.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraGantt;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Janela para editar a ligação (predecessora/sucessora) selecionada no cronograma do Gantt:
    /// tipo (Término → Início, Início → Início, …) e atraso em dias (negativo = antecipa).
    /// </summary>
    public class frmProjeto_Ligacao : XtraForm
    {
        /// <summary>
        /// Must stay in the same order as the four combo texts added in the constructor, because
        /// the combo's SelectedIndex is used as the index into this array in both directions.
        /// </summary>
        private static readonly DependencyType[] myTipos = { DependencyType.FinishToStart, DependencyType.StartToStart, DependencyType.FinishToFinish, DependencyType.StartToFinish };
        private LabelControl labelControl_Ligacao;
        private LabelControl labelControl_Tipo;
        private ComboBoxEdit comboBoxEdit_Tipo;
        private LabelControl labelControl_Atraso;
        private SpinEdit spinEdit_Atraso;
        private LabelControl labelControl_Atraso_Dica;
        private SimpleButton simpleButton_Excluir;
        private SimpleButton simpleButton_OK;
        private SimpleButton simpleButton_Cancelar;
        private System.ComponentModel.IContainer components = null;

        public frmProjeto_Ligacao(String sPredecessora, String sSucessora, DependencyType enmTipo, TimeSpan tsAtraso)
        {
            InitializeComponent();
            this.labelControl_Ligacao.Text = "De:  " + sPredecessora + Environment.NewLine + "Para:  " + sSucessora;
            this.comboBoxEdit_Tipo.Properties.Items.AddRange(new Object[] { "Término → Início (a seguinte começa quando a anterior termina)",
                                                                            "Início → Início (as duas começam juntas)",
                                                                            "Término → Término (as duas terminam juntas)",
                                                                            "Início → Término (a seguinte termina quando a anterior começa)" });
            // A type missing from myTipos gives IndexOf -1, so Math.Max falls back to index 0,
            // FinishToStart.
            this.comboBoxEdit_Tipo.SelectedIndex = Math.Max(0, Array.IndexOf(myTipos, enmTipo));
            // The lag is shown rounded to one decimal day, for example 36 hours becomes 1.5, and
            // Atraso later returns this rounded value.
            this.spinEdit_Atraso.Value = (decimal)Math.Round(tsAtraso.TotalDays, 1);
            this.simpleButton_Excluir.CALTARIX_Ajustar_Icone(Icones_16.Excluir, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_Cancelar.CALTARIX_Ajustar_Icone(Icones_16.Cancelar, ImageLocation.MiddleCenter, ImageAlignToText.LeftCenter);
            this.simpleButton_OK.Click += delegate (Object s, EventArgs e) { this.DialogResult = DialogResult.OK; this.Close(); };
            this.simpleButton_Cancelar.Click += delegate (Object s, EventArgs e) { this.DialogResult = DialogResult.Cancel; this.Close(); };
            // Excluir is set before closing, since this path reports OK just like the OK button.
            this.simpleButton_Excluir.Click += delegate (Object s, EventArgs e) { this.Excluir = true; this.DialogResult = DialogResult.OK; this.Close(); };
        }

        /// <summary>True se o utilizador pediu para excluir a ligação.</summary>
        public Boolean Excluir { get; private set; }

        /// <summary>
        /// With no item selected the index is -1, and Math.Max turns that into FinishToStart.
        /// </summary>
        public DependencyType Tipo { get { return myTipos[Math.Max(0, this.comboBoxEdit_Tipo.SelectedIndex)]; } }

        /// <summary>
        /// Converts the spinner's days back to a TimeSpan, so -1 means one day earlier. The spinner
        /// limits the value to the range -365 to 365.
        /// </summary>
        public TimeSpan Atraso { get { return TimeSpan.FromDays((Double)this.spinEdit_Atraso.Value); } }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl_Ligacao = new LabelControl();
            this.labelControl_Tipo = new LabelControl();
            this.comboBoxEdit_Tipo = new ComboBoxEdit();
            this.labelControl_Atraso = new LabelControl();
            this.spinEdit_Atraso = new SpinEdit();
            this.labelControl_Atraso_Dica = new LabelControl();
            this.simpleButton_Excluir = new SimpleButton();
            this.simpleButton_OK = new SimpleButton();
            this.simpleButton_Cancelar = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Atraso.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl_Ligacao
            // 
            this.labelControl_Ligacao.AutoSizeMode = LabelAutoSizeMode.Vertical;
            this.labelControl_Ligacao.Location = new Point(12, 12);
            this.labelControl_Ligacao.Name = "labelControl_Ligacao";
            this.labelControl_Ligacao.Size = new Size(456, 26);
            this.labelControl_Ligacao.TabIndex = 0;
            this.labelControl_Ligacao.Text = "De:\r\nPara:";
            // 
            // labelControl_Tipo
            // 
            this.labelControl_Tipo.Location = new Point(12, 57);
            this.labelControl_Tipo.Name = "labelControl_Tipo";
            this.labelControl_Tipo.Size = new Size(24, 13);
            this.labelControl_Tipo.TabIndex = 1;
            this.labelControl_Tipo.Text = "Tipo:";
            // 
            // comboBoxEdit_Tipo
            // 
            this.comboBoxEdit_Tipo.Location = new Point(90, 54);
            this.comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
            this.comboBoxEdit_Tipo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboBoxEdit_Tipo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo.Size = new Size(378, 20);
            this.comboBoxEdit_Tipo.TabIndex = 2;
            // 
            // labelControl_Atraso
            // 
            this.labelControl_Atraso.Location = new Point(12, 87);
            this.labelControl_Atraso.Name = "labelControl_Atraso";
            this.labelControl_Atraso.Size = new Size(66, 13);
            this.labelControl_Atraso.TabIndex = 3;
            this.labelControl_Atraso.Text = "Atraso (dias):";
            // 
            // spinEdit_Atraso
            // 
            this.spinEdit_Atraso.EditValue = new decimal(new int[] { 0, 0, 0, 0 });
            this.spinEdit_Atraso.Location = new Point(90, 84);
            this.spinEdit_Atraso.Name = "spinEdit_Atraso";
            this.spinEdit_Atraso.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton() });
            this.spinEdit_Atraso.Properties.MaxValue = 365;
            this.spinEdit_Atraso.Properties.MinValue = -365;
            this.spinEdit_Atraso.Size = new Size(80, 20);
            this.spinEdit_Atraso.TabIndex = 4;
            // 
            // labelControl_Atraso_Dica
            // 
            this.labelControl_Atraso_Dica.Location = new Point(178, 87);
            this.labelControl_Atraso_Dica.Name = "labelControl_Atraso_Dica";
            this.labelControl_Atraso_Dica.Size = new Size(180, 13);
            this.labelControl_Atraso_Dica.TabIndex = 5;
            this.labelControl_Atraso_Dica.Text = "negativo = adianta (ex.: -1 = um dia antes)";
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.Location = new Point(12, 124);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new Size(100, 26);
            this.simpleButton_Excluir.TabIndex = 8;
            this.simpleButton_Excluir.Text = "Excluir Ligação";
            // 
            // simpleButton_OK
            // 
            this.simpleButton_OK.Location = new Point(282, 124);
            this.simpleButton_OK.Name = "simpleButton_OK";
            this.simpleButton_OK.Size = new Size(90, 26);
            this.simpleButton_OK.TabIndex = 6;
            this.simpleButton_OK.Text = "OK";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Location = new Point(378, 124);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new Size(90, 26);
            this.simpleButton_Cancelar.TabIndex = 7;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // frmProjeto_Ligacao
            // 
            this.AcceptButton = this.simpleButton_OK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.simpleButton_Cancelar;
            this.ClientSize = new Size(480, 162);
            this.Controls.Add(this.simpleButton_Cancelar);
            this.Controls.Add(this.simpleButton_OK);
            this.Controls.Add(this.simpleButton_Excluir);
            this.Controls.Add(this.labelControl_Atraso_Dica);
            this.Controls.Add(this.spinEdit_Atraso);
            this.Controls.Add(this.labelControl_Atraso);
            this.Controls.Add(this.comboBoxEdit_Tipo);
            this.Controls.Add(this.labelControl_Tipo);
            this.Controls.Add(this.labelControl_Ligacao);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmProjeto_Ligacao";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Ligação entre Ações";
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Atraso.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
