namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria.Inclusao
{
    partial class uscNota_Fiscal_Propria_Inclusao_Geral
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            panelControl_Destinatario = new DevExpress.XtraEditors.PanelControl();
            panelControl_Entrega = new DevExpress.XtraEditors.PanelControl();
            panelControl_Vendedores = new DevExpress.XtraEditors.PanelControl();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            tabbedControlGroup_Enderecos = new DevExpress.XtraLayout.TabbedControlGroup();
            layoutControlGroup_Destinatario = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Destinatario = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlGroup_Entrega = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Entrega = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem_Vendedores = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Destinatario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Entrega).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Vendedores).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Enderecos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Destinatario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Destinatario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Entrega).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Entrega).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedores).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(panelControl_Destinatario);
            layoutControl1.Controls.Add(panelControl_Entrega);
            layoutControl1.Controls.Add(panelControl_Vendedores);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(1000, 460);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Destinatario
            // 
            panelControl_Destinatario.Location = new System.Drawing.Point(5, 35);
            panelControl_Destinatario.Name = "panelControl_Destinatario";
            panelControl_Destinatario.Size = new System.Drawing.Size(990, 348);
            panelControl_Destinatario.TabIndex = 4;
            // 
            // panelControl_Entrega
            // 
            panelControl_Entrega.Location = new System.Drawing.Point(5, 35);
            panelControl_Entrega.Name = "panelControl_Entrega";
            panelControl_Entrega.Size = new System.Drawing.Size(990, 348);
            panelControl_Entrega.TabIndex = 5;
            // 
            // panelControl_Vendedores
            // 
            panelControl_Vendedores.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Vendedores.Location = new System.Drawing.Point(0, 388);
            panelControl_Vendedores.Name = "panelControl_Vendedores";
            panelControl_Vendedores.Size = new System.Drawing.Size(1000, 72);
            panelControl_Vendedores.TabIndex = 6;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { tabbedControlGroup_Enderecos, layoutControlItem_Vendedores });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(1000, 460);
            Root.TextVisible = false;
            // 
            // tabbedControlGroup_Enderecos
            // 
            tabbedControlGroup_Enderecos.Location = new System.Drawing.Point(0, 0);
            tabbedControlGroup_Enderecos.Name = "tabbedControlGroup_Enderecos";
            tabbedControlGroup_Enderecos.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup_Enderecos.SelectedTabPage = layoutControlGroup_Destinatario;
            tabbedControlGroup_Enderecos.Size = new System.Drawing.Size(1000, 388);
            tabbedControlGroup_Enderecos.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Destinatario, layoutControlGroup_Entrega });
            // 
            // layoutControlGroup_Destinatario
            // 
            layoutControlGroup_Destinatario.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Destinatario });
            layoutControlGroup_Destinatario.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Destinatario.Name = "layoutControlGroup_Destinatario";
            layoutControlGroup_Destinatario.Size = new System.Drawing.Size(994, 352);
            layoutControlGroup_Destinatario.Text = "Destinatário";
            // 
            // layoutControlItem_Destinatario
            // 
            layoutControlItem_Destinatario.Control = panelControl_Destinatario;
            layoutControlItem_Destinatario.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Destinatario.Name = "layoutControlItem_Destinatario";
            layoutControlItem_Destinatario.Size = new System.Drawing.Size(994, 352);
            layoutControlItem_Destinatario.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Destinatario.TextVisible = false;
            // 
            // layoutControlGroup_Entrega
            // 
            layoutControlGroup_Entrega.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Entrega });
            layoutControlGroup_Entrega.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
            layoutControlGroup_Entrega.Size = new System.Drawing.Size(994, 352);
            layoutControlGroup_Entrega.Text = "Local de Entrega";
            // 
            // layoutControlItem_Entrega
            // 
            layoutControlItem_Entrega.Control = panelControl_Entrega;
            layoutControlItem_Entrega.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Entrega.Name = "layoutControlItem_Entrega";
            layoutControlItem_Entrega.Size = new System.Drawing.Size(994, 352);
            layoutControlItem_Entrega.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Entrega.TextVisible = false;
            // 
            // layoutControlItem_Vendedores
            // 
            layoutControlItem_Vendedores.Control = panelControl_Vendedores;
            layoutControlItem_Vendedores.Location = new System.Drawing.Point(0, 388);
            layoutControlItem_Vendedores.MaxSize = new System.Drawing.Size(0, 72);
            layoutControlItem_Vendedores.MinSize = new System.Drawing.Size(100, 72);
            layoutControlItem_Vendedores.Name = "layoutControlItem_Vendedores";
            layoutControlItem_Vendedores.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlItem_Vendedores.Size = new System.Drawing.Size(1000, 72);
            layoutControlItem_Vendedores.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Vendedores.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem_Vendedores.TextVisible = false;
            // 
            // uscNota_Fiscal_Propria_Inclusao_Geral
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscNota_Fiscal_Propria_Inclusao_Geral";
            Size = new System.Drawing.Size(1000, 460);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Destinatario).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Entrega).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Vendedores).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)tabbedControlGroup_Enderecos).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Destinatario).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Destinatario).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Entrega).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Entrega).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Vendedores).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraEditors.PanelControl panelControl_Destinatario;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl_Entrega;
        private DevExpress.XtraEditors.PanelControl panelControl_Vendedores;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup_Enderecos;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Destinatario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Destinatario;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vendedores;
    }
}
