namespace BriveVan.Estoque.Requisicao_Consumo
{
    partial class uscManutencao_Requisicao_Consumo_Produtos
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
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.labelControl_Almoxarifado = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Produtos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Produtos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Elegivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.Controls.Add(this.labelControl_Resumo);
            this.panelControl_Topo.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit);
            this.panelControl_Topo.Controls.Add(this.labelControl_Almoxarifado);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(909, 40);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Resumo.Appearance.ForeColor = System.Drawing.Color.DarkSlateBlue;
            this.labelControl_Resumo.Appearance.Options.UseForeColor = true;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Location = new System.Drawing.Point(420, 13);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(478, 13);
            this.labelControl_Resumo.TabIndex = 2;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Location = new System.Drawing.Point(90, 10);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.Size = new System.Drawing.Size(310, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit.TabIndex = 1;
            // 
            // labelControl_Almoxarifado
            // 
            this.labelControl_Almoxarifado.Location = new System.Drawing.Point(12, 13);
            this.labelControl_Almoxarifado.Name = "labelControl_Almoxarifado";
            this.labelControl_Almoxarifado.Size = new System.Drawing.Size(64, 13);
            this.labelControl_Almoxarifado.TabIndex = 0;
            this.labelControl_Almoxarifado.Text = "Almoxarifado";
            // 
            // gridControl_Produtos
            // 
            this.gridControl_Produtos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Produtos.Location = new System.Drawing.Point(0, 40);
            this.gridControl_Produtos.MainView = this.gridView_Produtos;
            this.gridControl_Produtos.Name = "gridControl_Produtos";
            this.gridControl_Produtos.Size = new System.Drawing.Size(909, 448);
            this.gridControl_Produtos.TabIndex = 1;
            this.gridControl_Produtos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Produtos});
            // 
            // gridView_Produtos
            // 
            this.gridView_Produtos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_UN,
            this.gridColumn_Elegivel,
            this.gridColumn_Pkey});
            this.gridView_Produtos.GridControl = this.gridControl_Produtos;
            this.gridView_Produtos.Name = "gridView_Produtos";
            this.gridView_Produtos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "prod_bar__code";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 110;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "prod_desc";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 420;
            // 
            // gridColumn_UN
            // 
            this.gridColumn_UN.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_UN.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_UN.Caption = "UN";
            this.gridColumn_UN.FieldName = "prod_unit";
            this.gridColumn_UN.Name = "gridColumn_UN";
            this.gridColumn_UN.Visible = true;
            this.gridColumn_UN.VisibleIndex = 2;
            this.gridColumn_UN.Width = 50;
            // 
            // gridColumn_Elegivel
            // 
            this.gridColumn_Elegivel.Caption = "Elegível";
            this.gridColumn_Elegivel.FieldName = "Elegivel";
            this.gridColumn_Elegivel.Name = "gridColumn_Elegivel";
            this.gridColumn_Elegivel.Visible = true;
            this.gridColumn_Elegivel.VisibleIndex = 3;
            this.gridColumn_Elegivel.Width = 70;
            // 
            // gridColumn_Pkey
            // 
            this.gridColumn_Pkey.Caption = "prod_pkey";
            this.gridColumn_Pkey.FieldName = "prod_pkey";
            this.gridColumn_Pkey.Name = "gridColumn_Pkey";
            // 
            // uscManutencao_Requisicao_Consumo_Produtos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Produtos);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "uscManutencao_Requisicao_Consumo_Produtos";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Produtos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Produtos)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
