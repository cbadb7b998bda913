namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Painel_Filtro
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
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.radioGroup_Periodo = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkedComboBoxEdit_Contas = new DevExpress.XtraEditors.CheckedComboBoxEdit();
            this.layoutControlGroup_Contas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Contas = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Contas = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Contas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Contas)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Principal);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(916, 101);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1015, 105);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(916, 101);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1015, 105);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Periodo);
            this.layoutControl_Principal.Controls.Add(this.checkedComboBoxEdit_Contas);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(916, 101);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // radioGroup_Periodo
            // 
            this.radioGroup_Periodo.EditValue = 12;
            this.radioGroup_Periodo.Location = new System.Drawing.Point(5, 26);
            this.radioGroup_Periodo.Name = "radioGroup_Periodo";
            this.radioGroup_Periodo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Periodo.Properties.Columns = 1;
            this.radioGroup_Periodo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Periodo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(6, "Últimos 6 meses"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(12, "Últimos 12 meses"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(24, "Últimos 24 meses")});
            this.radioGroup_Periodo.Size = new System.Drawing.Size(170, 66);
            this.radioGroup_Periodo.StyleController = this.layoutControl_Principal;
            this.radioGroup_Periodo.TabIndex = 0;
            // 
            // checkedComboBoxEdit_Contas
            // 
            this.checkedComboBoxEdit_Contas.Location = new System.Drawing.Point(191, 26);
            this.checkedComboBoxEdit_Contas.Name = "checkedComboBoxEdit_Contas";
            this.checkedComboBoxEdit_Contas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.checkedComboBoxEdit_Contas.Size = new System.Drawing.Size(290, 20);
            this.checkedComboBoxEdit_Contas.StyleController = this.layoutControl_Principal;
            this.checkedComboBoxEdit_Contas.TabIndex = 1;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Periodo,
            this.layoutControlGroup_Contas,
            this.emptySpaceItem_Direita});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(916, 101);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Periodo
            // 
            this.layoutControlGroup_Periodo.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Periodo.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Periodo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Periodo});
            this.layoutControlGroup_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Periodo.Name = "layoutControlGroup_Periodo";
            this.layoutControlGroup_Periodo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(186, 101);
            this.layoutControlGroup_Periodo.Text = "Período";
            // 
            // layoutControlItem_Periodo
            // 
            this.layoutControlItem_Periodo.Control = this.radioGroup_Periodo;
            this.layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(174, 70);
            this.layoutControlItem_Periodo.MinSize = new System.Drawing.Size(174, 70);
            this.layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            this.layoutControlItem_Periodo.Size = new System.Drawing.Size(180, 74);
            this.layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Periodo.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(486, 0);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(430, 101);
            // 
            // layoutControlGroup_Contas
            // 
            this.layoutControlGroup_Contas.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Contas.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Contas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Contas,
            this.emptySpaceItem_Contas});
            this.layoutControlGroup_Contas.Location = new System.Drawing.Point(186, 0);
            this.layoutControlGroup_Contas.Name = "layoutControlGroup_Contas";
            this.layoutControlGroup_Contas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Contas.Size = new System.Drawing.Size(300, 101);
            this.layoutControlGroup_Contas.Text = "Contas";
            // 
            // layoutControlItem_Contas
            // 
            this.layoutControlItem_Contas.Control = this.checkedComboBoxEdit_Contas;
            this.layoutControlItem_Contas.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Contas.Name = "layoutControlItem_Contas";
            this.layoutControlItem_Contas.Size = new System.Drawing.Size(294, 24);
            this.layoutControlItem_Contas.TextVisible = false;
            // 
            // emptySpaceItem_Contas
            // 
            this.emptySpaceItem_Contas.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem_Contas.Name = "emptySpaceItem_Contas";
            this.emptySpaceItem_Contas.Size = new System.Drawing.Size(294, 50);
            // 
            // uscManutencao_Extrato_Bancario_Painel_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Extrato_Bancario_Painel_Filtro";
            this.Size = new System.Drawing.Size(1015, 105);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedComboBoxEdit_Contas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Contas)).EndInit();
            this.ResumeLayout(false);

        }

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Periodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
        private DevExpress.XtraEditors.CheckedComboBoxEdit checkedComboBoxEdit_Contas;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Contas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Contas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Contas;
    }
}
