namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    partial class uscNota_Fiscal_Propria_Inclusao_Impostos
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_ICMS = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Federais = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Despesas = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Retencoes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_IBSCBS = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_ICMS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Federais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Despesas = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Retencoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IBSCBS = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Rodape = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Federais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Retencoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Federais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBSCBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_ICMS);
            this.layoutControl1.Controls.Add(this.panelControl_Federais);
            this.layoutControl1.Controls.Add(this.panelControl_Despesas);
            this.layoutControl1.Controls.Add(this.panelControl_Retencoes);
            this.layoutControl1.Controls.Add(this.panelControl_IBSCBS);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_ICMS
            // 
            this.panelControl_ICMS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_ICMS.Location = new System.Drawing.Point(0, 0);
            this.panelControl_ICMS.Name = "panelControl_ICMS";
            this.panelControl_ICMS.Size = new System.Drawing.Size(600, 258);
            this.panelControl_ICMS.TabIndex = 4;
            // 
            // panelControl_Federais
            // 
            this.panelControl_Federais.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Federais.Location = new System.Drawing.Point(0, 258);
            this.panelControl_Federais.Name = "panelControl_Federais";
            this.panelControl_Federais.Size = new System.Drawing.Size(600, 176);
            this.panelControl_Federais.TabIndex = 5;
            // 
            // panelControl_Despesas
            // 
            this.panelControl_Despesas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Despesas.Location = new System.Drawing.Point(600, 0);
            this.panelControl_Despesas.Name = "panelControl_Despesas";
            this.panelControl_Despesas.Size = new System.Drawing.Size(400, 79);
            this.panelControl_Despesas.TabIndex = 6;
            // 
            // panelControl_Retencoes
            // 
            this.panelControl_Retencoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Retencoes.Location = new System.Drawing.Point(600, 79);
            this.panelControl_Retencoes.Name = "panelControl_Retencoes";
            this.panelControl_Retencoes.Size = new System.Drawing.Size(400, 125);
            this.panelControl_Retencoes.TabIndex = 7;
            // 
            // panelControl_IBSCBS
            // 
            this.panelControl_IBSCBS.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_IBSCBS.Location = new System.Drawing.Point(600, 204);
            this.panelControl_IBSCBS.Name = "panelControl_IBSCBS";
            this.panelControl_IBSCBS.Size = new System.Drawing.Size(400, 74);
            this.panelControl_IBSCBS.TabIndex = 8;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_ICMS,
            this.layoutControlItem_Federais,
            this.layoutControlItem_Despesas,
            this.layoutControlItem_Retencoes,
            this.layoutControlItem_IBSCBS,
            this.emptySpaceItem_Direita,
            this.emptySpaceItem_Rodape});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 460);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_ICMS
            // 
            this.layoutControlItem_ICMS.Control = this.panelControl_ICMS;
            this.layoutControlItem_ICMS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_ICMS.Name = "layoutControlItem_ICMS";
            this.layoutControlItem_ICMS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_ICMS.Size = new System.Drawing.Size(600, 258);
            this.layoutControlItem_ICMS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ICMS.TextVisible = false;
            // 
            // layoutControlItem_Federais
            // 
            this.layoutControlItem_Federais.Control = this.panelControl_Federais;
            this.layoutControlItem_Federais.Location = new System.Drawing.Point(0, 258);
            this.layoutControlItem_Federais.MaxSize = new System.Drawing.Size(0, 176);
            this.layoutControlItem_Federais.MinSize = new System.Drawing.Size(100, 176);
            this.layoutControlItem_Federais.Name = "layoutControlItem_Federais";
            this.layoutControlItem_Federais.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Federais.Size = new System.Drawing.Size(600, 176);
            this.layoutControlItem_Federais.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Federais.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Federais.TextVisible = false;
            // 
            // layoutControlItem_Despesas
            // 
            this.layoutControlItem_Despesas.Control = this.panelControl_Despesas;
            this.layoutControlItem_Despesas.Location = new System.Drawing.Point(600, 0);
            this.layoutControlItem_Despesas.MaxSize = new System.Drawing.Size(400, 79);
            this.layoutControlItem_Despesas.MinSize = new System.Drawing.Size(400, 79);
            this.layoutControlItem_Despesas.Name = "layoutControlItem_Despesas";
            this.layoutControlItem_Despesas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Despesas.Size = new System.Drawing.Size(400, 79);
            this.layoutControlItem_Despesas.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Despesas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Despesas.TextVisible = false;
            // 
            // layoutControlItem_Retencoes
            // 
            this.layoutControlItem_Retencoes.Control = this.panelControl_Retencoes;
            this.layoutControlItem_Retencoes.Location = new System.Drawing.Point(600, 79);
            this.layoutControlItem_Retencoes.MaxSize = new System.Drawing.Size(400, 125);
            this.layoutControlItem_Retencoes.MinSize = new System.Drawing.Size(400, 125);
            this.layoutControlItem_Retencoes.Name = "layoutControlItem_Retencoes";
            this.layoutControlItem_Retencoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Retencoes.Size = new System.Drawing.Size(400, 125);
            this.layoutControlItem_Retencoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Retencoes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Retencoes.TextVisible = false;
            // 
            // layoutControlItem_IBSCBS
            // 
            this.layoutControlItem_IBSCBS.Control = this.panelControl_IBSCBS;
            this.layoutControlItem_IBSCBS.Location = new System.Drawing.Point(600, 204);
            this.layoutControlItem_IBSCBS.MaxSize = new System.Drawing.Size(400, 74);
            this.layoutControlItem_IBSCBS.MinSize = new System.Drawing.Size(400, 74);
            this.layoutControlItem_IBSCBS.Name = "layoutControlItem_IBSCBS";
            this.layoutControlItem_IBSCBS.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_IBSCBS.Size = new System.Drawing.Size(400, 74);
            this.layoutControlItem_IBSCBS.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_IBSCBS.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_IBSCBS.TextVisible = false;
            // 
            // emptySpaceItem_Direita
            // 
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(600, 278);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(400, 156);
            // 
            // emptySpaceItem_Rodape
            // 
            this.emptySpaceItem_Rodape.Location = new System.Drawing.Point(0, 434);
            this.emptySpaceItem_Rodape.Name = "emptySpaceItem_Rodape";
            this.emptySpaceItem_Rodape.Size = new System.Drawing.Size(1000, 26);
            // 
            // uscNota_Fiscal_Propria_Inclusao_Impostos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Inclusao_Impostos";
            this.Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Federais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Retencoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ICMS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Federais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Despesas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Retencoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IBSCBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Direita)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Rodape)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_ICMS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ICMS;
        private DevExpress.XtraEditors.PanelControl panelControl_Federais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Federais;
        private DevExpress.XtraEditors.PanelControl panelControl_Despesas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Despesas;
        private DevExpress.XtraEditors.PanelControl panelControl_Retencoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Retencoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Rodape;
        private DevExpress.XtraEditors.PanelControl panelControl_IBSCBS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IBSCBS;
    }
}
