using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Utils;

namespace BriveVan._Especifico.AZ.Duplicacao_Cadastros
{
    partial class frmManutencao_AZ_Cadastros_GR_Avulso_Novo
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_BD_Destino = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_BD_Origem = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BD_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BD_Origem.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_BD_Destino);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_BD_Origem);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(625, 56);
            this.layoutControl_Principal.TabIndex = 1;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // comboBoxEdit_BD_Destino
            // 
            this.comboBoxEdit_BD_Destino.Location = new System.Drawing.Point(58, 30);
            this.comboBoxEdit_BD_Destino.Name = "comboBoxEdit_BD_Destino";
            this.comboBoxEdit_BD_Destino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_BD_Destino.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_BD_Destino.Size = new System.Drawing.Size(561, 20);
            this.comboBoxEdit_BD_Destino.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_BD_Destino.TabIndex = 185;
            // 
            // comboBoxEdit_BD_Origem
            // 
            this.comboBoxEdit_BD_Origem.Location = new System.Drawing.Point(58, 6);
            this.comboBoxEdit_BD_Origem.Name = "comboBoxEdit_BD_Origem";
            this.comboBoxEdit_BD_Origem.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_BD_Origem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboBoxEdit_BD_Origem.Size = new System.Drawing.Size(561, 20);
            this.comboBoxEdit_BD_Origem.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_BD_Origem.TabIndex = 184;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.Root.Size = new System.Drawing.Size(625, 56);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_BD_Origem;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(617, 24);
            this.layoutControlItem1.Text = "Origem:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(40, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_BD_Destino;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(617, 24);
            this.layoutControlItem2.Text = "Destino:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(40, 13);
            // 
            // frmManutencao_AZ_Cadastros_GR_Avulso_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 56);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmManutencao_AZ_Cadastros_GR_Avulso_Novo";
            this.Text = "GR Avulso Novo";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BD_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_BD_Origem.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;

        private ComboBoxEdit comboBoxEdit_BD_Destino;
        private ComboBoxEdit comboBoxEdit_BD_Origem;

        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
    }
}
