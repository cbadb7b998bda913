/*
 * A dialog that asks for the month to bill and returns it as the first day of that month. The
 * constructor attaches Confirmar to the confirm button through an extension helper, proposes the
 * previous month and fills the due-month label. Every edit of the month refreshes that label
 * through Mostrar_Vencimento. Confirmar checks that a month was entered, stores it in Competencia
 * and closes with OK, so callers should check the dialog result before reading Competencia.
 */
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using DevExpress.XtraEditors;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Faturas
{
    /// <summary>
    /// Pede a competência de geração das faturas (DialogResult.OK com a competência na propriedade Competencia).
    /// O vencimento aparece junto, só de exibição, um mês depois da competência.
    /// </summary>
    public class frmCALTARIX_Gerar_Faturas : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        /// <summary>
        /// Display, edit format and mask are all MM/yyyy, so users enter only month and year; the
        /// day held in DateTime is ignored downstream.
        /// </summary>
        private DevExpress.XtraEditors.DateEdit dateEdit_Competencia;
        private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Competencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimento;
        private DevExpress.XtraEditors.LabelControl labelControl_Vencimento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;

        #region Propriedades
        /// <summary>
        /// Write-only. Because the constructor writes the default notice, a value set here only
        /// sticks when assigned after construction.
        /// </summary>
        public string CALTARIX_Aviso { set { this.labelControl_Aviso.Text = value; } }

        /// <summary>
        /// Competência escolhida, no primeiro dia do mês. MinValue quando cancelou
        /// </summary>
        public System.DateTime Competencia { get; private set; } = System.DateTime.MinValue;
        #endregion

        #region Construtor
        /// <summary>
        /// Construtor da classe
        /// </summary>
        public frmCALTARIX_Gerar_Faturas()
        {
            this.InitializeComponent();

            // Hands Confirmar to the extension helper together with the Ok option, so confirmation
            // runs through Confirmar's validation.
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok, this.Confirmar, false);

            // The bold font is built from the label's current font, keeping its family and size.
            this.labelControl_Vencimento.Appearance.Font = new System.Drawing.Font(this.labelControl_Vencimento.Font, System.Drawing.FontStyle.Bold);

            // Mostra a data de vencimento assim que a competência é escolhida
            this.dateEdit_Competencia.EditValueChanged += (s, e) => this.Mostrar_Vencimento();

            // Defaults to the month before today, so opening the form in March proposes
            // competência 02 and shows due month 03.
            this.dateEdit_Competencia.DateTime = System.DateTime.Today.AddMonths(-1);
            // Called directly so the label is filled right away, even if assigning DateTime did
            // not raise EditValueChanged.
            this.Mostrar_Vencimento();

            // Default notice. Setting CALTARIX_Aviso after construction replaces it.
            this.labelControl_Aviso.Text = "Gera a fatura aberta de cada contrato habilitado, com recorrentes e lançamentos pendentes.";

            // Focus moves to the confirm button once the form is visible, so the proposed month
            // can be confirmed from the keyboard. The helper may return null, hence the null
            // check.
            this.Shown += (s, e) =>
            {
                var btn = this.CALTARIX_Pegar_Botao_Confirmacao();
                btn?.Select();
            };
        }
        #endregion

        #region Mostrar_Vencimento
        /// <summary>
        /// Mostra o vencimento, sempre um mês depois da competência escolhida
        /// </summary>
        private void Mostrar_Vencimento()
        {
            // An empty editor clears the label. Only month and year are shown, so the day
            // AddMonths lands on does not matter. Competência 12 shows the due month as 01 of the
            // next year.
            this.labelControl_Vencimento.Text = (this.dateEdit_Competencia.EditValue == null) ? string.Empty : string.Format("Vencimento em {0:MM/yyyy}", this.dateEdit_Competencia.DateTime.AddMonths(1));
        }
        #endregion

        #region Confirmar
        /// <summary>
        /// Valida a competência e fecha a tela
        /// </summary>
        private void Confirmar()
        {
            // With no month chosen the dialog stays open and Competencia keeps MinValue.
            if (this.dateEdit_Competencia.EditValue == null)
            {
                // Confirmar returns without setting DialogResult, so the form stays open for
                // correction.
                Mensagem.Exibir_Aviso("Informe a competência.");
                return;
            }

            // The day is dropped. Picking day 31 still yields day 1 of that month.
            this.Competencia = new System.DateTime(this.dateEdit_Competencia.DateTime.Year, this.dateEdit_Competencia.DateTime.Month, 1);
            // DialogResult is set before Close so ShowDialog returns OK only on this path. Closing
            // any other way leaves Competencia at MinValue.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            // components may be null when no designer component needed it, hence the check.
            if (disposing && (this.components != null)) { this.components.Dispose(); }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// The month editor and the due-month label share the top row, the notice sits below, and
        /// an empty space fills the rest of the form.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.dateEdit_Competencia = new DevExpress.XtraEditors.DateEdit();
            this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Vencimento = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Competencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Vencimento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Competencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Competencia.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Competencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Competencia);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Aviso);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Vencimento);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(377, 76);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // dateEdit_Competencia
            // 
            this.dateEdit_Competencia.EditValue = null;
            this.dateEdit_Competencia.Location = new System.Drawing.Point(82, 4);
            this.dateEdit_Competencia.Name = "dateEdit_Competencia";
            this.dateEdit_Competencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Competencia.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Competencia.Properties.DisplayFormat.FormatString = "MM/yyyy";
            this.dateEdit_Competencia.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Competencia.Properties.EditFormat.FormatString = "MM/yyyy";
            this.dateEdit_Competencia.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dateEdit_Competencia.Properties.Mask.EditMask = "MM/yyyy";
            this.dateEdit_Competencia.Size = new System.Drawing.Size(147, 20);
            this.dateEdit_Competencia.StyleController = this.layoutControl_Principal;
            this.dateEdit_Competencia.TabIndex = 0;
            // 
            // labelControl_Aviso
            // 
            this.labelControl_Aviso.Location = new System.Drawing.Point(4, 28);
            this.labelControl_Aviso.Name = "labelControl_Aviso";
            this.labelControl_Aviso.Size = new System.Drawing.Size(369, 13);
            this.labelControl_Aviso.StyleController = this.layoutControl_Principal;
            this.labelControl_Aviso.TabIndex = 1;
            // 
            // labelControl_Vencimento
            // 
            this.labelControl_Vencimento.Location = new System.Drawing.Point(241, 7);
            this.labelControl_Vencimento.Name = "labelControl_Vencimento";
            this.labelControl_Vencimento.Size = new System.Drawing.Size(132, 13);
            this.labelControl_Vencimento.StyleController = this.layoutControl_Principal;
            this.labelControl_Vencimento.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Competencia,
            this.layoutControlItem_Aviso,
            this.emptySpaceItem2,
            this.layoutControlItem_Vencimento});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(377, 76);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Competencia
            // 
            this.layoutControlItem_Competencia.Control = this.dateEdit_Competencia;
            this.layoutControlItem_Competencia.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Competencia.Name = "layoutControlItem_Competencia";
            this.layoutControlItem_Competencia.Size = new System.Drawing.Size(229, 24);
            this.layoutControlItem_Competencia.Text = "Competência:";
            this.layoutControlItem_Competencia.TextSize = new System.Drawing.Size(66, 13);
            // 
            // layoutControlItem_Aviso
            // 
            this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
            this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
            this.layoutControlItem_Aviso.Size = new System.Drawing.Size(373, 17);
            this.layoutControlItem_Aviso.TextVisible = false;
            // 
            // layoutControlItem_Vencimento
            // 
            this.layoutControlItem_Vencimento.Control = this.labelControl_Vencimento;
            this.layoutControlItem_Vencimento.ContentVertAlignment = DevExpress.Utils.VertAlignment.Center;
            this.layoutControlItem_Vencimento.Location = new System.Drawing.Point(229, 0);
            this.layoutControlItem_Vencimento.Name = "layoutControlItem_Vencimento";
            this.layoutControlItem_Vencimento.Padding = new DevExpress.XtraLayout.Utils.Padding(12, 2, 2, 2);
            this.layoutControlItem_Vencimento.Size = new System.Drawing.Size(144, 24);
            this.layoutControlItem_Vencimento.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 41);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(373, 31);
            // 
            // frmCALTARIX_Gerar_Faturas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 76);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmCALTARIX_Gerar_Faturas";
            this.Text = "Gerar Faturas";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Competencia.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Competencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Competencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
