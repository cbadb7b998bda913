namespace BriveVan.Componentes
{
    using global::DevExpress.Utils.Svg;
    using global::DevExpress.XtraBars;
    using global::DevExpress.XtraEditors;
    using System.ComponentModel;
    using System.Resources;

    partial class CALTARIXOpcoesGridView
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private IContainer components = null;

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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXOpcoesGridView));
            this.panelControl_Fundo = new DevExpress.XtraEditors.PanelControl();
            this.dropDownButton_Layout = new DevExpress.XtraEditors.DropDownButton();
            this.popupControlContainer_Layout = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.groupControl_Layout = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Layout_Global = new DevExpress.XtraEditors.CheckEdit();
            this.barManager_Exportar = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.barButtonItem_Exportar_PDF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_XLSX = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_RTF = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_CSV = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_PNG = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_HTML = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_MHT = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Exportar_TXT = new DevExpress.XtraBars.BarButtonItem();
            this.checkEdit_Layout_Padrao = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Layout_Carregar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Layout_Salvar_Arquivo = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Layout_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Layout_Salvar_Repositorio = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Colunas = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Desmarcar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Marcar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Expandir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recolher = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Editar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Processar = new DevExpress.XtraEditors.SimpleButton();
            this.dropDownButton_Exportar = new DevExpress.XtraEditors.DropDownButton();
            this.popupMenu_Exportar = new DevExpress.XtraBars.PopupMenu(this.components);
            this.simpleButton_Imprimir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Ampliar_Reduzir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Atualizar_Grid = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog_Exportar = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_Abrir = new System.Windows.Forms.OpenFileDialog();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo)).BeginInit();
            this.panelControl_Fundo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).BeginInit();
            this.popupControlContainer_Layout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layout)).BeginInit();
            this.groupControl_Layout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Layout_Global.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_Exportar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Layout_Padrao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_Exportar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Fundo
            // 
            this.panelControl_Fundo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Fundo.Controls.Add(this.dropDownButton_Layout);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Colunas);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Desmarcar);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Marcar);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Expandir);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Recolher);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Editar);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Processar);
            this.panelControl_Fundo.Controls.Add(this.dropDownButton_Exportar);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Imprimir);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Ampliar_Reduzir);
            this.panelControl_Fundo.Controls.Add(this.simpleButton_Atualizar_Grid);
            resources.ApplyResources(this.panelControl_Fundo, "panelControl_Fundo");
            this.panelControl_Fundo.Name = "panelControl_Fundo";
            // 
            // dropDownButton_Layout
            // 
            resources.ApplyResources(this.dropDownButton_Layout, "dropDownButton_Layout");
            this.dropDownButton_Layout.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton_Layout.DropDownControl = this.popupControlContainer_Layout;
            this.dropDownButton_Layout.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("dropDownButton_Layout.ImageOptions.Image")));
            this.dropDownButton_Layout.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.dropDownButton_Layout.MenuManager = this.barManager_Exportar;
            this.dropDownButton_Layout.Name = "dropDownButton_Layout";
            // 
            // popupControlContainer_Layout
            // 
            this.popupControlContainer_Layout.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupControlContainer_Layout.Controls.Add(this.groupControl_Layout);
            resources.ApplyResources(this.popupControlContainer_Layout, "popupControlContainer_Layout");
            this.popupControlContainer_Layout.Manager = this.barManager_Exportar;
            this.popupControlContainer_Layout.Name = "popupControlContainer_Layout";
            // 
            // groupControl_Layout
            // 
            this.groupControl_Layout.AppearanceCaption.Font = ((System.Drawing.Font)(resources.GetObject("groupControl_Layout.AppearanceCaption.Font")));
            this.groupControl_Layout.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Layout.Controls.Add(this.checkEdit_Layout_Global);
            this.groupControl_Layout.Controls.Add(this.checkEdit_Layout_Padrao);
            this.groupControl_Layout.Controls.Add(this.simpleButton_Layout_Carregar);
            this.groupControl_Layout.Controls.Add(this.simpleButton_Layout_Salvar_Arquivo);
            this.groupControl_Layout.Controls.Add(this.labelControl1);
            this.groupControl_Layout.Controls.Add(this.simpleButton_Layout_Excluir);
            this.groupControl_Layout.Controls.Add(this.simpleButton_Layout_Salvar_Repositorio);
            this.groupControl_Layout.Controls.Add(this.comboBoxEdit_Layout);
            resources.ApplyResources(this.groupControl_Layout, "groupControl_Layout");
            this.groupControl_Layout.Name = "groupControl_Layout";
            // 
            // checkEdit_Layout_Global
            // 
            resources.ApplyResources(this.checkEdit_Layout_Global, "checkEdit_Layout_Global");
            this.checkEdit_Layout_Global.MenuManager = this.barManager_Exportar;
            this.checkEdit_Layout_Global.Name = "checkEdit_Layout_Global";
            this.checkEdit_Layout_Global.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEdit_Layout_Global.Properties.Appearance.Font")));
            this.checkEdit_Layout_Global.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Layout_Global.Properties.Caption = resources.GetString("checkEdit_Layout_Global.Properties.Caption");
            // 
            // barManager_Exportar
            // 
            this.barManager_Exportar.DockControls.Add(this.barDockControlTop);
            this.barManager_Exportar.DockControls.Add(this.barDockControlBottom);
            this.barManager_Exportar.DockControls.Add(this.barDockControlLeft);
            this.barManager_Exportar.DockControls.Add(this.barDockControlRight);
            this.barManager_Exportar.Form = this;
            this.barManager_Exportar.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItem_Exportar_PDF,
            this.barButtonItem_Exportar_XLSX,
            this.barButtonItem_Exportar_RTF,
            this.barButtonItem_Exportar_CSV,
            this.barButtonItem_Exportar_PNG,
            this.barButtonItem_Exportar_HTML,
            this.barButtonItem_Exportar_MHT,
            this.barButtonItem_Exportar_TXT});
            this.barManager_Exportar.MaxItemId = 8;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            resources.ApplyResources(this.barDockControlTop, "barDockControlTop");
            this.barDockControlTop.Manager = this.barManager_Exportar;
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            resources.ApplyResources(this.barDockControlBottom, "barDockControlBottom");
            this.barDockControlBottom.Manager = this.barManager_Exportar;
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            resources.ApplyResources(this.barDockControlLeft, "barDockControlLeft");
            this.barDockControlLeft.Manager = this.barManager_Exportar;
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            resources.ApplyResources(this.barDockControlRight, "barDockControlRight");
            this.barDockControlRight.Manager = this.barManager_Exportar;
            // 
            // barButtonItem_Exportar_PDF
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_PDF, "barButtonItem_Exportar_PDF");
            this.barButtonItem_Exportar_PDF.Id = 0;
            this.barButtonItem_Exportar_PDF.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_PDF.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_PDF.Name = "barButtonItem_Exportar_PDF";
            // 
            // barButtonItem_Exportar_XLSX
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_XLSX, "barButtonItem_Exportar_XLSX");
            this.barButtonItem_Exportar_XLSX.Id = 1;
            this.barButtonItem_Exportar_XLSX.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_XLSX.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_XLSX.Name = "barButtonItem_Exportar_XLSX";
            // 
            // barButtonItem_Exportar_RTF
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_RTF, "barButtonItem_Exportar_RTF");
            this.barButtonItem_Exportar_RTF.Id = 2;
            this.barButtonItem_Exportar_RTF.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_RTF.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_RTF.Name = "barButtonItem_Exportar_RTF";
            // 
            // barButtonItem_Exportar_CSV
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_CSV, "barButtonItem_Exportar_CSV");
            this.barButtonItem_Exportar_CSV.Id = 3;
            this.barButtonItem_Exportar_CSV.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_CSV.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_CSV.Name = "barButtonItem_Exportar_CSV";
            // 
            // barButtonItem_Exportar_PNG
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_PNG, "barButtonItem_Exportar_PNG");
            this.barButtonItem_Exportar_PNG.Id = 4;
            this.barButtonItem_Exportar_PNG.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_PNG.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_PNG.Name = "barButtonItem_Exportar_PNG";
            // 
            // barButtonItem_Exportar_HTML
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_HTML, "barButtonItem_Exportar_HTML");
            this.barButtonItem_Exportar_HTML.Id = 5;
            this.barButtonItem_Exportar_HTML.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_HTML.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_HTML.Name = "barButtonItem_Exportar_HTML";
            // 
            // barButtonItem_Exportar_MHT
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_MHT, "barButtonItem_Exportar_MHT");
            this.barButtonItem_Exportar_MHT.Id = 6;
            this.barButtonItem_Exportar_MHT.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_MHT.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_MHT.Name = "barButtonItem_Exportar_MHT";
            // 
            // barButtonItem_Exportar_TXT
            // 
            resources.ApplyResources(this.barButtonItem_Exportar_TXT, "barButtonItem_Exportar_TXT");
            this.barButtonItem_Exportar_TXT.Id = 7;
            this.barButtonItem_Exportar_TXT.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Exportar_TXT.ImageOptions.SvgImage")));
            this.barButtonItem_Exportar_TXT.Name = "barButtonItem_Exportar_TXT";
            // 
            // checkEdit_Layout_Padrao
            // 
            resources.ApplyResources(this.checkEdit_Layout_Padrao, "checkEdit_Layout_Padrao");
            this.checkEdit_Layout_Padrao.MenuManager = this.barManager_Exportar;
            this.checkEdit_Layout_Padrao.Name = "checkEdit_Layout_Padrao";
            this.checkEdit_Layout_Padrao.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("checkEdit_Layout_Padrao.Properties.Appearance.Font")));
            this.checkEdit_Layout_Padrao.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Layout_Padrao.Properties.Caption = resources.GetString("checkEdit_Layout_Padrao.Properties.Caption");
            // 
            // simpleButton_Layout_Carregar
            // 
            this.simpleButton_Layout_Carregar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Layout_Carregar.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleButton_Layout_Carregar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Layout_Carregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Layout_Carregar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Layout_Carregar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Layout_Carregar.ImageOptions.SvgImage")));
            this.simpleButton_Layout_Carregar.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.simpleButton_Layout_Carregar, "simpleButton_Layout_Carregar");
            this.simpleButton_Layout_Carregar.Name = "simpleButton_Layout_Carregar";
            // 
            // simpleButton_Layout_Salvar_Arquivo
            // 
            this.simpleButton_Layout_Salvar_Arquivo.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Layout_Salvar_Arquivo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleButton_Layout_Salvar_Arquivo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Layout_Salvar_Arquivo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Layout_Salvar_Arquivo.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Layout_Salvar_Arquivo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Layout_Salvar_Arquivo.ImageOptions.SvgImage")));
            this.simpleButton_Layout_Salvar_Arquivo.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.simpleButton_Layout_Salvar_Arquivo, "simpleButton_Layout_Salvar_Arquivo");
            this.simpleButton_Layout_Salvar_Arquivo.Name = "simpleButton_Layout_Salvar_Arquivo";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // simpleButton_Layout_Excluir
            // 
            this.simpleButton_Layout_Excluir.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Layout_Excluir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleButton_Layout_Excluir.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Layout_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Layout_Excluir.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Layout_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Layout_Excluir.ImageOptions.SvgImage")));
            this.simpleButton_Layout_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.simpleButton_Layout_Excluir, "simpleButton_Layout_Excluir");
            this.simpleButton_Layout_Excluir.Name = "simpleButton_Layout_Excluir";
            // 
            // simpleButton_Layout_Salvar_Repositorio
            // 
            this.simpleButton_Layout_Salvar_Repositorio.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("simpleButton_Layout_Salvar_Repositorio.Appearance.Font")));
            this.simpleButton_Layout_Salvar_Repositorio.Appearance.Options.UseFont = true;
            this.simpleButton_Layout_Salvar_Repositorio.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Layout_Salvar_Repositorio.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.simpleButton_Layout_Salvar_Repositorio.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Layout_Salvar_Repositorio.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Layout_Salvar_Repositorio.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Layout_Salvar_Repositorio.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Layout_Salvar_Repositorio.ImageOptions.SvgImage")));
            this.simpleButton_Layout_Salvar_Repositorio.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            resources.ApplyResources(this.simpleButton_Layout_Salvar_Repositorio, "simpleButton_Layout_Salvar_Repositorio");
            this.simpleButton_Layout_Salvar_Repositorio.Name = "simpleButton_Layout_Salvar_Repositorio";
            // 
            // comboBoxEdit_Layout
            // 
            resources.ApplyResources(this.comboBoxEdit_Layout, "comboBoxEdit_Layout");
            this.comboBoxEdit_Layout.MenuManager = this.barManager_Exportar;
            this.comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            this.comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("comboBoxEdit_Layout.Properties.Buttons"))))});
            this.comboBoxEdit_Layout.Properties.ShowNullValuePrompt = ((DevExpress.XtraEditors.ShowNullValuePromptOptions)((DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorFocused | DevExpress.XtraEditors.ShowNullValuePromptOptions.EditorReadOnly)));
            this.comboBoxEdit_Layout.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            // 
            // simpleButton_Colunas
            // 
            resources.ApplyResources(this.simpleButton_Colunas, "simpleButton_Colunas");
            this.simpleButton_Colunas.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Colunas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Colunas.ImageOptions.SvgImage")));
            this.simpleButton_Colunas.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.simpleButton_Colunas.Name = "simpleButton_Colunas";
            this.simpleButton_Colunas.TabStop = false;
            // 
            // simpleButton_Desmarcar
            // 
            resources.ApplyResources(this.simpleButton_Desmarcar, "simpleButton_Desmarcar");
            this.simpleButton_Desmarcar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Desmarcar.ImageOptions.Image")));
            this.simpleButton_Desmarcar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Desmarcar.Name = "simpleButton_Desmarcar";
            this.simpleButton_Desmarcar.TabStop = false;
            // 
            // simpleButton_Marcar
            // 
            resources.ApplyResources(this.simpleButton_Marcar, "simpleButton_Marcar");
            this.simpleButton_Marcar.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Marcar.ImageOptions.Image")));
            this.simpleButton_Marcar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Marcar.Name = "simpleButton_Marcar";
            this.simpleButton_Marcar.TabStop = false;
            // 
            // simpleButton_Expandir
            // 
            resources.ApplyResources(this.simpleButton_Expandir, "simpleButton_Expandir");
            this.simpleButton_Expandir.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Expandir.ImageOptions.Image")));
            this.simpleButton_Expandir.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Expandir.Name = "simpleButton_Expandir";
            this.simpleButton_Expandir.TabStop = false;
            // 
            // simpleButton_Recolher
            // 
            resources.ApplyResources(this.simpleButton_Recolher, "simpleButton_Recolher");
            this.simpleButton_Recolher.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("simpleButton_Recolher.ImageOptions.Image")));
            this.simpleButton_Recolher.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Recolher.Name = "simpleButton_Recolher";
            this.simpleButton_Recolher.TabStop = false;
            // 
            // simpleButton_Editar
            // 
            resources.ApplyResources(this.simpleButton_Editar, "simpleButton_Editar");
            this.simpleButton_Editar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Editar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Editar.ImageOptions.SvgImage")));
            this.simpleButton_Editar.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.simpleButton_Editar.Name = "simpleButton_Editar";
            this.simpleButton_Editar.TabStop = false;
            // 
            // simpleButton_Processar
            // 
            resources.ApplyResources(this.simpleButton_Processar, "simpleButton_Processar");
            this.simpleButton_Processar.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Processar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Processar.ImageOptions.SvgImage")));
            this.simpleButton_Processar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Processar.Name = "simpleButton_Processar";
            this.simpleButton_Processar.TabStop = false;
            // 
            // dropDownButton_Exportar
            // 
            resources.ApplyResources(this.dropDownButton_Exportar, "dropDownButton_Exportar");
            this.dropDownButton_Exportar.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.dropDownButton_Exportar.DropDownControl = this.popupMenu_Exportar;
            this.dropDownButton_Exportar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.dropDownButton_Exportar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("dropDownButton_Exportar.ImageOptions.SvgImage")));
            this.dropDownButton_Exportar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.dropDownButton_Exportar.Name = "dropDownButton_Exportar";
            this.dropDownButton_Exportar.TabStop = false;
            // 
            // popupMenu_Exportar
            // 
            this.popupMenu_Exportar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(((DevExpress.XtraBars.BarLinkUserDefines)((DevExpress.XtraBars.BarLinkUserDefines.Caption | DevExpress.XtraBars.BarLinkUserDefines.PaintStyle))), this.barButtonItem_Exportar_PDF, "Exportar para PDF", false, true, true, 0, null, DevExpress.XtraBars.BarItemPaintStyle.Standard),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_XLSX),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_RTF),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_CSV),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_PNG),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_HTML),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_MHT),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Exportar_TXT)});
            this.popupMenu_Exportar.Manager = this.barManager_Exportar;
            this.popupMenu_Exportar.Name = "popupMenu_Exportar";
            // 
            // simpleButton_Imprimir
            // 
            resources.ApplyResources(this.simpleButton_Imprimir, "simpleButton_Imprimir");
            this.simpleButton_Imprimir.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir.Name = "simpleButton_Imprimir";
            this.simpleButton_Imprimir.TabStop = false;
            // 
            // simpleButton_Ampliar_Reduzir
            // 
            resources.ApplyResources(this.simpleButton_Ampliar_Reduzir, "simpleButton_Ampliar_Reduzir");
            this.simpleButton_Ampliar_Reduzir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Ampliar_Reduzir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Ampliar_Reduzir.ImageOptions.SvgImage")));
            this.simpleButton_Ampliar_Reduzir.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.simpleButton_Ampliar_Reduzir.Name = "simpleButton_Ampliar_Reduzir";
            this.simpleButton_Ampliar_Reduzir.TabStop = false;
            // 
            // simpleButton_Atualizar_Grid
            // 
            resources.ApplyResources(this.simpleButton_Atualizar_Grid, "simpleButton_Atualizar_Grid");
            this.simpleButton_Atualizar_Grid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar_Grid.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar_Grid.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar_Grid.Name = "simpleButton_Atualizar_Grid";
            this.simpleButton_Atualizar_Grid.TabStop = false;
            // 
            // openFileDialog_Abrir
            // 
            this.openFileDialog_Abrir.FileName = "openFileDialog1";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("ChevronUp.svg", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.ChevronUp.svg"))));
            this.svgImageCollection.Add("ChevronDown.svg", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.ChevronDown.svg"))));
            // 
            // CALTARIXOpcoesGridView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.popupControlContainer_Layout);
            this.Controls.Add(this.panelControl_Fundo);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CALTARIXOpcoesGridView";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Fundo)).EndInit();
            this.panelControl_Fundo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.popupControlContainer_Layout)).EndInit();
            this.popupControlContainer_Layout.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Layout)).EndInit();
            this.groupControl_Layout.ResumeLayout(false);
            this.groupControl_Layout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Layout_Global.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager_Exportar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Layout_Padrao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Layout.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenu_Exportar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private PanelControl panelControl_Fundo;
        private SimpleButton simpleButton_Imprimir;
        private SimpleButton simpleButton_Colunas;
        private DropDownButton dropDownButton_Exportar;
        private SimpleButton simpleButton_Editar;
        private SimpleButton simpleButton_Processar;
        private SimpleButton simpleButton_Recolher;
        private SimpleButton simpleButton_Expandir;
        private SimpleButton simpleButton_Desmarcar;
        private SimpleButton simpleButton_Marcar;
        private PopupMenu popupMenu_Exportar;
        private BarButtonItem barButtonItem_Exportar_PDF;
        private BarManager barManager_Exportar;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItem_Exportar_XLSX;
        private BarButtonItem barButtonItem_Exportar_RTF;
        private BarButtonItem barButtonItem_Exportar_CSV;
        private BarButtonItem barButtonItem_Exportar_PNG;
        private BarButtonItem barButtonItem_Exportar_HTML;
        private BarButtonItem barButtonItem_Exportar_MHT;
        private BarButtonItem barButtonItem_Exportar_TXT;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Exportar;
        private DropDownButton dropDownButton_Layout;
        private PopupControlContainer popupControlContainer_Layout;
        private GroupControl groupControl_Layout;
        private SimpleButton simpleButton_Layout_Salvar_Arquivo;
        private SimpleButton simpleButton_Layout_Salvar_Repositorio;
        private ComboBoxEdit comboBoxEdit_Layout;
        private LabelControl labelControl1;
        private SimpleButton simpleButton_Layout_Excluir;
        private SimpleButton simpleButton_Layout_Carregar;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Abrir;
        private SimpleButton simpleButton_Ampliar_Reduzir;
        private SimpleButton simpleButton_Atualizar_Grid;
        private CheckEdit checkEdit_Layout_Padrao;
        private CheckEdit checkEdit_Layout_Global;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
