namespace BriveVan.Financeiro.Manutencao_Titulos.Titulo_Pagar
{
    partial class frmTitulo_Pagar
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTitulo_Pagar));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Movimento = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Renegociacao = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_MaisInfo = new DevExpress.XtraEditors.PanelControl();
            this.panelControl_Log = new DevExpress.XtraEditors.PanelControl();
            this.textEdit_ID = new DevExpress.XtraEditors.TextEdit();
            this.panelControl_Geral = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup_Geral = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_MaisInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Movimento = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Renegociacao = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Renegociacao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Log = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_ID = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Repetir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Duplicar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar_Manter = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Renegociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MaisInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_MaisInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Renegociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Renegociacao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            this.panelControl_Botoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Movimento);
            this.layoutControl1.Controls.Add(this.panelControl_Renegociacao);
            this.layoutControl1.Controls.Add(this.panelControl_MaisInfo);
            this.layoutControl1.Controls.Add(this.panelControl_Log);
            this.layoutControl1.Controls.Add(this.textEdit_ID);
            this.layoutControl1.Controls.Add(this.panelControl_Geral);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1246, 190, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(851, 499);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // panelControl_Movimento
            // 
            this.panelControl_Movimento.Location = new System.Drawing.Point(5, 59);
            this.panelControl_Movimento.Name = "panelControl_Movimento";
            this.panelControl_Movimento.Size = new System.Drawing.Size(841, 435);
            this.panelControl_Movimento.TabIndex = 69;
            // 
            // panelControl_Renegociacao
            // 
            this.panelControl_Renegociacao.Location = new System.Drawing.Point(5, 59);
            this.panelControl_Renegociacao.Name = "panelControl_Renegociacao";
            this.panelControl_Renegociacao.Size = new System.Drawing.Size(841, 435);
            this.panelControl_Renegociacao.TabIndex = 70;
            // 
            // panelControl_MaisInfo
            // 
            this.panelControl_MaisInfo.Location = new System.Drawing.Point(5, 59);
            this.panelControl_MaisInfo.Name = "panelControl_MaisInfo";
            this.panelControl_MaisInfo.Size = new System.Drawing.Size(841, 435);
            this.panelControl_MaisInfo.TabIndex = 68;
            // 
            // panelControl_Log
            // 
            this.panelControl_Log.Location = new System.Drawing.Point(5, 59);
            this.panelControl_Log.Name = "panelControl_Log";
            this.panelControl_Log.Size = new System.Drawing.Size(841, 435);
            this.panelControl_Log.TabIndex = 67;
            // 
            // textEdit_ID
            // 
            this.textEdit_ID.Location = new System.Drawing.Point(746, 2);
            this.textEdit_ID.Name = "textEdit_ID";
            this.textEdit_ID.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ID.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_ID.Properties.ReadOnly = true;
            this.textEdit_ID.Size = new System.Drawing.Size(103, 20);
            this.textEdit_ID.StyleController = this.layoutControl1;
            this.textEdit_ID.TabIndex = 66;
            this.textEdit_ID.TabStop = false;
            // 
            // panelControl_Geral
            // 
            this.panelControl_Geral.Location = new System.Drawing.Point(5, 59);
            this.panelControl_Geral.Name = "panelControl_Geral";
            this.panelControl_Geral.Size = new System.Drawing.Size(841, 435);
            this.panelControl_Geral.TabIndex = 65;
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(35, 2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(518, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 63;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.tabbedControlGroup1,
            this.emptySpaceItem1,
            this.layoutControlItem_ID});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(851, 499);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.layoutControlItem1.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem1.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(209, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(555, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Filial:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 24);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Geral;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(851, 475);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Geral,
            this.layoutControlGroup_MaisInfo,
            this.layoutControlGroup_Movimento,
            this.layoutControlGroup_Renegociacao,
            this.layoutControlGroup_Log});
            // 
            // layoutControlGroup_Geral
            // 
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Geral.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Geral.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Geral.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup_Geral.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Geral.Name = "layoutControlGroup_Geral";
            this.layoutControlGroup_Geral.Size = new System.Drawing.Size(845, 439);
            this.layoutControlGroup_Geral.Text = "Geral";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl_Geral;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(845, 439);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlGroup_MaisInfo
            // 
            this.layoutControlGroup_MaisInfo.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_MaisInfo.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_MaisInfo.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_MaisInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup_MaisInfo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_MaisInfo.Name = "layoutControlGroup_MaisInfo";
            this.layoutControlGroup_MaisInfo.Size = new System.Drawing.Size(845, 439);
            this.layoutControlGroup_MaisInfo.Text = "Mais Informações";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.panelControl_MaisInfo;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(845, 439);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlGroup_Movimento
            // 
            this.layoutControlGroup_Movimento.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Movimento.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5});
            this.layoutControlGroup_Movimento.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Movimento.Name = "layoutControlGroup_Movimento";
            this.layoutControlGroup_Movimento.Size = new System.Drawing.Size(845, 439);
            this.layoutControlGroup_Movimento.Text = "Movimentações Financeiras";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.panelControl_Movimento;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(845, 439);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup_Renegociacao
            // 
            this.layoutControlGroup_Renegociacao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Renegociacao});
            this.layoutControlGroup_Renegociacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Renegociacao.Name = "layoutControlGroup_Renegociacao";
            this.layoutControlGroup_Renegociacao.Size = new System.Drawing.Size(845, 439);
            this.layoutControlGroup_Renegociacao.Text = "Renegociação";
            this.layoutControlGroup_Renegociacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem_Renegociacao
            // 
            this.layoutControlItem_Renegociacao.Control = this.panelControl_Renegociacao;
            this.layoutControlItem_Renegociacao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Renegociacao.Name = "layoutControlItem_Renegociacao";
            this.layoutControlItem_Renegociacao.Size = new System.Drawing.Size(845, 439);
            this.layoutControlItem_Renegociacao.TextVisible = false;
            // 
            // layoutControlGroup_Log
            // 
            this.layoutControlGroup_Log.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Log.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Log.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.layoutControlGroup_Log.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Log.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Log.Name = "layoutControlGroup_Log";
            this.layoutControlGroup_Log.Size = new System.Drawing.Size(845, 439);
            this.layoutControlGroup_Log.Text = "Log de Eventos";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl_Log;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(845, 439);
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(555, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(169, 24);
            // 
            // layoutControlItem_ID
            // 
            this.layoutControlItem_ID.Control = this.textEdit_ID;
            this.layoutControlItem_ID.Location = new System.Drawing.Point(724, 0);
            this.layoutControlItem_ID.MaxSize = new System.Drawing.Size(127, 24);
            this.layoutControlItem_ID.MinSize = new System.Drawing.Size(127, 24);
            this.layoutControlItem_ID.Name = "layoutControlItem_ID";
            this.layoutControlItem_ID.Size = new System.Drawing.Size(127, 24);
            this.layoutControlItem_ID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_ID.Text = "ID:";
            this.layoutControlItem_ID.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_ID.TextSize = new System.Drawing.Size(15, 13);
            this.layoutControlItem_ID.TextToControlDistance = 5;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Repetir);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Duplicar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Fechar);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Salvar_Manter);
            this.panelControl_Botoes.Controls.Add(this.simpleButton_Fechar);
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Botoes.Location = new System.Drawing.Point(0, 499);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Botoes.Size = new System.Drawing.Size(851, 47);
            this.panelControl_Botoes.TabIndex = 5;
            // 
            // simpleButton_Repetir
            // 
            this.simpleButton_Repetir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Repetir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Repetir.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Repetir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Repetir.ImageOptions.SvgImage")));
            this.simpleButton_Repetir.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Repetir.Location = new System.Drawing.Point(122, 3);
            this.simpleButton_Repetir.Name = "simpleButton_Repetir";
            this.simpleButton_Repetir.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Repetir.TabIndex = 4;
            this.simpleButton_Repetir.Text = " Repetir";
            // 
            // simpleButton_Duplicar
            // 
            this.simpleButton_Duplicar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Duplicar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Duplicar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Duplicar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Duplicar.ImageOptions.SvgImage")));
            this.simpleButton_Duplicar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Duplicar.Location = new System.Drawing.Point(2, 3);
            this.simpleButton_Duplicar.Name = "simpleButton_Duplicar";
            this.simpleButton_Duplicar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Duplicar.TabIndex = 3;
            this.simpleButton_Duplicar.Text = " Duplicar";
            // 
            // simpleButton_Salvar_Fechar
            // 
            this.simpleButton_Salvar_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Fechar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Salvar_Fechar.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar_Fechar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Salvar_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Salvar_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Salvar_Fechar.Location = new System.Drawing.Point(494, 3);
            this.simpleButton_Salvar_Fechar.Name = "simpleButton_Salvar_Fechar";
            this.simpleButton_Salvar_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Fechar.TabIndex = 2;
            this.simpleButton_Salvar_Fechar.Text = " Salvar e\r\nFechar";
            // 
            // simpleButton_Salvar_Manter
            // 
            this.simpleButton_Salvar_Manter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Salvar_Manter.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.simpleButton_Salvar_Manter.Appearance.Options.UseFont = true;
            this.simpleButton_Salvar_Manter.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar_Manter.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Salvar_Manter.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar_Manter.ImageOptions.SvgImage")));
            this.simpleButton_Salvar_Manter.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Salvar_Manter.Location = new System.Drawing.Point(614, 3);
            this.simpleButton_Salvar_Manter.Name = "simpleButton_Salvar_Manter";
            this.simpleButton_Salvar_Manter.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Salvar_Manter.TabIndex = 1;
            this.simpleButton_Salvar_Manter.Text = "&Salvar e\r\nManter";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(734, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(114, 41);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("payment", "image://svgimages/outlook inspired/payment.svg");
            // 
            // frmTitulo_Pagar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(851, 546);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl_Botoes);
            this.Name = "frmTitulo_Pagar";
            this.Text = "Título a Pagar";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Renegociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_MaisInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Geral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_MaisInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Movimento)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Renegociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Renegociacao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Log)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            this.panelControl_Botoes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Duplicar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Repetir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Fechar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar_Manter;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private Componentes.CALTARIXErro.caltarixErro caltarixErro;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Geral;
        private DevExpress.XtraEditors.PanelControl panelControl_Geral;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_ID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ID;
        private DevExpress.XtraEditors.PanelControl panelControl_Log;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.PanelControl panelControl_MaisInfo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_MaisInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Movimento;
        private DevExpress.XtraEditors.PanelControl panelControl_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.PanelControl panelControl_Renegociacao;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Renegociacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Renegociacao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
