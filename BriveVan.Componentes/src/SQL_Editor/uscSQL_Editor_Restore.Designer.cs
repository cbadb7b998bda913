namespace BriveVan.Componentes.SQL_Editor
{
  partial class uscSQL_Editor_Restore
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

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscSQL_Editor_Restore));
      this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Limpar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Atualizar_Conexoes = new DevExpress.XtraBars.BarButtonItem();
      this.barCheckItem_Recovery_Simple = new DevExpress.XtraBars.BarCheckItem();
      this.barButtonItem_Restaurar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Cancelar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Atualizar_Bases = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup_Fila = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_Execucao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
      this.labelControl_Servidor = new DevExpress.XtraEditors.LabelControl();
      this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Pasta_Dados = new DevExpress.XtraEditors.TextEdit();
      this.textEdit_Pasta_Log = new DevExpress.XtraEditors.TextEdit();
      this.gridControl_Fila = new DevExpress.XtraGrid.GridControl();
      this.gridView_Fila = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Arquivo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Base_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Base_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Ultima_Gravacao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Data_Backup = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Versao_Backup = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Compat_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Elevar_Compat = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Arquivos_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mensagem_Execucao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Servidor = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Resumo = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Pasta_Dados = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Pasta_Log = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Fila = new DevExpress.XtraLayout.LayoutControlItem();
      this.xtraOpenFileDialog_Bak = new DevExpress.XtraEditors.XtraOpenFileDialog(this.components);
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
      this.layoutControl_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Dados.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Log.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fila)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Fila)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Servidor)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Dados)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Log)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fila)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbonControl
      // 
      this.ribbonControl.AllowMinimizeRibbon = false;
      this.ribbonControl.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
      this.ribbonControl.ExpandCollapseItem.Id = 0;
      this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.barButtonItem_Adicionar,
            this.barButtonItem_Remover,
            this.barButtonItem_Limpar,
            this.barButtonItem_Atualizar_Conexoes,
            this.barCheckItem_Recovery_Simple,
            this.barButtonItem_Restaurar,
            this.barButtonItem_Cancelar,
            this.barButtonItem_Atualizar_Bases});
      this.ribbonControl.Location = new System.Drawing.Point(0, 0);
      this.ribbonControl.MaxItemId = 13;
      this.ribbonControl.Name = "ribbonControl";
      this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
      this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
      this.ribbonControl.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
      this.ribbonControl.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
      this.ribbonControl.ShowQatLocationSelector = false;
      this.ribbonControl.ShowToolbarCustomizeItem = false;
      this.ribbonControl.Size = new System.Drawing.Size(900, 57);
      this.ribbonControl.Toolbar.ShowCustomizeItem = false;
      this.ribbonControl.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
      // 
      // barButtonItem_Adicionar
      // 
      this.barButtonItem_Adicionar.Caption = "Adicionar Backups";
      this.barButtonItem_Adicionar.Id = 2;
      this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
      this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
      // 
      // barButtonItem_Remover
      // 
      this.barButtonItem_Remover.Caption = "Remover";
      this.barButtonItem_Remover.Id = 3;
      this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
      this.barButtonItem_Remover.Name = "barButtonItem_Remover";
      // 
      // barButtonItem_Limpar
      // 
      this.barButtonItem_Limpar.Caption = "Limpar Fila";
      this.barButtonItem_Limpar.Id = 4;
      this.barButtonItem_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Limpar.ImageOptions.SvgImage")));
      this.barButtonItem_Limpar.Name = "barButtonItem_Limpar";
      // 
      // barButtonItem_Atualizar_Conexoes
      // 
      this.barButtonItem_Atualizar_Conexoes.Caption = "Atualizar Conexões";
      this.barButtonItem_Atualizar_Conexoes.Id = 9;
      this.barButtonItem_Atualizar_Conexoes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar_Conexoes.ImageOptions.SvgImage")));
      this.barButtonItem_Atualizar_Conexoes.Name = "barButtonItem_Atualizar_Conexoes";
      // 
      // barCheckItem_Recovery_Simple
      // 
      this.barCheckItem_Recovery_Simple.BindableChecked = true;
      this.barCheckItem_Recovery_Simple.Caption = "Recovery SIMPLE";
      this.barCheckItem_Recovery_Simple.Checked = true;
      this.barCheckItem_Recovery_Simple.Id = 6;
      this.barCheckItem_Recovery_Simple.Name = "barCheckItem_Recovery_Simple";
      // 
      // barButtonItem_Restaurar
      // 
      this.barButtonItem_Restaurar.Caption = "Restaurar";
      this.barButtonItem_Restaurar.Id = 7;
      this.barButtonItem_Restaurar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Restaurar.ImageOptions.SvgImage")));
      this.barButtonItem_Restaurar.Name = "barButtonItem_Restaurar";
      // 
      // barButtonItem_Cancelar
      // 
      this.barButtonItem_Cancelar.Caption = "Cancelar";
      this.barButtonItem_Cancelar.Enabled = false;
      this.barButtonItem_Cancelar.Id = 8;
      this.barButtonItem_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Cancelar.ImageOptions.SvgImage")));
      this.barButtonItem_Cancelar.Name = "barButtonItem_Cancelar";
      // 
      // barButtonItem_Atualizar_Bases
      // 
      this.barButtonItem_Atualizar_Bases.Caption = "Atualizar Bases Restauradas";
      this.barButtonItem_Atualizar_Bases.Enabled = false;
      this.barButtonItem_Atualizar_Bases.Id = 12;
      this.barButtonItem_Atualizar_Bases.Name = "barButtonItem_Atualizar_Bases";
      this.barButtonItem_Atualizar_Bases.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
      // 
      // ribbonPage_Principal
      // 
      this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Fila,
            this.ribbonPageGroup_Execucao});
      this.ribbonPage_Principal.Name = "ribbonPage_Principal";
      this.ribbonPage_Principal.Text = "Principal";
      // 
      // ribbonPageGroup_Fila
      // 
      this.ribbonPageGroup_Fila.ItemLinks.Add(this.barButtonItem_Adicionar);
      this.ribbonPageGroup_Fila.ItemLinks.Add(this.barButtonItem_Remover);
      this.ribbonPageGroup_Fila.ItemLinks.Add(this.barButtonItem_Limpar);
      this.ribbonPageGroup_Fila.ItemLinks.Add(this.barButtonItem_Atualizar_Conexoes, true);
      this.ribbonPageGroup_Fila.Name = "ribbonPageGroup_Fila";
      this.ribbonPageGroup_Fila.Text = "Fila";
      // 
      // ribbonPageGroup_Execucao
      // 
      this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barCheckItem_Recovery_Simple);
      this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barButtonItem_Restaurar, true);
      this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barButtonItem_Cancelar);
      this.ribbonPageGroup_Execucao.ItemLinks.Add(this.barButtonItem_Atualizar_Bases, true);
      this.ribbonPageGroup_Execucao.Name = "ribbonPageGroup_Execucao";
      this.ribbonPageGroup_Execucao.Text = "Execução";
      // 
      // layoutControl_Principal
      // 
      this.layoutControl_Principal.Controls.Add(this.labelControl_Servidor);
      this.layoutControl_Principal.Controls.Add(this.labelControl_Resumo);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Pasta_Dados);
      this.layoutControl_Principal.Controls.Add(this.textEdit_Pasta_Log);
      this.layoutControl_Principal.Controls.Add(this.gridControl_Fila);
      this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Principal.Location = new System.Drawing.Point(0, 57);
      this.layoutControl_Principal.Name = "layoutControl_Principal";
      this.layoutControl_Principal.Root = this.Root;
      this.layoutControl_Principal.Size = new System.Drawing.Size(900, 443);
      this.layoutControl_Principal.TabIndex = 1;
      this.layoutControl_Principal.Text = "layoutControl_Principal";
      // 
      // labelControl_Servidor
      // 
      this.labelControl_Servidor.AutoEllipsis = true;
      this.labelControl_Servidor.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl_Servidor.Location = new System.Drawing.Point(4, 4);
      this.labelControl_Servidor.Name = "labelControl_Servidor";
      this.labelControl_Servidor.Size = new System.Drawing.Size(444, 13);
      this.labelControl_Servidor.StyleController = this.layoutControl_Principal;
      this.labelControl_Servidor.TabIndex = 2;
      this.labelControl_Servidor.Text = "Servidor";
      // 
      // labelControl_Resumo
      // 
      this.labelControl_Resumo.AutoEllipsis = true;
      this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl_Resumo.Location = new System.Drawing.Point(452, 4);
      this.labelControl_Resumo.Name = "labelControl_Resumo";
      this.labelControl_Resumo.Size = new System.Drawing.Size(444, 13);
      this.labelControl_Resumo.StyleController = this.layoutControl_Principal;
      this.labelControl_Resumo.TabIndex = 3;
      this.labelControl_Resumo.Text = "Na fila: 0";
      // 
      // textEdit_Pasta_Dados
      // 
      this.textEdit_Pasta_Dados.Location = new System.Drawing.Point(177, 21);
      this.textEdit_Pasta_Dados.MenuManager = this.ribbonControl;
      this.textEdit_Pasta_Dados.Name = "textEdit_Pasta_Dados";
      this.textEdit_Pasta_Dados.Size = new System.Drawing.Size(271, 20);
      this.textEdit_Pasta_Dados.StyleController = this.layoutControl_Principal;
      this.textEdit_Pasta_Dados.TabIndex = 4;
      // 
      // textEdit_Pasta_Log
      // 
      this.textEdit_Pasta_Log.Location = new System.Drawing.Point(625, 21);
      this.textEdit_Pasta_Log.MenuManager = this.ribbonControl;
      this.textEdit_Pasta_Log.Name = "textEdit_Pasta_Log";
      this.textEdit_Pasta_Log.Size = new System.Drawing.Size(271, 20);
      this.textEdit_Pasta_Log.StyleController = this.layoutControl_Principal;
      this.textEdit_Pasta_Log.TabIndex = 5;
      // 
      // gridControl_Fila
      // 
      this.gridControl_Fila.Location = new System.Drawing.Point(4, 45);
      this.gridControl_Fila.MainView = this.gridView_Fila;
      this.gridControl_Fila.MenuManager = this.ribbonControl;
      this.gridControl_Fila.Name = "gridControl_Fila";
      this.gridControl_Fila.Size = new System.Drawing.Size(892, 394);
      this.gridControl_Fila.TabIndex = 6;
      this.gridControl_Fila.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fila});
      // 
      // gridView_Fila
      // 
      this.gridView_Fila.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Resultado,
            this.gridColumn_Duracao,
            this.gridColumn_Arquivo,
            this.gridColumn_Base_Origem,
            this.gridColumn_Base_Destino,
            this.gridColumn_Ultima_Gravacao,
            this.gridColumn_Data_Backup,
            this.gridColumn_Versao_Backup,
            this.gridColumn_Compat_Descricao,
            this.gridColumn_Elevar_Compat,
            this.gridColumn_Arquivos_Descricao,
            this.gridColumn_Mensagem,
            this.gridColumn_Mensagem_Execucao});
      this.gridView_Fila.GridControl = this.gridControl_Fila;
      this.gridView_Fila.Name = "gridView_Fila";
      this.gridView_Fila.OptionsView.ColumnAutoWidth = false;
      // 
      // gridColumn_Situacao
      // 
      this.gridColumn_Situacao.Caption = "Situação";
      this.gridColumn_Situacao.FieldName = "Situacao";
      this.gridColumn_Situacao.Name = "gridColumn_Situacao";
      this.gridColumn_Situacao.Visible = true;
      this.gridColumn_Situacao.VisibleIndex = 0;
      this.gridColumn_Situacao.Width = 80;
      // 
      // gridColumn_Resultado
      // 
      this.gridColumn_Resultado.Caption = "Resultado";
      this.gridColumn_Resultado.FieldName = "Resultado";
      this.gridColumn_Resultado.Name = "gridColumn_Resultado";
      this.gridColumn_Resultado.OptionsColumn.FixedWidth = true;
      this.gridColumn_Resultado.Visible = true;
      this.gridColumn_Resultado.VisibleIndex = 1;
      this.gridColumn_Resultado.Width = 150;
      // 
      // gridColumn_Duracao
      // 
      this.gridColumn_Duracao.Caption = "Duração";
      this.gridColumn_Duracao.FieldName = "Duracao";
      this.gridColumn_Duracao.Name = "gridColumn_Duracao";
      this.gridColumn_Duracao.Visible = true;
      this.gridColumn_Duracao.VisibleIndex = 2;
      this.gridColumn_Duracao.Width = 65;
      // 
      // gridColumn_Arquivo
      // 
      this.gridColumn_Arquivo.Caption = "Arquivo";
      this.gridColumn_Arquivo.FieldName = "Arquivo";
      this.gridColumn_Arquivo.Name = "gridColumn_Arquivo";
      this.gridColumn_Arquivo.Visible = true;
      this.gridColumn_Arquivo.VisibleIndex = 3;
      this.gridColumn_Arquivo.Width = 220;
      // 
      // gridColumn_Base_Origem
      // 
      this.gridColumn_Base_Origem.Caption = "Base no Backup";
      this.gridColumn_Base_Origem.FieldName = "Base_Origem";
      this.gridColumn_Base_Origem.Name = "gridColumn_Base_Origem";
      this.gridColumn_Base_Origem.Visible = true;
      this.gridColumn_Base_Origem.VisibleIndex = 4;
      this.gridColumn_Base_Origem.Width = 120;
      // 
      // gridColumn_Base_Destino
      // 
      this.gridColumn_Base_Destino.Caption = "Base de Destino";
      this.gridColumn_Base_Destino.FieldName = "Base_Destino";
      this.gridColumn_Base_Destino.Name = "gridColumn_Base_Destino";
      this.gridColumn_Base_Destino.Visible = true;
      this.gridColumn_Base_Destino.VisibleIndex = 5;
      this.gridColumn_Base_Destino.Width = 120;
      // 
      // gridColumn_Ultima_Gravacao
      // 
      this.gridColumn_Ultima_Gravacao.Caption = "Última Gravação";
      this.gridColumn_Ultima_Gravacao.FieldName = "Ultima_Gravacao_Descricao";
      this.gridColumn_Ultima_Gravacao.Name = "gridColumn_Ultima_Gravacao";
      this.gridColumn_Ultima_Gravacao.Visible = true;
      this.gridColumn_Ultima_Gravacao.VisibleIndex = 6;
      this.gridColumn_Ultima_Gravacao.Width = 160;
      // 
      // gridColumn_Data_Backup
      // 
      this.gridColumn_Data_Backup.Caption = "Data do Backup";
      this.gridColumn_Data_Backup.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
      this.gridColumn_Data_Backup.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Data_Backup.FieldName = "Data_Backup";
      this.gridColumn_Data_Backup.Name = "gridColumn_Data_Backup";
      this.gridColumn_Data_Backup.Visible = true;
      this.gridColumn_Data_Backup.VisibleIndex = 7;
      this.gridColumn_Data_Backup.Width = 110;
      // 
      // gridColumn_Versao_Backup
      // 
      this.gridColumn_Versao_Backup.Caption = "Versão do Backup";
      this.gridColumn_Versao_Backup.FieldName = "Versao_Backup";
      this.gridColumn_Versao_Backup.Name = "gridColumn_Versao_Backup";
      this.gridColumn_Versao_Backup.Visible = true;
      this.gridColumn_Versao_Backup.VisibleIndex = 8;
      this.gridColumn_Versao_Backup.Width = 150;
      // 
      // gridColumn_Compat_Descricao
      // 
      this.gridColumn_Compat_Descricao.Caption = "Compatibilidade do Backup";
      this.gridColumn_Compat_Descricao.FieldName = "Compat_Descricao";
      this.gridColumn_Compat_Descricao.Name = "gridColumn_Compat_Descricao";
      this.gridColumn_Compat_Descricao.Visible = true;
      this.gridColumn_Compat_Descricao.VisibleIndex = 9;
      this.gridColumn_Compat_Descricao.Width = 150;
      // 
      // gridColumn_Elevar_Compat
      // 
      this.gridColumn_Elevar_Compat.Caption = "Elevar Compatibilidade";
      this.gridColumn_Elevar_Compat.FieldName = "Elevar_Compat";
      this.gridColumn_Elevar_Compat.Name = "gridColumn_Elevar_Compat";
      this.gridColumn_Elevar_Compat.Visible = true;
      this.gridColumn_Elevar_Compat.VisibleIndex = 10;
      this.gridColumn_Elevar_Compat.Width = 90;
      // 
      // gridColumn_Arquivos_Descricao
      // 
      this.gridColumn_Arquivos_Descricao.Caption = "Arquivos Internos";
      this.gridColumn_Arquivos_Descricao.FieldName = "Arquivos_Descricao";
      this.gridColumn_Arquivos_Descricao.Name = "gridColumn_Arquivos_Descricao";
      this.gridColumn_Arquivos_Descricao.Visible = true;
      this.gridColumn_Arquivos_Descricao.VisibleIndex = 11;
      this.gridColumn_Arquivos_Descricao.Width = 110;
      // 
      // gridColumn_Mensagem
      // 
      this.gridColumn_Mensagem.Caption = "Mensagem";
      this.gridColumn_Mensagem.FieldName = "Mensagem";
      this.gridColumn_Mensagem.Name = "gridColumn_Mensagem";
      this.gridColumn_Mensagem.Visible = true;
      this.gridColumn_Mensagem.VisibleIndex = 12;
      this.gridColumn_Mensagem.Width = 400;
      // 
      // gridColumn_Mensagem_Execucao
      // 
      this.gridColumn_Mensagem_Execucao.Caption = "Detalhe da Execução";
      this.gridColumn_Mensagem_Execucao.FieldName = "Mensagem_Execucao";
      this.gridColumn_Mensagem_Execucao.Name = "gridColumn_Mensagem_Execucao";
      this.gridColumn_Mensagem_Execucao.Visible = true;
      this.gridColumn_Mensagem_Execucao.VisibleIndex = 13;
      this.gridColumn_Mensagem_Execucao.Width = 400;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Servidor,
            this.layoutControlItem_Resumo,
            this.layoutControlItem_Pasta_Dados,
            this.layoutControlItem_Pasta_Log,
            this.layoutControlItem_Fila});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
      this.Root.Size = new System.Drawing.Size(900, 443);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Servidor
      // 
      this.layoutControlItem_Servidor.Control = this.labelControl_Servidor;
      this.layoutControlItem_Servidor.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Servidor.Name = "layoutControlItem_Servidor";
      this.layoutControlItem_Servidor.Size = new System.Drawing.Size(448, 17);
      this.layoutControlItem_Servidor.TextVisible = false;
      // 
      // layoutControlItem_Resumo
      // 
      this.layoutControlItem_Resumo.Control = this.labelControl_Resumo;
      this.layoutControlItem_Resumo.Location = new System.Drawing.Point(448, 0);
      this.layoutControlItem_Resumo.Name = "layoutControlItem_Resumo";
      this.layoutControlItem_Resumo.Size = new System.Drawing.Size(448, 17);
      this.layoutControlItem_Resumo.TextVisible = false;
      // 
      // layoutControlItem_Pasta_Dados
      // 
      this.layoutControlItem_Pasta_Dados.Control = this.textEdit_Pasta_Dados;
      this.layoutControlItem_Pasta_Dados.Location = new System.Drawing.Point(0, 17);
      this.layoutControlItem_Pasta_Dados.Name = "layoutControlItem_Pasta_Dados";
      this.layoutControlItem_Pasta_Dados.Size = new System.Drawing.Size(448, 24);
      this.layoutControlItem_Pasta_Dados.Text = "Pasta de dados das bases novas:";
      this.layoutControlItem_Pasta_Dados.TextSize = new System.Drawing.Size(161, 13);
      // 
      // layoutControlItem_Pasta_Log
      // 
      this.layoutControlItem_Pasta_Log.Control = this.textEdit_Pasta_Log;
      this.layoutControlItem_Pasta_Log.Location = new System.Drawing.Point(448, 17);
      this.layoutControlItem_Pasta_Log.Name = "layoutControlItem_Pasta_Log";
      this.layoutControlItem_Pasta_Log.Size = new System.Drawing.Size(448, 24);
      this.layoutControlItem_Pasta_Log.Text = "Pasta de log das bases novas:";
      this.layoutControlItem_Pasta_Log.TextSize = new System.Drawing.Size(161, 13);
      // 
      // layoutControlItem_Fila
      // 
      this.layoutControlItem_Fila.Control = this.gridControl_Fila;
      this.layoutControlItem_Fila.Location = new System.Drawing.Point(0, 41);
      this.layoutControlItem_Fila.Name = "layoutControlItem_Fila";
      this.layoutControlItem_Fila.Size = new System.Drawing.Size(896, 398);
      this.layoutControlItem_Fila.TextVisible = false;
      // 
      // xtraOpenFileDialog_Bak
      // 
      this.xtraOpenFileDialog_Bak.FileName = "xtraOpenFileDialog_Bak";
      // 
      // uscSQL_Editor_Restore
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl_Principal);
      this.Controls.Add(this.ribbonControl);
      this.Name = "uscSQL_Editor_Restore";
      this.Size = new System.Drawing.Size(900, 500);
      ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
      this.layoutControl_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Dados.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Log.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fila)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Fila)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Servidor)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Resumo)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Dados)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pasta_Log)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fila)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Limpar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Conexoes;
    private DevExpress.XtraBars.BarCheckItem barCheckItem_Recovery_Simple;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Restaurar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Cancelar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Bases;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Fila;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Execucao;
    private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
    private DevExpress.XtraEditors.LabelControl labelControl_Servidor;
    private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
    private DevExpress.XtraEditors.TextEdit textEdit_Pasta_Dados;
    private DevExpress.XtraEditors.TextEdit textEdit_Pasta_Log;
    private DevExpress.XtraGrid.GridControl gridControl_Fila;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fila;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duracao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arquivo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Origem;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Destino;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Gravacao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Backup;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Versao_Backup;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Compat_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Elevar_Compat;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arquivos_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem_Execucao;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Servidor;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Resumo;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pasta_Dados;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pasta_Log;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fila;
    private DevExpress.XtraEditors.XtraOpenFileDialog xtraOpenFileDialog_Bak;
  }
}
