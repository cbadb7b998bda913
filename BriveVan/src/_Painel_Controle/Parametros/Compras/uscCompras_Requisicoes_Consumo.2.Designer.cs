namespace BriveVan._Painel_Controle.Parametros.Compras
{
    partial class uscCompras_Requisicoes_Consumo
    {
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem1;
        private Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit caltarixFiltro_Tipo_Movimento_searchLookUpEdit;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Almoxarifados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Almoxarifados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Atende;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Atende;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Descricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Aprovadores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Consumidores;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado_Pkey;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid_Almoxarifados;
        private Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit caltarixFiltro_Usuario_searchLookUpEdit;
        private DevExpress.XtraGrid.GridControl gridControl_Usuarios;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Usuarios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Aprova;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Direito;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Consome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_ID;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Usuarios;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usuario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid_Usuarios;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usuario_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usuario_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usuario_Remover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Usuario_Remover;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCompras_Requisicoes_Consumo));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Usuarios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Usuarios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Usuario_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario_Aprova = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Direito = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_Usuario_Consome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Usuario_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Usuario_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Usuario_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Usuario_searchLookUpEdit();
            this.gridControl_Almoxarifados = new DevExpress.XtraGrid.GridControl();
            this.gridView_Almoxarifados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Almoxarifado_Atende = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Atende = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridColumn_Almoxarifado_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_Aprovadores = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_Consumidores = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado_Pkey = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixPainelMensagem1 = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid_Almoxarifados = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Usuarios = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Usuario = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usuario_Adicionar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Usuario_Remover = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid_Usuarios = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Direito)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Almoxarifados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Almoxarifados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Atende)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid_Almoxarifados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Usuarios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario_Adicionar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario_Remover)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid_Usuarios)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.gridControl_Usuarios);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Usuario_Remover);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Usuario_Adicionar);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Usuario_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Almoxarifados);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE);
            this.layoutControl_Principal.Controls.Add(this.caltarixPainelMensagem1);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1043, 217, 650, 400);
            this.layoutControl_Principal.Size = new System.Drawing.Size(663, 574);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // gridControl_Usuarios
            // 
            this.gridControl_Usuarios.Location = new System.Drawing.Point(9, 344);
            this.gridControl_Usuarios.MainView = this.gridView_Usuarios;
            this.gridControl_Usuarios.Name = "gridControl_Usuarios";
            this.gridControl_Usuarios.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Direito});
            this.gridControl_Usuarios.Size = new System.Drawing.Size(645, 170);
            this.gridControl_Usuarios.TabIndex = 21;
            this.gridControl_Usuarios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Usuarios});
            // 
            // gridView_Usuarios
            // 
            this.gridView_Usuarios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Usuario_Nome,
            this.gridColumn_Usuario_Aprova,
            this.gridColumn_Usuario_Consome,
            this.gridColumn_Usuario_ID});
            this.gridView_Usuarios.GridControl = this.gridControl_Usuarios;
            this.gridView_Usuarios.Name = "gridView_Usuarios";
            // 
            // gridColumn_Usuario_Nome
            // 
            this.gridColumn_Usuario_Nome.Caption = "Usuário";
            this.gridColumn_Usuario_Nome.FieldName = "cuse_desc";
            this.gridColumn_Usuario_Nome.Name = "gridColumn_Usuario_Nome";
            this.gridColumn_Usuario_Nome.Visible = true;
            this.gridColumn_Usuario_Nome.VisibleIndex = 0;
            this.gridColumn_Usuario_Nome.Width = 400;
            // 
            // gridColumn_Usuario_Aprova
            // 
            this.gridColumn_Usuario_Aprova.Caption = "Aprova";
            this.gridColumn_Usuario_Aprova.ColumnEdit = this.repositoryItemCheckEdit_Direito;
            this.gridColumn_Usuario_Aprova.FieldName = "alrqu_aprova";
            this.gridColumn_Usuario_Aprova.Name = "gridColumn_Usuario_Aprova";
            this.gridColumn_Usuario_Aprova.Visible = true;
            this.gridColumn_Usuario_Aprova.VisibleIndex = 1;
            this.gridColumn_Usuario_Aprova.Width = 80;
            // 
            // repositoryItemCheckEdit_Direito
            // 
            this.repositoryItemCheckEdit_Direito.AutoHeight = false;
            this.repositoryItemCheckEdit_Direito.InplaceModeImmediatePostChanges = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemCheckEdit_Direito.Name = "repositoryItemCheckEdit_Direito";
            // 
            // gridColumn_Usuario_Consome
            // 
            this.gridColumn_Usuario_Consome.Caption = "Consome";
            this.gridColumn_Usuario_Consome.ColumnEdit = this.repositoryItemCheckEdit_Direito;
            this.gridColumn_Usuario_Consome.FieldName = "alrqu_consome";
            this.gridColumn_Usuario_Consome.Name = "gridColumn_Usuario_Consome";
            this.gridColumn_Usuario_Consome.Visible = true;
            this.gridColumn_Usuario_Consome.VisibleIndex = 2;
            this.gridColumn_Usuario_Consome.Width = 80;
            // 
            // gridColumn_Usuario_ID
            // 
            this.gridColumn_Usuario_ID.Caption = "alrqu_cuse_fkey";
            this.gridColumn_Usuario_ID.FieldName = "alrqu_cuse_fkey";
            this.gridColumn_Usuario_ID.Name = "gridColumn_Usuario_ID";
            // 
            // simpleButton_Usuario_Remover
            // 
            this.simpleButton_Usuario_Remover.Location = new System.Drawing.Point(559, 318);
            this.simpleButton_Usuario_Remover.Name = "simpleButton_Usuario_Remover";
            this.simpleButton_Usuario_Remover.Size = new System.Drawing.Size(95, 22);
            this.simpleButton_Usuario_Remover.StyleController = this.layoutControl_Principal;
            this.simpleButton_Usuario_Remover.TabIndex = 20;
            this.simpleButton_Usuario_Remover.Text = "Remover";
            // 
            // simpleButton_Usuario_Adicionar
            // 
            this.simpleButton_Usuario_Adicionar.Location = new System.Drawing.Point(459, 318);
            this.simpleButton_Usuario_Adicionar.Name = "simpleButton_Usuario_Adicionar";
            this.simpleButton_Usuario_Adicionar.Size = new System.Drawing.Size(96, 22);
            this.simpleButton_Usuario_Adicionar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Usuario_Adicionar.TabIndex = 19;
            this.simpleButton_Usuario_Adicionar.Text = "Adicionar";
            // 
            // caltarixFiltro_Usuario_searchLookUpEdit
            // 
            this.caltarixFiltro_Usuario_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Usuario_searchLookUpEdit.Location = new System.Drawing.Point(116, 318);
            this.caltarixFiltro_Usuario_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Usuario_searchLookUpEdit.Name = "caltarixFiltro_Usuario_searchLookUpEdit";
            this.caltarixFiltro_Usuario_searchLookUpEdit.Size = new System.Drawing.Size(339, 20);
            this.caltarixFiltro_Usuario_searchLookUpEdit.TabIndex = 18;
            // 
            // gridControl_Almoxarifados
            // 
            this.gridControl_Almoxarifados.Location = new System.Drawing.Point(9, 84);
            this.gridControl_Almoxarifados.MainView = this.gridView_Almoxarifados;
            this.gridControl_Almoxarifados.Name = "gridControl_Almoxarifados";
            this.gridControl_Almoxarifados.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Atende});
            this.gridControl_Almoxarifados.Size = new System.Drawing.Size(645, 196);
            this.gridControl_Almoxarifados.TabIndex = 17;
            this.gridControl_Almoxarifados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Almoxarifados});
            // 
            // gridView_Almoxarifados
            // 
            this.gridView_Almoxarifados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Almoxarifado_Atende,
            this.gridColumn_Almoxarifado_Codigo,
            this.gridColumn_Almoxarifado_Descricao,
            this.gridColumn_Almoxarifado_Filial,
            this.gridColumn_Almoxarifado_Aprovadores,
            this.gridColumn_Almoxarifado_Consumidores,
            this.gridColumn_Almoxarifado_Pkey});
            this.gridView_Almoxarifados.GridControl = this.gridControl_Almoxarifados;
            this.gridView_Almoxarifados.Name = "gridView_Almoxarifados";
            // 
            // gridColumn_Almoxarifado_Atende
            // 
            this.gridColumn_Almoxarifado_Atende.Caption = "Atende Requisição";
            this.gridColumn_Almoxarifado_Atende.ColumnEdit = this.repositoryItemCheckEdit_Atende;
            this.gridColumn_Almoxarifado_Atende.FieldName = "almx_requisicao_consumo";
            this.gridColumn_Almoxarifado_Atende.Name = "gridColumn_Almoxarifado_Atende";
            this.gridColumn_Almoxarifado_Atende.Visible = true;
            this.gridColumn_Almoxarifado_Atende.VisibleIndex = 0;
            this.gridColumn_Almoxarifado_Atende.Width = 80;
            // 
            // repositoryItemCheckEdit_Atende
            // 
            this.repositoryItemCheckEdit_Atende.AutoHeight = false;
            this.repositoryItemCheckEdit_Atende.InplaceModeImmediatePostChanges = DevExpress.Utils.DefaultBoolean.False;
            this.repositoryItemCheckEdit_Atende.Name = "repositoryItemCheckEdit_Atende";
            // 
            // gridColumn_Almoxarifado_Codigo
            // 
            this.gridColumn_Almoxarifado_Codigo.Caption = "Código";
            this.gridColumn_Almoxarifado_Codigo.FieldName = "Codigo";
            this.gridColumn_Almoxarifado_Codigo.Name = "gridColumn_Almoxarifado_Codigo";
            this.gridColumn_Almoxarifado_Codigo.Visible = true;
            this.gridColumn_Almoxarifado_Codigo.VisibleIndex = 1;
            this.gridColumn_Almoxarifado_Codigo.Width = 70;
            // 
            // gridColumn_Almoxarifado_Descricao
            // 
            this.gridColumn_Almoxarifado_Descricao.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado_Descricao.FieldName = "almx_desc";
            this.gridColumn_Almoxarifado_Descricao.Name = "gridColumn_Almoxarifado_Descricao";
            this.gridColumn_Almoxarifado_Descricao.Visible = true;
            this.gridColumn_Almoxarifado_Descricao.VisibleIndex = 2;
            this.gridColumn_Almoxarifado_Descricao.Width = 250;
            // 
            // gridColumn_Almoxarifado_Filial
            // 
            this.gridColumn_Almoxarifado_Filial.Caption = "Filial";
            this.gridColumn_Almoxarifado_Filial.FieldName = "site_alia";
            this.gridColumn_Almoxarifado_Filial.Name = "gridColumn_Almoxarifado_Filial";
            this.gridColumn_Almoxarifado_Filial.Visible = true;
            this.gridColumn_Almoxarifado_Filial.VisibleIndex = 3;
            this.gridColumn_Almoxarifado_Filial.Width = 100;
            // 
            // gridColumn_Almoxarifado_Aprovadores
            // 
            this.gridColumn_Almoxarifado_Aprovadores.Caption = "Aprovadores";
            this.gridColumn_Almoxarifado_Aprovadores.FieldName = "Qtde_Aprovadores";
            this.gridColumn_Almoxarifado_Aprovadores.Name = "gridColumn_Almoxarifado_Aprovadores";
            this.gridColumn_Almoxarifado_Aprovadores.Visible = true;
            this.gridColumn_Almoxarifado_Aprovadores.VisibleIndex = 4;
            this.gridColumn_Almoxarifado_Aprovadores.Width = 70;
            // 
            // gridColumn_Almoxarifado_Consumidores
            // 
            this.gridColumn_Almoxarifado_Consumidores.Caption = "Consomem";
            this.gridColumn_Almoxarifado_Consumidores.FieldName = "Qtde_Consumidores";
            this.gridColumn_Almoxarifado_Consumidores.Name = "gridColumn_Almoxarifado_Consumidores";
            this.gridColumn_Almoxarifado_Consumidores.Visible = true;
            this.gridColumn_Almoxarifado_Consumidores.VisibleIndex = 5;
            this.gridColumn_Almoxarifado_Consumidores.Width = 70;
            // 
            // gridColumn_Almoxarifado_Pkey
            // 
            this.gridColumn_Almoxarifado_Pkey.Caption = "almx_pkey";
            this.gridColumn_Almoxarifado_Pkey.FieldName = "almx_pkey";
            this.gridColumn_Almoxarifado_Pkey.Name = "gridColumn_Almoxarifado_Pkey";
            // 
            // checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE
            // 
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Location = new System.Drawing.Point(4, 546);
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Name = "checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE";
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Properties.Caption = "Bloquear alteração do emitente de uma requisição nova";
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Size = new System.Drawing.Size(655, 20);
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.TabIndex = 16;
            // 
            // caltarixPainelMensagem1
            // 
            this.caltarixPainelMensagem1.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem1.CALTARIX_Mensagem = resources.GetString("caltarixPainelMensagem1.CALTARIX_Mensagem");
            this.caltarixPainelMensagem1.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem1.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.caltarixPainelMensagem1.Location = new System.Drawing.Point(9, 30);
            this.caltarixPainelMensagem1.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem1.Name = "caltarixPainelMensagem1";
            this.caltarixPainelMensagem1.Size = new System.Drawing.Size(645, 50);
            this.caltarixPainelMensagem1.TabIndex = 15;
            // 
            // caltarixFiltro_Tipo_Movimento_searchLookUpEdit
            // 
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Opcao_Selecionada = BriveVan.Componentes.Filtros.CALTARIXFiltro_Tipo_Movimento_searchLookUpEdit.eOpcao_Selecionada.Nenhuma;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Buscar = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.CALTARIX_Tipo_Movimento = null;
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Location = new System.Drawing.Point(116, 522);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Name = "caltarixFiltro_Tipo_Movimento_searchLookUpEdit";
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.Size = new System.Drawing.Size(543, 20);
            this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit.TabIndex = 14;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup_Usuarios,
            this.layoutControlItem3,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(663, 574);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Tipo_Movimento_searchLookUpEdit;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 518);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(216, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(659, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Movimento de Baixa:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem_Grid_Almoxarifados});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(659, 285);
            this.layoutControlGroup1.Text = "Almoxarifados que Atendem Requisição de Consumo";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.caltarixPainelMensagem1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 54);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 54);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(649, 54);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem_Grid_Almoxarifados
            // 
            this.layoutControlItem_Grid_Almoxarifados.Control = this.gridControl_Almoxarifados;
            this.layoutControlItem_Grid_Almoxarifados.Location = new System.Drawing.Point(0, 54);
            this.layoutControlItem_Grid_Almoxarifados.Name = "layoutControlItem_Grid_Almoxarifados";
            this.layoutControlItem_Grid_Almoxarifados.Size = new System.Drawing.Size(649, 200);
            this.layoutControlItem_Grid_Almoxarifados.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid_Almoxarifados.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 542);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(659, 28);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Usuarios
            // 
            this.layoutControlGroup_Usuarios.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Usuario,
            this.layoutControlItem_Usuario_Adicionar,
            this.layoutControlItem_Usuario_Remover,
            this.layoutControlItem_Grid_Usuarios});
            this.layoutControlGroup_Usuarios.Location = new System.Drawing.Point(0, 285);
            this.layoutControlGroup_Usuarios.Name = "layoutControlGroup_Usuarios";
            this.layoutControlGroup_Usuarios.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Usuarios.Size = new System.Drawing.Size(659, 233);
            this.layoutControlGroup_Usuarios.Text = "Quem Aprova e Quem Consome no Almoxarifado Selecionado";
            // 
            // layoutControlItem_Usuario
            // 
            this.layoutControlItem_Usuario.Control = this.caltarixFiltro_Usuario_searchLookUpEdit;
            this.layoutControlItem_Usuario.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Usuario.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Usuario.MinSize = new System.Drawing.Size(216, 26);
            this.layoutControlItem_Usuario.Name = "layoutControlItem_Usuario";
            this.layoutControlItem_Usuario.Size = new System.Drawing.Size(449, 26);
            this.layoutControlItem_Usuario.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Usuario.Text = "Usuário:";
            this.layoutControlItem_Usuario.TextSize = new System.Drawing.Size(100, 13);
            // 
            // layoutControlItem_Usuario_Adicionar
            // 
            this.layoutControlItem_Usuario_Adicionar.Control = this.simpleButton_Usuario_Adicionar;
            this.layoutControlItem_Usuario_Adicionar.Location = new System.Drawing.Point(449, 0);
            this.layoutControlItem_Usuario_Adicionar.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Usuario_Adicionar.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Usuario_Adicionar.Name = "layoutControlItem_Usuario_Adicionar";
            this.layoutControlItem_Usuario_Adicionar.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Usuario_Adicionar.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Usuario_Adicionar.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Usuario_Adicionar.TextVisible = false;
            // 
            // layoutControlItem_Usuario_Remover
            // 
            this.layoutControlItem_Usuario_Remover.Control = this.simpleButton_Usuario_Remover;
            this.layoutControlItem_Usuario_Remover.Location = new System.Drawing.Point(549, 0);
            this.layoutControlItem_Usuario_Remover.MaxSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Usuario_Remover.MinSize = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Usuario_Remover.Name = "layoutControlItem_Usuario_Remover";
            this.layoutControlItem_Usuario_Remover.Size = new System.Drawing.Size(100, 26);
            this.layoutControlItem_Usuario_Remover.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Usuario_Remover.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Usuario_Remover.TextVisible = false;
            // 
            // layoutControlItem_Grid_Usuarios
            // 
            this.layoutControlItem_Grid_Usuarios.Control = this.gridControl_Usuarios;
            this.layoutControlItem_Grid_Usuarios.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Grid_Usuarios.Name = "layoutControlItem_Grid_Usuarios";
            this.layoutControlItem_Grid_Usuarios.Size = new System.Drawing.Size(649, 176);
            this.layoutControlItem_Grid_Usuarios.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Grid_Usuarios.TextVisible = false;
            // 
            // uscCompras_Requisicoes_Consumo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCompras_Requisicoes_Consumo";
            this.Size = new System.Drawing.Size(663, 574);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Direito)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Almoxarifados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Almoxarifados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Atende)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_REQ_CONS_BlOQUEAR_ALTERACAO_EMITENTE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid_Almoxarifados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Usuarios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario_Adicionar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Usuario_Remover)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid_Usuarios)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
