/*
 * Hosts a control supplied by the caller inside a dialog, under an optional instruction panel, and
 * closes with OK only after validation succeeds. The caller assigns the control and subscribes to
 * CALTARIX_Formulario_Generico_Validar before showing the form. The constructor hands Salvar to
 * the shared form helper as the confirm action. Both the getter and Salvar read the hosted control
 * as child 0 of xtraUserControl, and the setter keeps it as the only child.
 */
using CALTARIX.Extensions;
using System;
using System.Drawing;
using System.Windows.Forms;
using static BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios;
using static BriveVan.Componentes.Extensoes.ExtXtraForm;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    /// <summary>
    /// Dialog that hosts one supplied control and confirms only after a listener of
    /// CALTARIX_Formulario_Generico_Validar approves the input.
    /// </summary>
    public class frmGenerico_Control : DevExpress.XtraEditors.XtraForm
    {

        /// <summary>
        /// Listeners receive the hosted control in the arguments and answer through
        /// CALTARIX_Preenchido and CALTARIX_Mensagem_Nao_Preenchimento. Salvar reads these once
        /// every handler has returned, and all handlers share one arguments object.
        /// </summary>
        public event EventHandler<CALTARIX_Formulario_Generico_Validar_EventArgs> CALTARIX_Formulario_Generico_Validar;

        public frmGenerico_Control()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, eTP_Conf.Ok, Salvar);
        }

        public Control CALTARIX_UserControl
        {
            get
            {
                // Requires a control to have been assigned first; on an empty collection this
                // index throws.
                return xtraUserControl.Controls[0];
            }

            set
            {
                // A null value throws here, before Clear, so the previous control stays in place.
                value.Dock = DockStyle.Fill;
                // Clear detaches the previous control without disposing it, so whoever created it
                // must dispose it.
                xtraUserControl.Controls.Clear();
                xtraUserControl.Controls.Add(value);
            }
        }

        public string CALTARIX_Instrucoes
        {
            set
            {
                // Text must not be null; blank or whitespace-only text hides the panel rather than
                // showing it empty.
                caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = value.Trim();
                if (value.Trim().IsNullOrWhiteSpace())
                    caltarixPainelInfo_Instrucoes.Visible = false;
                else
                    caltarixPainelInfo_Instrucoes.Visible = true;
            }
        }

        public void Ajustar_Padding(DevExpress.XtraLayout.Utils.Padding Padding)
        {
            Root.Padding = Padding;
        }

        private void Salvar()
        {
            CALTARIX_Formulario_Generico_Validar_EventArgs eventoargs = new CALTARIX_Formulario_Generico_Validar_EventArgs();

            // With no control assigned this index throws, so confirming has the same precondition
            // as the getter.
            eventoargs.CALTARIX_UserControl = xtraUserControl.Controls[0];

            // With no subscribers nothing runs, and the outcome rests on the arguments' default
            // for CALTARIX_Preenchido.
            CALTARIX_Formulario_Generico_Validar?.Invoke(this, eventoargs);

            // Setting DialogResult closes the modal dialog with OK; otherwise it stays open and
            // shows the listener's message.
            if (eventoargs.CALTARIX_Preenchido)
            {
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                BriveVan.Global.GlobalUtil.Mensagem.Exibir_Aviso(eventoargs.CALTARIX_Mensagem_Nao_Preenchimento);
            }
        }

        #region Windows Form Designer generated code

        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo_Instrucoes;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Base disposal also disposes child controls, so the control that is currently hosted is
        /// disposed with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The Fill layout is added first and the Top panel second. WinForms docks the last-added
        /// control first, so the panel takes the top strip and the layout fills what remains.
        /// Swapping the order would let the layout cover the whole client area.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixPainelInfo_Instrucoes = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 64);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(522, 286, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(513, 58);
            this.layoutControl_Principal.TabIndex = 2;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl
            // 
            this.xtraUserControl.Location = new System.Drawing.Point(32, 12);
            this.xtraUserControl.Name = "xtraUserControl";
            this.xtraUserControl.Size = new System.Drawing.Size(449, 34);
            this.xtraUserControl.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(30, 30, 10, 10);
            this.Root.Size = new System.Drawing.Size(513, 58);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(453, 38);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // caltarixPainelInfo_Instrucoes
            // 
            this.caltarixPainelInfo_Instrucoes.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelInfo_Instrucoes.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.caltarixPainelInfo_Instrucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.caltarixPainelInfo_Instrucoes.Location = new System.Drawing.Point(0, 0);
            this.caltarixPainelInfo_Instrucoes.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelInfo_Instrucoes.Name = "caltarixPainelInfo_Instrucoes";
            this.caltarixPainelInfo_Instrucoes.Size = new System.Drawing.Size(513, 64);
            this.caltarixPainelInfo_Instrucoes.TabIndex = 1;
            // 
            // frmGenerico_Control
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 122);
            this.Controls.Add(this.layoutControl_Principal);
            this.Controls.Add(this.caltarixPainelInfo_Instrucoes);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmGenerico_Control";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
