namespace BriveVan._Painel_Controle.IA
{
    partial class frmCentral_IA
    {
        /// <summary> Variável de designer necessária. </summary>
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recarregar;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulo;

        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_Ativo;
        private DevExpress.XtraEditors.LabelControl labelControl_Provedor;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Provedor;
        private DevExpress.XtraEditors.LabelControl labelControl_Chave;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave;
        private DevExpress.XtraEditors.LabelControl labelControl_Chave_Situacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Remover_Chave;
        private DevExpress.XtraEditors.LabelControl labelControl_Modelo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Modelo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Testar;
        private DevExpress.XtraEditors.LabelControl labelControl_Modelo_Dica;

        private DevExpress.XtraEditors.GroupControl groupControl_Credencial;

        private DevExpress.XtraEditors.LabelControl labelControl_Acesso_Dica;
        private DevExpress.XtraGrid.GridControl gridControl_Acessos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acessos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acesso_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acesso_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acesso_Inativo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Acesso_Inativo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Acesso_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Acesso_Remover;

        private DevExpress.XtraEditors.GroupControl groupControl_Acesso;

        private DevExpress.XtraEditors.CheckEdit checkEdit_Como_Usuario;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Instrucao;
        private DevExpress.XtraEditors.LabelControl labelControl_Pergunta;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Pergunta;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Perguntar;
        private DevExpress.XtraEditors.LabelControl labelControl_Experimentar_Dica;

        private DevExpress.XtraEditors.GroupControl groupControl_Experimentar;

        private DevExpress.XtraEditors.MemoEdit memoEdit_Teste;

