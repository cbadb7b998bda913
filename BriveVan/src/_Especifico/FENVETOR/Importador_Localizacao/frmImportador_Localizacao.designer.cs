namespace BriveVan._Especifico.FENVETOR.Importador_Localizacao
{
    partial class frmImportador_Localizacao
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraGrid.GridControl gridControl_Importador_Localizacao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Registros;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Abrir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.gridControl_Importador_Localizacao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Registros = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Importador_Localizacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Registros)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem,
            this.barButtonItem_Abrir,
            this.barButtonItem_Fechar,
            this.barButtonItem_Processar});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 4;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon.Size = new System.Drawing.Size(978, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Abrir
            // 
            this.barButtonItem_Abrir.Caption = "Carregar Arquivo";
            this.barButtonItem_Abrir.Id = 1;
            this.barButtonItem_Abrir.Name = "barButtonItem_Abrir";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 2;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // barButtonItem_Processar
            // 
            this.barButtonItem_Processar.Caption = "Atualizar Cadastro";
            this.barButtonItem_Processar.Id = 3;
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Abrir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 633);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(978, 24);
            // 
            // gridControl_Importador_Localizacao
            // 
            this.gridControl_Importador_Localizacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Importador_Localizacao.Location = new System.Drawing.Point(0, 158);
            this.gridControl_Importador_Localizacao.MainView = this.gridView_Registros;
            this.gridControl_Importador_Localizacao.Name = "gridControl_Importador_Localizacao";
            this.gridControl_Importador_Localizacao.Size = new System.Drawing.Size(978, 475);
            this.gridControl_Importador_Localizacao.TabIndex = 189;
            this.gridControl_Importador_Localizacao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Registros});
            // 
            // gridView_Registros
            // 
            this.gridView_Registros.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4});
            this.gridView_Registros.GridControl = this.gridControl_Importador_Localizacao;
            this.gridView_Registros.Name = "gridView_Registros";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Código";
            this.gridColumn5.FieldName = "CODIGO";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 214;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Qtde";
            this.gridColumn1.FieldName = "QTD";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Data";
            this.gridColumn2.FieldName = "DATAHORA";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 243;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "ID";
            this.gridColumn4.FieldName = "IDCOLETA";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // frmImportador_Localizacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(978, 657);
            this.Controls.Add(this.gridControl_Importador_Localizacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmImportador_Localizacao";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Importar Localizações";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Importador_Localizacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Registros)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
