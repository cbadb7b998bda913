namespace BriveVan._Util.Seguranca
{
    partial class frmRestricoes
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRestricoes));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Mensagem = new DevExpress.XtraEditors.XtraUserControl();
            this.simpleButton_Autorizar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Restricao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Restricao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Aprovar_Enabled = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit_Aprovar_Disabled = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Sair = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Autorizar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.layoutControlItem_Documento = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Documento = new DevExpress.XtraLayout.EmptySpaceItem();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.layoutControlItem_Observacoes = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Restricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Restricao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Aprovar_Enabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Aprovar_Disabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sair)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autorizar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Documento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Documento);
            this.layoutControl1.Controls.Add(this.xtraUserControl_Mensagem);
            this.layoutControl1.Controls.Add(this.simpleButton_Autorizar);
            this.layoutControl1.Controls.Add(this.simpleButton_Fechar);
            this.layoutControl1.Controls.Add(this.gridControl_Restricao);
            resources.ApplyResources(this.layoutControl1, "layoutControl1");
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(467, 107, 650, 400);
            this.layoutControl1.Root = this.Root;
            // 
            // xtraUserControl_Mensagem
            // 
            resources.ApplyResources(this.xtraUserControl_Mensagem, "xtraUserControl_Mensagem");
            this.xtraUserControl_Mensagem.Name = "xtraUserControl_Mensagem";
            // 
            // simpleButton_Autorizar
            // 
            this.simpleButton_Autorizar.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Autorizar.Appearance.Font")));
            this.simpleButton_Autorizar.Appearance.Options.UseFont = true;
            this.simpleButton_Autorizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Autorizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Autorizar.ImageOptions.SvgImage")));
            this.simpleButton_Autorizar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.simpleButton_Autorizar, "simpleButton_Autorizar");
            this.simpleButton_Autorizar.Name = "simpleButton_Autorizar";
            this.simpleButton_Autorizar.StyleController = this.layoutControl1;
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.simpleButton_Fechar, "simpleButton_Fechar");
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.StyleController = this.layoutControl1;
            // 
            // gridControl_Restricao
            // 
            resources.ApplyResources(this.gridControl_Restricao, "gridControl_Restricao");
            this.gridControl_Restricao.MainView = this.gridView_Restricao;
            this.gridControl_Restricao.Name = "gridControl_Restricao";
            this.gridControl_Restricao.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Aprovar_Enabled,
            this.repositoryItemMemoEdit1,
            this.repositoryItemButtonEdit_Aprovar_Disabled});
            this.gridControl_Restricao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Restricao});
            // 
            // gridView_Restricao
            // 
            this.gridView_Restricao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView_Restricao.GridControl = this.gridControl_Restricao;
            this.gridView_Restricao.Name = "gridView_Restricao";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Icone";
            this.gridColumn1.ImageOptions.Alignment = ((System.Drawing.StringAlignment)(resources.GetObject("gridColumn1.ImageOptions.Alignment")));
            this.gridColumn1.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("gridColumn1.ImageOptions.Image")));
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.OptionsColumn.ShowCaption = false;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.FieldName = "Posicao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.FieldName = "Diretiva";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.FieldName = "Aprovar";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.FieldName = "Usuario_Autorizador_ID";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.FieldName = "Modo_Autorizacao_INT";
            this.gridColumn7.Name = "gridColumn7";
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.FieldName = "Data_Hora_Autorizacao";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.FieldName = "ID";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // repositoryItemButtonEdit_Aprovar_Enabled
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit_Aprovar_Enabled, "repositoryItemButtonEdit_Aprovar_Enabled");
            this.repositoryItemButtonEdit_Aprovar_Enabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Enabled.Buttons"))))});
            this.repositoryItemButtonEdit_Aprovar_Enabled.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit_Aprovar_Enabled.Name = "repositoryItemButtonEdit_Aprovar_Enabled";
            this.repositoryItemButtonEdit_Aprovar_Enabled.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // repositoryItemButtonEdit_Aprovar_Disabled
            // 
            resources.ApplyResources(this.repositoryItemButtonEdit_Aprovar_Disabled, "repositoryItemButtonEdit_Aprovar_Disabled");
            this.repositoryItemButtonEdit_Aprovar_Disabled.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons"))), resources.GetString("repositoryItemButtonEdit_Aprovar_Disabled.Buttons1"), ((int)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons2"))), ((bool)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons3"))), ((bool)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons4"))), ((bool)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons5"))), editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, resources.GetString("repositoryItemButtonEdit_Aprovar_Disabled.Buttons6"), resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons7"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons8"))), ((DevExpress.Utils.ToolTipAnchor)(resources.GetObject("repositoryItemButtonEdit_Aprovar_Disabled.Buttons9"))))});
            this.repositoryItemButtonEdit_Aprovar_Disabled.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Office2003;
            this.repositoryItemButtonEdit_Aprovar_Disabled.Name = "repositoryItemButtonEdit_Aprovar_Disabled";
            this.repositoryItemButtonEdit_Aprovar_Disabled.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem_Sair,
            this.emptySpaceItem1,
            this.layoutControlItem_Autorizar,
            this.layoutControlItem2,
            this.layoutControlItem_Documento,
            this.emptySpaceItem_Documento,
            this.layoutControlItem_Observacoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1036, 554);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Restricao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 181);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(1032, 328);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Sair
            // 
            this.layoutControlItem_Sair.Control = this.simpleButton_Fechar;
            this.layoutControlItem_Sair.Location = new System.Drawing.Point(884, 509);
            this.layoutControlItem_Sair.MaxSize = new System.Drawing.Size(148, 41);
            this.layoutControlItem_Sair.MinSize = new System.Drawing.Size(148, 41);
            this.layoutControlItem_Sair.Name = "layoutControlItem_Sair";
            this.layoutControlItem_Sair.Size = new System.Drawing.Size(148, 41);
            this.layoutControlItem_Sair.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Sair.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 509);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(712, 41);
            // 
            // layoutControlItem_Autorizar
            // 
            this.layoutControlItem_Autorizar.Control = this.simpleButton_Autorizar;
            this.layoutControlItem_Autorizar.Location = new System.Drawing.Point(712, 509);
            this.layoutControlItem_Autorizar.MaxSize = new System.Drawing.Size(172, 41);
            this.layoutControlItem_Autorizar.MinSize = new System.Drawing.Size(172, 41);
            this.layoutControlItem_Autorizar.Name = "layoutControlItem_Autorizar";
            this.layoutControlItem_Autorizar.Size = new System.Drawing.Size(172, 41);
            this.layoutControlItem_Autorizar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Autorizar.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Mensagem;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 103);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(5, 103);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1032, 103);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // textEdit_Documento
            // 
            resources.ApplyResources(this.textEdit_Documento, "textEdit_Documento");
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.StyleController = this.layoutControl1;
            this.textEdit_Documento.TabStop = false;
            // 
            // layoutControlItem_Documento
            // 
            this.layoutControlItem_Documento.Control = this.textEdit_Documento;
            this.layoutControlItem_Documento.Location = new System.Drawing.Point(0, 103);
            this.layoutControlItem_Documento.MaxSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem_Documento.MinSize = new System.Drawing.Size(215, 24);
            this.layoutControlItem_Documento.Name = "layoutControlItem_Documento";
            this.layoutControlItem_Documento.Size = new System.Drawing.Size(215, 24);
            this.layoutControlItem_Documento.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Documento, "layoutControlItem_Documento");
            this.layoutControlItem_Documento.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem_Documento
            // 
            this.emptySpaceItem_Documento.Location = new System.Drawing.Point(215, 103);
            this.emptySpaceItem_Documento.Name = "emptySpaceItem_Documento";
            this.emptySpaceItem_Documento.Size = new System.Drawing.Size(817, 24);
            // 
            // memoEdit_Observacoes
            // 
            resources.ApplyResources(this.memoEdit_Observacoes, "memoEdit_Observacoes");
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Properties.ReadOnly = true;
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabStop = false;
            // 
            // layoutControlItem_Observacoes
            // 
            this.layoutControlItem_Observacoes.Control = this.memoEdit_Observacoes;
            this.layoutControlItem_Observacoes.Location = new System.Drawing.Point(0, 127);
            this.layoutControlItem_Observacoes.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItem_Observacoes.MinSize = new System.Drawing.Size(119, 54);
            this.layoutControlItem_Observacoes.Name = "layoutControlItem_Observacoes";
            this.layoutControlItem_Observacoes.Size = new System.Drawing.Size(1032, 54);
            this.layoutControlItem_Observacoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            resources.ApplyResources(this.layoutControlItem_Observacoes, "layoutControlItem_Observacoes");
            this.layoutControlItem_Observacoes.TextSize = new System.Drawing.Size(67, 13);
            // 
            // frmRestricoes
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.KeyPreview = true;
            this.Name = "frmRestricoes";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Restricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Restricao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Aprovar_Enabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Aprovar_Disabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Sair)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autorizar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Documento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Observacoes)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Autorizar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraGrid.GridControl gridControl_Restricao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Restricao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Sair;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Autorizar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Aprovar_Enabled;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Mensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Aprovar_Disabled;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Documento;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Documento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Observacoes;
    }
}