        private DevExpress.XtraEditors.GroupControl groupControl_Teste;

        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Central;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Credenciais;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        /// <summary> Limpar os recursos que estão sendo usados. </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recarregar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Nome = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.toggleSwitch_Ativo = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl_Provedor = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Provedor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Chave = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Chave = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Chave_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Remover_Chave = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Modelo = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Modelo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Testar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Modelo_Dica = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Credencial = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Acesso_Dica = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Acessos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Acessos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Acesso_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acesso_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acesso_Inativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Acesso_Inativo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.simpleButton_Acesso_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Acesso_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Acesso = new DevExpress.XtraEditors.GroupControl();
            this.checkEdit_Como_Usuario = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Instrucao = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Pergunta = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Pergunta = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Perguntar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Experimentar_Dica = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Experimentar = new DevExpress.XtraEditors.GroupControl();
            this.memoEdit_Teste = new DevExpress.XtraEditors.MemoEdit();
            this.groupControl_Teste = new DevExpress.XtraEditors.GroupControl();
            this.xtraScrollableControl_Central = new DevExpress.XtraEditors.XtraScrollableControl();
            this.fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Credenciais = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Ativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Provedor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Remover_Chave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Credencial)).BeginInit();
            this.groupControl_Credencial.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Acessos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Acessos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Acesso_Inativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Acesso)).BeginInit();
            this.groupControl_Acesso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Como_Usuario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pergunta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Experimentar)).BeginInit();
            this.groupControl_Experimentar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Teste.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Teste)).BeginInit();
            this.groupControl_Teste.SuspendLayout();
            this.xtraScrollableControl_Central.SuspendLayout();
            this.fluentDesignFormContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Novo.Location = new System.Drawing.Point(10, 8);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(140, 30);
            this.simpleButton_Novo.TabIndex = 0;
            this.simpleButton_Novo.Text = "Nova Credencial";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(156, 8);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(100, 30);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "Salvar";
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Excluir.Location = new System.Drawing.Point(262, 8);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new System.Drawing.Size(100, 30);
            this.simpleButton_Excluir.TabIndex = 2;
            this.simpleButton_Excluir.Text = "Excluir";
            // 
            // simpleButton_Recarregar
            // 
            this.simpleButton_Recarregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recarregar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Recarregar.Location = new System.Drawing.Point(368, 8);
            this.simpleButton_Recarregar.Name = "simpleButton_Recarregar";
            this.simpleButton_Recarregar.Size = new System.Drawing.Size(110, 30);
            this.simpleButton_Recarregar.TabIndex = 3;
            this.simpleButton_Recarregar.Text = "Recarregar";
            // 
            // labelControl_Titulo
            // 
            this.labelControl_Titulo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl_Titulo.Appearance.Options.UseFont = true;
            this.labelControl_Titulo.Location = new System.Drawing.Point(500, 14);
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            this.labelControl_Titulo.Size = new System.Drawing.Size(140, 19);
            this.labelControl_Titulo.TabIndex = 4;
            this.labelControl_Titulo.Text = "Nova credencial";
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.labelControl_Titulo);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Recarregar);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Excluir);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Topo.Controls.Add(this.simpleButton_Novo);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(750, 48);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // labelControl_Nome
            // 
            this.labelControl_Nome.Location = new System.Drawing.Point(12, 36);
            this.labelControl_Nome.Name = "labelControl_Nome";
            this.labelControl_Nome.Size = new System.Drawing.Size(31, 13);
            this.labelControl_Nome.TabIndex = 0;
            this.labelControl_Nome.Text = "Nome:";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(120, 33);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 100;
            this.textEdit_Nome.Size = new System.Drawing.Size(360, 20);
            this.textEdit_Nome.TabIndex = 1;
            // 
            // toggleSwitch_Ativo
            // 
            this.toggleSwitch_Ativo.EditValue = true;
            this.toggleSwitch_Ativo.Location = new System.Drawing.Point(498, 34);
            this.toggleSwitch_Ativo.Name = "toggleSwitch_Ativo";
            this.toggleSwitch_Ativo.Properties.OffText = "Inativa";
            this.toggleSwitch_Ativo.Properties.OnText = "Ativa";
            this.toggleSwitch_Ativo.Size = new System.Drawing.Size(120, 18);
            this.toggleSwitch_Ativo.TabIndex = 2;
            // 
            // labelControl_Provedor
            // 
            this.labelControl_Provedor.Location = new System.Drawing.Point(12, 62);
            this.labelControl_Provedor.Name = "labelControl_Provedor";
            this.labelControl_Provedor.Size = new System.Drawing.Size(48, 13);
            this.labelControl_Provedor.TabIndex = 3;
            this.labelControl_Provedor.Text = "Provedor:";
            // 
            // comboBoxEdit_Provedor
            // 
            this.comboBoxEdit_Provedor.Location = new System.Drawing.Point(120, 59);
            this.comboBoxEdit_Provedor.Name = "comboBoxEdit_Provedor";
            this.comboBoxEdit_Provedor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Provedor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Provedor.Size = new System.Drawing.Size(220, 20);
            this.comboBoxEdit_Provedor.TabIndex = 4;
            // 
            // labelControl_Chave
            // 
            this.labelControl_Chave.Location = new System.Drawing.Point(12, 88);
            this.labelControl_Chave.Name = "labelControl_Chave";
            this.labelControl_Chave.Size = new System.Drawing.Size(73, 13);
            this.labelControl_Chave.TabIndex = 5;
            this.labelControl_Chave.Text = "Chave de API:";
            // 
            // textEdit_Chave
            // 
            this.textEdit_Chave.Location = new System.Drawing.Point(120, 85);
            this.textEdit_Chave.Name = "textEdit_Chave";
            this.textEdit_Chave.Properties.NullValuePrompt = "Digite só para gravar ou trocar a chave";
            this.textEdit_Chave.Properties.PasswordChar = '*';
            this.textEdit_Chave.Size = new System.Drawing.Size(360, 20);
            this.textEdit_Chave.TabIndex = 6;
            // 
            // labelControl_Chave_Situacao
            // 
            this.labelControl_Chave_Situacao.Location = new System.Drawing.Point(498, 88);
            this.labelControl_Chave_Situacao.Name = "labelControl_Chave_Situacao";
            this.labelControl_Chave_Situacao.Size = new System.Drawing.Size(51, 13);
            this.labelControl_Chave_Situacao.TabIndex = 7;
            this.labelControl_Chave_Situacao.Text = "sem chave";
            // 
            // checkEdit_Remover_Chave
            // 
            this.checkEdit_Remover_Chave.Location = new System.Drawing.Point(118, 111);
            this.checkEdit_Remover_Chave.Name = "checkEdit_Remover_Chave";
            this.checkEdit_Remover_Chave.Properties.Caption = "Remover a chave gravada";
            this.checkEdit_Remover_Chave.Size = new System.Drawing.Size(220, 20);
            this.checkEdit_Remover_Chave.TabIndex = 8;
            // 
            // labelControl_Modelo
            // 
            this.labelControl_Modelo.Location = new System.Drawing.Point(12, 140);
            this.labelControl_Modelo.Name = "labelControl_Modelo";
            this.labelControl_Modelo.Size = new System.Drawing.Size(72, 13);
            this.labelControl_Modelo.TabIndex = 9;
            this.labelControl_Modelo.Text = "Modelo padrão:";
            // 
            // comboBoxEdit_Modelo
            // 
            this.comboBoxEdit_Modelo.Location = new System.Drawing.Point(120, 137);
            this.comboBoxEdit_Modelo.Name = "comboBoxEdit_Modelo";
            this.comboBoxEdit_Modelo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Modelo.Properties.MaxLength = 100;
            this.comboBoxEdit_Modelo.Size = new System.Drawing.Size(360, 20);
            this.comboBoxEdit_Modelo.TabIndex = 10;
            // 
            // simpleButton_Testar
            // 
            this.simpleButton_Testar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Testar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Testar.Location = new System.Drawing.Point(498, 133);
            this.simpleButton_Testar.Name = "simpleButton_Testar";
            this.simpleButton_Testar.Size = new System.Drawing.Size(120, 28);
            this.simpleButton_Testar.TabIndex = 11;
            this.simpleButton_Testar.Text = "Testar";
            // 
            // labelControl_Modelo_Dica
            // 
            this.labelControl_Modelo_Dica.Location = new System.Drawing.Point(120, 166);
            this.labelControl_Modelo_Dica.Name = "labelControl_Modelo_Dica";
            this.labelControl_Modelo_Dica.Size = new System.Drawing.Size(498, 13);
            this.labelControl_Modelo_Dica.TabIndex = 12;
            this.labelControl_Modelo_Dica.Text = "Testar confere a chave e busca no provedor a lista de modelos que ela pode usar.";
            // 
            // groupControl_Credencial
            // 
            this.groupControl_Credencial.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Credencial.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Credencial.Controls.Add(this.labelControl_Nome);
            this.groupControl_Credencial.Controls.Add(this.textEdit_Nome);
            this.groupControl_Credencial.Controls.Add(this.toggleSwitch_Ativo);
            this.groupControl_Credencial.Controls.Add(this.labelControl_Provedor);
            this.groupControl_Credencial.Controls.Add(this.comboBoxEdit_Provedor);
            this.groupControl_Credencial.Controls.Add(this.labelControl_Chave);
            this.groupControl_Credencial.Controls.Add(this.textEdit_Chave);
            this.groupControl_Credencial.Controls.Add(this.labelControl_Chave_Situacao);
            this.groupControl_Credencial.Controls.Add(this.checkEdit_Remover_Chave);
            this.groupControl_Credencial.Controls.Add(this.labelControl_Modelo);
            this.groupControl_Credencial.Controls.Add(this.comboBoxEdit_Modelo);
            this.groupControl_Credencial.Controls.Add(this.simpleButton_Testar);
            this.groupControl_Credencial.Controls.Add(this.labelControl_Modelo_Dica);
            this.groupControl_Credencial.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Credencial.Location = new System.Drawing.Point(0, 48);
            this.groupControl_Credencial.Name = "groupControl_Credencial";
            this.groupControl_Credencial.Size = new System.Drawing.Size(750, 194);
            this.groupControl_Credencial.TabIndex = 1;
            this.groupControl_Credencial.Text = "Credencial";
            // 
            // labelControl_Acesso_Dica
            // 
            this.labelControl_Acesso_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Acesso_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Acesso_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Acesso_Dica.Location = new System.Drawing.Point(12, 30);
            this.labelControl_Acesso_Dica.Name = "labelControl_Acesso_Dica";
            this.labelControl_Acesso_Dica.Size = new System.Drawing.Size(606, 26);
            this.labelControl_Acesso_Dica.TabIndex = 0;
            this.labelControl_Acesso_Dica.Text = "Grupos e usuários que usam esta credencial nos recursos de IA do sistema. Sem nenh" +
    "um, ninguém usa. Quem tem mais de uma credencial liberada usa primeiro a liberad" +
    "a direto para ele.";
            // 
            // repositoryItemCheckEdit_Acesso_Inativo
            // 
            this.repositoryItemCheckEdit_Acesso_Inativo.AutoHeight = false;
            this.repositoryItemCheckEdit_Acesso_Inativo.Name = "repositoryItemCheckEdit_Acesso_Inativo";
            // 
            // gridControl_Acessos
            // 
            this.gridControl_Acessos.Location = new System.Drawing.Point(12, 62);
            this.gridControl_Acessos.MainView = this.gridView_Acessos;
            this.gridControl_Acessos.Name = "gridControl_Acessos";
            this.gridControl_Acessos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Acesso_Inativo});
            this.gridControl_Acessos.Size = new System.Drawing.Size(468, 116);
            this.gridControl_Acessos.TabIndex = 1;
            this.gridControl_Acessos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Acessos});
            // 
            // gridView_Acessos
            // 
            this.gridView_Acessos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Acesso_Tipo,
            this.gridColumn_Acesso_Nome,
            this.gridColumn_Acesso_Inativo});
            this.gridView_Acessos.GridControl = this.gridControl_Acessos;
            this.gridView_Acessos.Name = "gridView_Acessos";
            this.gridView_Acessos.OptionsBehavior.Editable = false;
            this.gridView_Acessos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Acesso_Tipo
            // 
            this.gridColumn_Acesso_Tipo.Caption = "Tipo";
            this.gridColumn_Acesso_Tipo.FieldName = "Tipo_Texto";
            this.gridColumn_Acesso_Tipo.Name = "gridColumn_Acesso_Tipo";
            this.gridColumn_Acesso_Tipo.Visible = true;
            this.gridColumn_Acesso_Tipo.VisibleIndex = 0;
            this.gridColumn_Acesso_Tipo.Width = 70;
            // 
            // gridColumn_Acesso_Nome
            // 
            this.gridColumn_Acesso_Nome.Caption = "Grupo ou usuário";
            this.gridColumn_Acesso_Nome.FieldName = "Nome";
            this.gridColumn_Acesso_Nome.Name = "gridColumn_Acesso_Nome";
            this.gridColumn_Acesso_Nome.Visible = true;
            this.gridColumn_Acesso_Nome.VisibleIndex = 1;
            this.gridColumn_Acesso_Nome.Width = 260;
            // 
            // gridColumn_Acesso_Inativo
            // 
            this.gridColumn_Acesso_Inativo.Caption = "Inativo";
            this.gridColumn_Acesso_Inativo.ColumnEdit = this.repositoryItemCheckEdit_Acesso_Inativo;
            this.gridColumn_Acesso_Inativo.FieldName = "Inativo";
            this.gridColumn_Acesso_Inativo.Name = "gridColumn_Acesso_Inativo";
            this.gridColumn_Acesso_Inativo.ToolTip = "Grupo ou usuário inativo no cadastro. A liberação fica gravada, mas não vale enqu" +
    "anto ele estiver inativo.";
            this.gridColumn_Acesso_Inativo.Visible = true;
            this.gridColumn_Acesso_Inativo.VisibleIndex = 2;
            this.gridColumn_Acesso_Inativo.Width = 60;
            // 
            // simpleButton_Acesso_Adicionar
            // 
            this.simpleButton_Acesso_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Acesso_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Acesso_Adicionar.Location = new System.Drawing.Point(498, 62);
            this.simpleButton_Acesso_Adicionar.Name = "simpleButton_Acesso_Adicionar";
            this.simpleButton_Acesso_Adicionar.Size = new System.Drawing.Size(120, 30);
            this.simpleButton_Acesso_Adicionar.TabIndex = 2;
            this.simpleButton_Acesso_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Acesso_Remover
            // 
            this.simpleButton_Acesso_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Acesso_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Acesso_Remover.Location = new System.Drawing.Point(498, 98);
            this.simpleButton_Acesso_Remover.Name = "simpleButton_Acesso_Remover";
            this.simpleButton_Acesso_Remover.Size = new System.Drawing.Size(120, 30);
            this.simpleButton_Acesso_Remover.TabIndex = 3;
            this.simpleButton_Acesso_Remover.Text = "Remover";
            // 
            // groupControl_Acesso
            // 
            this.groupControl_Acesso.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Acesso.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Acesso.Controls.Add(this.labelControl_Acesso_Dica);
            this.groupControl_Acesso.Controls.Add(this.gridControl_Acessos);
            this.groupControl_Acesso.Controls.Add(this.simpleButton_Acesso_Adicionar);
            this.groupControl_Acesso.Controls.Add(this.simpleButton_Acesso_Remover);
            this.groupControl_Acesso.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Acesso.Location = new System.Drawing.Point(0, 242);
            this.groupControl_Acesso.Name = "groupControl_Acesso";
            this.groupControl_Acesso.Size = new System.Drawing.Size(750, 190);
            this.groupControl_Acesso.TabIndex = 2;
            this.groupControl_Acesso.Text = "Quem pode usar";
            // 
            // checkEdit_Como_Usuario
            // 
            this.checkEdit_Como_Usuario.Location = new System.Drawing.Point(248, 146);
            this.checkEdit_Como_Usuario.Name = "checkEdit_Como_Usuario";
            this.checkEdit_Como_Usuario.Properties.Caption = "Perguntar como eu, com a credencial liberada para o meu usuário";
            this.checkEdit_Como_Usuario.Size = new System.Drawing.Size(370, 20);
            this.checkEdit_Como_Usuario.TabIndex = 6;
            // 
            // labelControl_Instrucao
            // 
            this.labelControl_Instrucao.Location = new System.Drawing.Point(12, 33);
            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.Size = new System.Drawing.Size(51, 13);
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Instrução:";
            // 
            // memoEdit_Instrucao
            // 
            this.memoEdit_Instrucao.EditValue = "Você é um assistente do ERP CALTARIX Atmos. Responda em português do Brasil, de forma " +
    "curta e objetiva.";
            this.memoEdit_Instrucao.Location = new System.Drawing.Point(120, 30);
            this.memoEdit_Instrucao.Name = "memoEdit_Instrucao";
            this.memoEdit_Instrucao.Size = new System.Drawing.Size(498, 40);
            this.memoEdit_Instrucao.TabIndex = 1;
            // 
            // labelControl_Pergunta
            // 
            this.labelControl_Pergunta.Location = new System.Drawing.Point(12, 79);
            this.labelControl_Pergunta.Name = "labelControl_Pergunta";
            this.labelControl_Pergunta.Size = new System.Drawing.Size(48, 13);
            this.labelControl_Pergunta.TabIndex = 2;
            this.labelControl_Pergunta.Text = "Pergunta:";
            // 
            // memoEdit_Pergunta
            // 
            this.memoEdit_Pergunta.Location = new System.Drawing.Point(120, 76);
            this.memoEdit_Pergunta.Name = "memoEdit_Pergunta";
            this.memoEdit_Pergunta.Size = new System.Drawing.Size(498, 60);
            this.memoEdit_Pergunta.TabIndex = 3;
            // 
            // simpleButton_Perguntar
            // 
            this.simpleButton_Perguntar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Perguntar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Perguntar.Location = new System.Drawing.Point(120, 142);
            this.simpleButton_Perguntar.Name = "simpleButton_Perguntar";
            this.simpleButton_Perguntar.Size = new System.Drawing.Size(120, 28);
            this.simpleButton_Perguntar.TabIndex = 4;
            this.simpleButton_Perguntar.Text = "Perguntar";
            // 
            // labelControl_Experimentar_Dica
            // 
            this.labelControl_Experimentar_Dica.Location = new System.Drawing.Point(120, 177);
            this.labelControl_Experimentar_Dica.Name = "labelControl_Experimentar_Dica";
            this.labelControl_Experimentar_Dica.Size = new System.Drawing.Size(498, 13);
            this.labelControl_Experimentar_Dica.TabIndex = 5;
            this.labelControl_Experimentar_Dica.Text = "Sem a marcação, usa o provedor, a chave e o modelo desta tela. Cada pergunta entra" +
    " no registro de uso.";
            // 
            // groupControl_Experimentar
            // 
            this.groupControl_Experimentar.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Experimentar.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Experimentar.Controls.Add(this.labelControl_Instrucao);
            this.groupControl_Experimentar.Controls.Add(this.memoEdit_Instrucao);
            this.groupControl_Experimentar.Controls.Add(this.labelControl_Pergunta);
            this.groupControl_Experimentar.Controls.Add(this.memoEdit_Pergunta);
            this.groupControl_Experimentar.Controls.Add(this.simpleButton_Perguntar);
            this.groupControl_Experimentar.Controls.Add(this.labelControl_Experimentar_Dica);
            this.groupControl_Experimentar.Controls.Add(this.checkEdit_Como_Usuario);
            this.groupControl_Experimentar.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Experimentar.Location = new System.Drawing.Point(0, 432);
            this.groupControl_Experimentar.Name = "groupControl_Experimentar";
            this.groupControl_Experimentar.Size = new System.Drawing.Size(750, 200);
            this.groupControl_Experimentar.TabIndex = 3;
            this.groupControl_Experimentar.Text = "Experimentar";
            // 
            // memoEdit_Teste
            // 
            this.memoEdit_Teste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Teste.Location = new System.Drawing.Point(2, 23);
            this.memoEdit_Teste.Name = "memoEdit_Teste";
            this.memoEdit_Teste.Properties.ReadOnly = true;
            this.memoEdit_Teste.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.memoEdit_Teste.Properties.WordWrap = true;
            this.memoEdit_Teste.Size = new System.Drawing.Size(729, 255);
            this.memoEdit_Teste.TabIndex = 0;
            this.memoEdit_Teste.TabStop = false;
            // 
            // groupControl_Teste
            // 
            this.groupControl_Teste.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Teste.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Teste.Controls.Add(this.memoEdit_Teste);
            this.groupControl_Teste.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Teste.Location = new System.Drawing.Point(0, 632);
            this.groupControl_Teste.Name = "groupControl_Teste";
            this.groupControl_Teste.Size = new System.Drawing.Size(733, 280);
            this.groupControl_Teste.TabIndex = 4;
            this.groupControl_Teste.Text = "Resultado";
            // 
            // xtraScrollableControl_Central
            // 
            this.xtraScrollableControl_Central.Controls.Add(this.groupControl_Teste);
            this.xtraScrollableControl_Central.Controls.Add(this.groupControl_Experimentar);
            this.xtraScrollableControl_Central.Controls.Add(this.groupControl_Acesso);
            this.xtraScrollableControl_Central.Controls.Add(this.groupControl_Credencial);
            this.xtraScrollableControl_Central.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl_Central.Location = new System.Drawing.Point(0, 48);
            this.xtraScrollableControl_Central.Name = "xtraScrollableControl_Central";
            this.xtraScrollableControl_Central.Size = new System.Drawing.Size(750, 681);
            this.xtraScrollableControl_Central.TabIndex = 1;
            // 
            // fluentDesignFormContainer1
            // 
            this.fluentDesignFormContainer1.Controls.Add(this.xtraScrollableControl_Central);
            this.fluentDesignFormContainer1.Controls.Add(this.panelControl_Topo);
            this.fluentDesignFormContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer1.Location = new System.Drawing.Point(250, 31);
            this.fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
            this.fluentDesignFormContainer1.Size = new System.Drawing.Size(750, 729);
            this.fluentDesignFormContainer1.TabIndex = 0;
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.AllowItemSelection = true;
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Credenciais});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Menu.Size = new System.Drawing.Size(250, 729);
            this.accordionControl_Menu.TabIndex = 1;
            // 
            // accordionControlElement_Credenciais
            // 
            this.accordionControlElement_Credenciais.Expanded = true;
            this.accordionControlElement_Credenciais.Name = "accordionControlElement_Credenciais";
            this.accordionControlElement_Credenciais.Text = "Credenciais";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1000, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("novo", "image://svgimages/icon builder/actions_add.svg");
            this.svgImageCollection.Add("salvar", "image://svgimages/save/save.svg");
            this.svgImageCollection.Add("excluir", "image://svgimages/icon builder/actions_trash.svg");
            this.svgImageCollection.Add("recarregar", "image://svgimages/icon builder/actions_refresh.svg");
            this.svgImageCollection.Add("testar", "image://svgimages/icon builder/actions_checkcircled.svg");
            this.svgImageCollection.Add("perguntar", "image://svgimages/icon builder/actions_send.svg");
            this.svgImageCollection.Add("credencial", "image://svgimages/icon builder/security_key.svg");
            this.svgImageCollection.Add("acesso_adicionar", "image://svgimages/icon builder/actions_user.svg");
            this.svgImageCollection.Add("acesso_remover", "image://svgimages/icon builder/actions_remove.svg");
            // 
            // frmCentral_IA
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 760);
            this.ControlContainer = this.fluentDesignFormContainer1;
            this.Controls.Add(this.fluentDesignFormContainer1);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmCentral_IA";
            this.NavigationControl = this.accordionControl_Menu;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Central de IA";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Ativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Provedor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Remover_Chave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Modelo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Credencial)).EndInit();
            this.groupControl_Credencial.ResumeLayout(false);
            this.groupControl_Credencial.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Acessos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Acessos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Acesso_Inativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Acesso)).EndInit();
            this.groupControl_Acesso.ResumeLayout(false);
            this.groupControl_Acesso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Como_Usuario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Instrucao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Pergunta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Experimentar)).EndInit();
            this.groupControl_Experimentar.ResumeLayout(false);
            this.groupControl_Experimentar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Teste.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Teste)).EndInit();
            this.groupControl_Teste.ResumeLayout(false);
            this.xtraScrollableControl_Central.ResumeLayout(false);
            this.fluentDesignFormContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
