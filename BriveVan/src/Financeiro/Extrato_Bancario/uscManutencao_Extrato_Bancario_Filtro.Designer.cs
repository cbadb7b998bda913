namespace BriveVan.Financeiro.Extrato_Bancario
{
    partial class uscManutencao_Extrato_Bancario_Filtro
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Conta_Corrente = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.radioGroup_Natureza = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Conta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Natureza = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Natureza = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Natureza)).BeginInit();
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
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Conta_Corrente);
            this.layoutControl_Principal.Controls.Add(this.caltarixPeriodo);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Natureza);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(522, 414, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(916, 101);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // caltarixFiltro_Conta_Corrente
            // 
            this.caltarixFiltro_Conta_Corrente.Conta_Bancaria = null;
            this.caltarixFiltro_Conta_Corrente.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Conta_Corrente.Location = new System.Drawing.Point(96, 2);
            this.caltarixFiltro_Conta_Corrente.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Conta_Corrente.Name = "caltarixFiltro_Conta_Corrente";
            this.caltarixFiltro_Conta_Corrente.Size = new System.Drawing.Size(526, 20);
            this.caltarixFiltro_Conta_Corrente.TabIndex = 0;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2026, 9, 23, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2026, 9, 22, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = false;
            this.caltarixPeriodo.Location = new System.Drawing.Point(5, 50);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(214, 43);
            this.caltarixPeriodo.TabIndex = 1;
            // 
            // radioGroup_Natureza
            // 
            this.radioGroup_Natureza.EditValue = "COMPENSADO";
            this.radioGroup_Natureza.Location = new System.Drawing.Point(229, 50);
            this.radioGroup_Natureza.Name = "radioGroup_Natureza";
            this.radioGroup_Natureza.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Natureza.Properties.Columns = 3;
            this.radioGroup_Natureza.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
            this.radioGroup_Natureza.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("COMPENSADO", "Compensado"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NAO_COMPENSADO", "Não Compensado"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("AMBOS", "Ambos (Previsto)")});
            this.radioGroup_Natureza.Size = new System.Drawing.Size(390, 46);
            this.radioGroup_Natureza.StyleController = this.layoutControl_Principal;
            this.radioGroup_Natureza.TabIndex = 2;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem_Direita,
            this.layoutControlItem_Conta,
            this.layoutControlGroup1,
            this.layoutControlGroup_Natureza});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(916, 101);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Conta
            // 
            this.layoutControlItem_Conta.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem_Conta.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem_Conta.Control = this.caltarixFiltro_Conta_Corrente;
            this.layoutControlItem_Conta.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Conta.MaxSize = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Conta.MinSize = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Conta.Name = "layoutControlItem_Conta";
            this.layoutControlItem_Conta.Size = new System.Drawing.Size(624, 24);
            this.layoutControlItem_Conta.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Conta.Text = "Conta Corrente:";
            this.layoutControlItem_Conta.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Conta.TextSize = new System.Drawing.Size(89, 13);
            this.layoutControlItem_Conta.TextToControlDistance = 5;
            // 
            // layoutControlItem_Natureza
            // 
            this.layoutControlItem_Natureza.Control = this.radioGroup_Natureza;
            this.layoutControlItem_Natureza.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Natureza.MaxSize = new System.Drawing.Size(394, 50);
            this.layoutControlItem_Natureza.MinSize = new System.Drawing.Size(394, 50);
            this.layoutControlItem_Natureza.Name = "layoutControlItem_Natureza";
            this.layoutControlItem_Natureza.Size = new System.Drawing.Size(394, 50);
            this.layoutControlItem_Natureza.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Natureza.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(624, 0);
            this.emptySpaceItem_Direita.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(292, 101);
            this.emptySpaceItem_Direita.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            // 
            // layoutControlItem_Periodo
            // 
            this.layoutControlItem_Periodo.Control = this.caltarixPeriodo;
            this.layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(218, 50);
            this.layoutControlItem_Periodo.MinSize = new System.Drawing.Size(218, 50);
            this.layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            this.layoutControlItem_Periodo.Size = new System.Drawing.Size(218, 50);
            this.layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Periodo.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Periodo});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(224, 77);
            this.layoutControlGroup1.Text = "Período";
            // 
            // layoutControlGroup_Natureza
            // 
            this.layoutControlGroup_Natureza.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Natureza});
            this.layoutControlGroup_Natureza.Location = new System.Drawing.Point(224, 24);
            this.layoutControlGroup_Natureza.Name = "layoutControlGroup_Natureza";
            this.layoutControlGroup_Natureza.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Natureza.Size = new System.Drawing.Size(400, 77);
            this.layoutControlGroup_Natureza.Text = "Natureza";
            // 
            // uscManutencao_Extrato_Bancario_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Extrato_Bancario_Filtro";
            this.Size = new System.Drawing.Size(1015, 105);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Natureza.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Conta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Natureza)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Natureza)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Conta_Corrente_searchLookUpEdit caltarixFiltro_Conta_Corrente;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Natureza;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Conta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Natureza;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Natureza;
    }
}
