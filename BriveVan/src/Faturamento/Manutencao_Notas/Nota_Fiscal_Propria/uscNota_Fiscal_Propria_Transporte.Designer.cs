namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Transporte
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Transportadora;
        private DevExpress.XtraEditors.PanelControl panelControl_Volumes;
        private DevExpress.XtraEditors.PanelControl panelControl_Complemento;
        private DevExpress.XtraEditors.PanelControl panelControl_Exportacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Transportadora;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Volumes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Complemento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Exportacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Demais;

        private uscNota_Fiscal_Propria_Transporte_Transportadora myUscTransportadora
            = new uscNota_Fiscal_Propria_Transporte_Transportadora();

        private uscNota_Fiscal_Propria_Transporte_Volumes myUscVolumes
            = new uscNota_Fiscal_Propria_Transporte_Volumes();

        private uscNota_Fiscal_Propria_Transporte_Complemento myUscComplemento
            = new uscNota_Fiscal_Propria_Transporte_Complemento();

        private uscNota_Fiscal_Propria_Transporte_Exportacao myUscExportacao
            = new uscNota_Fiscal_Propria_Transporte_Exportacao();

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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Transportadora = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Volumes = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Complemento = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Exportacao = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Transportadora = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Volumes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Complemento = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Exportacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Demais = new DevExpress.XtraLayout.EmptySpaceItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Transportadora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Volumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Volumes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exportacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Demais)).BeginInit();
            this.SuspendLayout();

            // layoutControl1
            this.layoutControl1.Controls.Add(this.panelControl_Transportadora);
            this.layoutControl1.Controls.Add(this.panelControl_Volumes);
            this.layoutControl1.Controls.Add(this.panelControl_Complemento);
            this.layoutControl1.Controls.Add(this.panelControl_Exportacao);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 460);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // panelControl_Transportadora
            this.panelControl_Transportadora.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Transportadora.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Transportadora.Name = "panelControl_Transportadora";
            this.panelControl_Transportadora.Size = new System.Drawing.Size(1000, 144);
            this.panelControl_Transportadora.TabIndex = 4;

            // panelControl_Volumes
            this.panelControl_Volumes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Volumes.Location = new System.Drawing.Point(0, 144);
            this.panelControl_Volumes.Name = "panelControl_Volumes";
            this.panelControl_Volumes.Size = new System.Drawing.Size(1000, 102);
            this.panelControl_Volumes.TabIndex = 5;

            // panelControl_Complemento
            this.panelControl_Complemento.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Complemento.Location = new System.Drawing.Point(0, 246);
            this.panelControl_Complemento.Name = "panelControl_Complemento";
            this.panelControl_Complemento.Size = new System.Drawing.Size(1000, 72);
            this.panelControl_Complemento.TabIndex = 6;

            // panelControl_Exportacao
            this.panelControl_Exportacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Exportacao.Location = new System.Drawing.Point(0, 318);
            this.panelControl_Exportacao.Name = "panelControl_Exportacao";
            this.panelControl_Exportacao.Size = new System.Drawing.Size(1000, 52);
            this.panelControl_Exportacao.TabIndex = 7;

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[]
            {
                this.layoutControlItem_Transportadora,
                this.layoutControlItem_Volumes,
                this.layoutControlItem_Complemento,
                this.layoutControlItem_Exportacao,
                this.emptySpaceItem_Demais
            });
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 460);
            this.Root.TextVisible = false;

            // layoutControlItem_Transportadora
            this.layoutControlItem_Transportadora.Control = this.panelControl_Transportadora;
            this.layoutControlItem_Transportadora.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Transportadora.MaxSize = new System.Drawing.Size(0, 144);
            this.layoutControlItem_Transportadora.MinSize = new System.Drawing.Size(100, 144);
            this.layoutControlItem_Transportadora.Name = "layoutControlItem_Transportadora";
            this.layoutControlItem_Transportadora.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Transportadora.Size = new System.Drawing.Size(1000, 144);
            this.layoutControlItem_Transportadora.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Transportadora.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Transportadora.TextVisible = false;

            // layoutControlItem_Volumes
            this.layoutControlItem_Volumes.Control = this.panelControl_Volumes;
            this.layoutControlItem_Volumes.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_Volumes.MaxSize = new System.Drawing.Size(0, 102);
            this.layoutControlItem_Volumes.MinSize = new System.Drawing.Size(100, 102);
            this.layoutControlItem_Volumes.Name = "layoutControlItem_Volumes";
            this.layoutControlItem_Volumes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Volumes.Size = new System.Drawing.Size(1000, 102);
            this.layoutControlItem_Volumes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Volumes.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Volumes.TextVisible = false;

            // layoutControlItem_Complemento
            this.layoutControlItem_Complemento.Control = this.panelControl_Complemento;
            this.layoutControlItem_Complemento.Location = new System.Drawing.Point(0, 246);
            this.layoutControlItem_Complemento.MaxSize = new System.Drawing.Size(0, 72);
            this.layoutControlItem_Complemento.MinSize = new System.Drawing.Size(100, 72);
            this.layoutControlItem_Complemento.Name = "layoutControlItem_Complemento";
            this.layoutControlItem_Complemento.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Complemento.Size = new System.Drawing.Size(1000, 72);
            this.layoutControlItem_Complemento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Complemento.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Complemento.TextVisible = false;

            // layoutControlItem_Exportacao
            this.layoutControlItem_Exportacao.Control = this.panelControl_Exportacao;
            this.layoutControlItem_Exportacao.Location = new System.Drawing.Point(0, 318);
            this.layoutControlItem_Exportacao.MaxSize = new System.Drawing.Size(0, 52);
            this.layoutControlItem_Exportacao.MinSize = new System.Drawing.Size(100, 52);
            this.layoutControlItem_Exportacao.Name = "layoutControlItem_Exportacao";
            this.layoutControlItem_Exportacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Exportacao.Size = new System.Drawing.Size(1000, 52);
            this.layoutControlItem_Exportacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Exportacao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Exportacao.TextVisible = false;

            // emptySpaceItem_Demais
            this.emptySpaceItem_Demais.Location = new System.Drawing.Point(0, 370);
            this.emptySpaceItem_Demais.Name = "emptySpaceItem_Demais";
            this.emptySpaceItem_Demais.Size = new System.Drawing.Size(1000, 90);

            // uscNota_Fiscal_Propria_Transporte
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Transporte";
            this.Size = new System.Drawing.Size(1000, 460);

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Transportadora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Volumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Transportadora)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Volumes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Complemento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Exportacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Demais)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
