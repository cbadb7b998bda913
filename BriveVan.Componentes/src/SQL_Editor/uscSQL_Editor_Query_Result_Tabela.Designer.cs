namespace BriveVan.Componentes.SQL_Editor
{
    partial class uscSQL_Editor_Query_Result_Tabela
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.ListBoxControl listBoxControl_Resultados;
        private DevExpress.XtraGrid.GridControl gridControl_Resultado;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Resultado;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Painel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_TotalRows;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_RowAtual;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_OpcoesGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;





        #region Código gerado pelo Windows Form Designer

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

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.listBoxControl_Resultados = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_OpcoesGrid = new DevExpress.XtraEditors.XtraUserControl();
            this.gridControl_Resultado = new DevExpress.XtraGrid.GridControl();
            this.gridView_Resultado = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Painel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_TotalRows = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItem_RowAtual = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Resultados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Painel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_TotalRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_RowAtual)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // listBoxControl_Resultados
            // 
            this.listBoxControl_Resultados.Location = new System.Drawing.Point(2, 2);
            this.listBoxControl_Resultados.Name = "listBoxControl_Resultados";
            this.listBoxControl_Resultados.Size = new System.Drawing.Size(93, 454);
            this.listBoxControl_Resultados.StyleController = this.layoutControl_Principal;
            this.listBoxControl_Resultados.TabIndex = 0;
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_OpcoesGrid);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Resultado);
            this.layoutControl_Principal.Controls.Add(this.listBoxControl_Resultados);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(929, 347, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1125, 458);
            this.layoutControl_Principal.TabIndex = 4;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_OpcoesGrid
            // 
            this.xtraUserControl_OpcoesGrid.Location = new System.Drawing.Point(99, 2);
            this.xtraUserControl_OpcoesGrid.Name = "xtraUserControl_OpcoesGrid";
            this.xtraUserControl_OpcoesGrid.Size = new System.Drawing.Size(1024, 29);
            this.xtraUserControl_OpcoesGrid.TabIndex = 5;
            // 
            // gridControl_Resultado
            // 
            this.gridControl_Resultado.Location = new System.Drawing.Point(99, 35);
            this.gridControl_Resultado.MainView = this.gridView_Resultado;
            this.gridControl_Resultado.Name = "gridControl_Resultado";
            this.gridControl_Resultado.Size = new System.Drawing.Size(1024, 404);
            this.gridControl_Resultado.TabIndex = 1;
            this.gridControl_Resultado.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Resultado});
            // 
            // gridView_Resultado
            // 
            this.gridView_Resultado.GridControl = this.gridControl_Resultado;
            this.gridView_Resultado.Name = "gridView_Resultado";
            this.gridView_Resultado.OptionsView.ColumnAutoWidth = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Painel,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.simpleLabelItem_TotalRows,
            this.simpleLabelItem_RowAtual,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1125, 458);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Painel
            // 
            this.layoutControlItem_Painel.Control = this.listBoxControl_Resultados;
            this.layoutControlItem_Painel.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Painel.MaxSize = new System.Drawing.Size(97, 0);
            this.layoutControlItem_Painel.MinSize = new System.Drawing.Size(97, 4);
            this.layoutControlItem_Painel.Name = "layoutControlItem_Painel";
            this.layoutControlItem_Painel.Size = new System.Drawing.Size(97, 458);
            this.layoutControlItem_Painel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Painel.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Painel.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.gridControl_Resultado;
            this.layoutControlItem3.Location = new System.Drawing.Point(97, 33);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(1028, 408);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(97, 441);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(715, 17);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_TotalRows
            // 
            this.simpleLabelItem_TotalRows.AllowHotTrack = false;
            this.simpleLabelItem_TotalRows.Location = new System.Drawing.Point(977, 441);
            this.simpleLabelItem_TotalRows.MaxSize = new System.Drawing.Size(148, 17);
            this.simpleLabelItem_TotalRows.MinSize = new System.Drawing.Size(148, 17);
            this.simpleLabelItem_TotalRows.Name = "simpleLabelItem_TotalRows";
            this.simpleLabelItem_TotalRows.Size = new System.Drawing.Size(148, 17);
            this.simpleLabelItem_TotalRows.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_TotalRows.Text = "Registros: 0";
            this.simpleLabelItem_TotalRows.TextSize = new System.Drawing.Size(66, 13);
            // 
            // simpleLabelItem_RowAtual
            // 
            this.simpleLabelItem_RowAtual.AllowHotTrack = false;
            this.simpleLabelItem_RowAtual.Location = new System.Drawing.Point(812, 441);
            this.simpleLabelItem_RowAtual.MaxSize = new System.Drawing.Size(165, 17);
            this.simpleLabelItem_RowAtual.MinSize = new System.Drawing.Size(165, 17);
            this.simpleLabelItem_RowAtual.Name = "simpleLabelItem_RowAtual";
            this.simpleLabelItem_RowAtual.Size = new System.Drawing.Size(165, 17);
            this.simpleLabelItem_RowAtual.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem_RowAtual.Text = "Linha Atual: 0";
            this.simpleLabelItem_RowAtual.TextSize = new System.Drawing.Size(66, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_OpcoesGrid;
            this.layoutControlItem1.Location = new System.Drawing.Point(97, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 33);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(5, 33);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1028, 33);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // uscSQL_Editor_Query_Result_Tabela
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscSQL_Editor_Query_Result_Tabela";
            this.Size = new System.Drawing.Size(1125, 458);
            ((System.ComponentModel.ISupportInitialize)(this.listBoxControl_Resultados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Resultado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Painel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_TotalRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_RowAtual)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }






        #endregion
    }
}
