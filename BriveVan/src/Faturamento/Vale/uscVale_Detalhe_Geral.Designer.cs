#pragma warning disable 1591

namespace BriveVan.Faturamento.Vale
{
    partial class uscVale_Detalhe_Geral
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

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl_Identificacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Valores;
        private DevExpress.XtraEditors.PanelControl panelControl_Cliente;
        private DevExpress.XtraEditors.PanelControl panelControl_Observacoes;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Identificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Valores;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cliente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
        
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Identificacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Valores = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Cliente = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Observacoes = new DevExpress.XtraEditors.PanelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Identificacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Valores = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cliente = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valores)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Identificacao);
            this.layoutControl1.Controls.Add(this.panelControl_Valores);
            this.layoutControl1.Controls.Add(this.panelControl_Cliente);
            this.layoutControl1.Controls.Add(this.panelControl_Observacoes);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(734, 458, 777, 437);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1000, 499);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Identificacao
            // 
            this.panelControl_Identificacao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Identificacao.Name = "panelControl_Identificacao";
            this.panelControl_Identificacao.Size = new System.Drawing.Size(640, 138);
            this.panelControl_Identificacao.TabIndex = 0;
            // 
            // panelControl_Valores
            // 
            this.panelControl_Valores.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Valores.Location = new System.Drawing.Point(640, 0);
            this.panelControl_Valores.Name = "panelControl_Valores";
            this.panelControl_Valores.Size = new System.Drawing.Size(360, 138);
            this.panelControl_Valores.TabIndex = 1;
            // 
            // panelControl_Cliente
            // 
            this.panelControl_Cliente.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Cliente.Location = new System.Drawing.Point(0, 138);
            this.panelControl_Cliente.Name = "panelControl_Cliente";
            this.panelControl_Cliente.Size = new System.Drawing.Size(1000, 215);
            this.panelControl_Cliente.TabIndex = 2;
            // 
            // panelControl_Observacoes
            // 
            this.panelControl_Observacoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Observacoes.Location = new System.Drawing.Point(0, 353);
            this.panelControl_Observacoes.Name = "panelControl_Observacoes";
            this.panelControl_Observacoes.Size = new System.Drawing.Size(1000, 146);
            this.panelControl_Observacoes.TabIndex = 3;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Identificacao,
            this.layoutControlItem_Valores,
            this.layoutControlItem_Cliente,
            this.layoutControlItem_Observacoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1000, 499);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Identificacao
            // 
            this.layoutControlItem_Identificacao.Control = this.panelControl_Identificacao;
            this.layoutControlItem_Identificacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Identificacao.MaxSize = new System.Drawing.Size(0, 138);
            this.layoutControlItem_Identificacao.MinSize = new System.Drawing.Size(100, 138);
            this.layoutControlItem_Identificacao.Name = "layoutControlItem_Identificacao";
            this.layoutControlItem_Identificacao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Identificacao.Size = new System.Drawing.Size(640, 138);
            this.layoutControlItem_Identificacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Identificacao.TextVisible = false;
            // 
            // layoutControlItem_Valores
            // 
            this.layoutControlItem_Valores.Control = this.panelControl_Valores;
            this.layoutControlItem_Valores.Location = new System.Drawing.Point(640, 0);
            this.layoutControlItem_Valores.MinSize = new System.Drawing.Size(1, 1);
            this.layoutControlItem_Valores.Name = "layoutControlItem_Valores";
            this.layoutControlItem_Valores.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Valores.Size = new System.Drawing.Size(360, 138);
            this.layoutControlItem_Valores.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Valores.TextVisible = false;
            // 
            // layoutControlItem_Cliente
            // 
            this.layoutControlItem_Cliente.Control = this.panelControl_Cliente;
            this.layoutControlItem_Cliente.Location = new System.Drawing.Point(0, 138);
            this.layoutControlItem_Cliente.MaxSize = new System.Drawing.Size(0, 215);
            this.layoutControlItem_Cliente.MinSize = new System.Drawing.Size(100, 215);
            this.layoutControlItem_Cliente.Name = "layoutControlItem_Cliente";
            this.layoutControlItem_Cliente.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Cliente.Size = new System.Drawing.Size(1000, 215);
            this.layoutControlItem_Cliente.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Cliente.TextVisible = false;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.panelControl_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 353);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1000, 146);
            this.layoutControlItem_Observacoes.TextVisible = false;
            // 
            // uscVale_Detalhe_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscVale_Detalhe_Geral";
            this.Size = new System.Drawing.Size(1000, 499);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Observacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Identificacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Valores)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cliente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}

#pragma warning restore 1591
