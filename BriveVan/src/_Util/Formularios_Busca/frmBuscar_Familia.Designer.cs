using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraWaitForm;
using DevExpress.XtraEditors;

namespace BriveVan._Util.Formularios_Busca
{
    partial class frmBuscar_Familia
    {
        private IContainer components = null;
        private DevExpress.XtraTreeList.TreeList treeList_Familia;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private PanelControl panelControl1;
        private SimpleButton simpleButton_Selecionar;
        private SimpleButton simpleButton_Cancelar;
        private PanelControl panelControl_Ocupado;
        private ProgressPanel progressPanel_Ocupado;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.treeList_Familia = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Selecionar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Ocupado = new DevExpress.XtraEditors.PanelControl();
            this.progressPanel_Ocupado = new DevExpress.XtraWaitForm.ProgressPanel();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Familia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ocupado)).BeginInit();
            this.panelControl_Ocupado.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeList_Familia
            // 
            this.treeList_Familia.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.treeList_Familia.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2});
            this.treeList_Familia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Familia.Location = new System.Drawing.Point(0, 0);
            this.treeList_Familia.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeList_Familia.Name = "treeList_Familia";
            this.treeList_Familia.OptionsBehavior.AllowIncrementalSearch = true;
            this.treeList_Familia.OptionsBehavior.Editable = false;
            this.treeList_Familia.OptionsBehavior.EnableFiltering = true;
            this.treeList_Familia.OptionsBehavior.ExpandNodesOnIncrementalSearch = true;
            this.treeList_Familia.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Familia.OptionsView.ShowColumns = false;
            this.treeList_Familia.OptionsView.ShowIndicator = false;
            this.treeList_Familia.OptionsView.ShowPreview = true;
            this.treeList_Familia.Size = new System.Drawing.Size(639, 468);
            this.treeList_Familia.TabIndex = 26;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "Função";
            this.treeListColumn1.FieldName = "Função";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Namespace";
            this.treeListColumn2.FieldName = "Namespace";
            this.treeListColumn2.Name = "treeListColumn2";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Selecionar);
            this.panelControl1.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 425);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(639, 43);
            this.panelControl1.TabIndex = 27;
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(538, 5);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(96, 32);
            this.simpleButton_Cancelar.TabIndex = 0;
            this.simpleButton_Cancelar.Text = "&Cancelar";
            this.simpleButton_Cancelar.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            // 
            // simpleButton_Selecionar
            // 
            this.simpleButton_Selecionar.Location = new System.Drawing.Point(436, 5);
            this.simpleButton_Selecionar.Name = "simpleButton_Selecionar";
            this.simpleButton_Selecionar.Size = new System.Drawing.Size(96, 32);
            this.simpleButton_Selecionar.TabIndex = 0;
            this.simpleButton_Selecionar.Text = "Selecionar";
            this.simpleButton_Selecionar.DialogResult = System.Windows.Forms.DialogResult.OK;
            // 
            // panelControl_Ocupado
            // 
            this.panelControl_Ocupado.Controls.Add(this.progressPanel_Ocupado);
            this.panelControl_Ocupado.Location = new System.Drawing.Point(195, 101);
            this.panelControl_Ocupado.Name = "panelControl_Ocupado";
            this.panelControl_Ocupado.Size = new System.Drawing.Size(248, 75);
            this.panelControl_Ocupado.TabIndex = 28;
            this.panelControl_Ocupado.Visible = false;
            // 
            // progressPanel_Ocupado
            // 
            this.progressPanel_Ocupado.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.progressPanel_Ocupado.Appearance.Options.UseBackColor = true;
            this.progressPanel_Ocupado.AppearanceCaption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.progressPanel_Ocupado.AppearanceCaption.Options.UseFont = true;
            this.progressPanel_Ocupado.AppearanceDescription.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.progressPanel_Ocupado.AppearanceDescription.Options.UseFont = true;
            this.progressPanel_Ocupado.Caption = "Por favor, aguarde";
            this.progressPanel_Ocupado.Description = "Carregando...";
            this.progressPanel_Ocupado.Location = new System.Drawing.Point(5, 5);
            this.progressPanel_Ocupado.Name = "progressPanel_Ocupado";
            this.progressPanel_Ocupado.Size = new System.Drawing.Size(238, 66);
            this.progressPanel_Ocupado.TabIndex = 5;
            this.progressPanel_Ocupado.Text = "progressPanel1";
            // 
            // frmBuscar_Familia
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 468);
            this.ControlBox = false;
            this.Controls.Add(this.panelControl_Ocupado);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.treeList_Familia);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "frmBuscar_Familia";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Família de Produtos e Serviços";
            this.Load += new System.EventHandler(this.frmBuscar_Familia_Load);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Familia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Ocupado)).EndInit();
            this.panelControl_Ocupado.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
