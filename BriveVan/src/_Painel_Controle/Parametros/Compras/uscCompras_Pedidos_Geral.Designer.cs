namespace BriveVan._Painel_Controle.Parametros.Compras
{
    partial class uscCompras_Pedidos_Geral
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

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Sufixo = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sufixo = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.gridControl_Limite_Filial = new DevExpress.XtraGrid.GridControl();
            this.gridView_Limite_Filial = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Limite_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Limite_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Limite_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemSpinEdit_Limite_Valor = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sufixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sufixo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Limite_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Limite_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Limite_Valor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CPRS_CONTATO_OBRIG);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CPRS_FRETE_DIST_CARR);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_CPRS_ALMX_BY_SITE);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC);
            this.layoutControl_Principal.Controls.Add(this.panelControl1);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Sufixo);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Limite_Filial);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1394, 280, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(875, 611);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // checkEdit_ERP_CPRS_CONTATO_OBRIG
            // 
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Location = new System.Drawing.Point(9, 102);
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Name = "checkEdit_ERP_CPRS_CONTATO_OBRIG";
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Properties.Caption = "Tornar o campo de Contato como preenchimento obrigatório";
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_CPRS_CONTATO_OBRIG.TabIndex = 24;
            // 
            // checkEdit_ERP_CPRS_FRETE_DIST_CARR
            // 
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Location = new System.Drawing.Point(9, 78);
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Name = "checkEdit_ERP_CPRS_FRETE_DIST_CARR";
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Properties.Caption = "Sugerir valor de frete com base em % informado no Cadastro de Fornecedor ou de Tra" +
    "nsportadora";
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.TabIndex = 23;
            // 
            // checkEdit_ERP_CPRS_ALMX_BY_SITE
            // 
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Location = new System.Drawing.Point(517, 30);
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Name = "checkEdit_ERP_CPRS_ALMX_BY_SITE";
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Properties.Caption = "Utilizar o almoxarifado padrão associado à filial selecionada no PC";
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Size = new System.Drawing.Size(349, 20);
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_CPRS_ALMX_BY_SITE.TabIndex = 22;
            // 
            // checkEdit_BUYO_ALLOW_EDIT_EMISSAO
            // 
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Location = new System.Drawing.Point(9, 54);
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Name = "checkEdit_BUYO_ALLOW_EDIT_EMISSAO";
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Properties.Caption = "Permitir editar a Data de Emissão do Pedido";
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Size = new System.Drawing.Size(857, 20);
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.StyleController = this.layoutControl_Principal;
            this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.TabIndex = 21;
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC
            // 
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Location = new System.Drawing.Point(223, 30);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC";
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.Size = new System.Drawing.Size(290, 20);
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC.TabIndex = 20;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(797, 155);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(71, 147);
            this.panelControl1.TabIndex = 5;
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.Location = new System.Drawing.Point(0, 43);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(71, 43);
            this.simpleButton_Remover.TabIndex = 1;
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(71, 43);
            this.simpleButton_Adicionar.TabIndex = 0;
            // 
            // gridControl_Sufixo
            // 
            this.gridControl_Sufixo.Location = new System.Drawing.Point(7, 155);
            this.gridControl_Sufixo.MainView = this.gridView_Sufixo;
            this.gridControl_Sufixo.Name = "gridControl_Sufixo";
            this.gridControl_Sufixo.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemMemoEdit1});
            this.gridControl_Sufixo.Size = new System.Drawing.Size(786, 147);
            this.gridControl_Sufixo.TabIndex = 4;
            this.gridControl_Sufixo.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sufixo});
            // 
            // gridView_Sufixo
            // 
            this.gridView_Sufixo.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Sufixo.GridControl = this.gridControl_Sufixo;
            this.gridView_Sufixo.Name = "gridView_Sufixo";
            this.gridView_Sufixo.OptionsView.RowAutoHeight = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Sufixo";
            this.gridColumn1.FieldName = "Sufixo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Observação Sugerida";
            this.gridColumn2.ColumnEdit = this.repositoryItemMemoEdit1;
            this.gridColumn2.FieldName = "sett_valu";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            // 
            // repositoryItemMemoEdit1
            // 
            this.repositoryItemMemoEdit1.Name = "repositoryItemMemoEdit1";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlItem9,
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.emptySpaceItem1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(875, 611);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 127);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(871, 178);
            this.layoutControlGroup1.Text = "Observações Sugeridas por Sufixo";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControl_Sufixo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 151);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 151);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(790, 151);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl1;
            this.layoutControlItem2.Location = new System.Drawing.Point(790, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(75, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(75, 5);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(75, 151);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;
            // 
            // comboBoxEdit_Fluxo_Confirmar_Envio_Apos
            // 
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Location = new System.Drawing.Point(4, 481);
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Name = "comboBoxEdit_Fluxo_Confirmar_Envio_Apos";
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Size = new System.Drawing.Size(867, 20);
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.TabIndex = 19;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "Confirmar Envio: Procedure de Interceptação de Fluxo: Chamada APÓS a criação do e" +
    "-mail na caixa de saída. É chamado mesmo que tenha ocorrido falha na criação do" +
    " e-mail.";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 459);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(871, 42);
            this.layoutControlItem9.Text = "CONFIRMAR ENVIO: Procedure de Interceptação de Fluxo: Chamada APÓS o comando de c" +
    "onfirmação.";
            this.layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem9.TextSize = new System.Drawing.Size(498, 13);
            this.layoutControlItem9.TextToControlDistance = 5;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(871, 127);
            this.layoutControlGroup2.Text = "Preenchimento";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(318, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(508, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Almoxarifado Padrão no Pedido de Compra:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(209, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_ERP_CPRS_ALMX_BY_SITE;
            this.layoutControlItem5.Location = new System.Drawing.Point(508, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(353, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(353, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(353, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_ERP_CPRS_FRETE_DIST_CARR;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.checkEdit_ERP_CPRS_CONTATO_OBRIG;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(861, 24);
            this.layoutControlItem7.TextVisible = false;
            // 
            // gridControl_Limite_Filial
            // 
            this.gridControl_Limite_Filial.Location = new System.Drawing.Point(7, 333);
            this.gridControl_Limite_Filial.MainView = this.gridView_Limite_Filial;
            this.gridControl_Limite_Filial.Name = "gridControl_Limite_Filial";
            this.gridControl_Limite_Filial.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit_Limite_Valor});
            this.gridControl_Limite_Filial.Size = new System.Drawing.Size(861, 123);
            this.gridControl_Limite_Filial.TabIndex = 32;
            this.gridControl_Limite_Filial.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Limite_Filial});
            // 
            // gridView_Limite_Filial
            // 
            this.gridView_Limite_Filial.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Limite_Filial,
            this.gridColumn_Limite_Nome,
            this.gridColumn_Limite_Valor});
            this.gridView_Limite_Filial.GridControl = this.gridControl_Limite_Filial;
            this.gridView_Limite_Filial.Name = "gridView_Limite_Filial";
            this.gridView_Limite_Filial.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Limite_Filial
            // 
            this.gridColumn_Limite_Filial.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Limite_Filial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Limite_Filial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Limite_Filial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Limite_Filial.Caption = "Filial";
            this.gridColumn_Limite_Filial.FieldName = "site_site";
            this.gridColumn_Limite_Filial.Name = "gridColumn_Limite_Filial";
            this.gridColumn_Limite_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Limite_Filial.Visible = true;
            this.gridColumn_Limite_Filial.VisibleIndex = 0;
            this.gridColumn_Limite_Filial.Width = 60;
            // 
            // gridColumn_Limite_Nome
            // 
            this.gridColumn_Limite_Nome.Caption = "Nome";
            this.gridColumn_Limite_Nome.FieldName = "site_alia";
            this.gridColumn_Limite_Nome.Name = "gridColumn_Limite_Nome";
            this.gridColumn_Limite_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "site_alia", "{0} Registros encontrados")});
            this.gridColumn_Limite_Nome.Visible = true;
            this.gridColumn_Limite_Nome.VisibleIndex = 1;
            this.gridColumn_Limite_Nome.Width = 400;
            // 
            // gridColumn_Limite_Valor
            // 
            this.gridColumn_Limite_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Limite_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Limite_Valor.Caption = "Valor";
            this.gridColumn_Limite_Valor.ColumnEdit = this.repositoryItemSpinEdit_Limite_Valor;
            this.gridColumn_Limite_Valor.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn_Limite_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Limite_Valor.FieldName = "Valor";
            this.gridColumn_Limite_Valor.Name = "gridColumn_Limite_Valor";
            this.gridColumn_Limite_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Limite_Valor.Visible = true;
            this.gridColumn_Limite_Valor.VisibleIndex = 2;
            this.gridColumn_Limite_Valor.Width = 150;
            // 
            // repositoryItemSpinEdit_Limite_Valor
            // 
            this.repositoryItemSpinEdit_Limite_Valor.AutoHeight = false;
            this.repositoryItemSpinEdit_Limite_Valor.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_Limite_Valor.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Limite_Valor.Name = "repositoryItemSpinEdit_Limite_Valor";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 305);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(871, 154);
            this.layoutControlGroup3.Text = "Limite diário para geração de contas a pagar a partir do PC, por filial (zero é s" +
    "em limite)";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.gridControl_Limite_Filial;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(0, 127);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(104, 127);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(865, 127);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 501);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(871, 106);
            // 
            // uscCompras_Pedidos_Geral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscCompras_Pedidos_Geral";
            this.Size = new System.Drawing.Size(875, 611);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_CONTATO_OBRIG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_FRETE_DIST_CARR.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_CPRS_ALMX_BY_SITE.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_BUYO_ALLOW_EDIT_EMISSAO.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sufixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sufixo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Fluxo_Confirmar_Envio_Apos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Limite_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Limite_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Limite_Valor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraGrid.GridControl gridControl_Sufixo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sufixo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Fluxo_Confirmar_Envio_Apos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit_Padrao_PC;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_BUYO_ALLOW_EDIT_EMISSAO;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CPRS_ALMX_BY_SITE;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CPRS_FRETE_DIST_CARR;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_CPRS_CONTATO_OBRIG;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.GridControl gridControl_Limite_Filial;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Limite_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Limite_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Limite_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Limite_Valor;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Limite_Valor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    }
}
