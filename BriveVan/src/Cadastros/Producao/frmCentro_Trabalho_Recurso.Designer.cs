namespace BriveVan.Cadastros.Producao
{
    partial class frmCentro_Trabalho_Recurso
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

        #region Código gerado pelo Designer de Windows Form

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Defeitos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Equipamento = new DevExpress.XtraGrid.GridControl();
            this.gridView_Equipamento = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit_Equipamento = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Defeito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Centro = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Area = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Defeitos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Equipamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Equipamento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Equipamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Centro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Defeitos
            // 
            this.ribbon_Defeitos.ApplicationIcon = global::BriveVan.Properties.Resources.Atmos_1_24x24;
            // 
            // 
            // 
            this.ribbon_Defeitos.ExpandCollapseItem.Id = 0;
            this.ribbon_Defeitos.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Defeitos.ExpandCollapseItem,
            this.barButtonItem_Fechar});
            this.ribbon_Defeitos.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Defeitos.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbon_Defeitos.MaxItemId = 2;
            this.ribbon_Defeitos.Name = "ribbon_Defeitos";
            this.ribbon_Defeitos.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbon_Defeitos.Size = new System.Drawing.Size(639, 143);
            this.ribbon_Defeitos.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 1;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Cadastro";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Cadastro";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 451);
            this.ribbonStatusBar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Defeitos;
            this.ribbonStatusBar.Size = new System.Drawing.Size(639, 31);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Controls.Add(this.gridControl_Equipamento);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Equipamento);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Centro);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 143);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(639, 308);
            this.panelControl1.TabIndex = 3;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Location = new System.Drawing.Point(541, 89);
            this.simpleButton_Remover.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(88, 29);
            this.simpleButton_Remover.TabIndex = 5;
            this.simpleButton_Remover.Text = "&Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(541, 54);
            this.simpleButton_Adicionar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(88, 29);
            this.simpleButton_Adicionar.TabIndex = 5;
            this.simpleButton_Adicionar.Text = "&Adicionar";
            // 
            // gridControl_Equipamento
            // 
            this.gridControl_Equipamento.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            // 
            // 
            // 
            this.gridControl_Equipamento.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Equipamento.Location = new System.Drawing.Point(10, 54);
            this.gridControl_Equipamento.MainView = this.gridView_Equipamento;
            this.gridControl_Equipamento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Equipamento.MenuManager = this.ribbon_Defeitos;
            this.gridControl_Equipamento.Name = "gridControl_Equipamento";
            this.gridControl_Equipamento.Size = new System.Drawing.Size(525, 243);
            this.gridControl_Equipamento.TabIndex = 4;
            this.gridControl_Equipamento.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Equipamento});
            // 
            // gridView_Equipamento
            // 
            this.gridView_Equipamento.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn4});
            this.gridView_Equipamento.GridControl = this.gridControl_Equipamento;
            this.gridView_Equipamento.Name = "gridView_Equipamento";
            this.gridView_Equipamento.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Equipamento ou Recurso";
            this.gridColumn2.FieldName = "Equipamento";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "ouqu_pkey";
            this.gridColumn4.FieldName = "ouqu_pkey";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 30);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(123, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Equipamento ou Recurso:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 7);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(97, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Centro de Trabalho:";
            // 
            // searchLookUpEdit_Equipamento
            // 
            this.searchLookUpEdit_Equipamento.Location = new System.Drawing.Point(140, 28);
            this.searchLookUpEdit_Equipamento.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchLookUpEdit_Equipamento.MenuManager = this.ribbon_Defeitos;
            this.searchLookUpEdit_Equipamento.Name = "searchLookUpEdit_Equipamento";
            this.searchLookUpEdit_Equipamento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Equipamento.Properties.View = this.searchLookUpEdit2View;
            this.searchLookUpEdit_Equipamento.Size = new System.Drawing.Size(489, 20);
            this.searchLookUpEdit_Equipamento.TabIndex = 1;
            // 
            // searchLookUpEdit2View
            // 
            this.searchLookUpEdit2View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Defeito});
            this.searchLookUpEdit2View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit2View.Name = "searchLookUpEdit2View";
            this.searchLookUpEdit2View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit2View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Defeito
            // 
            this.gridColumn_Defeito.Caption = "Equipamento ou Recurso";
            this.gridColumn_Defeito.FieldName = "Equipamento";
            this.gridColumn_Defeito.Name = "gridColumn_Defeito";
            this.gridColumn_Defeito.Visible = true;
            this.gridColumn_Defeito.VisibleIndex = 0;
            // 
            // searchLookUpEdit_Centro
            // 
            this.searchLookUpEdit_Centro.Location = new System.Drawing.Point(140, 5);
            this.searchLookUpEdit_Centro.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchLookUpEdit_Centro.MenuManager = this.ribbon_Defeitos;
            this.searchLookUpEdit_Centro.Name = "searchLookUpEdit_Centro";
            this.searchLookUpEdit_Centro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Centro.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Centro.Size = new System.Drawing.Size(489, 20);
            this.searchLookUpEdit_Centro.TabIndex = 0;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Area});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Area
            // 
            this.gridColumn_Area.Caption = "Centro de Trabalho";
            this.gridColumn_Area.FieldName = "Centro";
            this.gridColumn_Area.Name = "gridColumn_Area";
            this.gridColumn_Area.Visible = true;
            this.gridColumn_Area.VisibleIndex = 0;
            // 
            // frmCentro_Trabalho_Recurso
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 482);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Defeitos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmCentro_Trabalho_Recurso";
            this.Ribbon = this.ribbon_Defeitos;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Centros de Trabalho x Equipamentos e Recursos";
            this.Load += new System.EventHandler(this.frmDefeitos_Area_Fabril_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Defeitos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Equipamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Equipamento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Equipamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Centro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Defeitos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Equipamento;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Equipamento;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Equipamento;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Centro;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Area;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Defeito;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    }
}
