namespace BriveVan.Producao
{
    partial class frmCausas_por_Defeito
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

        private void InitializeComponent()
        {
            this.ribbon_Defeitos = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.evranoPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Causas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Causas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.searchLookUpEdit_Causa = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit2View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Defeito = new DevExpress.XtraGrid.Columns.GridColumn();
            this.searchLookUpEdit_Defeito = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Area = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Defeitos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Causas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Causas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Causa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Defeito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Defeitos
            // 
            this.ribbon_Defeitos.ApplicationIcon = global::BriveVan.Properties.Resources.Icone_EVRANO_Completo;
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
            this.ribbon_Defeitos.Size = new System.Drawing.Size(639, 144);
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
            // evranoPainelInfo1
            // 
            this.evranoPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo1.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo1.Location = new System.Drawing.Point(0, 144);
            this.evranoPainelInfo1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.evranoPainelInfo1.CALTARIX_Mensagem = "Esta tela permite relacionar quais Defeitos estão disponíveis em cada Área Fabril, facilitando processos de filtragem em outros locais como Módulo Coletor (abertura de RQD).";
            this.evranoPainelInfo1.Name = "evranoPainelInfo1";
            this.evranoPainelInfo1.Size = new System.Drawing.Size(639, 41);
            this.evranoPainelInfo1.TabIndex = 2;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Controls.Add(this.gridControl_Causas);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Causa);
            this.panelControl1.Controls.Add(this.searchLookUpEdit_Defeito);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 185);
            this.panelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(639, 266);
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
            // gridControl_Causas
            // 
            this.gridControl_Causas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridControl_Causas.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Causas.Location = new System.Drawing.Point(10, 54);
            this.gridControl_Causas.MainView = this.gridView_Causas;
            this.gridControl_Causas.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gridControl_Causas.MenuManager = this.ribbon_Defeitos;
            this.gridControl_Causas.Name = "gridControl_Causas";
            this.gridControl_Causas.Size = new System.Drawing.Size(525, 198);
            this.gridControl_Causas.TabIndex = 4;
            this.gridControl_Causas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Causas});
            // 
            // gridView_Causas
            // 
            this.gridView_Causas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn4});
            this.gridView_Causas.GridControl = this.gridControl_Causas;
            this.gridView_Causas.Name = "gridView_Causas";
            this.gridView_Causas.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Causa";
            this.gridColumn2.FieldName = "Causa";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "dfcau_cadef_id";
            this.gridColumn4.FieldName = "dfcau_cadef_id";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(10, 30);
            this.labelControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(34, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Causa:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(10, 7);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(39, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Defeito:";
            // 
            // searchLookUpEdit_Causa
            // 
            this.searchLookUpEdit_Causa.Location = new System.Drawing.Point(84, 28);
            this.searchLookUpEdit_Causa.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchLookUpEdit_Causa.MenuManager = this.ribbon_Defeitos;
            this.searchLookUpEdit_Causa.Name = "searchLookUpEdit_Causa";
            this.searchLookUpEdit_Causa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Causa.Properties.View = this.searchLookUpEdit2View;
            this.searchLookUpEdit_Causa.Size = new System.Drawing.Size(545, 20);
            this.searchLookUpEdit_Causa.TabIndex = 1;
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
            this.gridColumn_Defeito.Caption = "Causa";
            this.gridColumn_Defeito.FieldName = "Causa";
            this.gridColumn_Defeito.Name = "gridColumn_Defeito";
            this.gridColumn_Defeito.Visible = true;
            this.gridColumn_Defeito.VisibleIndex = 0;
            // 
            // searchLookUpEdit_Defeito
            // 
            this.searchLookUpEdit_Defeito.Location = new System.Drawing.Point(84, 5);
            this.searchLookUpEdit_Defeito.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.searchLookUpEdit_Defeito.MenuManager = this.ribbon_Defeitos;
            this.searchLookUpEdit_Defeito.Name = "searchLookUpEdit_Defeito";
            this.searchLookUpEdit_Defeito.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Defeito.Properties.View = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Defeito.Size = new System.Drawing.Size(545, 20);
            this.searchLookUpEdit_Defeito.TabIndex = 0;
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
            this.gridColumn_Area.Caption = "Defeito";
            this.gridColumn_Area.FieldName = "Defeito";
            this.gridColumn_Area.Name = "gridColumn_Area";
            this.gridColumn_Area.Visible = true;
            this.gridColumn_Area.VisibleIndex = 0;
            // 
            // frmCausas_por_Defeito
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 482);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.evranoPainelInfo1);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Defeitos);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "frmCausas_por_Defeito";
            this.Ribbon = this.ribbon_Defeitos;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Causas x Defeitos";
            this.Load += new System.EventHandler(this.frmDefeitos_Area_Fabril_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Defeitos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Causas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Causas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Causa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit2View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Defeito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Defeitos;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo evranoPainelInfo1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Causas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Causas;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Causa;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit2View;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Defeito;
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
