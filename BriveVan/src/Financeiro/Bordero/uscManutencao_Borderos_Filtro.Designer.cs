namespace BriveVan.Financeiro.Bordero
{
    partial class uscManutencao_Borderos_Filtro
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Periodo = new DevExpress.XtraEditors.PanelControl();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.radioGroup_Periodo_Tipo = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Periodo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Periodo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Situacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Situacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo)).BeginInit();
            this.panelControl_Periodo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo_Tipo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).BeginInit();
            this.SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.layoutControl_Principal);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(718, 101);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(817, 105);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(718, 101);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(817, 105);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 3;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.panelControl_Periodo);
            this.layoutControl_Principal.Controls.Add(this.radioGroup_Situacao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(468, 592, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(718, 101);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";
            // 
            // panelControl_Periodo
            // 
            this.panelControl_Periodo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Periodo.Controls.Add(this.caltarixPeriodo);
            this.panelControl_Periodo.Controls.Add(this.radioGroup_Periodo_Tipo);
            this.panelControl_Periodo.Location = new System.Drawing.Point(5, 26);
            this.panelControl_Periodo.Name = "panelControl_Periodo";
            this.panelControl_Periodo.Size = new System.Drawing.Size(222, 68);
            this.panelControl_Periodo.TabIndex = 1;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.CALTARIX_Exibir_CheckEdit = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(4, 24);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(214, 43);
            this.caltarixPeriodo.TabIndex = 1;
            // 
            // radioGroup_Periodo_Tipo
            // 
            this.radioGroup_Periodo_Tipo.Dock = System.Windows.Forms.DockStyle.Top;
            this.radioGroup_Periodo_Tipo.EditValue = "EMISSAO";
            this.radioGroup_Periodo_Tipo.Location = new System.Drawing.Point(0, 0);
            this.radioGroup_Periodo_Tipo.Name = "radioGroup_Periodo_Tipo";
            this.radioGroup_Periodo_Tipo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.radioGroup_Periodo_Tipo.Properties.Columns = 2;
            this.radioGroup_Periodo_Tipo.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Center;
            this.radioGroup_Periodo_Tipo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("EMISSAO", "Emissão"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("VALIDACAO", "Validação")});
            this.radioGroup_Periodo_Tipo.Properties.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.radioGroup_Periodo_Tipo.Size = new System.Drawing.Size(222, 21);
            this.radioGroup_Periodo_Tipo.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Periodo,
            this.layoutControlGroup_Situacao,
            this.emptySpaceItem_Direita});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(718, 101);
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
            this.layoutControlGroup_Periodo.Size = new System.Drawing.Size(232, 101);
            this.layoutControlGroup_Periodo.Text = "Período";
            // 
            // layoutControlItem_Periodo
            // 
            this.layoutControlItem_Periodo.Control = this.panelControl_Periodo;
            this.layoutControlItem_Periodo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Periodo.MaxSize = new System.Drawing.Size(226, 72);
            this.layoutControlItem_Periodo.MinSize = new System.Drawing.Size(226, 72);
            this.layoutControlItem_Periodo.Name = "layoutControlItem_Periodo";
            this.layoutControlItem_Periodo.Size = new System.Drawing.Size(226, 74);
            this.layoutControlItem_Periodo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Periodo.TextVisible = false;
            // 
            // layoutControlGroup_Situacao
            // 
            this.layoutControlGroup_Situacao.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Situacao.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Situacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Situacao});
            this.layoutControlGroup_Situacao.Location = new System.Drawing.Point(232, 0);
            this.layoutControlGroup_Situacao.Name = "layoutControlGroup_Situacao";
            this.layoutControlGroup_Situacao.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 0, 0, 0);
            this.layoutControlGroup_Situacao.Size = new System.Drawing.Size(214, 101);
            this.layoutControlGroup_Situacao.Text = "Exibir Somente";
            // 
            // layoutControlItem_Situacao
            // 
            this.layoutControlItem_Situacao.Control = this.radioGroup_Situacao;
            this.layoutControlItem_Situacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Situacao.MaxSize = new System.Drawing.Size(206, 72);
            this.layoutControlItem_Situacao.MinSize = new System.Drawing.Size(206, 72);
            this.layoutControlItem_Situacao.Name = "layoutControlItem_Situacao";
            this.layoutControlItem_Situacao.Size = new System.Drawing.Size(206, 74);
            this.layoutControlItem_Situacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Situacao.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(446, 0);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(272, 101);
            // 
            // radioGroup_Situacao
            // 
            this.radioGroup_Situacao.EditValue = "NAO_VALIDADOS";
            this.radioGroup_Situacao.Location = new System.Drawing.Point(239, 26);
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioGroup_Situacao.Properties.Columns = 1;
            this.radioGroup_Situacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Center;
            this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("TODOS", "Todos"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("VALIDADOS", "Validados"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("NAO_VALIDADOS", "Não Validados")});
            this.radioGroup_Situacao.Size = new System.Drawing.Size(202, 68);
            this.radioGroup_Situacao.StyleController = this.layoutControl_Principal;
            this.radioGroup_Situacao.TabIndex = 2;
            // 
            // uscManutencao_Borderos_Filtro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Borderos_Filtro";
            this.Size = new System.Drawing.Size(817, 105);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Periodo)).EndInit();
            this.panelControl_Periodo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Periodo_Tipo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Periodo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Situacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Periodo;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Periodo_Tipo;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Periodo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Periodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Situacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Situacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
    }
}
