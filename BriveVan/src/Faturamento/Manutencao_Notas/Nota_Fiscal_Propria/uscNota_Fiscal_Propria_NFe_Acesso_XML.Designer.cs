namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_NFe_Acesso_XML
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
            this.gridControl_Acesso_XML = new DevExpress.XtraGrid.GridControl();
            this.gridView_Acesso_XML = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CNPJ_CPF = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();

            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Acesso_XML = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes_Acima = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem_Direita = new DevExpress.XtraLayout.EmptySpaceItem();
            
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Acesso_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Acesso_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Acesso_XML).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Botoes_Acima).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Adicionar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Remover).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Botoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Direita).BeginInit();
            this.SuspendLayout();

            //  
            // layoutControl1  
            //  
            this.layoutControl1.Controls.Add(this.gridControl_Acesso_XML);
            this.layoutControl1.Controls.Add(this.simpleButton_Adicionar);
            this.layoutControl1.Controls.Add(this.simpleButton_Remover);

            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(994, 84);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            
            //  
            // gridControl_Acesso_XML  
            //  
            this.gridControl_Acesso_XML.Location = new System.Drawing.Point(2, 18);
            this.gridControl_Acesso_XML.MainView = this.gridView_Acesso_XML;
            this.gridControl_Acesso_XML.Name = "gridControl_Acesso_XML";
            this.gridControl_Acesso_XML.Size = new System.Drawing.Size(496, 64);
            this.gridControl_Acesso_XML.TabIndex = 4;
            this.gridControl_Acesso_XML.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Acesso_XML});
            
            this.gridView_Acesso_XML.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_CNPJ_CPF,
            this.gridColumn_Nome});
            this.gridView_Acesso_XML.GridControl = this.gridControl_Acesso_XML;
            this.gridView_Acesso_XML.Name = "gridView_Acesso_XML";
            
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.Width = 60;
            
            // 
            // gridColumn_CNPJ_CPF
            // 
            this.gridColumn_CNPJ_CPF.Caption = "CNPJ / CPF";
            this.gridColumn_CNPJ_CPF.FieldName = "GridCol_CNPJ_CPF";
            this.gridColumn_CNPJ_CPF.Name = "gridColumn_CNPJ_CPF";
            this.gridColumn_CNPJ_CPF.Visible = true;
            this.gridColumn_CNPJ_CPF.VisibleIndex = 0;
            this.gridColumn_CNPJ_CPF.Width = 140;
            this.gridColumn_CNPJ_CPF.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_CNPJ_CPF.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_CNPJ_CPF.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_CNPJ_CPF.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 300;

            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Enabled = false;
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(502, 18);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Adicionar.StyleController = this.layoutControl1;
            this.simpleButton_Adicionar.TabIndex = 5;
            this.simpleButton_Adicionar.Text = "Adicionar";
            
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Enabled = false;
            this.simpleButton_Remover.Location = new System.Drawing.Point(502, 44);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(106, 22);
            this.simpleButton_Remover.StyleController = this.layoutControl1;
            this.simpleButton_Remover.TabIndex = 6;
            this.simpleButton_Remover.Text = "Remover";

            //  
            // Root  
            //  
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Acesso_XML,
            this.emptySpaceItem_Botoes_Acima,
            this.layoutControlItem_Adicionar,
            this.layoutControlItem_Remover,
            this.emptySpaceItem_Botoes,
            this.emptySpaceItem_Direita});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(994, 84);
            this.Root.TextVisible = false;

            // 
            // layoutControlItem_Acesso_XML
            // 
            this.layoutControlItem_Acesso_XML.Control = this.gridControl_Acesso_XML;
            this.layoutControlItem_Acesso_XML.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Acesso_XML.Name = "layoutControlItem_Acesso_XML";
            this.layoutControlItem_Acesso_XML.Size = new System.Drawing.Size(500, 84);
            this.layoutControlItem_Acesso_XML.Text = "Pessoas autorizadas a acessar o XML da NF-e:";
            this.layoutControlItem_Acesso_XML.TextLocation = DevExpress.Utils.Locations.Top;
            
            // 
            // emptySpaceItem_Botoes_Acima
            // 
            this.emptySpaceItem_Botoes_Acima.Location = new System.Drawing.Point(500, 0);
            this.emptySpaceItem_Botoes_Acima.Name = "emptySpaceItem_Botoes_Acima";
            this.emptySpaceItem_Botoes_Acima.Size = new System.Drawing.Size(110, 16);

            // 
            // layoutControlItem_Adicionar
            // 
            this.layoutControlItem_Adicionar.Control = this.simpleButton_Adicionar;
            this.layoutControlItem_Adicionar.Location = new System.Drawing.Point(500, 16);
            this.layoutControlItem_Adicionar.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar.Name = "layoutControlItem_Adicionar";
            this.layoutControlItem_Adicionar.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Adicionar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Adicionar.TextVisible = false;
            
            // 
            // layoutControlItem_Remover
            // 
            this.layoutControlItem_Remover.Control = this.simpleButton_Remover;
            this.layoutControlItem_Remover.Location = new System.Drawing.Point(500, 42);
            this.layoutControlItem_Remover.MaxSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover.MinSize = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover.Name = "layoutControlItem_Remover";
            this.layoutControlItem_Remover.Size = new System.Drawing.Size(110, 26);
            this.layoutControlItem_Remover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Remover.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Remover.TextVisible = false;
            
            // 
            // emptySpaceItem_Botoes
            // 
            this.emptySpaceItem_Botoes.Location = new System.Drawing.Point(500, 68);
            this.emptySpaceItem_Botoes.Name = "emptySpaceItem_Botoes";
            this.emptySpaceItem_Botoes.Size = new System.Drawing.Size(110, 16);
            
            // 
            // emptySpaceItem_Direita
            // 
            this.emptySpaceItem_Direita.Location = new System.Drawing.Point(610, 0);
            this.emptySpaceItem_Direita.Name = "emptySpaceItem_Direita";
            this.emptySpaceItem_Direita.Size = new System.Drawing.Size(384, 84);

            // 
            // uscNota_Fiscal_Propria_NFe_Acesso_XML
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_NFe_Acesso_XML";
            this.Size = new System.Drawing.Size(994, 84);
            
            ((System.ComponentModel.ISupportInitialize)this.layoutControl1).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.gridControl_Acesso_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.gridView_Acesso_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Acesso_XML).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Botoes_Acima).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Adicionar).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.layoutControlItem_Remover).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Botoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.emptySpaceItem_Direita).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.GridControl gridControl_Acesso_XML;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acesso_XML;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CNPJ_CPF;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Acesso_XML;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes_Acima;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Remover;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Botoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Direita;
    }
}
