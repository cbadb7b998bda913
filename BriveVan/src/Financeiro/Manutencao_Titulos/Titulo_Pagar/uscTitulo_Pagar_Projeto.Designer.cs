namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    partial class uscTitulo_Pagar_Projeto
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixFiltro_Projeto = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlGroup_Projeto = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem_Projeto = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Projeto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Projeto).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(caltarixFiltro_Projeto);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(700, 62);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Projeto
            // 
            caltarixFiltro_Projeto.CALTARIX_ReadOnly = false;
            caltarixFiltro_Projeto.Location = new System.Drawing.Point(53, 26);
            caltarixFiltro_Projeto.Name = "caltarixFiltro_Projeto";
            caltarixFiltro_Projeto.Size = new System.Drawing.Size(642, 31);
            caltarixFiltro_Projeto.TabIndex = 0;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlGroup_Projeto });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            Root.Size = new System.Drawing.Size(700, 62);
            Root.TextVisible = false;
            // 
            // layoutControlGroup_Projeto
            // 
            layoutControlGroup_Projeto.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem_Projeto });
            layoutControlGroup_Projeto.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Projeto.Name = "layoutControlGroup_Projeto";
            layoutControlGroup_Projeto.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            layoutControlGroup_Projeto.Size = new System.Drawing.Size(700, 62);
            layoutControlGroup_Projeto.Text = "Projeto";
            // 
            // layoutControlItem_Projeto
            // 
            layoutControlItem_Projeto.Control = caltarixFiltro_Projeto;
            layoutControlItem_Projeto.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Projeto.MinSize = new System.Drawing.Size(200, 29);
            layoutControlItem_Projeto.Name = "layoutControlItem_Projeto";
            layoutControlItem_Projeto.Size = new System.Drawing.Size(694, 35);
            layoutControlItem_Projeto.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Projeto.Text = "Projeto:";
            layoutControlItem_Projeto.TextSize = new System.Drawing.Size(36, 13);
            // 
            // uscTitulo_Pagar_Projeto
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(layoutControl1);
            Name = "uscTitulo_Pagar_Projeto";
            Size = new System.Drawing.Size(700, 62);
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlGroup_Projeto).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem_Projeto).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Projeto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Projeto;
        private Componentes.Filtros.CALTARIXFiltro_Projeto_Persistencia_Single caltarixFiltro_Projeto;
    }
}
