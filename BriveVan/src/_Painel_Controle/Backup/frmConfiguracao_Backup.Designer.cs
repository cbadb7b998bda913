namespace BriveVan._Painel_Controle.Backup
{
    partial class frmConfiguracao_Backup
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracao_Backup));
            this.simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Recarregar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Nome = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.toggleSwitch_Ativo = new DevExpress.XtraEditors.ToggleSwitch();
            this.labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            this.memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            this.labelControl_Alerta_Horas = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Alerta_Horas = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Alerta_Horas_Dica = new DevExpress.XtraEditors.LabelControl();
            this.groupControl_Perfil = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Selecao_Bases = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Selecao_Bases = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Bases_Dica = new DevExpress.XtraEditors.LabelControl();
            this.repositoryItemCheckEdit_Incluir = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridControl_Bases = new DevExpress.XtraGrid.GridControl();
            this.gridView_Bases = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Base_Incluir = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Base_Estado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Bases = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Destinos_Dica = new DevExpress.XtraEditors.LabelControl();
            this.repositoryItemSpinEdit_Dias = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemSpinEdit_Minimo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.repositoryItemCheckEdit_Destino_Ativo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gridControl_Destinos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Destinos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Destino_Caminho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destino_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destino_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destino_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Destino_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButton_Destino_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Destino_Remoto = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Destino_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Destinos = new DevExpress.XtraEditors.GroupControl();
            this.groupControl_Responsaveis = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Responsaveis_Dica = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Responsaveis = new DevExpress.XtraGrid.GridControl();
            this.gridView_Responsaveis = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Responsavel_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Responsavel_Email = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Responsavel_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit_Responsavel_Usuario = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.simpleButton_Responsavel_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Responsavel_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Pasta_Trabalho = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Pasta_Trabalho = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Mascara = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Mascara = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Mascara_Previa = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Compressao = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Compressao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Zip = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Zip = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Zip_Nivel = new DevExpress.XtraEditors.LabelControl();
            this.spinEdit_Zip_Nivel = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl_Zip_Senha = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Zip_Senha = new DevExpress.XtraEditors.TextEdit();
            this.labelControl_Zip_Senha_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.checkEdit_Zip_Remover_Senha = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Copy_Only = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Checksum = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Verificar = new DevExpress.XtraEditors.CheckEdit();
            this.groupControl_Arquivo = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Email_Quando = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Email_Quando = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Email_Pendente = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Email_Conta = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Email_Conta = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Email_Para = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Email_Para = new DevExpress.XtraEditors.TextEdit();
            this.groupControl_Aviso = new DevExpress.XtraEditors.GroupControl();
            this.labelControl_Servidor_Dica = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Chave = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Chave = new DevExpress.XtraEditors.TextEdit();
            this.memoEdit_Linha_Comando = new DevExpress.XtraEditors.MemoEdit();
            this.simpleButton_Copiar_Linha = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Copiar_Teste = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl_Servidor = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Execucoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Execucoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Exec_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exec_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exec_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exec_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Resumo = new DevExpress.XtraEditors.MemoEdit();
            this.gridControl_Arquivos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Arquivos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Arq_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arq_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arq_Caminho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arq_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arq_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arq_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Arq_Apagado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.groupControl_Historico = new DevExpress.XtraEditors.GroupControl();
            this.xtraScrollableControl_Perfil = new DevExpress.XtraEditors.XtraScrollableControl();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Perfis = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Perfis = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Ativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Alerta_Horas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Perfil)).BeginInit();
            this.groupControl_Perfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Selecao_Bases.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Incluir)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Bases)).BeginInit();
            this.groupControl_Bases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Dias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Minimo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Destino_Ativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Destinos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Destinos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Destinos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Responsavel_Usuario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Responsaveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Responsaveis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Responsaveis)).BeginInit();
            this.groupControl_Destinos.SuspendLayout();
            this.groupControl_Responsaveis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Trabalho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mascara.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Compressao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Zip.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Zip_Nivel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Zip_Senha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zip_Remover_Senha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copy_Only.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Checksum.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Verificar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Arquivo)).BeginInit();
            this.groupControl_Arquivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Email_Quando.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Email_Conta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Para.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Aviso)).BeginInit();
            this.groupControl_Aviso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Linha_Comando.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Servidor)).BeginInit();
            this.groupControl_Servidor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Execucoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Execucoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resumo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Historico)).BeginInit();
            this.groupControl_Historico.SuspendLayout();
            this.xtraScrollableControl_Perfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            this.fluentDesignFormContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Perfis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Novo
            // 
            this.simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage")));
            this.simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Novo.Location = new System.Drawing.Point(10, 8);
            this.simpleButton_Novo.Name = "simpleButton_Novo";
            this.simpleButton_Novo.Size = new System.Drawing.Size(120, 30);
            this.simpleButton_Novo.TabIndex = 0;
            this.simpleButton_Novo.Text = "Novo Perfil";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage")));
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(136, 8);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(100, 30);
            this.simpleButton_Salvar.TabIndex = 1;
            this.simpleButton_Salvar.Text = "Salvar";
            // 
            // simpleButton_Excluir
            // 
            this.simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage")));
            this.simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Excluir.Location = new System.Drawing.Point(242, 8);
            this.simpleButton_Excluir.Name = "simpleButton_Excluir";
            this.simpleButton_Excluir.Size = new System.Drawing.Size(100, 30);
            this.simpleButton_Excluir.TabIndex = 2;
            this.simpleButton_Excluir.Text = "Excluir";
            // 
            // simpleButton_Recarregar
            // 
            this.simpleButton_Recarregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recarregar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Recarregar.ImageOptions.SvgImage")));
            this.simpleButton_Recarregar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Recarregar.Location = new System.Drawing.Point(348, 8);
            this.simpleButton_Recarregar.Name = "simpleButton_Recarregar";
            this.simpleButton_Recarregar.Size = new System.Drawing.Size(110, 30);
            this.simpleButton_Recarregar.TabIndex = 3;
            this.simpleButton_Recarregar.Text = "Recarregar";
            // 
            // labelControl_Titulo
            // 
            this.labelControl_Titulo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            this.labelControl_Titulo.Appearance.Options.UseFont = true;
            this.labelControl_Titulo.Location = new System.Drawing.Point(480, 14);
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            this.labelControl_Titulo.Size = new System.Drawing.Size(156, 19);
            this.labelControl_Titulo.TabIndex = 4;
            this.labelControl_Titulo.Text = "Selecione um perfil";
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
            this.panelControl_Topo.Size = new System.Drawing.Size(1030, 48);
            this.panelControl_Topo.TabIndex = 60;
            // 
            // labelControl_Nome
            // 
            this.labelControl_Nome.Location = new System.Drawing.Point(12, 36);
            this.labelControl_Nome.Name = "labelControl_Nome";
            this.labelControl_Nome.Size = new System.Drawing.Size(31, 13);
            this.labelControl_Nome.TabIndex = 5;
            this.labelControl_Nome.Text = "Nome:";
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Nome.Location = new System.Drawing.Point(140, 33);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(343, 20);
            this.textEdit_Nome.TabIndex = 6;
            // 
            // toggleSwitch_Ativo
            // 
            this.toggleSwitch_Ativo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toggleSwitch_Ativo.EditValue = true;
            this.toggleSwitch_Ativo.Location = new System.Drawing.Point(501, 34);
            this.toggleSwitch_Ativo.Name = "toggleSwitch_Ativo";
            this.toggleSwitch_Ativo.Properties.OffText = "Inativo";
            this.toggleSwitch_Ativo.Properties.OnText = "Ativo";
            this.toggleSwitch_Ativo.Size = new System.Drawing.Size(120, 18);
            this.toggleSwitch_Ativo.TabIndex = 7;
            // 
            // labelControl_Descricao
            // 
            this.labelControl_Descricao.Location = new System.Drawing.Point(12, 62);
            this.labelControl_Descricao.Name = "labelControl_Descricao";
            this.labelControl_Descricao.Size = new System.Drawing.Size(50, 13);
            this.labelControl_Descricao.TabIndex = 8;
            this.labelControl_Descricao.Text = "Descrição:";
            // 
            // memoEdit_Descricao
            // 
            this.memoEdit_Descricao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Descricao.Location = new System.Drawing.Point(140, 59);
            this.memoEdit_Descricao.Name = "memoEdit_Descricao";
            this.memoEdit_Descricao.Size = new System.Drawing.Size(481, 50);
            this.memoEdit_Descricao.TabIndex = 9;
            // 
            // labelControl_Alerta_Horas
            // 
            this.labelControl_Alerta_Horas.Location = new System.Drawing.Point(12, 120);
            this.labelControl_Alerta_Horas.Name = "labelControl_Alerta_Horas";
            this.labelControl_Alerta_Horas.Size = new System.Drawing.Size(110, 13);
            this.labelControl_Alerta_Horas.TabIndex = 62;
            this.labelControl_Alerta_Horas.Text = "Alertar sem backup há:";
            // 
            // spinEdit_Alerta_Horas
            // 
            this.spinEdit_Alerta_Horas.EditValue = new decimal(new int[] {
            26,
            0,
            0,
            0});
            this.spinEdit_Alerta_Horas.Location = new System.Drawing.Point(140, 117);
            this.spinEdit_Alerta_Horas.Name = "spinEdit_Alerta_Horas";
            this.spinEdit_Alerta_Horas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Alerta_Horas.Properties.IsFloatValue = false;
            this.spinEdit_Alerta_Horas.Properties.MaxValue = new decimal(new int[] {
            8760,
            0,
            0,
            0});
            this.spinEdit_Alerta_Horas.Properties.MinValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Alerta_Horas.Size = new System.Drawing.Size(70, 20);
            this.spinEdit_Alerta_Horas.TabIndex = 63;
            // 
            // labelControl_Alerta_Horas_Dica
            // 
            this.labelControl_Alerta_Horas_Dica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Alerta_Horas_Dica.Location = new System.Drawing.Point(216, 120);
            this.labelControl_Alerta_Horas_Dica.Name = "labelControl_Alerta_Horas_Dica";
            this.labelControl_Alerta_Horas_Dica.Size = new System.Drawing.Size(405, 13);
            this.labelControl_Alerta_Horas_Dica.TabIndex = 64;
            this.labelControl_Alerta_Horas_Dica.Text = "horas sem um backup bom, o perfil fica em vermelho no menu (0 = sem alerta).";
            // 
            // groupControl_Perfil
            // 
            this.groupControl_Perfil.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Perfil.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Perfil.Controls.Add(this.labelControl_Nome);
            this.groupControl_Perfil.Controls.Add(this.textEdit_Nome);
            this.groupControl_Perfil.Controls.Add(this.toggleSwitch_Ativo);
            this.groupControl_Perfil.Controls.Add(this.labelControl_Descricao);
            this.groupControl_Perfil.Controls.Add(this.memoEdit_Descricao);
            this.groupControl_Perfil.Controls.Add(this.labelControl_Alerta_Horas);
            this.groupControl_Perfil.Controls.Add(this.spinEdit_Alerta_Horas);
            this.groupControl_Perfil.Controls.Add(this.labelControl_Alerta_Horas_Dica);
            this.groupControl_Perfil.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Perfil.Location = new System.Drawing.Point(0, -444);
            this.groupControl_Perfil.Name = "groupControl_Perfil";
            this.groupControl_Perfil.Size = new System.Drawing.Size(633, 148);
            this.groupControl_Perfil.TabIndex = 10;
            this.groupControl_Perfil.Text = "Perfil";
            // 
            // labelControl_Selecao_Bases
            // 
            this.labelControl_Selecao_Bases.Location = new System.Drawing.Point(12, 36);
            this.labelControl_Selecao_Bases.Name = "labelControl_Selecao_Bases";
            this.labelControl_Selecao_Bases.Size = new System.Drawing.Size(32, 13);
            this.labelControl_Selecao_Bases.TabIndex = 11;
            this.labelControl_Selecao_Bases.Text = "Bases:";
            // 
            // comboBoxEdit_Selecao_Bases
            // 
            this.comboBoxEdit_Selecao_Bases.Location = new System.Drawing.Point(140, 33);
            this.comboBoxEdit_Selecao_Bases.Name = "comboBoxEdit_Selecao_Bases";
            this.comboBoxEdit_Selecao_Bases.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Selecao_Bases.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Selecao_Bases.Size = new System.Drawing.Size(330, 20);
            this.comboBoxEdit_Selecao_Bases.TabIndex = 12;
            // 
            // labelControl_Bases_Dica
            // 
            this.labelControl_Bases_Dica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Bases_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Bases_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Bases_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Bases_Dica.Location = new System.Drawing.Point(12, 60);
            this.labelControl_Bases_Dica.Name = "labelControl_Bases_Dica";
            this.labelControl_Bases_Dica.Size = new System.Drawing.Size(609, 0);
            this.labelControl_Bases_Dica.TabIndex = 13;
            // 
            // repositoryItemCheckEdit_Incluir
            // 
            this.repositoryItemCheckEdit_Incluir.AutoHeight = false;
            this.repositoryItemCheckEdit_Incluir.Name = "repositoryItemCheckEdit_Incluir";
            // 
            // gridControl_Bases
            // 
            this.gridControl_Bases.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Bases.Location = new System.Drawing.Point(12, 84);
            this.gridControl_Bases.MainView = this.gridView_Bases;
            this.gridControl_Bases.Name = "gridControl_Bases";
            this.gridControl_Bases.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Incluir});
            this.gridControl_Bases.Size = new System.Drawing.Size(609, 206);
            this.gridControl_Bases.TabIndex = 14;
            this.gridControl_Bases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bases});
            // 
            // gridView_Bases
            // 
            this.gridView_Bases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Base_Incluir,
            this.gridColumn_Base_Nome,
            this.gridColumn_Base_Estado});
            this.gridView_Bases.GridControl = this.gridControl_Bases;
            this.gridView_Bases.Name = "gridView_Bases";
            this.gridView_Bases.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Base_Incluir
            // 
            this.gridColumn_Base_Incluir.Caption = "Incluir";
            this.gridColumn_Base_Incluir.ColumnEdit = this.repositoryItemCheckEdit_Incluir;
            this.gridColumn_Base_Incluir.FieldName = "Incluir";
            this.gridColumn_Base_Incluir.Name = "gridColumn_Base_Incluir";
            this.gridColumn_Base_Incluir.OptionsColumn.FixedWidth = true;
            this.gridColumn_Base_Incluir.Visible = true;
            this.gridColumn_Base_Incluir.VisibleIndex = 0;
            this.gridColumn_Base_Incluir.Width = 60;
            // 
            // gridColumn_Base_Nome
            // 
            this.gridColumn_Base_Nome.Caption = "Base";
            this.gridColumn_Base_Nome.FieldName = "base";
            this.gridColumn_Base_Nome.Name = "gridColumn_Base_Nome";
            this.gridColumn_Base_Nome.Visible = true;
            this.gridColumn_Base_Nome.VisibleIndex = 1;
            this.gridColumn_Base_Nome.Width = 320;
            // 
            // gridColumn_Base_Estado
            // 
            this.gridColumn_Base_Estado.Caption = "Estado";
            this.gridColumn_Base_Estado.FieldName = "estado";
            this.gridColumn_Base_Estado.Name = "gridColumn_Base_Estado";
            this.gridColumn_Base_Estado.Visible = true;
            this.gridColumn_Base_Estado.VisibleIndex = 2;
            this.gridColumn_Base_Estado.Width = 150;
            // 
            // groupControl_Bases
            // 
            this.groupControl_Bases.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Bases.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Bases.Controls.Add(this.labelControl_Selecao_Bases);
            this.groupControl_Bases.Controls.Add(this.comboBoxEdit_Selecao_Bases);
            this.groupControl_Bases.Controls.Add(this.labelControl_Bases_Dica);
            this.groupControl_Bases.Controls.Add(this.gridControl_Bases);
            this.groupControl_Bases.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Bases.Location = new System.Drawing.Point(0, -322);
            this.groupControl_Bases.Name = "groupControl_Bases";
            this.groupControl_Bases.Size = new System.Drawing.Size(633, 300);
            this.groupControl_Bases.TabIndex = 15;
            this.groupControl_Bases.Text = "Bases de dados";
            // 
            // labelControl_Destinos_Dica
            // 
            this.labelControl_Destinos_Dica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Destinos_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Destinos_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Destinos_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Destinos_Dica.Location = new System.Drawing.Point(12, 30);
            this.labelControl_Destinos_Dica.Name = "labelControl_Destinos_Dica";
            this.labelControl_Destinos_Dica.Size = new System.Drawing.Size(609, 26);
            this.labelControl_Destinos_Dica.TabIndex = 16;
            this.labelControl_Destinos_Dica.Text = resources.GetString("labelControl_Destinos_Dica.Text");
            // 
            // repositoryItemSpinEdit_Dias
            // 
            this.repositoryItemSpinEdit_Dias.AutoHeight = false;
            this.repositoryItemSpinEdit_Dias.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_Dias.IsFloatValue = false;
            this.repositoryItemSpinEdit_Dias.MaxValue = new decimal(new int[] {
            3650,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Dias.Name = "repositoryItemSpinEdit_Dias";
            // 
            // repositoryItemSpinEdit_Minimo
            // 
            this.repositoryItemSpinEdit_Minimo.AutoHeight = false;
            this.repositoryItemSpinEdit_Minimo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemSpinEdit_Minimo.IsFloatValue = false;
            this.repositoryItemSpinEdit_Minimo.MaxValue = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Minimo.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.repositoryItemSpinEdit_Minimo.Name = "repositoryItemSpinEdit_Minimo";
            // 
            // repositoryItemCheckEdit_Destino_Ativo
            // 
            this.repositoryItemCheckEdit_Destino_Ativo.AutoHeight = false;
            this.repositoryItemCheckEdit_Destino_Ativo.Name = "repositoryItemCheckEdit_Destino_Ativo";
            // 
            // gridControl_Destinos
            // 
            this.gridControl_Destinos.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Destinos.Location = new System.Drawing.Point(12, 72);
            this.gridControl_Destinos.MainView = this.gridView_Destinos;
            this.gridControl_Destinos.Name = "gridControl_Destinos";
            this.gridControl_Destinos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSpinEdit_Dias,
            this.repositoryItemSpinEdit_Minimo,
            this.repositoryItemCheckEdit_Destino_Ativo});
            this.gridControl_Destinos.Size = new System.Drawing.Size(483, 128);
            this.gridControl_Destinos.TabIndex = 17;
            this.gridControl_Destinos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Destinos});
            // 
            // gridView_Destinos
            // 
            this.gridView_Destinos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Destino_Tipo,
            this.gridColumn_Destino_Caminho,
            this.gridColumn_Destino_Dias,
            this.gridColumn_Destino_Minimo,
            this.gridColumn_Destino_Ativo});
            this.gridView_Destinos.GridControl = this.gridControl_Destinos;
            this.gridView_Destinos.Name = "gridView_Destinos";
            this.gridView_Destinos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Destino_Tipo
            // 
            this.gridColumn_Destino_Tipo.Caption = "Tipo";
            this.gridColumn_Destino_Tipo.FieldName = "Tipo";
            this.gridColumn_Destino_Tipo.Name = "gridColumn_Destino_Tipo";
            this.gridColumn_Destino_Tipo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Destino_Tipo.Visible = true;
            this.gridColumn_Destino_Tipo.VisibleIndex = 0;
            this.gridColumn_Destino_Tipo.Width = 50;
            // 
            // gridColumn_Destino_Caminho
            // 
            this.gridColumn_Destino_Caminho.Caption = "Pasta de destino";
            this.gridColumn_Destino_Caminho.FieldName = "Caminho";
            this.gridColumn_Destino_Caminho.Name = "gridColumn_Destino_Caminho";
            this.gridColumn_Destino_Caminho.Visible = true;
            this.gridColumn_Destino_Caminho.VisibleIndex = 1;
            this.gridColumn_Destino_Caminho.Width = 200;
            // 
            // gridColumn_Destino_Dias
            // 
            this.gridColumn_Destino_Dias.Caption = "Dias";
            this.gridColumn_Destino_Dias.ColumnEdit = this.repositoryItemSpinEdit_Dias;
            this.gridColumn_Destino_Dias.FieldName = "Retencao_Dias";
            this.gridColumn_Destino_Dias.Name = "gridColumn_Destino_Dias";
            this.gridColumn_Destino_Dias.Visible = true;
            this.gridColumn_Destino_Dias.VisibleIndex = 2;
            this.gridColumn_Destino_Dias.Width = 70;
            // 
            // gridColumn_Destino_Minimo
            // 
            this.gridColumn_Destino_Minimo.Caption = "Mínimo";
            this.gridColumn_Destino_Minimo.ColumnEdit = this.repositoryItemSpinEdit_Minimo;
            this.gridColumn_Destino_Minimo.FieldName = "Retencao_Minimo";
            this.gridColumn_Destino_Minimo.Name = "gridColumn_Destino_Minimo";
            this.gridColumn_Destino_Minimo.Visible = true;
            this.gridColumn_Destino_Minimo.VisibleIndex = 3;
            this.gridColumn_Destino_Minimo.Width = 70;
            // 
            // gridColumn_Destino_Ativo
            // 
            this.gridColumn_Destino_Ativo.Caption = "Ativo";
            this.gridColumn_Destino_Ativo.ColumnEdit = this.repositoryItemCheckEdit_Destino_Ativo;
            this.gridColumn_Destino_Ativo.FieldName = "Ativo";
            this.gridColumn_Destino_Ativo.Name = "gridColumn_Destino_Ativo";
            this.gridColumn_Destino_Ativo.Visible = true;
            this.gridColumn_Destino_Ativo.VisibleIndex = 4;
            this.gridColumn_Destino_Ativo.Width = 60;
            // 
            // simpleButton_Destino_Adicionar
            // 
            this.simpleButton_Destino_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Destino_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Destino_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Destino_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Destino_Adicionar.Location = new System.Drawing.Point(503, 72);
            this.simpleButton_Destino_Adicionar.Name = "simpleButton_Destino_Adicionar";
            this.simpleButton_Destino_Adicionar.Size = new System.Drawing.Size(118, 30);
            this.simpleButton_Destino_Adicionar.TabIndex = 18;
            this.simpleButton_Destino_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Destino_Remoto
            // 
            this.simpleButton_Destino_Remoto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Destino_Remoto.Location = new System.Drawing.Point(503, 144);
            this.simpleButton_Destino_Remoto.Name = "simpleButton_Destino_Remoto";
            this.simpleButton_Destino_Remoto.Size = new System.Drawing.Size(118, 30);
            this.simpleButton_Destino_Remoto.TabIndex = 70;
            this.simpleButton_Destino_Remoto.Text = "Remoto...";
            this.simpleButton_Destino_Remoto.ToolTip = "Adiciona um destino remoto (FTP, SFTP ou S3). Duplo clique numa linha remota abre a configuração dela.";
            // 
            // simpleButton_Destino_Remover
            // 
            this.simpleButton_Destino_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Destino_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Destino_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Destino_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Destino_Remover.Location = new System.Drawing.Point(503, 108);
            this.simpleButton_Destino_Remover.Name = "simpleButton_Destino_Remover";
            this.simpleButton_Destino_Remover.Size = new System.Drawing.Size(118, 30);
            this.simpleButton_Destino_Remover.TabIndex = 19;
            this.simpleButton_Destino_Remover.Text = "Remover";
            // 
            // groupControl_Destinos
            // 
            this.groupControl_Destinos.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Destinos.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Destinos.Controls.Add(this.labelControl_Destinos_Dica);
            this.groupControl_Destinos.Controls.Add(this.gridControl_Destinos);
            this.groupControl_Destinos.Controls.Add(this.simpleButton_Destino_Adicionar);
            this.groupControl_Destinos.Controls.Add(this.simpleButton_Destino_Remover);
            this.groupControl_Destinos.Controls.Add(this.simpleButton_Destino_Remoto);
            this.groupControl_Destinos.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Destinos.Location = new System.Drawing.Point(0, -22);
            this.groupControl_Destinos.Name = "groupControl_Destinos";
            this.groupControl_Destinos.Size = new System.Drawing.Size(633, 212);
            this.groupControl_Destinos.TabIndex = 20;
            this.groupControl_Destinos.Text = "Destinos";
            // 
            // labelControl_Pasta_Trabalho
            // 
            this.labelControl_Pasta_Trabalho.Location = new System.Drawing.Point(12, 36);
            this.labelControl_Pasta_Trabalho.Name = "labelControl_Pasta_Trabalho";
            this.labelControl_Pasta_Trabalho.Size = new System.Drawing.Size(89, 13);
            this.labelControl_Pasta_Trabalho.TabIndex = 21;
            this.labelControl_Pasta_Trabalho.Text = "Pasta de trabalho:";
            // 
            // textEdit_Pasta_Trabalho
            // 
            this.textEdit_Pasta_Trabalho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Pasta_Trabalho.Location = new System.Drawing.Point(140, 33);
            this.textEdit_Pasta_Trabalho.Name = "textEdit_Pasta_Trabalho";
            this.textEdit_Pasta_Trabalho.Size = new System.Drawing.Size(481, 20);
            this.textEdit_Pasta_Trabalho.TabIndex = 22;
            // 
            // labelControl_Mascara
            // 
            this.labelControl_Mascara.Location = new System.Drawing.Point(12, 62);
            this.labelControl_Mascara.Name = "labelControl_Mascara";
            this.labelControl_Mascara.Size = new System.Drawing.Size(85, 13);
            this.labelControl_Mascara.TabIndex = 23;
            this.labelControl_Mascara.Text = "Nome do arquivo:";
            // 
            // textEdit_Mascara
            // 
            this.textEdit_Mascara.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Mascara.Location = new System.Drawing.Point(140, 59);
            this.textEdit_Mascara.Name = "textEdit_Mascara";
            this.textEdit_Mascara.Size = new System.Drawing.Size(481, 20);
            this.textEdit_Mascara.TabIndex = 24;
            // 
            // labelControl_Mascara_Previa
            // 
            this.labelControl_Mascara_Previa.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Mascara_Previa.Appearance.Options.UseTextOptions = true;
            this.labelControl_Mascara_Previa.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Mascara_Previa.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Mascara_Previa.Location = new System.Drawing.Point(140, 84);
            this.labelControl_Mascara_Previa.Name = "labelControl_Mascara_Previa";
            this.labelControl_Mascara_Previa.Size = new System.Drawing.Size(481, 0);
            this.labelControl_Mascara_Previa.TabIndex = 25;
            // 
            // labelControl_Compressao
            // 
            this.labelControl_Compressao.Location = new System.Drawing.Point(12, 112);
            this.labelControl_Compressao.Name = "labelControl_Compressao";
            this.labelControl_Compressao.Size = new System.Drawing.Size(100, 13);
            this.labelControl_Compressao.TabIndex = 26;
            this.labelControl_Compressao.Text = "Compressão do SQL:";
            // 
            // comboBoxEdit_Compressao
            // 
            this.comboBoxEdit_Compressao.Location = new System.Drawing.Point(140, 109);
            this.comboBoxEdit_Compressao.Name = "comboBoxEdit_Compressao";
            this.comboBoxEdit_Compressao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Compressao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Compressao.Size = new System.Drawing.Size(220, 20);
            this.comboBoxEdit_Compressao.TabIndex = 27;
            // 
            // labelControl_Zip
            // 
            this.labelControl_Zip.Location = new System.Drawing.Point(12, 138);
            this.labelControl_Zip.Name = "labelControl_Zip";
            this.labelControl_Zip.Size = new System.Drawing.Size(88, 13);
            this.labelControl_Zip.TabIndex = 28;
            this.labelControl_Zip.Text = "Compactação ZIP:";
            // 
            // comboBoxEdit_Zip
            // 
            this.comboBoxEdit_Zip.Location = new System.Drawing.Point(140, 135);
            this.comboBoxEdit_Zip.Name = "comboBoxEdit_Zip";
            this.comboBoxEdit_Zip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Zip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Zip.Size = new System.Drawing.Size(220, 20);
            this.comboBoxEdit_Zip.TabIndex = 29;
            // 
            // labelControl_Zip_Nivel
            // 
            this.labelControl_Zip_Nivel.Location = new System.Drawing.Point(376, 138);
            this.labelControl_Zip_Nivel.Name = "labelControl_Zip_Nivel";
            this.labelControl_Zip_Nivel.Size = new System.Drawing.Size(27, 13);
            this.labelControl_Zip_Nivel.TabIndex = 30;
            this.labelControl_Zip_Nivel.Text = "Nível:";
            // 
            // spinEdit_Zip_Nivel
            // 
            this.spinEdit_Zip_Nivel.EditValue = new decimal(new int[] {
            6,
            0,
            0,
            0});
            this.spinEdit_Zip_Nivel.Location = new System.Drawing.Point(412, 135);
            this.spinEdit_Zip_Nivel.Name = "spinEdit_Zip_Nivel";
            this.spinEdit_Zip_Nivel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Zip_Nivel.Properties.IsFloatValue = false;
            this.spinEdit_Zip_Nivel.Properties.MaxValue = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.spinEdit_Zip_Nivel.Size = new System.Drawing.Size(60, 20);
            this.spinEdit_Zip_Nivel.TabIndex = 31;
            // 
            // labelControl_Zip_Senha
            // 
            this.labelControl_Zip_Senha.Location = new System.Drawing.Point(12, 164);
            this.labelControl_Zip_Senha.Name = "labelControl_Zip_Senha";
            this.labelControl_Zip_Senha.Size = new System.Drawing.Size(68, 13);
            this.labelControl_Zip_Senha.TabIndex = 32;
            this.labelControl_Zip_Senha.Text = "Senha do ZIP:";
            // 
            // textEdit_Zip_Senha
            // 
            this.textEdit_Zip_Senha.Location = new System.Drawing.Point(140, 161);
            this.textEdit_Zip_Senha.Name = "textEdit_Zip_Senha";
            this.textEdit_Zip_Senha.Properties.PasswordChar = '*';
            this.textEdit_Zip_Senha.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Zip_Senha.TabIndex = 33;
            // 
            // labelControl_Zip_Senha_Situacao
            // 
            this.labelControl_Zip_Senha_Situacao.Location = new System.Drawing.Point(370, 164);
            this.labelControl_Zip_Senha_Situacao.Name = "labelControl_Zip_Senha_Situacao";
            this.labelControl_Zip_Senha_Situacao.Size = new System.Drawing.Size(51, 13);
            this.labelControl_Zip_Senha_Situacao.TabIndex = 34;
            this.labelControl_Zip_Senha_Situacao.Text = "sem senha";
            // 
            // checkEdit_Zip_Remover_Senha
            // 
            this.checkEdit_Zip_Remover_Senha.Location = new System.Drawing.Point(480, 161);
            this.checkEdit_Zip_Remover_Senha.Name = "checkEdit_Zip_Remover_Senha";
            this.checkEdit_Zip_Remover_Senha.Properties.Caption = "Remover a senha";
            this.checkEdit_Zip_Remover_Senha.Size = new System.Drawing.Size(128, 20);
            this.checkEdit_Zip_Remover_Senha.TabIndex = 35;
            // 
            // checkEdit_Copy_Only
            // 
            this.checkEdit_Copy_Only.EditValue = true;
            this.checkEdit_Copy_Only.Location = new System.Drawing.Point(140, 189);
            this.checkEdit_Copy_Only.Name = "checkEdit_Copy_Only";
            this.checkEdit_Copy_Only.Properties.Caption = "Backup independente (COPY_ONLY)";
            this.checkEdit_Copy_Only.Size = new System.Drawing.Size(230, 20);
            this.checkEdit_Copy_Only.TabIndex = 36;
            // 
            // checkEdit_Checksum
            // 
            this.checkEdit_Checksum.EditValue = true;
            this.checkEdit_Checksum.Location = new System.Drawing.Point(380, 189);
            this.checkEdit_Checksum.Name = "checkEdit_Checksum";
            this.checkEdit_Checksum.Properties.Caption = "Conferir páginas (CHECKSUM)";
            this.checkEdit_Checksum.Size = new System.Drawing.Size(228, 20);
            this.checkEdit_Checksum.TabIndex = 37;
            // 
            // checkEdit_Verificar
            // 
            this.checkEdit_Verificar.EditValue = true;
            this.checkEdit_Verificar.Location = new System.Drawing.Point(140, 215);
            this.checkEdit_Verificar.Name = "checkEdit_Verificar";
            this.checkEdit_Verificar.Properties.Caption = "Conferir o backup depois de gravar (RESTORE VERIFYONLY)";
            this.checkEdit_Verificar.Size = new System.Drawing.Size(468, 20);
            this.checkEdit_Verificar.TabIndex = 61;
            // 
            // groupControl_Arquivo
            // 
            this.groupControl_Arquivo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Arquivo.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Pasta_Trabalho);
            this.groupControl_Arquivo.Controls.Add(this.textEdit_Pasta_Trabalho);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Mascara);
            this.groupControl_Arquivo.Controls.Add(this.textEdit_Mascara);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Mascara_Previa);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Compressao);
            this.groupControl_Arquivo.Controls.Add(this.comboBoxEdit_Compressao);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Zip);
            this.groupControl_Arquivo.Controls.Add(this.comboBoxEdit_Zip);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Zip_Nivel);
            this.groupControl_Arquivo.Controls.Add(this.spinEdit_Zip_Nivel);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Zip_Senha);
            this.groupControl_Arquivo.Controls.Add(this.textEdit_Zip_Senha);
            this.groupControl_Arquivo.Controls.Add(this.labelControl_Zip_Senha_Situacao);
            this.groupControl_Arquivo.Controls.Add(this.checkEdit_Zip_Remover_Senha);
            this.groupControl_Arquivo.Controls.Add(this.checkEdit_Copy_Only);
            this.groupControl_Arquivo.Controls.Add(this.checkEdit_Checksum);
            this.groupControl_Arquivo.Controls.Add(this.checkEdit_Verificar);
            this.groupControl_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Arquivo.Location = new System.Drawing.Point(0, 190);
            this.groupControl_Arquivo.Name = "groupControl_Arquivo";
            this.groupControl_Arquivo.Size = new System.Drawing.Size(633, 248);
            this.groupControl_Arquivo.TabIndex = 38;
            this.groupControl_Arquivo.Text = "Arquivo";
            // 
            // labelControl_Email_Quando
            // 
            this.labelControl_Email_Quando.Location = new System.Drawing.Point(12, 36);
            this.labelControl_Email_Quando.Name = "labelControl_Email_Quando";
            this.labelControl_Email_Quando.Size = new System.Drawing.Size(84, 13);
            this.labelControl_Email_Quando.TabIndex = 39;
            this.labelControl_Email_Quando.Text = "Avisar por e-mail:";
            // 
            // comboBoxEdit_Email_Quando
            // 
            this.comboBoxEdit_Email_Quando.Location = new System.Drawing.Point(140, 33);
            this.comboBoxEdit_Email_Quando.Name = "comboBoxEdit_Email_Quando";
            this.comboBoxEdit_Email_Quando.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Email_Quando.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Email_Quando.Size = new System.Drawing.Size(220, 20);
            this.comboBoxEdit_Email_Quando.TabIndex = 40;
            // 
            // labelControl_Email_Pendente
            // 
            this.labelControl_Email_Pendente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Email_Pendente.Appearance.Options.UseTextOptions = true;
            this.labelControl_Email_Pendente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Email_Pendente.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Email_Pendente.Location = new System.Drawing.Point(370, 28);
            this.labelControl_Email_Pendente.Name = "labelControl_Email_Pendente";
            this.labelControl_Email_Pendente.Size = new System.Drawing.Size(251, 26);
            this.labelControl_Email_Pendente.TabIndex = 41;
            this.labelControl_Email_Pendente.Text = "Sai pela Caixa de Saída da conta: o serviço SENDMAIL dela precisa estar agendado.";
            // 
            // labelControl_Email_Conta
            // 
            this.labelControl_Email_Conta.Location = new System.Drawing.Point(12, 62);
            this.labelControl_Email_Conta.Name = "labelControl_Email_Conta";
            this.labelControl_Email_Conta.Size = new System.Drawing.Size(33, 13);
            this.labelControl_Email_Conta.TabIndex = 42;
            this.labelControl_Email_Conta.Text = "Conta:";
            // 
            // comboBoxEdit_Email_Conta
            // 
            this.comboBoxEdit_Email_Conta.Location = new System.Drawing.Point(140, 59);
            this.comboBoxEdit_Email_Conta.Name = "comboBoxEdit_Email_Conta";
            this.comboBoxEdit_Email_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Email_Conta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Email_Conta.Size = new System.Drawing.Size(330, 20);
            this.comboBoxEdit_Email_Conta.TabIndex = 43;
            // 
            // labelControl_Email_Para
            // 
            this.labelControl_Email_Para.Location = new System.Drawing.Point(12, 88);
            this.labelControl_Email_Para.Name = "labelControl_Email_Para";
            this.labelControl_Email_Para.Size = new System.Drawing.Size(67, 13);
            this.labelControl_Email_Para.TabIndex = 44;
            this.labelControl_Email_Para.Text = "Destinatários:";
            // 
            // textEdit_Email_Para
            // 
            this.textEdit_Email_Para.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Email_Para.Location = new System.Drawing.Point(140, 85);
            this.textEdit_Email_Para.Name = "textEdit_Email_Para";
            this.textEdit_Email_Para.Size = new System.Drawing.Size(481, 20);
            this.textEdit_Email_Para.TabIndex = 45;
            // 
            // groupControl_Aviso
            // 
            this.groupControl_Aviso.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Aviso.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Aviso.Controls.Add(this.labelControl_Email_Quando);
            this.groupControl_Aviso.Controls.Add(this.comboBoxEdit_Email_Quando);
            this.groupControl_Aviso.Controls.Add(this.labelControl_Email_Pendente);
            this.groupControl_Aviso.Controls.Add(this.labelControl_Email_Conta);
            this.groupControl_Aviso.Controls.Add(this.comboBoxEdit_Email_Conta);
            this.groupControl_Aviso.Controls.Add(this.labelControl_Email_Para);
            this.groupControl_Aviso.Controls.Add(this.textEdit_Email_Para);
            this.groupControl_Aviso.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Aviso.Location = new System.Drawing.Point(0, 412);
            this.groupControl_Aviso.Name = "groupControl_Aviso";
            this.groupControl_Aviso.Size = new System.Drawing.Size(633, 118);
            this.groupControl_Aviso.TabIndex = 46;
            this.groupControl_Aviso.Text = "Aviso por e-mail";
            // 
            // labelControl_Servidor_Dica
            // 
            this.labelControl_Servidor_Dica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Servidor_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Servidor_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Servidor_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Servidor_Dica.Location = new System.Drawing.Point(12, 30);
            this.labelControl_Servidor_Dica.Name = "labelControl_Servidor_Dica";
            this.labelControl_Servidor_Dica.Size = new System.Drawing.Size(609, 26);
            this.labelControl_Servidor_Dica.TabIndex = 47;
            this.labelControl_Servidor_Dica.Text = resources.GetString("labelControl_Servidor_Dica.Text");
            // 
            // labelControl_Chave
            // 
            this.labelControl_Chave.Location = new System.Drawing.Point(12, 72);
            this.labelControl_Chave.Name = "labelControl_Chave";
            this.labelControl_Chave.Size = new System.Drawing.Size(77, 13);
            this.labelControl_Chave.TabIndex = 48;
            this.labelControl_Chave.Text = "Chave do perfil:";
            // 
            // textEdit_Chave
            // 
            this.textEdit_Chave.Location = new System.Drawing.Point(140, 69);
            this.textEdit_Chave.Name = "textEdit_Chave";
            this.textEdit_Chave.Properties.ReadOnly = true;
            this.textEdit_Chave.Size = new System.Drawing.Size(330, 20);
            this.textEdit_Chave.TabIndex = 49;
            this.textEdit_Chave.TabStop = false;
            // 
            // memoEdit_Linha_Comando
            // 
            this.memoEdit_Linha_Comando.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Linha_Comando.Location = new System.Drawing.Point(12, 95);
            this.memoEdit_Linha_Comando.Name = "memoEdit_Linha_Comando";
            this.memoEdit_Linha_Comando.Properties.ReadOnly = true;
            this.memoEdit_Linha_Comando.Size = new System.Drawing.Size(609, 40);
            this.memoEdit_Linha_Comando.TabIndex = 50;
            this.memoEdit_Linha_Comando.TabStop = false;
            // 
            // simpleButton_Copiar_Linha
            // 
            this.simpleButton_Copiar_Linha.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Linha.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Linha.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Linha.Location = new System.Drawing.Point(12, 141);
            this.simpleButton_Copiar_Linha.Name = "simpleButton_Copiar_Linha";
            this.simpleButton_Copiar_Linha.Size = new System.Drawing.Size(200, 30);
            this.simpleButton_Copiar_Linha.TabIndex = 51;
            this.simpleButton_Copiar_Linha.Text = "Copiar linha de comando";
            // 
            // simpleButton_Copiar_Teste
            // 
            this.simpleButton_Copiar_Teste.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Copiar_Teste.ImageOptions.SvgImage")));
            this.simpleButton_Copiar_Teste.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Copiar_Teste.Location = new System.Drawing.Point(218, 141);
            this.simpleButton_Copiar_Teste.Name = "simpleButton_Copiar_Teste";
            this.simpleButton_Copiar_Teste.Size = new System.Drawing.Size(230, 30);
            this.simpleButton_Copiar_Teste.TabIndex = 52;
            this.simpleButton_Copiar_Teste.Text = "Copiar linha de teste (/TEST)";
            // 
            // labelControl_Responsaveis_Dica
            // 
            this.labelControl_Responsaveis_Dica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl_Responsaveis_Dica.Appearance.Options.UseTextOptions = true;
            this.labelControl_Responsaveis_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Responsaveis_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Responsaveis_Dica.Location = new System.Drawing.Point(12, 30);
            this.labelControl_Responsaveis_Dica.Name = "labelControl_Responsaveis_Dica";
            this.labelControl_Responsaveis_Dica.Size = new System.Drawing.Size(609, 26);
            this.labelControl_Responsaveis_Dica.TabIndex = 65;
            this.labelControl_Responsaveis_Dica.Text = "Colaboradores com e-mail comercial (pelo menos um). Quando o backup falha, cada um recebe um lembrete no sistema, ao entrar, e o aviso por e-mail, junto com os endereços acima.";
            // 
            // repositoryItemCheckEdit_Responsavel_Usuario
            // 
            this.repositoryItemCheckEdit_Responsavel_Usuario.AutoHeight = false;
            this.repositoryItemCheckEdit_Responsavel_Usuario.Name = "repositoryItemCheckEdit_Responsavel_Usuario";
            // 
            // gridControl_Responsaveis
            // 
            this.gridControl_Responsaveis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Responsaveis.Location = new System.Drawing.Point(12, 62);
            this.gridControl_Responsaveis.MainView = this.gridView_Responsaveis;
            this.gridControl_Responsaveis.Name = "gridControl_Responsaveis";
            this.gridControl_Responsaveis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit_Responsavel_Usuario});
            this.gridControl_Responsaveis.Size = new System.Drawing.Size(483, 116);
            this.gridControl_Responsaveis.TabIndex = 66;
            this.gridControl_Responsaveis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Responsaveis});
            // 
            // gridView_Responsaveis
            // 
            this.gridView_Responsaveis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Responsavel_Nome,
            this.gridColumn_Responsavel_Email,
            this.gridColumn_Responsavel_Usuario});
            this.gridView_Responsaveis.GridControl = this.gridControl_Responsaveis;
            this.gridView_Responsaveis.Name = "gridView_Responsaveis";
            this.gridView_Responsaveis.OptionsBehavior.Editable = false;
            this.gridView_Responsaveis.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Responsavel_Nome
            // 
            this.gridColumn_Responsavel_Nome.Caption = "Colaborador";
            this.gridColumn_Responsavel_Nome.FieldName = "Colaborador_Nome";
            this.gridColumn_Responsavel_Nome.Name = "gridColumn_Responsavel_Nome";
            this.gridColumn_Responsavel_Nome.Visible = true;
            this.gridColumn_Responsavel_Nome.VisibleIndex = 0;
            this.gridColumn_Responsavel_Nome.Width = 180;
            // 
            // gridColumn_Responsavel_Email
            // 
            this.gridColumn_Responsavel_Email.Caption = "E-mail comercial";
            this.gridColumn_Responsavel_Email.FieldName = "Email_Comercial";
            this.gridColumn_Responsavel_Email.Name = "gridColumn_Responsavel_Email";
            this.gridColumn_Responsavel_Email.Visible = true;
            this.gridColumn_Responsavel_Email.VisibleIndex = 1;
            this.gridColumn_Responsavel_Email.Width = 200;
            // 
            // gridColumn_Responsavel_Usuario
            // 
            this.gridColumn_Responsavel_Usuario.Caption = "Vê o lembrete";
            this.gridColumn_Responsavel_Usuario.ColumnEdit = this.repositoryItemCheckEdit_Responsavel_Usuario;
            this.gridColumn_Responsavel_Usuario.FieldName = "Tem_Usuario";
            this.gridColumn_Responsavel_Usuario.Name = "gridColumn_Responsavel_Usuario";
            this.gridColumn_Responsavel_Usuario.ToolTip = "Tem usuário ativo ligado ao colaborador. Sem usuário, o lembrete não aparece para ninguém: ele recebe só o e-mail.";
            this.gridColumn_Responsavel_Usuario.Visible = true;
            this.gridColumn_Responsavel_Usuario.VisibleIndex = 2;
            this.gridColumn_Responsavel_Usuario.Width = 80;
            // 
            // simpleButton_Responsavel_Adicionar
            // 
            this.simpleButton_Responsavel_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Responsavel_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Responsavel_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Responsavel_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Responsavel_Adicionar.Location = new System.Drawing.Point(503, 62);
            this.simpleButton_Responsavel_Adicionar.Name = "simpleButton_Responsavel_Adicionar";
            this.simpleButton_Responsavel_Adicionar.Size = new System.Drawing.Size(118, 30);
            this.simpleButton_Responsavel_Adicionar.TabIndex = 67;
            this.simpleButton_Responsavel_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Responsavel_Remover
            // 
            this.simpleButton_Responsavel_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Responsavel_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Responsavel_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Responsavel_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Responsavel_Remover.Location = new System.Drawing.Point(503, 98);
            this.simpleButton_Responsavel_Remover.Name = "simpleButton_Responsavel_Remover";
            this.simpleButton_Responsavel_Remover.Size = new System.Drawing.Size(118, 30);
            this.simpleButton_Responsavel_Remover.TabIndex = 68;
            this.simpleButton_Responsavel_Remover.Text = "Remover";
            // 
            // groupControl_Responsaveis
            // 
            this.groupControl_Responsaveis.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Responsaveis.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Responsaveis.Controls.Add(this.labelControl_Responsaveis_Dica);
            this.groupControl_Responsaveis.Controls.Add(this.gridControl_Responsaveis);
            this.groupControl_Responsaveis.Controls.Add(this.simpleButton_Responsavel_Adicionar);
            this.groupControl_Responsaveis.Controls.Add(this.simpleButton_Responsavel_Remover);
            this.groupControl_Responsaveis.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Responsaveis.Location = new System.Drawing.Point(0, 530);
            this.groupControl_Responsaveis.Name = "groupControl_Responsaveis";
            this.groupControl_Responsaveis.Size = new System.Drawing.Size(633, 190);
            this.groupControl_Responsaveis.TabIndex = 69;
            this.groupControl_Responsaveis.Text = "Responsáveis";
            // 
            // groupControl_Servidor
            // 
            this.groupControl_Servidor.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Servidor.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Servidor.Controls.Add(this.labelControl_Servidor_Dica);
            this.groupControl_Servidor.Controls.Add(this.labelControl_Chave);
            this.groupControl_Servidor.Controls.Add(this.textEdit_Chave);
            this.groupControl_Servidor.Controls.Add(this.memoEdit_Linha_Comando);
            this.groupControl_Servidor.Controls.Add(this.simpleButton_Copiar_Linha);
            this.groupControl_Servidor.Controls.Add(this.simpleButton_Copiar_Teste);
            this.groupControl_Servidor.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupControl_Servidor.Location = new System.Drawing.Point(0, 530);
            this.groupControl_Servidor.Name = "groupControl_Servidor";
            this.groupControl_Servidor.Size = new System.Drawing.Size(633, 182);
            this.groupControl_Servidor.TabIndex = 53;
            this.groupControl_Servidor.Text = "Execução no servidor";
            // 
            // gridControl_Execucoes
            // 
            this.gridControl_Execucoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.gridControl_Execucoes.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Execucoes.MainView = this.gridView_Execucoes;
            this.gridControl_Execucoes.Name = "gridControl_Execucoes";
            this.gridControl_Execucoes.Size = new System.Drawing.Size(366, 240);
            this.gridControl_Execucoes.TabIndex = 54;
            this.gridControl_Execucoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Execucoes});
            // 
            // gridView_Execucoes
            // 
            this.gridView_Execucoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Exec_Inicio,
            this.gridColumn_Exec_Tipo,
            this.gridColumn_Exec_Situacao,
            this.gridColumn_Exec_Duracao});
            this.gridView_Execucoes.GridControl = this.gridControl_Execucoes;
            this.gridView_Execucoes.Name = "gridView_Execucoes";
            this.gridView_Execucoes.OptionsBehavior.Editable = false;
            this.gridView_Execucoes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Exec_Inicio
            // 
            this.gridColumn_Exec_Inicio.Caption = "Início";
            this.gridColumn_Exec_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Exec_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Exec_Inicio.FieldName = "bkex_inicio";
            this.gridColumn_Exec_Inicio.Name = "gridColumn_Exec_Inicio";
            this.gridColumn_Exec_Inicio.Visible = true;
            this.gridColumn_Exec_Inicio.VisibleIndex = 0;
            this.gridColumn_Exec_Inicio.Width = 120;
            // 
            // gridColumn_Exec_Tipo
            // 
            this.gridColumn_Exec_Tipo.Caption = "Tipo";
            this.gridColumn_Exec_Tipo.FieldName = "tipo";
            this.gridColumn_Exec_Tipo.Name = "gridColumn_Exec_Tipo";
            this.gridColumn_Exec_Tipo.Visible = true;
            this.gridColumn_Exec_Tipo.VisibleIndex = 1;
            this.gridColumn_Exec_Tipo.Width = 60;
            // 
            // gridColumn_Exec_Situacao
            // 
            this.gridColumn_Exec_Situacao.Caption = "Situação";
            this.gridColumn_Exec_Situacao.FieldName = "situacao";
            this.gridColumn_Exec_Situacao.Name = "gridColumn_Exec_Situacao";
            this.gridColumn_Exec_Situacao.Visible = true;
            this.gridColumn_Exec_Situacao.VisibleIndex = 2;
            this.gridColumn_Exec_Situacao.Width = 90;
            // 
            // gridColumn_Exec_Duracao
            // 
            this.gridColumn_Exec_Duracao.Caption = "Duração";
            this.gridColumn_Exec_Duracao.FieldName = "duracao";
            this.gridColumn_Exec_Duracao.Name = "gridColumn_Exec_Duracao";
            this.gridColumn_Exec_Duracao.Visible = true;
            this.gridColumn_Exec_Duracao.VisibleIndex = 3;
            this.gridColumn_Exec_Duracao.Width = 70;
            // 
            // memoEdit_Resumo
            // 
            this.memoEdit_Resumo.Dock = System.Windows.Forms.DockStyle.Top;
            this.memoEdit_Resumo.Location = new System.Drawing.Point(2, 263);
            this.memoEdit_Resumo.Name = "memoEdit_Resumo";
            this.memoEdit_Resumo.Properties.ReadOnly = true;
            this.memoEdit_Resumo.Size = new System.Drawing.Size(366, 140);
            this.memoEdit_Resumo.TabIndex = 55;
            this.memoEdit_Resumo.TabStop = false;
            // 
            // gridControl_Arquivos
            // 
            this.gridControl_Arquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Arquivos.Location = new System.Drawing.Point(2, 403);
            this.gridControl_Arquivos.MainView = this.gridView_Arquivos;
            this.gridControl_Arquivos.Name = "gridControl_Arquivos";
            this.gridControl_Arquivos.Size = new System.Drawing.Size(366, 307);
            this.gridControl_Arquivos.TabIndex = 56;
            this.gridControl_Arquivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Arquivos});
            // 
            // gridView_Arquivos
            // 
            this.gridView_Arquivos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Arq_Base,
            this.gridColumn_Arq_Local,
            this.gridColumn_Arq_Caminho,
            this.gridColumn_Arq_Tamanho,
            this.gridColumn_Arq_Duracao,
            this.gridColumn_Arq_Situacao,
            this.gridColumn_Arq_Apagado});
            this.gridView_Arquivos.GridControl = this.gridControl_Arquivos;
            this.gridView_Arquivos.Name = "gridView_Arquivos";
            this.gridView_Arquivos.OptionsBehavior.Editable = false;
            this.gridView_Arquivos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Arq_Base
            // 
            this.gridColumn_Arq_Base.Caption = "Base";
            this.gridColumn_Arq_Base.FieldName = "bkea_base";
            this.gridColumn_Arq_Base.Name = "gridColumn_Arq_Base";
            this.gridColumn_Arq_Base.Visible = true;
            this.gridColumn_Arq_Base.VisibleIndex = 0;
            this.gridColumn_Arq_Base.Width = 90;
            // 
            // gridColumn_Arq_Local
            // 
            this.gridColumn_Arq_Local.Caption = "Local";
            this.gridColumn_Arq_Local.FieldName = "local";
            this.gridColumn_Arq_Local.Name = "gridColumn_Arq_Local";
            this.gridColumn_Arq_Local.Visible = true;
            this.gridColumn_Arq_Local.VisibleIndex = 1;
            this.gridColumn_Arq_Local.Width = 100;
            // 
            // gridColumn_Arq_Caminho
            // 
            this.gridColumn_Arq_Caminho.Caption = "Arquivo";
            this.gridColumn_Arq_Caminho.FieldName = "bkea_caminho";
            this.gridColumn_Arq_Caminho.Name = "gridColumn_Arq_Caminho";
            this.gridColumn_Arq_Caminho.Visible = true;
            this.gridColumn_Arq_Caminho.VisibleIndex = 2;
            this.gridColumn_Arq_Caminho.Width = 220;
            // 
            // gridColumn_Arq_Tamanho
            // 
            this.gridColumn_Arq_Tamanho.Caption = "Tamanho (MB)";
            this.gridColumn_Arq_Tamanho.DisplayFormat.FormatString = "n1";
            this.gridColumn_Arq_Tamanho.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Arq_Tamanho.FieldName = "tamanho_mb";
            this.gridColumn_Arq_Tamanho.Name = "gridColumn_Arq_Tamanho";
            this.gridColumn_Arq_Tamanho.Visible = true;
            this.gridColumn_Arq_Tamanho.VisibleIndex = 3;
            this.gridColumn_Arq_Tamanho.Width = 80;
            // 
            // gridColumn_Arq_Duracao
            // 
            this.gridColumn_Arq_Duracao.Caption = "Duração";
            this.gridColumn_Arq_Duracao.FieldName = "duracao";
            this.gridColumn_Arq_Duracao.Name = "gridColumn_Arq_Duracao";
            this.gridColumn_Arq_Duracao.Visible = true;
            this.gridColumn_Arq_Duracao.VisibleIndex = 4;
            this.gridColumn_Arq_Duracao.Width = 60;
            // 
            // gridColumn_Arq_Situacao
            // 
            this.gridColumn_Arq_Situacao.Caption = "Situação";
            this.gridColumn_Arq_Situacao.FieldName = "situacao";
            this.gridColumn_Arq_Situacao.Name = "gridColumn_Arq_Situacao";
            this.gridColumn_Arq_Situacao.Visible = true;
            this.gridColumn_Arq_Situacao.VisibleIndex = 5;
            this.gridColumn_Arq_Situacao.Width = 60;
            // 
            // gridColumn_Arq_Apagado
            // 
            this.gridColumn_Arq_Apagado.Caption = "Apagado pela retenção";
            this.gridColumn_Arq_Apagado.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Arq_Apagado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Arq_Apagado.FieldName = "bkea_data_exclusao";
            this.gridColumn_Arq_Apagado.Name = "gridColumn_Arq_Apagado";
            this.gridColumn_Arq_Apagado.Visible = true;
            this.gridColumn_Arq_Apagado.VisibleIndex = 6;
            this.gridColumn_Arq_Apagado.Width = 110;
            // 
            // groupControl_Historico
            // 
            this.groupControl_Historico.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl_Historico.AppearanceCaption.Options.UseFont = true;
            this.groupControl_Historico.Controls.Add(this.gridControl_Arquivos);
            this.groupControl_Historico.Controls.Add(this.memoEdit_Resumo);
            this.groupControl_Historico.Controls.Add(this.gridControl_Execucoes);
            this.groupControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Historico.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Historico.Name = "groupControl_Historico";
            this.groupControl_Historico.Size = new System.Drawing.Size(370, 712);
            this.groupControl_Historico.TabIndex = 57;
            this.groupControl_Historico.Text = "Histórico de execuções";
            // 
            // xtraScrollableControl_Perfil
            // 
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Servidor);
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Responsaveis);
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Aviso);
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Arquivo);
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Destinos);
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Bases);
            this.xtraScrollableControl_Perfil.Controls.Add(this.groupControl_Perfil);
            this.xtraScrollableControl_Perfil.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl_Perfil.Location = new System.Drawing.Point(0, 0);
            this.xtraScrollableControl_Perfil.Name = "xtraScrollableControl_Perfil";
            this.xtraScrollableControl_Perfil.Size = new System.Drawing.Size(650, 712);
            this.xtraScrollableControl_Perfil.TabIndex = 58;
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 48);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            // 
            // splitContainerControl_Principal.Panel1
            // 
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.xtraScrollableControl_Perfil);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Principal.Panel2
            // 
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.groupControl_Historico);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1030, 712);
            this.splitContainerControl_Principal.SplitterPosition = 650;
            this.splitContainerControl_Principal.TabIndex = 59;
            this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // fluentDesignFormContainer1
            // 
            this.fluentDesignFormContainer1.Controls.Add(this.splitContainerControl_Principal);
            this.fluentDesignFormContainer1.Controls.Add(this.panelControl_Topo);
            this.fluentDesignFormContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer1.Location = new System.Drawing.Point(250, 31);
            this.fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
            this.fluentDesignFormContainer1.Size = new System.Drawing.Size(1030, 760);
            this.fluentDesignFormContainer1.TabIndex = 0;
            // 
            // accordionControl_Perfis
            // 
            this.accordionControl_Perfis.AllowItemSelection = true;
            this.accordionControl_Perfis.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Perfis.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Perfis});
            this.accordionControl_Perfis.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Perfis.Name = "accordionControl_Perfis";
            this.accordionControl_Perfis.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Perfis.Size = new System.Drawing.Size(250, 760);
            this.accordionControl_Perfis.TabIndex = 1;
            // 
            // accordionControlElement_Perfis
            // 
            this.accordionControlElement_Perfis.Expanded = true;
            this.accordionControlElement_Perfis.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Perfis.ImageOptions.SvgImage")));
            this.accordionControlElement_Perfis.Name = "accordionControlElement_Perfis";
            this.accordionControlElement_Perfis.Text = "Perfis de Backup";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(1280, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            // 
            // frmConfiguracao_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 791);
            this.ControlContainer = this.fluentDesignFormContainer1;
            this.Controls.Add(this.fluentDesignFormContainer1);
            this.Controls.Add(this.accordionControl_Perfis);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmConfiguracao_Backup";
            this.NavigationControl = this.accordionControl_Perfis;
            this.Text = "Configuração de Backup";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            this.panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.toggleSwitch_Ativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Alerta_Horas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Perfil)).EndInit();
            this.groupControl_Perfil.ResumeLayout(false);
            this.groupControl_Perfil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Selecao_Bases.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Incluir)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Bases)).EndInit();
            this.groupControl_Bases.ResumeLayout(false);
            this.groupControl_Bases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Dias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit_Minimo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Destino_Ativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Destinos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Destinos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Destinos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit_Responsavel_Usuario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Responsaveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Responsaveis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Responsaveis)).EndInit();
            this.groupControl_Destinos.ResumeLayout(false);
            this.groupControl_Responsaveis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Pasta_Trabalho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Mascara.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Compressao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Zip.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Zip_Nivel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Zip_Senha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Zip_Remover_Senha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Copy_Only.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Checksum.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Verificar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Arquivo)).EndInit();
            this.groupControl_Arquivo.ResumeLayout(false);
            this.groupControl_Arquivo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Email_Quando.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Email_Conta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email_Para.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Aviso)).EndInit();
            this.groupControl_Aviso.ResumeLayout(false);
            this.groupControl_Aviso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Chave.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Linha_Comando.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Servidor)).EndInit();
            this.groupControl_Servidor.ResumeLayout(false);
            this.groupControl_Servidor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Execucoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Execucoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Resumo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Arquivos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Historico)).EndInit();
            this.groupControl_Historico.ResumeLayout(false);
            this.xtraScrollableControl_Perfil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            this.fluentDesignFormContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Perfis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Novo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recarregar;
        private DevExpress.XtraEditors.LabelControl labelControl_Titulo;
        private DevExpress.XtraEditors.PanelControl panelControl_Topo;
        private DevExpress.XtraEditors.LabelControl labelControl_Nome;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ToggleSwitch toggleSwitch_Ativo;
        private DevExpress.XtraEditors.LabelControl labelControl_Descricao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Descricao;
        private DevExpress.XtraEditors.LabelControl labelControl_Alerta_Horas;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Alerta_Horas;
        private DevExpress.XtraEditors.LabelControl labelControl_Alerta_Horas_Dica;
        private DevExpress.XtraEditors.GroupControl groupControl_Perfil;
        private DevExpress.XtraEditors.LabelControl labelControl_Selecao_Bases;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Selecao_Bases;
        private DevExpress.XtraEditors.LabelControl labelControl_Bases_Dica;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Incluir;
        private DevExpress.XtraGrid.GridControl gridControl_Bases;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bases;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Incluir;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base_Estado;
        private DevExpress.XtraEditors.GroupControl groupControl_Bases;
        private DevExpress.XtraEditors.LabelControl labelControl_Destinos_Dica;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Dias;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit_Minimo;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Destino_Ativo;
        private DevExpress.XtraGrid.GridControl gridControl_Destinos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Destinos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Dias;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Minimo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Ativo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino_Tipo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Destino_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Destino_Remoto;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Destino_Remover;
        private DevExpress.XtraEditors.GroupControl groupControl_Destinos;
        private DevExpress.XtraEditors.GroupControl groupControl_Responsaveis;
        private DevExpress.XtraEditors.LabelControl labelControl_Responsaveis_Dica;
        private DevExpress.XtraGrid.GridControl gridControl_Responsaveis;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Responsaveis;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Responsavel_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Responsavel_Email;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Responsavel_Usuario;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit_Responsavel_Usuario;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Responsavel_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Responsavel_Remover;
        private DevExpress.XtraEditors.LabelControl labelControl_Pasta_Trabalho;
        private DevExpress.XtraEditors.TextEdit textEdit_Pasta_Trabalho;
        private DevExpress.XtraEditors.LabelControl labelControl_Mascara;
        private DevExpress.XtraEditors.TextEdit textEdit_Mascara;
        private DevExpress.XtraEditors.LabelControl labelControl_Mascara_Previa;
        private DevExpress.XtraEditors.LabelControl labelControl_Compressao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Compressao;
        private DevExpress.XtraEditors.LabelControl labelControl_Zip;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Zip;
        private DevExpress.XtraEditors.LabelControl labelControl_Zip_Nivel;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Zip_Nivel;
        private DevExpress.XtraEditors.LabelControl labelControl_Zip_Senha;
        private DevExpress.XtraEditors.TextEdit textEdit_Zip_Senha;
        private DevExpress.XtraEditors.LabelControl labelControl_Zip_Senha_Situacao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Zip_Remover_Senha;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Copy_Only;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Checksum;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Verificar;
        private DevExpress.XtraEditors.GroupControl groupControl_Arquivo;
        private DevExpress.XtraEditors.LabelControl labelControl_Email_Quando;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Email_Quando;
        private DevExpress.XtraEditors.LabelControl labelControl_Email_Pendente;
        private DevExpress.XtraEditors.LabelControl labelControl_Email_Conta;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Email_Conta;
        private DevExpress.XtraEditors.LabelControl labelControl_Email_Para;
        private DevExpress.XtraEditors.TextEdit textEdit_Email_Para;
        private DevExpress.XtraEditors.GroupControl groupControl_Aviso;
        private DevExpress.XtraEditors.LabelControl labelControl_Servidor_Dica;
        private DevExpress.XtraEditors.LabelControl labelControl_Chave;
        private DevExpress.XtraEditors.TextEdit textEdit_Chave;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Linha_Comando;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Linha;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Copiar_Teste;
        private DevExpress.XtraEditors.GroupControl groupControl_Servidor;
        private DevExpress.XtraGrid.GridControl gridControl_Execucoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Execucoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Inicio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Tipo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Exec_Duracao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Resumo;
        private DevExpress.XtraGrid.GridControl gridControl_Arquivos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Arquivos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Local;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Caminho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Duracao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Arq_Apagado;
        private DevExpress.XtraEditors.GroupControl groupControl_Historico;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl_Perfil;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer1;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Perfis;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Perfis;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
    }
}
