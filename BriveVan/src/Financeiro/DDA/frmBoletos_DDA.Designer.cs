namespace BriveVan.Financeiro.DDA
{
    partial class frmBoletos_DDA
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBoletos_DDA));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Buscar_Banco = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Vincular_Sugeridos = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Vincular_Titulo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Ignorar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desfazer = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Abrir_Titulo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Banco = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Vinculo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Consulta = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Fechar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.layoutControl_Filtro = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Fim = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_Mostrar = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mostrar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Boletos = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Boletos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Boletos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Boleto_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Classe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Beneficiario_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Beneficiario_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Beneficiario_Final_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Seu_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sugestao_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sugestao_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Candidatos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Vez = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Candidatos = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Candidatos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Candidatos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Cand_Titulo_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Saldo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Nivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cand_Viavel = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtro)).BeginInit();
            this.layoutControl_Filtro.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mostrar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mostrar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Boletos)).BeginInit();
            this.groupControl_Boletos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Boletos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Boletos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Candidatos)).BeginInit();
            this.groupControl_Candidatos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Candidatos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Candidatos)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Buscar_Banco,
            this.barButtonItem_Vincular_Sugeridos,
            this.barButtonItem_Vincular_Titulo,
            this.barButtonItem_Ignorar,
            this.barButtonItem_Desfazer,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Abrir_Titulo,
            this.barButtonItem_Fechar});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 9;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1200, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Buscar_Banco
            // 
            this.barButtonItem_Buscar_Banco.Caption = "Buscar no Banco";
            this.barButtonItem_Buscar_Banco.Id = 1;
            this.barButtonItem_Buscar_Banco.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Buscar_Banco.ImageOptions.SvgImage")));
            this.barButtonItem_Buscar_Banco.Name = "barButtonItem_Buscar_Banco";
            // 
            // barButtonItem_Vincular_Sugeridos
            // 
            this.barButtonItem_Vincular_Sugeridos.Caption = "Vincular Sugeridos";
            this.barButtonItem_Vincular_Sugeridos.Id = 2;
            this.barButtonItem_Vincular_Sugeridos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Vincular_Sugeridos.ImageOptions.SvgImage")));
            this.barButtonItem_Vincular_Sugeridos.Name = "barButtonItem_Vincular_Sugeridos";
            // 
            // barButtonItem_Vincular_Titulo
            // 
            this.barButtonItem_Vincular_Titulo.Caption = "Vincular ao Título";
            this.barButtonItem_Vincular_Titulo.Id = 3;
            this.barButtonItem_Vincular_Titulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Vincular_Titulo.ImageOptions.SvgImage")));
            this.barButtonItem_Vincular_Titulo.Name = "barButtonItem_Vincular_Titulo";
            // 
            // barButtonItem_Ignorar
            // 
            this.barButtonItem_Ignorar.Caption = "Ignorar";
            this.barButtonItem_Ignorar.Id = 4;
            this.barButtonItem_Ignorar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Ignorar.ImageOptions.SvgImage")));
            this.barButtonItem_Ignorar.Name = "barButtonItem_Ignorar";
            // 
            // barButtonItem_Desfazer
            // 
            this.barButtonItem_Desfazer.Caption = "Desfazer";
            this.barButtonItem_Desfazer.Id = 5;
            this.barButtonItem_Desfazer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desfazer.ImageOptions.SvgImage")));
            this.barButtonItem_Desfazer.Name = "barButtonItem_Desfazer";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 6;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Abrir_Titulo
            // 
            this.barButtonItem_Abrir_Titulo.Caption = "Abrir Título";
            this.barButtonItem_Abrir_Titulo.Id = 7;
            this.barButtonItem_Abrir_Titulo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Abrir_Titulo.ImageOptions.SvgImage")));
            this.barButtonItem_Abrir_Titulo.Name = "barButtonItem_Abrir_Titulo";
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 8;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Banco,
            this.ribbonPageGroup_Vinculo,
            this.ribbonPageGroup_Consulta,
            this.ribbonPageGroup_Fechar});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Banco
            // 
            this.ribbonPageGroup_Banco.ItemLinks.Add(this.barButtonItem_Buscar_Banco);
            this.ribbonPageGroup_Banco.Name = "ribbonPageGroup_Banco";
            this.ribbonPageGroup_Banco.Text = "Banco";
            // 
            // ribbonPageGroup_Vinculo
            // 
            this.ribbonPageGroup_Vinculo.ItemLinks.Add(this.barButtonItem_Vincular_Sugeridos);
            this.ribbonPageGroup_Vinculo.ItemLinks.Add(this.barButtonItem_Vincular_Titulo);
            this.ribbonPageGroup_Vinculo.ItemLinks.Add(this.barButtonItem_Ignorar);
            this.ribbonPageGroup_Vinculo.ItemLinks.Add(this.barButtonItem_Desfazer);
            this.ribbonPageGroup_Vinculo.Name = "ribbonPageGroup_Vinculo";
            this.ribbonPageGroup_Vinculo.Text = "Vínculo";
            // 
            // ribbonPageGroup_Consulta
            // 
            this.ribbonPageGroup_Consulta.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Consulta.ItemLinks.Add(this.barButtonItem_Abrir_Titulo);
            this.ribbonPageGroup_Consulta.Name = "ribbonPageGroup_Consulta";
            this.ribbonPageGroup_Consulta.Text = "Consulta";
            // 
            // ribbonPageGroup_Fechar
            // 
            this.ribbonPageGroup_Fechar.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup_Fechar.Name = "ribbonPageGroup_Fechar";
            this.ribbonPageGroup_Fechar.Text = "Fechar";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 736);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1200, 24);
            // 
            // layoutControl_Filtro
            // 
            this.layoutControl_Filtro.Controls.Add(this.caltarixFiltro_Filial);
            this.layoutControl_Filtro.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Filtro.Controls.Add(this.dateEdit_Fim);
            this.layoutControl_Filtro.Controls.Add(this.comboBoxEdit_Mostrar);
            this.layoutControl_Filtro.Controls.Add(this.labelControl_Resumo);
            this.layoutControl_Filtro.Dock = System.Windows.Forms.DockStyle.Top;
            this.layoutControl_Filtro.Location = new System.Drawing.Point(0, 158);
            this.layoutControl_Filtro.Name = "layoutControl_Filtro";
            this.layoutControl_Filtro.Root = this.Root;
            this.layoutControl_Filtro.Size = new System.Drawing.Size(1200, 78);
            this.layoutControl_Filtro.TabIndex = 0;
            this.layoutControl_Filtro.Text = "layoutControl_Filtro";
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(41, 12);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(387, 20);
            this.caltarixFiltro_Filial.TabIndex = 0;
            // 
            // dateEdit_Inicio
            // 
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(511, 12);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Size = new System.Drawing.Size(117, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl_Filtro;
            this.dateEdit_Inicio.TabIndex = 1;
            // 
            // dateEdit_Fim
            // 
            this.dateEdit_Fim.EditValue = null;
            this.dateEdit_Fim.Location = new System.Drawing.Point(657, 12);
            this.dateEdit_Fim.Name = "dateEdit_Fim";
            this.dateEdit_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Fim.Size = new System.Drawing.Size(131, 20);
            this.dateEdit_Fim.StyleController = this.layoutControl_Filtro;
            this.dateEdit_Fim.TabIndex = 2;
            // 
            // comboBoxEdit_Mostrar
            // 
            this.comboBoxEdit_Mostrar.Location = new System.Drawing.Point(838, 12);
            this.comboBoxEdit_Mostrar.Name = "comboBoxEdit_Mostrar";
            this.comboBoxEdit_Mostrar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Mostrar.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Mostrar.Size = new System.Drawing.Size(350, 20);
            this.comboBoxEdit_Mostrar.StyleController = this.layoutControl_Filtro;
            this.comboBoxEdit_Mostrar.TabIndex = 3;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Resumo.Location = new System.Drawing.Point(12, 36);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Size = new System.Drawing.Size(1176, 30);
            this.labelControl_Resumo.StyleController = this.layoutControl_Filtro;
            this.labelControl_Resumo.TabIndex = 4;
            this.labelControl_Resumo.Text = "Escolha a filial e o período de vencimento. Buscar no Banco traz os boletos do DDA, e o sistema sugere o título de cada um.";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem_Inicio,
            this.layoutControlItem_Fim,
            this.layoutControlItem_Mostrar,
            this.layoutControlItem_Resumo});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1200, 78);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Filial.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(420, 24);
            this.layoutControlItem_Filial.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(24, 13);
            this.layoutControlItem_Filial.TextToControlDistance = 5;
            // 
            // layoutControlItem_Inicio
            // 
            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(420, 0);
            this.layoutControlItem_Inicio.MaxSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Inicio.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Inicio.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Inicio.Text = "Vencimento de:";
            this.layoutControlItem_Inicio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(74, 13);
            this.layoutControlItem_Inicio.TextToControlDistance = 5;
            // 
            // layoutControlItem_Fim
            // 
            this.layoutControlItem_Fim.Control = this.dateEdit_Fim;
            this.layoutControlItem_Fim.Location = new System.Drawing.Point(620, 0);
            this.layoutControlItem_Fim.MaxSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Fim.MinSize = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Fim.Name = "layoutControlItem_Fim";
            this.layoutControlItem_Fim.Size = new System.Drawing.Size(160, 24);
            this.layoutControlItem_Fim.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Fim.Text = "até:";
            this.layoutControlItem_Fim.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Fim.TextSize = new System.Drawing.Size(20, 13);
            this.layoutControlItem_Fim.TextToControlDistance = 5;
            // 
            // layoutControlItem_Mostrar
            // 
            this.layoutControlItem_Mostrar.Control = this.comboBoxEdit_Mostrar;
            this.layoutControlItem_Mostrar.Location = new System.Drawing.Point(780, 0);
            this.layoutControlItem_Mostrar.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem_Mostrar.MinSize = new System.Drawing.Size(200, 24);
            this.layoutControlItem_Mostrar.Name = "layoutControlItem_Mostrar";
            this.layoutControlItem_Mostrar.Size = new System.Drawing.Size(400, 24);
            this.layoutControlItem_Mostrar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mostrar.Text = "Mostrar:";
            this.layoutControlItem_Mostrar.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem_Mostrar.TextSize = new System.Drawing.Size(41, 13);
            this.layoutControlItem_Mostrar.TextToControlDistance = 5;
            // 
            // layoutControlItem_Resumo
            // 
            this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
            this.layoutControlItem_Resumo.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Resumo.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem_Resumo.MinSize = new System.Drawing.Size(100, 34);
            this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
            this.layoutControlItem_Resumo.Size = new System.Drawing.Size(1180, 34);
            this.layoutControlItem_Resumo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Resumo.TextVisible = false;
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Horizontal = false;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 236);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.groupControl_Boletos);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.groupControl_Candidatos);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1200, 500);
            this.splitContainerControl_Principal.SplitterPosition = 320;
            this.splitContainerControl_Principal.TabIndex = 1;
            // 
            // groupControl_Boletos
            // 
            this.groupControl_Boletos.Controls.Add(this.gridControl_Boletos);
            this.groupControl_Boletos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Boletos.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Boletos.Name = "groupControl_Boletos";
            this.groupControl_Boletos.Size = new System.Drawing.Size(1200, 320);
            this.groupControl_Boletos.TabIndex = 0;
            this.groupControl_Boletos.Text = "Boletos do DDA";
            // 
            // gridControl_Boletos
            // 
            this.gridControl_Boletos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Boletos.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Boletos.MainView = this.gridView_Boletos;
            this.gridControl_Boletos.Name = "gridControl_Boletos";
            this.gridControl_Boletos.Size = new System.Drawing.Size(1196, 295);
            this.gridControl_Boletos.TabIndex = 0;
            this.gridControl_Boletos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Boletos});
            // 
            // gridView_Boletos
            // 
            this.gridView_Boletos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Boleto_ID,
            this.gridColumn_Classe,
            this.gridColumn_Vencimento,
            this.gridColumn_Valor,
            this.gridColumn_Beneficiario_Nome,
            this.gridColumn_Beneficiario_Documento,
            this.gridColumn_Beneficiario_Final_Nome,
            this.gridColumn_Seu_Numero,
            this.gridColumn_Sugestao_Documento,
            this.gridColumn_Sugestao_Vencimento,
            this.gridColumn_Motivo,
            this.gridColumn_Candidatos,
            this.gridColumn_Estado,
            this.gridColumn_Filial,
            this.gridColumn_Situacao_Motivo,
            this.gridColumn_Ultima_Vez});
            this.gridView_Boletos.GridControl = this.gridControl_Boletos;
            this.gridView_Boletos.Name = "gridView_Boletos";
            this.gridView_Boletos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Boleto_ID
            // 
            this.gridColumn_Boleto_ID.Caption = "Boleto";
            this.gridColumn_Boleto_ID.FieldName = "Boleto_ID";
            this.gridColumn_Boleto_ID.Name = "gridColumn_Boleto_ID";
            // 
            // gridColumn_Classe
            // 
            this.gridColumn_Classe.Caption = "Situação";
            this.gridColumn_Classe.FieldName = "Classe";
            this.gridColumn_Classe.Name = "gridColumn_Classe";
            this.gridColumn_Classe.Visible = true;
            this.gridColumn_Classe.VisibleIndex = 0;
            this.gridColumn_Classe.Width = 170;
            // 
            // gridColumn_Vencimento
            // 
            this.gridColumn_Vencimento.Caption = "Vencimento";
            this.gridColumn_Vencimento.DisplayFormat.FormatString = "d";
            this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
            this.gridColumn_Vencimento.Visible = true;
            this.gridColumn_Vencimento.VisibleIndex = 1;
            this.gridColumn_Vencimento.Width = 85;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "C2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor", "{0:C2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 2;
            this.gridColumn_Valor.Width = 110;
            // 
            // gridColumn_Beneficiario_Nome
            // 
            this.gridColumn_Beneficiario_Nome.Caption = "Emitente";
            this.gridColumn_Beneficiario_Nome.FieldName = "Beneficiario_Nome";
            this.gridColumn_Beneficiario_Nome.Name = "gridColumn_Beneficiario_Nome";
            this.gridColumn_Beneficiario_Nome.Visible = true;
            this.gridColumn_Beneficiario_Nome.VisibleIndex = 3;
            this.gridColumn_Beneficiario_Nome.Width = 230;
            // 
            // gridColumn_Beneficiario_Documento
            // 
            this.gridColumn_Beneficiario_Documento.Caption = "CNPJ/CPF do Emitente";
            this.gridColumn_Beneficiario_Documento.FieldName = "Beneficiario_Documento";
            this.gridColumn_Beneficiario_Documento.Name = "gridColumn_Beneficiario_Documento";
            this.gridColumn_Beneficiario_Documento.Visible = true;
            this.gridColumn_Beneficiario_Documento.VisibleIndex = 4;
            this.gridColumn_Beneficiario_Documento.Width = 120;
            // 
            // gridColumn_Beneficiario_Final_Nome
            // 
            this.gridColumn_Beneficiario_Final_Nome.Caption = "Beneficiário Final";
            this.gridColumn_Beneficiario_Final_Nome.FieldName = "Beneficiario_Final_Nome";
            this.gridColumn_Beneficiario_Final_Nome.Name = "gridColumn_Beneficiario_Final_Nome";
            this.gridColumn_Beneficiario_Final_Nome.Visible = true;
            this.gridColumn_Beneficiario_Final_Nome.VisibleIndex = 5;
            this.gridColumn_Beneficiario_Final_Nome.Width = 190;
            // 
            // gridColumn_Seu_Numero
            // 
            this.gridColumn_Seu_Numero.Caption = "Seu Número";
            this.gridColumn_Seu_Numero.FieldName = "Seu_Numero";
            this.gridColumn_Seu_Numero.Name = "gridColumn_Seu_Numero";
            this.gridColumn_Seu_Numero.Visible = true;
            this.gridColumn_Seu_Numero.VisibleIndex = 6;
            this.gridColumn_Seu_Numero.Width = 95;
            // 
            // gridColumn_Sugestao_Documento
            // 
            this.gridColumn_Sugestao_Documento.Caption = "Título Sugerido";
            this.gridColumn_Sugestao_Documento.FieldName = "Sugestao_Documento";
            this.gridColumn_Sugestao_Documento.Name = "gridColumn_Sugestao_Documento";
            this.gridColumn_Sugestao_Documento.Visible = true;
            this.gridColumn_Sugestao_Documento.VisibleIndex = 7;
            this.gridColumn_Sugestao_Documento.Width = 120;
            // 
            // gridColumn_Sugestao_Vencimento
            // 
            this.gridColumn_Sugestao_Vencimento.Caption = "Venc. do Título";
            this.gridColumn_Sugestao_Vencimento.DisplayFormat.FormatString = "d";
            this.gridColumn_Sugestao_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Sugestao_Vencimento.FieldName = "Sugestao_Vencimento";
            this.gridColumn_Sugestao_Vencimento.Name = "gridColumn_Sugestao_Vencimento";
            this.gridColumn_Sugestao_Vencimento.Visible = true;
            this.gridColumn_Sugestao_Vencimento.VisibleIndex = 8;
            this.gridColumn_Sugestao_Vencimento.Width = 85;
            // 
            // gridColumn_Motivo
            // 
            this.gridColumn_Motivo.Caption = "Observação";
            this.gridColumn_Motivo.FieldName = "Motivo";
            this.gridColumn_Motivo.Name = "gridColumn_Motivo";
            this.gridColumn_Motivo.Visible = true;
            this.gridColumn_Motivo.VisibleIndex = 9;
            this.gridColumn_Motivo.Width = 280;
            // 
            // gridColumn_Candidatos
            // 
            this.gridColumn_Candidatos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Candidatos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Candidatos.Caption = "Candidatos";
            this.gridColumn_Candidatos.FieldName = "Candidatos";
            this.gridColumn_Candidatos.Name = "gridColumn_Candidatos";
            this.gridColumn_Candidatos.Visible = true;
            this.gridColumn_Candidatos.VisibleIndex = 10;
            // 
            // gridColumn_Estado
            // 
            this.gridColumn_Estado.Caption = "No Banco";
            this.gridColumn_Estado.FieldName = "Estado";
            this.gridColumn_Estado.Name = "gridColumn_Estado";
            this.gridColumn_Estado.Visible = true;
            this.gridColumn_Estado.VisibleIndex = 11;
            this.gridColumn_Estado.Width = 80;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "Filial_ID";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 12;
            this.gridColumn_Filial.Width = 45;
            // 
            // gridColumn_Situacao_Motivo
            // 
            this.gridColumn_Situacao_Motivo.Caption = "Motivo Informado";
            this.gridColumn_Situacao_Motivo.FieldName = "Situacao_Motivo";
            this.gridColumn_Situacao_Motivo.Name = "gridColumn_Situacao_Motivo";
            this.gridColumn_Situacao_Motivo.Visible = true;
            this.gridColumn_Situacao_Motivo.VisibleIndex = 13;
            this.gridColumn_Situacao_Motivo.Width = 180;
            // 
            // gridColumn_Ultima_Vez
            // 
            this.gridColumn_Ultima_Vez.Caption = "Visto no Banco em";
            this.gridColumn_Ultima_Vez.DisplayFormat.FormatString = "g";
            this.gridColumn_Ultima_Vez.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Vez.FieldName = "Ultima_Vez";
            this.gridColumn_Ultima_Vez.Name = "gridColumn_Ultima_Vez";
            this.gridColumn_Ultima_Vez.Visible = true;
            this.gridColumn_Ultima_Vez.VisibleIndex = 14;
            this.gridColumn_Ultima_Vez.Width = 115;
            // 
            // groupControl_Candidatos
            // 
            this.groupControl_Candidatos.Controls.Add(this.gridControl_Candidatos);
            this.groupControl_Candidatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Candidatos.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Candidatos.Name = "groupControl_Candidatos";
            this.groupControl_Candidatos.Size = new System.Drawing.Size(1200, 170);
            this.groupControl_Candidatos.TabIndex = 0;
            this.groupControl_Candidatos.Text = "Títulos candidatos do boleto em foco (duplo clique vincula)";
            // 
            // gridControl_Candidatos
            // 
            this.gridControl_Candidatos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Candidatos.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Candidatos.MainView = this.gridView_Candidatos;
            this.gridControl_Candidatos.Name = "gridControl_Candidatos";
            this.gridControl_Candidatos.Size = new System.Drawing.Size(1196, 145);
            this.gridControl_Candidatos.TabIndex = 0;
            this.gridControl_Candidatos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Candidatos});
            // 
            // gridView_Candidatos
            // 
            this.gridView_Candidatos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Cand_Titulo_Pkey,
            this.gridColumn_Cand_Documento,
            this.gridColumn_Cand_Filial,
            this.gridColumn_Cand_Fornecedor,
            this.gridColumn_Cand_Saldo,
            this.gridColumn_Cand_Vencimento,
            this.gridColumn_Cand_Dias,
            this.gridColumn_Cand_Nivel,
            this.gridColumn_Cand_Viavel});
            this.gridView_Candidatos.GridControl = this.gridControl_Candidatos;
            this.gridView_Candidatos.Name = "gridView_Candidatos";
            this.gridView_Candidatos.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Cand_Titulo_Pkey
            // 
            this.gridColumn_Cand_Titulo_Pkey.Caption = "Chave do Título";
            this.gridColumn_Cand_Titulo_Pkey.FieldName = "Titulo_Pkey";
            this.gridColumn_Cand_Titulo_Pkey.Name = "gridColumn_Cand_Titulo_Pkey";
            // 
            // gridColumn_Cand_Documento
            // 
            this.gridColumn_Cand_Documento.Caption = "Título";
            this.gridColumn_Cand_Documento.FieldName = "Documento";
            this.gridColumn_Cand_Documento.Name = "gridColumn_Cand_Documento";
            this.gridColumn_Cand_Documento.Visible = true;
            this.gridColumn_Cand_Documento.VisibleIndex = 0;
            this.gridColumn_Cand_Documento.Width = 130;
            // 
            // gridColumn_Cand_Filial
            // 
            this.gridColumn_Cand_Filial.Caption = "Filial";
            this.gridColumn_Cand_Filial.FieldName = "Filial_ID";
            this.gridColumn_Cand_Filial.Name = "gridColumn_Cand_Filial";
            this.gridColumn_Cand_Filial.Visible = true;
            this.gridColumn_Cand_Filial.VisibleIndex = 1;
            this.gridColumn_Cand_Filial.Width = 45;
            // 
            // gridColumn_Cand_Fornecedor
            // 
            this.gridColumn_Cand_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Cand_Fornecedor.FieldName = "Fornecedor";
            this.gridColumn_Cand_Fornecedor.Name = "gridColumn_Cand_Fornecedor";
            this.gridColumn_Cand_Fornecedor.Visible = true;
            this.gridColumn_Cand_Fornecedor.VisibleIndex = 2;
            this.gridColumn_Cand_Fornecedor.Width = 260;
            // 
            // gridColumn_Cand_Saldo
            // 
            this.gridColumn_Cand_Saldo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cand_Saldo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cand_Saldo.Caption = "Saldo";
            this.gridColumn_Cand_Saldo.DisplayFormat.FormatString = "C2";
            this.gridColumn_Cand_Saldo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Cand_Saldo.FieldName = "Saldo";
            this.gridColumn_Cand_Saldo.Name = "gridColumn_Cand_Saldo";
            this.gridColumn_Cand_Saldo.Visible = true;
            this.gridColumn_Cand_Saldo.VisibleIndex = 3;
            this.gridColumn_Cand_Saldo.Width = 110;
            // 
            // gridColumn_Cand_Vencimento
            // 
            this.gridColumn_Cand_Vencimento.Caption = "Vencimento";
            this.gridColumn_Cand_Vencimento.DisplayFormat.FormatString = "d";
            this.gridColumn_Cand_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Cand_Vencimento.FieldName = "Vencimento";
            this.gridColumn_Cand_Vencimento.Name = "gridColumn_Cand_Vencimento";
            this.gridColumn_Cand_Vencimento.Visible = true;
            this.gridColumn_Cand_Vencimento.VisibleIndex = 4;
            this.gridColumn_Cand_Vencimento.Width = 85;
            // 
            // gridColumn_Cand_Dias
            // 
            this.gridColumn_Cand_Dias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cand_Dias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Cand_Dias.Caption = "Dias do Boleto";
            this.gridColumn_Cand_Dias.FieldName = "Dias";
            this.gridColumn_Cand_Dias.Name = "gridColumn_Cand_Dias";
            this.gridColumn_Cand_Dias.Visible = true;
            this.gridColumn_Cand_Dias.VisibleIndex = 5;
            this.gridColumn_Cand_Dias.Width = 70;
            // 
            // gridColumn_Cand_Nivel
            // 
            this.gridColumn_Cand_Nivel.Caption = "Encontrado Pelo";
            this.gridColumn_Cand_Nivel.FieldName = "Nivel";
            this.gridColumn_Cand_Nivel.Name = "gridColumn_Cand_Nivel";
            this.gridColumn_Cand_Nivel.Visible = true;
            this.gridColumn_Cand_Nivel.VisibleIndex = 6;
            this.gridColumn_Cand_Nivel.Width = 150;
            // 
            // gridColumn_Cand_Viavel
            // 
            this.gridColumn_Cand_Viavel.Caption = "Pode Vincular";
            this.gridColumn_Cand_Viavel.FieldName = "Viavel";
            this.gridColumn_Cand_Viavel.Name = "gridColumn_Cand_Viavel";
            this.gridColumn_Cand_Viavel.Visible = true;
            this.gridColumn_Cand_Viavel.VisibleIndex = 7;
            this.gridColumn_Cand_Viavel.Width = 260;
            // 
            // frmBoletos_DDA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 760);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.layoutControl_Filtro);
            this.Controls.Add(this.ribbon_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmBoletos_DDA";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Boletos DDA";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Filtro)).EndInit();
            this.layoutControl_Filtro.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Mostrar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mostrar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Boletos)).EndInit();
            this.groupControl_Boletos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Boletos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Boletos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Candidatos)).EndInit();
            this.groupControl_Candidatos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Candidatos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Candidatos)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Buscar_Banco;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vincular_Sugeridos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vincular_Titulo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Ignorar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Desfazer;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Abrir_Titulo;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Banco;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Vinculo;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Consulta;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fechar;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Filtro;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Fim;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Mostrar;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mostrar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraEditors.GroupControl groupControl_Boletos;
        private DevExpress.XtraGrid.GridControl gridControl_Boletos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Boletos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Boleto_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Classe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Beneficiario_Final_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Seu_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sugestao_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Sugestao_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Motivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Candidatos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao_Motivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Vez;
        private DevExpress.XtraEditors.GroupControl groupControl_Candidatos;
        private DevExpress.XtraGrid.GridControl gridControl_Candidatos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Candidatos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Titulo_Pkey;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Saldo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Nivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cand_Viavel;
    }
}
