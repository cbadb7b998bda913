namespace BriveVan.Componentes.Repositorio
{
    partial class frmGerenciador_Upload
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGerenciador_Upload));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.progressBarControl_Progresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.caltarixPainelInfo1 = new CALTARIX.Winforms.Componentes.CALTARIXPainelInfo();
            this.textEdit_Destino = new DevExpress.XtraEditors.TextEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Arquivos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Arquivos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.xtraOpenFileDialog = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            resources.ApplyResources(this.layoutControl_Principal, "layoutControl_Principal");
            this.layoutControl_Principal.Controls.Add(this.progressBarControl_Progresso);
            this.layoutControl_Principal.Controls.Add(this.caltarixPainelInfo1);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Destino);
            this.layoutControl_Principal.Controls.Add(this.panelControl2);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Arquivos);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(410, 351, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            // 
            // progressBarControl_Progresso
            // 
            resources.ApplyResources(this.progressBarControl_Progresso, "progressBarControl_Progresso");
            this.progressBarControl_Progresso.Name = "progressBarControl_Progresso";
            this.progressBarControl_Progresso.Properties.AutoHeight = ((bool)(resources.GetObject("progressBarControl_Progresso.Properties.AutoHeight")));
            this.progressBarControl_Progresso.StyleController = this.layoutControl_Principal;
            // 
            // caltarixPainelInfo1
            // 
            resources.ApplyResources(this.caltarixPainelInfo1, "caltarixPainelInfo1");
            this.caltarixPainelInfo1.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelInfo1.CALTARIX_Mensagem = "ATENÇÃO: Caso a pasta de destino já possua arquivo com mesmo nome e extensão ele será considerado como Nova Revisão, arquivando a versão";
            this.caltarixPainelInfo1.Name = "caltarixPainelInfo1";
            // 
            // textEdit_Destino
            // 
            resources.ApplyResources(this.textEdit_Destino, "textEdit_Destino");
            this.textEdit_Destino.Name = "textEdit_Destino";
            this.textEdit_Destino.Properties.ReadOnly = true;
            this.textEdit_Destino.StyleController = this.layoutControl_Principal;
            // 
            // panelControl2
            // 
            resources.ApplyResources(this.panelControl2, "panelControl2");
            this.panelControl2.Controls.Add(this.simpleButton_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl2.Name = "panelControl2";
            // 
            // simpleButton_Remover
            // 
            resources.ApplyResources(this.simpleButton_Remover, "simpleButton_Remover");
            this.simpleButton_Remover.ImageOptions.ImageKey = resources.GetString("simpleButton_Remover.ImageOptions.ImageKey");
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            // 
            // simpleButton_Adicionar
            // 
            resources.ApplyResources(this.simpleButton_Adicionar, "simpleButton_Adicionar");
            this.simpleButton_Adicionar.ImageOptions.ImageKey = resources.GetString("simpleButton_Adicionar.ImageOptions.ImageKey");
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            // 
            // gridControl_Arquivos
            // 
            resources.ApplyResources(this.gridControl_Arquivos, "gridControl_Arquivos");
            this.gridControl_Arquivos.AllowDrop = true;
            this.gridControl_Arquivos.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Arquivos.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_Arquivos.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Arquivos.EmbeddedNavigator.AccessibleName");
            this.gridControl_Arquivos.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_Arquivos.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.Anchor")));
            this.gridControl_Arquivos.EmbeddedNavigator.AutoSize = ((bool)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.AutoSize")));
            this.gridControl_Arquivos.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_Arquivos.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_Arquivos.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.ImeMode")));
            this.gridControl_Arquivos.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.MaximumSize")));
            this.gridControl_Arquivos.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.TextLocation")));
            this.gridControl_Arquivos.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Arquivos.EmbeddedNavigator.ToolTip");
            this.gridControl_Arquivos.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Arquivos.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_Arquivos.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Arquivos.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_Arquivos.MainView = this.gridView_Arquivos;
            this.gridControl_Arquivos.Name = "gridControl_Arquivos";
            this.gridControl_Arquivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Arquivos});
            // 
            // gridView_Arquivos
            // 
            resources.ApplyResources(this.gridView_Arquivos, "gridView_Arquivos");
            this.gridView_Arquivos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Arquivos.GridControl = this.gridControl_Arquivos;
            this.gridView_Arquivos.Name = "gridView_Arquivos";
            this.gridView_Arquivos.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView_Arquivos.OptionsView.BestFitMaxRowCount = 2;
            this.gridView_Arquivos.OptionsView.ShowPreview = true;
            this.gridView_Arquivos.OptionsView.ShowViewCaption = true;
            this.gridView_Arquivos.PreviewFieldName = "Resultado";
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.FieldName = "Icone";
            this.gridColumn1.ImageOptions.ImageKey = resources.GetString("gridColumn1.ImageOptions.ImageKey");
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Arquivo";
            this.gridColumn2.ImageOptions.ImageKey = resources.GetString("gridColumn2.ImageOptions.ImageKey");
            this.gridColumn2.Name = "gridColumn2";
            // 
            // Root
            // 
            resources.ApplyResources(this.Root, "Root");
            this.Root.BackgroundImageOptions.ImageKey = resources.GetString("Root.BackgroundImageOptions.ImageKey");
            this.Root.CaptionImageOptions.ImageKey = resources.GetString("Root.CaptionImageOptions.ImageKey");
            this.Root.ContentImageOptions.ImageKey = resources.GetString("Root.ContentImageOptions.ImageKey");
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlGroup2,
            this.layoutControlItem5,
            this.layoutControlItem_Progresso});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(847, 547);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            resources.ApplyResources(this.layoutControlItem2, "layoutControlItem2");
            this.layoutControlItem2.Control = this.gridControl_Arquivos;
            this.layoutControlItem2.ImageOptions.ImageKey = resources.GetString("layoutControlItem2.ImageOptions.ImageKey");
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 112);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(733, 409);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            resources.ApplyResources(this.layoutControlItem3, "layoutControlItem3");
            this.layoutControlItem3.Control = this.panelControl2;
            this.layoutControlItem3.ImageOptions.ImageKey = resources.GetString("layoutControlItem3.ImageOptions.ImageKey");
            this.layoutControlItem3.Location = new System.Drawing.Point(733, 112);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(110, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(110, 5);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(110, 409);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            resources.ApplyResources(this.layoutControlGroup2, "layoutControlGroup2");
            this.layoutControlGroup2.BackgroundImageOptions.ImageKey = resources.GetString("layoutControlGroup2.BackgroundImageOptions.ImageKey");
            this.layoutControlGroup2.CaptionImageOptions.ImageKey = resources.GetString("layoutControlGroup2.CaptionImageOptions.ImageKey");
            this.layoutControlGroup2.ContentImageOptions.ImageKey = resources.GetString("layoutControlGroup2.ContentImageOptions.ImageKey");
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 61);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(843, 51);
            // 
            // layoutControlItem4
            // 
            resources.ApplyResources(this.layoutControlItem4, "layoutControlItem4");
            this.layoutControlItem4.Control = this.textEdit_Destino;
            this.layoutControlItem4.ImageOptions.ImageKey = resources.GetString("layoutControlItem4.ImageOptions.ImageKey");
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(837, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            resources.ApplyResources(this.layoutControlItem5, "layoutControlItem5");
            this.layoutControlItem5.Control = this.caltarixPainelInfo1;
            this.layoutControlItem5.ImageOptions.ImageKey = resources.GetString("layoutControlItem5.ImageOptions.ImageKey");
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 61);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(843, 61);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            resources.ApplyResources(this.layoutControlItem_Progresso, "layoutControlItem_Progresso");
            this.layoutControlItem_Progresso.Control = this.progressBarControl_Progresso;
            this.layoutControlItem_Progresso.ImageOptions.ImageKey = resources.GetString("layoutControlItem_Progresso.ImageOptions.ImageKey");
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 521);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(843, 22);
            this.layoutControlItem_Progresso.TextVisible = false;
            // 
            // xtraOpenFileDialog
            // 
            resources.ApplyResources(this.xtraOpenFileDialog, "xtraOpenFileDialog");
            // 
            // frmGerenciador_Upload
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmGerenciador_Upload";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private CALTARIX.Winforms.Componentes.CALTARIXPainelInfo caltarixPainelInfo1;
        private DevExpress.XtraEditors.TextEdit textEdit_Destino;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraGrid.GridControl gridControl_Arquivos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Arquivos;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Progresso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog;
    }
}
