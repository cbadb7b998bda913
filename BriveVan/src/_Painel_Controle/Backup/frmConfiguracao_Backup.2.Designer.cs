namespace BriveVan._Painel_Controle.Backup
{
    partial class frmConfiguracao_Backup
    {
        /// <summary> Required designer variable. </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> Required method for Designer support. </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmConfiguracao_Backup));
            simpleButton_Novo = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Excluir = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Recarregar = new DevExpress.XtraEditors.SimpleButton();
            labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            labelControl_Nome = new DevExpress.XtraEditors.LabelControl();
            textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            toggleSwitch_Ativo = new DevExpress.XtraEditors.ToggleSwitch();
            labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            memoEdit_Descricao = new DevExpress.XtraEditors.MemoEdit();
            labelControl_Alerta_Horas = new DevExpress.XtraEditors.LabelControl();
            spinEdit_Alerta_Horas = new DevExpress.XtraEditors.SpinEdit();
            labelControl_Alerta_Horas_Dica = new DevExpress.XtraEditors.LabelControl();
            groupControl_Perfil = new DevExpress.XtraEditors.GroupControl();
            labelControl_Selecao_Bases = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Selecao_Bases = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Bases_Dica = new DevExpress.XtraEditors.LabelControl();
            repositoryItemCheckEdit_Incluir = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridControl_Bases = new DevExpress.XtraGrid.GridControl();
            gridView_Bases = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Base_Incluir = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Base_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Base_Estado = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl_Bases = new DevExpress.XtraEditors.GroupControl();
            labelControl_Destinos_Dica = new DevExpress.XtraEditors.LabelControl();
            repositoryItemSpinEdit_Dias = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            repositoryItemSpinEdit_Minimo = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            repositoryItemCheckEdit_Destino_Ativo = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            gridControl_Destinos = new DevExpress.XtraGrid.GridControl();
            gridView_Destinos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Destino_Caminho = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Destino_Dias = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Destino_Minimo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Destino_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Destino_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            simpleButton_Destino_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Destino_Remoto = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Destino_Remover = new DevExpress.XtraEditors.SimpleButton();
            groupControl_Destinos = new DevExpress.XtraEditors.GroupControl();
            groupControl_Responsaveis = new DevExpress.XtraEditors.GroupControl();
            labelControl_Responsaveis_Dica = new DevExpress.XtraEditors.LabelControl();
            gridControl_Responsaveis = new DevExpress.XtraGrid.GridControl();
            gridView_Responsaveis = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Responsavel_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Responsavel_Email = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Responsavel_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            repositoryItemCheckEdit_Responsavel_Usuario = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            simpleButton_Responsavel_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Responsavel_Remover = new DevExpress.XtraEditors.SimpleButton();
            labelControl_Pasta_Trabalho = new DevExpress.XtraEditors.LabelControl();
            textEdit_Pasta_Trabalho = new DevExpress.XtraEditors.TextEdit();
            labelControl_Mascara = new DevExpress.XtraEditors.LabelControl();
            textEdit_Mascara = new DevExpress.XtraEditors.TextEdit();
            labelControl_Mascara_Previa = new DevExpress.XtraEditors.LabelControl();
            labelControl_Compressao = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Compressao = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Zip = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Zip = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Zip_Nivel = new DevExpress.XtraEditors.LabelControl();
            spinEdit_Zip_Nivel = new DevExpress.XtraEditors.SpinEdit();
            labelControl_Zip_Senha = new DevExpress.XtraEditors.LabelControl();
            textEdit_Zip_Senha = new DevExpress.XtraEditors.TextEdit();
            labelControl_Zip_Senha_Situacao = new DevExpress.XtraEditors.LabelControl();
            checkEdit_Zip_Remover_Senha = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Copy_Only = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Checksum = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Verificar = new DevExpress.XtraEditors.CheckEdit();
            groupControl_Arquivo = new DevExpress.XtraEditors.GroupControl();
            labelControl_Email_Quando = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Email_Quando = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Email_Pendente = new DevExpress.XtraEditors.LabelControl();
            labelControl_Email_Conta = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Email_Conta = new DevExpress.XtraEditors.ComboBoxEdit();
            labelControl_Email_Para = new DevExpress.XtraEditors.LabelControl();
            textEdit_Email_Para = new DevExpress.XtraEditors.TextEdit();
            groupControl_Aviso = new DevExpress.XtraEditors.GroupControl();
            labelControl_Servidor_Dica = new DevExpress.XtraEditors.LabelControl();
            labelControl_Chave = new DevExpress.XtraEditors.LabelControl();
            textEdit_Chave = new DevExpress.XtraEditors.TextEdit();
            memoEdit_Linha_Comando = new DevExpress.XtraEditors.MemoEdit();
            simpleButton_Copiar_Linha = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Copiar_Teste = new DevExpress.XtraEditors.SimpleButton();
            groupControl_Servidor = new DevExpress.XtraEditors.GroupControl();
            gridControl_Execucoes = new DevExpress.XtraGrid.GridControl();
            gridView_Execucoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Exec_Inicio = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Exec_Tipo = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Exec_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Exec_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            memoEdit_Resumo = new DevExpress.XtraEditors.MemoEdit();
            gridControl_Arquivos = new DevExpress.XtraGrid.GridControl();
            gridView_Arquivos = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn_Arq_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arq_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arq_Caminho = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arq_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arq_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arq_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn_Arq_Apagado = new DevExpress.XtraGrid.Columns.GridColumn();
            groupControl_Historico = new DevExpress.XtraEditors.GroupControl();
            xtraScrollableControl_Perfil = new DevExpress.XtraEditors.XtraScrollableControl();
            splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            fluentDesignFormContainer1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            accordionControl_Perfis = new DevExpress.XtraBars.Navigation.AccordionControl();
            accordionControlElement_Perfis = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(components);
            ((System.ComponentModel.ISupportInitialize)panelControl_Topo).BeginInit();
            panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_Ativo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Descricao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Alerta_Horas.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Perfil).BeginInit();
            groupControl_Perfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Selecao_Bases.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Incluir).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Bases).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Bases).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Bases).BeginInit();
            groupControl_Bases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit_Dias).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit_Minimo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Destino_Ativo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Destinos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Destinos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Destinos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Responsavel_Usuario).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Responsaveis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Responsaveis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Responsaveis).BeginInit();
            groupControl_Destinos.SuspendLayout();
            groupControl_Responsaveis.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Pasta_Trabalho.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Mascara.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Compressao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Zip.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Zip_Nivel.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Zip_Senha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Zip_Remover_Senha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Copy_Only.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Checksum.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Verificar.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Arquivo).BeginInit();
            groupControl_Arquivo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Email_Quando.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Email_Conta.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Email_Para.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Aviso).BeginInit();
            groupControl_Aviso.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Chave.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Linha_Comando.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Servidor).BeginInit();
            groupControl_Servidor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Execucoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Execucoes).BeginInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Resumo.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Arquivos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Arquivos).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Historico).BeginInit();
            groupControl_Historico.SuspendLayout();
            xtraScrollableControl_Perfil.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Principal).BeginInit();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Principal.Panel1).BeginInit();
            splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Principal.Panel2).BeginInit();
            splitContainerControl_Principal.Panel2.SuspendLayout();
            splitContainerControl_Principal.SuspendLayout();
            fluentDesignFormContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)accordionControl_Perfis).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fluentDesignFormControl1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)fluentFormDefaultManager1).BeginInit();
            SuspendLayout();
            // 
            // simpleButton_Novo
            // 
            simpleButton_Novo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Novo.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Novo.ImageOptions.SvgImage");
            simpleButton_Novo.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Novo.Location = new System.Drawing.Point(10, 8);
            simpleButton_Novo.Name = "simpleButton_Novo";
            simpleButton_Novo.Size = new System.Drawing.Size(120, 30);
            simpleButton_Novo.TabIndex = 0;
            simpleButton_Novo.Text = "Novo Perfil";
            // 
            // simpleButton_Salvar
            // 
            simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Salvar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Salvar.ImageOptions.SvgImage");
            simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Salvar.Location = new System.Drawing.Point(136, 8);
            simpleButton_Salvar.Name = "simpleButton_Salvar";
            simpleButton_Salvar.Size = new System.Drawing.Size(100, 30);
            simpleButton_Salvar.TabIndex = 1;
            simpleButton_Salvar.Text = "Salvar";
            // 
            // simpleButton_Excluir
            // 
            simpleButton_Excluir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Excluir.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Excluir.ImageOptions.SvgImage");
            simpleButton_Excluir.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Excluir.Location = new System.Drawing.Point(242, 8);
            simpleButton_Excluir.Name = "simpleButton_Excluir";
            simpleButton_Excluir.Size = new System.Drawing.Size(100, 30);
            simpleButton_Excluir.TabIndex = 2;
            simpleButton_Excluir.Text = "Excluir";
            // 
            // simpleButton_Recarregar
            // 
            simpleButton_Recarregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Recarregar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Recarregar.ImageOptions.SvgImage");
            simpleButton_Recarregar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Recarregar.Location = new System.Drawing.Point(348, 8);
            simpleButton_Recarregar.Name = "simpleButton_Recarregar";
            simpleButton_Recarregar.Size = new System.Drawing.Size(110, 30);
            simpleButton_Recarregar.TabIndex = 3;
            simpleButton_Recarregar.Text = "Recarregar";
            // 
            // labelControl_Titulo
            // 
            labelControl_Titulo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
            labelControl_Titulo.Appearance.Options.UseFont = true;
            labelControl_Titulo.Location = new System.Drawing.Point(480, 14);
            labelControl_Titulo.Name = "labelControl_Titulo";
            labelControl_Titulo.Size = new System.Drawing.Size(156, 19);
            labelControl_Titulo.TabIndex = 4;
            labelControl_Titulo.Text = "Selecione um perfil";
            // 
            // panelControl_Topo
            // 
            panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Topo.Controls.Add(labelControl_Titulo);
            panelControl_Topo.Controls.Add(simpleButton_Recarregar);
            panelControl_Topo.Controls.Add(simpleButton_Excluir);
            panelControl_Topo.Controls.Add(simpleButton_Salvar);
            panelControl_Topo.Controls.Add(simpleButton_Novo);
            panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            panelControl_Topo.Name = "panelControl_Topo";
            panelControl_Topo.Size = new System.Drawing.Size(1030, 48);
            panelControl_Topo.TabIndex = 60;
            // 
            // labelControl_Nome
            // 
            labelControl_Nome.Location = new System.Drawing.Point(12, 36);
            labelControl_Nome.Name = "labelControl_Nome";
            labelControl_Nome.Size = new System.Drawing.Size(31, 13);
            labelControl_Nome.TabIndex = 5;
            labelControl_Nome.Text = "Nome:";
            // 
            // textEdit_Nome
            // 
            textEdit_Nome.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Nome.Location = new System.Drawing.Point(140, 33);
            textEdit_Nome.Name = "textEdit_Nome";
            textEdit_Nome.Size = new System.Drawing.Size(343, 20);
            textEdit_Nome.TabIndex = 6;
            // 
            // toggleSwitch_Ativo
            // 
            toggleSwitch_Ativo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            toggleSwitch_Ativo.EditValue = true;
            toggleSwitch_Ativo.Location = new System.Drawing.Point(501, 34);
            toggleSwitch_Ativo.Name = "toggleSwitch_Ativo";
            toggleSwitch_Ativo.Properties.OffText = "Inativo";
            toggleSwitch_Ativo.Properties.OnText = "Ativo";
            toggleSwitch_Ativo.Size = new System.Drawing.Size(120, 18);
            toggleSwitch_Ativo.TabIndex = 7;
            // 
            // labelControl_Descricao
            // 
            labelControl_Descricao.Location = new System.Drawing.Point(12, 62);
            labelControl_Descricao.Name = "labelControl_Descricao";
            labelControl_Descricao.Size = new System.Drawing.Size(50, 13);
            labelControl_Descricao.TabIndex = 8;
            labelControl_Descricao.Text = "Descrição:";
            // 
            // memoEdit_Descricao
            // 
            memoEdit_Descricao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit_Descricao.Location = new System.Drawing.Point(140, 59);
            memoEdit_Descricao.Name = "memoEdit_Descricao";
            memoEdit_Descricao.Size = new System.Drawing.Size(481, 50);
            memoEdit_Descricao.TabIndex = 9;
            // 
            // labelControl_Alerta_Horas
            // 
            labelControl_Alerta_Horas.Location = new System.Drawing.Point(12, 120);
            labelControl_Alerta_Horas.Name = "labelControl_Alerta_Horas";
            labelControl_Alerta_Horas.Size = new System.Drawing.Size(110, 13);
            labelControl_Alerta_Horas.TabIndex = 62;
            labelControl_Alerta_Horas.Text = "Alertar sem backup há:";
            // 
            // spinEdit_Alerta_Horas
            // 
            spinEdit_Alerta_Horas.EditValue = new decimal(new int[] { 26, 0, 0, 0 });
            spinEdit_Alerta_Horas.Location = new System.Drawing.Point(140, 117);
            spinEdit_Alerta_Horas.Name = "spinEdit_Alerta_Horas";
            spinEdit_Alerta_Horas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit_Alerta_Horas.Properties.IsFloatValue = false;
            spinEdit_Alerta_Horas.Properties.MaxValue = new decimal(new int[] { 8760, 0, 0, 0 });
            spinEdit_Alerta_Horas.Properties.MinValue = new decimal(new int[] { 0, 0, 0, 0 });
            spinEdit_Alerta_Horas.Size = new System.Drawing.Size(70, 20);
            spinEdit_Alerta_Horas.TabIndex = 63;
            // 
            // labelControl_Alerta_Horas_Dica
            // 
            labelControl_Alerta_Horas_Dica.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Alerta_Horas_Dica.Location = new System.Drawing.Point(216, 120);
            labelControl_Alerta_Horas_Dica.Name = "labelControl_Alerta_Horas_Dica";
            labelControl_Alerta_Horas_Dica.Size = new System.Drawing.Size(405, 13);
            labelControl_Alerta_Horas_Dica.TabIndex = 64;
            labelControl_Alerta_Horas_Dica.Text = "horas sem um backup bom, o perfil fica em vermelho no menu (0 = sem alerta).";
            // 
            // groupControl_Perfil
            // 
            groupControl_Perfil.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Perfil.AppearanceCaption.Options.UseFont = true;
            groupControl_Perfil.Controls.Add(labelControl_Nome);
            groupControl_Perfil.Controls.Add(textEdit_Nome);
            groupControl_Perfil.Controls.Add(toggleSwitch_Ativo);
            groupControl_Perfil.Controls.Add(labelControl_Descricao);
            groupControl_Perfil.Controls.Add(memoEdit_Descricao);
            groupControl_Perfil.Controls.Add(labelControl_Alerta_Horas);
            groupControl_Perfil.Controls.Add(spinEdit_Alerta_Horas);
            groupControl_Perfil.Controls.Add(labelControl_Alerta_Horas_Dica);
            groupControl_Perfil.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Perfil.Location = new System.Drawing.Point(0, -444);
            groupControl_Perfil.Name = "groupControl_Perfil";
            groupControl_Perfil.Size = new System.Drawing.Size(633, 148);
            groupControl_Perfil.TabIndex = 10;
            groupControl_Perfil.Text = "Perfil";
            // 
            // labelControl_Selecao_Bases
            // 
            labelControl_Selecao_Bases.Location = new System.Drawing.Point(12, 36);
            labelControl_Selecao_Bases.Name = "labelControl_Selecao_Bases";
            labelControl_Selecao_Bases.Size = new System.Drawing.Size(32, 13);
            labelControl_Selecao_Bases.TabIndex = 11;
            labelControl_Selecao_Bases.Text = "Bases:";
            // 
            // comboBoxEdit_Selecao_Bases
            // 
            comboBoxEdit_Selecao_Bases.Location = new System.Drawing.Point(140, 33);
            comboBoxEdit_Selecao_Bases.Name = "comboBoxEdit_Selecao_Bases";
            comboBoxEdit_Selecao_Bases.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Selecao_Bases.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Selecao_Bases.Size = new System.Drawing.Size(330, 20);
            comboBoxEdit_Selecao_Bases.TabIndex = 12;
            // 
            // labelControl_Bases_Dica
            // 
            labelControl_Bases_Dica.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Bases_Dica.Appearance.Options.UseTextOptions = true;
            labelControl_Bases_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Bases_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Bases_Dica.Location = new System.Drawing.Point(12, 60);
            labelControl_Bases_Dica.Name = "labelControl_Bases_Dica";
            labelControl_Bases_Dica.Size = new System.Drawing.Size(609, 0);
            labelControl_Bases_Dica.TabIndex = 13;
            // 
            // repositoryItemCheckEdit_Incluir
            // 
            repositoryItemCheckEdit_Incluir.AutoHeight = false;
            repositoryItemCheckEdit_Incluir.Name = "repositoryItemCheckEdit_Incluir";
            // 
            // gridControl_Bases
            // 
            gridControl_Bases.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl_Bases.Location = new System.Drawing.Point(12, 84);
            gridControl_Bases.MainView = gridView_Bases;
            gridControl_Bases.Name = "gridControl_Bases";
            gridControl_Bases.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit_Incluir });
            gridControl_Bases.Size = new System.Drawing.Size(609, 206);
            gridControl_Bases.TabIndex = 14;
            gridControl_Bases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Bases });
            // 
            // gridView_Bases
            // 
            gridView_Bases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Base_Incluir, gridColumn_Base_Nome, gridColumn_Base_Estado });
            gridView_Bases.GridControl = gridControl_Bases;
            gridView_Bases.Name = "gridView_Bases";
            gridView_Bases.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Base_Incluir
            // 
            gridColumn_Base_Incluir.Caption = "Incluir";
            gridColumn_Base_Incluir.ColumnEdit = repositoryItemCheckEdit_Incluir;
            gridColumn_Base_Incluir.FieldName = "Incluir";
            gridColumn_Base_Incluir.Name = "gridColumn_Base_Incluir";
            gridColumn_Base_Incluir.OptionsColumn.FixedWidth = true;
            gridColumn_Base_Incluir.Visible = true;
            gridColumn_Base_Incluir.VisibleIndex = 0;
            gridColumn_Base_Incluir.Width = 60;
            // 
            // gridColumn_Base_Nome
            // 
            gridColumn_Base_Nome.Caption = "Base";
            gridColumn_Base_Nome.FieldName = "base";
            gridColumn_Base_Nome.Name = "gridColumn_Base_Nome";
            gridColumn_Base_Nome.Visible = true;
            gridColumn_Base_Nome.VisibleIndex = 1;
            gridColumn_Base_Nome.Width = 320;
            // 
            // gridColumn_Base_Estado
            // 
            gridColumn_Base_Estado.Caption = "Estado";
            gridColumn_Base_Estado.FieldName = "estado";
            gridColumn_Base_Estado.Name = "gridColumn_Base_Estado";
            gridColumn_Base_Estado.Visible = true;
            gridColumn_Base_Estado.VisibleIndex = 2;
            gridColumn_Base_Estado.Width = 150;
            // 
            // groupControl_Bases
            // 
            groupControl_Bases.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Bases.AppearanceCaption.Options.UseFont = true;
            groupControl_Bases.Controls.Add(labelControl_Selecao_Bases);
            groupControl_Bases.Controls.Add(comboBoxEdit_Selecao_Bases);
            groupControl_Bases.Controls.Add(labelControl_Bases_Dica);
            groupControl_Bases.Controls.Add(gridControl_Bases);
            groupControl_Bases.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Bases.Location = new System.Drawing.Point(0, -322);
            groupControl_Bases.Name = "groupControl_Bases";
            groupControl_Bases.Size = new System.Drawing.Size(633, 300);
            groupControl_Bases.TabIndex = 15;
            groupControl_Bases.Text = "Bases de dados";
            // 
            // labelControl_Destinos_Dica
            // 
            labelControl_Destinos_Dica.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Destinos_Dica.Appearance.Options.UseTextOptions = true;
            labelControl_Destinos_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Destinos_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Destinos_Dica.Location = new System.Drawing.Point(12, 30);
            labelControl_Destinos_Dica.Name = "labelControl_Destinos_Dica";
            labelControl_Destinos_Dica.Size = new System.Drawing.Size(609, 26);
            labelControl_Destinos_Dica.TabIndex = 16;
            labelControl_Destinos_Dica.Text = resources.GetString("labelControl_Destinos_Dica.Text");
            // 
            // repositoryItemSpinEdit_Dias
            // 
            repositoryItemSpinEdit_Dias.AutoHeight = false;
            repositoryItemSpinEdit_Dias.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSpinEdit_Dias.IsFloatValue = false;
            repositoryItemSpinEdit_Dias.MaxValue = new decimal(new int[] { 3650, 0, 0, 0 });
            repositoryItemSpinEdit_Dias.Name = "repositoryItemSpinEdit_Dias";
            // 
            // repositoryItemSpinEdit_Minimo
            // 
            repositoryItemSpinEdit_Minimo.AutoHeight = false;
            repositoryItemSpinEdit_Minimo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            repositoryItemSpinEdit_Minimo.IsFloatValue = false;
            repositoryItemSpinEdit_Minimo.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
            repositoryItemSpinEdit_Minimo.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            repositoryItemSpinEdit_Minimo.Name = "repositoryItemSpinEdit_Minimo";
            // 
            // repositoryItemCheckEdit_Destino_Ativo
            // 
            repositoryItemCheckEdit_Destino_Ativo.AutoHeight = false;
            repositoryItemCheckEdit_Destino_Ativo.Name = "repositoryItemCheckEdit_Destino_Ativo";
            // 
            // gridControl_Destinos
            // 
            gridControl_Destinos.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl_Destinos.Location = new System.Drawing.Point(12, 72);
            gridControl_Destinos.MainView = gridView_Destinos;
            gridControl_Destinos.Name = "gridControl_Destinos";
            gridControl_Destinos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemSpinEdit_Dias, repositoryItemSpinEdit_Minimo, repositoryItemCheckEdit_Destino_Ativo });
            gridControl_Destinos.Size = new System.Drawing.Size(483, 128);
            gridControl_Destinos.TabIndex = 17;
            gridControl_Destinos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Destinos });
            // 
            // gridView_Destinos
            // 
            gridView_Destinos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Destino_Tipo, gridColumn_Destino_Caminho, gridColumn_Destino_Dias, gridColumn_Destino_Minimo, gridColumn_Destino_Ativo });
            gridView_Destinos.GridControl = gridControl_Destinos;
            gridView_Destinos.Name = "gridView_Destinos";
            gridView_Destinos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Destino_Tipo
            // 
            gridColumn_Destino_Tipo.Caption = "Tipo";
            gridColumn_Destino_Tipo.FieldName = "Tipo";
            gridColumn_Destino_Tipo.Name = "gridColumn_Destino_Tipo";
            gridColumn_Destino_Tipo.OptionsColumn.AllowEdit = false;
            gridColumn_Destino_Tipo.Visible = true;
            gridColumn_Destino_Tipo.VisibleIndex = 0;
            gridColumn_Destino_Tipo.Width = 50;
            // 
            // gridColumn_Destino_Caminho
            // 
            gridColumn_Destino_Caminho.Caption = "Pasta de destino";
            gridColumn_Destino_Caminho.FieldName = "Caminho";
            gridColumn_Destino_Caminho.Name = "gridColumn_Destino_Caminho";
            gridColumn_Destino_Caminho.Visible = true;
            gridColumn_Destino_Caminho.VisibleIndex = 1;
            gridColumn_Destino_Caminho.Width = 200;
            // 
            // gridColumn_Destino_Dias
            // 
            gridColumn_Destino_Dias.Caption = "Dias";
            gridColumn_Destino_Dias.ColumnEdit = repositoryItemSpinEdit_Dias;
            gridColumn_Destino_Dias.FieldName = "Retencao_Dias";
            gridColumn_Destino_Dias.Name = "gridColumn_Destino_Dias";
            gridColumn_Destino_Dias.Visible = true;
            gridColumn_Destino_Dias.VisibleIndex = 2;
            gridColumn_Destino_Dias.Width = 70;
            // 
            // gridColumn_Destino_Minimo
            // 
            gridColumn_Destino_Minimo.Caption = "Mínimo";
            gridColumn_Destino_Minimo.ColumnEdit = repositoryItemSpinEdit_Minimo;
            gridColumn_Destino_Minimo.FieldName = "Retencao_Minimo";
            gridColumn_Destino_Minimo.Name = "gridColumn_Destino_Minimo";
            gridColumn_Destino_Minimo.Visible = true;
            gridColumn_Destino_Minimo.VisibleIndex = 3;
            gridColumn_Destino_Minimo.Width = 70;
            // 
            // gridColumn_Destino_Ativo
            // 
            gridColumn_Destino_Ativo.Caption = "Ativo";
            gridColumn_Destino_Ativo.ColumnEdit = repositoryItemCheckEdit_Destino_Ativo;
            gridColumn_Destino_Ativo.FieldName = "Ativo";
            gridColumn_Destino_Ativo.Name = "gridColumn_Destino_Ativo";
            gridColumn_Destino_Ativo.Visible = true;
            gridColumn_Destino_Ativo.VisibleIndex = 4;
            gridColumn_Destino_Ativo.Width = 60;
            // 
            // simpleButton_Destino_Adicionar
            // 
            simpleButton_Destino_Adicionar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Destino_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Destino_Adicionar.ImageOptions.SvgImage");
            simpleButton_Destino_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Destino_Adicionar.Location = new System.Drawing.Point(503, 72);
            simpleButton_Destino_Adicionar.Name = "simpleButton_Destino_Adicionar";
            simpleButton_Destino_Adicionar.Size = new System.Drawing.Size(118, 30);
            simpleButton_Destino_Adicionar.TabIndex = 18;
            simpleButton_Destino_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Destino_Remoto
            // 
            simpleButton_Destino_Remoto.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Destino_Remoto.Location = new System.Drawing.Point(503, 144);
            simpleButton_Destino_Remoto.Name = "simpleButton_Destino_Remoto";
            simpleButton_Destino_Remoto.Size = new System.Drawing.Size(118, 30);
            simpleButton_Destino_Remoto.TabIndex = 70;
            simpleButton_Destino_Remoto.Text = "Remoto...";
            simpleButton_Destino_Remoto.ToolTip = "Adiciona um destino remoto (FTP, SFTP ou S3). Duplo clique numa linha remota abre a configuração dela.";
            // 
            // simpleButton_Destino_Remover
            // 
            simpleButton_Destino_Remover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Destino_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Destino_Remover.ImageOptions.SvgImage");
            simpleButton_Destino_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Destino_Remover.Location = new System.Drawing.Point(503, 108);
            simpleButton_Destino_Remover.Name = "simpleButton_Destino_Remover";
            simpleButton_Destino_Remover.Size = new System.Drawing.Size(118, 30);
            simpleButton_Destino_Remover.TabIndex = 19;
            simpleButton_Destino_Remover.Text = "Remover";
            // 
            // groupControl_Destinos
            // 
            groupControl_Destinos.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Destinos.AppearanceCaption.Options.UseFont = true;
            groupControl_Destinos.Controls.Add(labelControl_Destinos_Dica);
            groupControl_Destinos.Controls.Add(gridControl_Destinos);
            groupControl_Destinos.Controls.Add(simpleButton_Destino_Adicionar);
            groupControl_Destinos.Controls.Add(simpleButton_Destino_Remover);
            groupControl_Destinos.Controls.Add(simpleButton_Destino_Remoto);
            groupControl_Destinos.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Destinos.Location = new System.Drawing.Point(0, -22);
            groupControl_Destinos.Name = "groupControl_Destinos";
            groupControl_Destinos.Size = new System.Drawing.Size(633, 212);
            groupControl_Destinos.TabIndex = 20;
            groupControl_Destinos.Text = "Destinos";
            // 
            // groupControl_Responsaveis
            // 
            groupControl_Responsaveis.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Responsaveis.AppearanceCaption.Options.UseFont = true;
            groupControl_Responsaveis.Controls.Add(labelControl_Responsaveis_Dica);
            groupControl_Responsaveis.Controls.Add(gridControl_Responsaveis);
            groupControl_Responsaveis.Controls.Add(simpleButton_Responsavel_Adicionar);
            groupControl_Responsaveis.Controls.Add(simpleButton_Responsavel_Remover);
            groupControl_Responsaveis.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Responsaveis.Location = new System.Drawing.Point(0, 530);
            groupControl_Responsaveis.Name = "groupControl_Responsaveis";
            groupControl_Responsaveis.Size = new System.Drawing.Size(633, 190);
            groupControl_Responsaveis.TabIndex = 69;
            groupControl_Responsaveis.Text = "Responsáveis";
            // 
            // labelControl_Responsaveis_Dica
            // 
            labelControl_Responsaveis_Dica.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Responsaveis_Dica.Appearance.Options.UseTextOptions = true;
            labelControl_Responsaveis_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Responsaveis_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Responsaveis_Dica.Location = new System.Drawing.Point(12, 30);
            labelControl_Responsaveis_Dica.Name = "labelControl_Responsaveis_Dica";
            labelControl_Responsaveis_Dica.Size = new System.Drawing.Size(609, 26);
            labelControl_Responsaveis_Dica.TabIndex = 65;
            labelControl_Responsaveis_Dica.Text = "Colaboradores com e-mail comercial (pelo menos um). Quando o backup falha, cada um recebe um lembrete no sistema, ao entrar, e o aviso por e-mail, junto com os endereços acima.";
            // 
            // repositoryItemCheckEdit_Responsavel_Usuario
            // 
            repositoryItemCheckEdit_Responsavel_Usuario.AutoHeight = false;
            repositoryItemCheckEdit_Responsavel_Usuario.Name = "repositoryItemCheckEdit_Responsavel_Usuario";
            // 
            // gridControl_Responsaveis
            // 
            gridControl_Responsaveis.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            gridControl_Responsaveis.Location = new System.Drawing.Point(12, 62);
            gridControl_Responsaveis.MainView = gridView_Responsaveis;
            gridControl_Responsaveis.Name = "gridControl_Responsaveis";
            gridControl_Responsaveis.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { repositoryItemCheckEdit_Responsavel_Usuario });
            gridControl_Responsaveis.Size = new System.Drawing.Size(483, 116);
            gridControl_Responsaveis.TabIndex = 66;
            gridControl_Responsaveis.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Responsaveis });
            // 
            // gridView_Responsaveis
            // 
            gridView_Responsaveis.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Responsavel_Nome, gridColumn_Responsavel_Email, gridColumn_Responsavel_Usuario });
            gridView_Responsaveis.GridControl = gridControl_Responsaveis;
            gridView_Responsaveis.Name = "gridView_Responsaveis";
            gridView_Responsaveis.OptionsBehavior.Editable = false;
            gridView_Responsaveis.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Responsavel_Nome
            // 
            gridColumn_Responsavel_Nome.Caption = "Colaborador";
            gridColumn_Responsavel_Nome.FieldName = "Colaborador_Nome";
            gridColumn_Responsavel_Nome.Name = "gridColumn_Responsavel_Nome";
            gridColumn_Responsavel_Nome.Visible = true;
            gridColumn_Responsavel_Nome.VisibleIndex = 0;
            gridColumn_Responsavel_Nome.Width = 180;
            // 
            // gridColumn_Responsavel_Email
            // 
            gridColumn_Responsavel_Email.Caption = "E-mail comercial";
            gridColumn_Responsavel_Email.FieldName = "Email_Comercial";
            gridColumn_Responsavel_Email.Name = "gridColumn_Responsavel_Email";
            gridColumn_Responsavel_Email.Visible = true;
            gridColumn_Responsavel_Email.VisibleIndex = 1;
            gridColumn_Responsavel_Email.Width = 200;
            // 
            // gridColumn_Responsavel_Usuario
            // 
            gridColumn_Responsavel_Usuario.Caption = "Vê o lembrete";
            gridColumn_Responsavel_Usuario.ColumnEdit = repositoryItemCheckEdit_Responsavel_Usuario;
            gridColumn_Responsavel_Usuario.FieldName = "Tem_Usuario";
            gridColumn_Responsavel_Usuario.Name = "gridColumn_Responsavel_Usuario";
            gridColumn_Responsavel_Usuario.ToolTip = "Tem usuário ativo ligado ao colaborador. Sem usuário, o lembrete não aparece para ninguém: ele recebe só o e-mail.";
            gridColumn_Responsavel_Usuario.Visible = true;
            gridColumn_Responsavel_Usuario.VisibleIndex = 2;
            gridColumn_Responsavel_Usuario.Width = 80;
            // 
            // simpleButton_Responsavel_Adicionar
            // 
            simpleButton_Responsavel_Adicionar.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Responsavel_Adicionar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Responsavel_Adicionar.ImageOptions.SvgImage");
            simpleButton_Responsavel_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Responsavel_Adicionar.Location = new System.Drawing.Point(503, 62);
            simpleButton_Responsavel_Adicionar.Name = "simpleButton_Responsavel_Adicionar";
            simpleButton_Responsavel_Adicionar.Size = new System.Drawing.Size(118, 30);
            simpleButton_Responsavel_Adicionar.TabIndex = 67;
            simpleButton_Responsavel_Adicionar.Text = "Adicionar";
            // 
            // simpleButton_Responsavel_Remover
            // 
            simpleButton_Responsavel_Remover.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Responsavel_Remover.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Responsavel_Remover.ImageOptions.SvgImage");
            simpleButton_Responsavel_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Responsavel_Remover.Location = new System.Drawing.Point(503, 98);
            simpleButton_Responsavel_Remover.Name = "simpleButton_Responsavel_Remover";
            simpleButton_Responsavel_Remover.Size = new System.Drawing.Size(118, 30);
            simpleButton_Responsavel_Remover.TabIndex = 68;
            simpleButton_Responsavel_Remover.Text = "Remover";
            // 
            // labelControl_Pasta_Trabalho
            // 
            labelControl_Pasta_Trabalho.Location = new System.Drawing.Point(12, 36);
            labelControl_Pasta_Trabalho.Name = "labelControl_Pasta_Trabalho";
            labelControl_Pasta_Trabalho.Size = new System.Drawing.Size(89, 13);
            labelControl_Pasta_Trabalho.TabIndex = 21;
            labelControl_Pasta_Trabalho.Text = "Pasta de trabalho:";
            // 
            // textEdit_Pasta_Trabalho
            // 
            textEdit_Pasta_Trabalho.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Pasta_Trabalho.Location = new System.Drawing.Point(140, 33);
            textEdit_Pasta_Trabalho.Name = "textEdit_Pasta_Trabalho";
            textEdit_Pasta_Trabalho.Size = new System.Drawing.Size(481, 20);
            textEdit_Pasta_Trabalho.TabIndex = 22;
            // 
            // labelControl_Mascara
            // 
            labelControl_Mascara.Location = new System.Drawing.Point(12, 62);
            labelControl_Mascara.Name = "labelControl_Mascara";
            labelControl_Mascara.Size = new System.Drawing.Size(85, 13);
            labelControl_Mascara.TabIndex = 23;
            labelControl_Mascara.Text = "Nome do arquivo:";
            // 
            // textEdit_Mascara
            // 
            textEdit_Mascara.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Mascara.Location = new System.Drawing.Point(140, 59);
            textEdit_Mascara.Name = "textEdit_Mascara";
            textEdit_Mascara.Size = new System.Drawing.Size(481, 20);
            textEdit_Mascara.TabIndex = 24;
            // 
            // labelControl_Mascara_Previa
            // 
            labelControl_Mascara_Previa.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Mascara_Previa.Appearance.Options.UseTextOptions = true;
            labelControl_Mascara_Previa.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Mascara_Previa.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Mascara_Previa.Location = new System.Drawing.Point(140, 84);
            labelControl_Mascara_Previa.Name = "labelControl_Mascara_Previa";
            labelControl_Mascara_Previa.Size = new System.Drawing.Size(481, 0);
            labelControl_Mascara_Previa.TabIndex = 25;
            // 
            // labelControl_Compressao
            // 
            labelControl_Compressao.Location = new System.Drawing.Point(12, 112);
            labelControl_Compressao.Name = "labelControl_Compressao";
            labelControl_Compressao.Size = new System.Drawing.Size(100, 13);
            labelControl_Compressao.TabIndex = 26;
            labelControl_Compressao.Text = "Compressão do SQL:";
            // 
            // comboBoxEdit_Compressao
            // 
            comboBoxEdit_Compressao.Location = new System.Drawing.Point(140, 109);
            comboBoxEdit_Compressao.Name = "comboBoxEdit_Compressao";
            comboBoxEdit_Compressao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Compressao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Compressao.Size = new System.Drawing.Size(220, 20);
            comboBoxEdit_Compressao.TabIndex = 27;
            // 
            // labelControl_Zip
            // 
            labelControl_Zip.Location = new System.Drawing.Point(12, 138);
            labelControl_Zip.Name = "labelControl_Zip";
            labelControl_Zip.Size = new System.Drawing.Size(88, 13);
            labelControl_Zip.TabIndex = 28;
            labelControl_Zip.Text = "Compactação ZIP:";
            // 
            // comboBoxEdit_Zip
            // 
            comboBoxEdit_Zip.Location = new System.Drawing.Point(140, 135);
            comboBoxEdit_Zip.Name = "comboBoxEdit_Zip";
            comboBoxEdit_Zip.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Zip.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Zip.Size = new System.Drawing.Size(220, 20);
            comboBoxEdit_Zip.TabIndex = 29;
            // 
            // labelControl_Zip_Nivel
            // 
            labelControl_Zip_Nivel.Location = new System.Drawing.Point(376, 138);
            labelControl_Zip_Nivel.Name = "labelControl_Zip_Nivel";
            labelControl_Zip_Nivel.Size = new System.Drawing.Size(27, 13);
            labelControl_Zip_Nivel.TabIndex = 30;
            labelControl_Zip_Nivel.Text = "Nível:";
            // 
            // spinEdit_Zip_Nivel
            // 
            spinEdit_Zip_Nivel.EditValue = new decimal(new int[] { 6, 0, 0, 0 });
            spinEdit_Zip_Nivel.Location = new System.Drawing.Point(412, 135);
            spinEdit_Zip_Nivel.Name = "spinEdit_Zip_Nivel";
            spinEdit_Zip_Nivel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            spinEdit_Zip_Nivel.Properties.IsFloatValue = false;
            spinEdit_Zip_Nivel.Properties.MaxValue = new decimal(new int[] { 9, 0, 0, 0 });
            spinEdit_Zip_Nivel.Size = new System.Drawing.Size(60, 20);
            spinEdit_Zip_Nivel.TabIndex = 31;
            // 
            // labelControl_Zip_Senha
            // 
            labelControl_Zip_Senha.Location = new System.Drawing.Point(12, 164);
            labelControl_Zip_Senha.Name = "labelControl_Zip_Senha";
            labelControl_Zip_Senha.Size = new System.Drawing.Size(68, 13);
            labelControl_Zip_Senha.TabIndex = 32;
            labelControl_Zip_Senha.Text = "Senha do ZIP:";
            // 
            // textEdit_Zip_Senha
            // 
            textEdit_Zip_Senha.Location = new System.Drawing.Point(140, 161);
            textEdit_Zip_Senha.Name = "textEdit_Zip_Senha";
            textEdit_Zip_Senha.Properties.PasswordChar = '*';
            textEdit_Zip_Senha.Size = new System.Drawing.Size(220, 20);
            textEdit_Zip_Senha.TabIndex = 33;
            // 
            // labelControl_Zip_Senha_Situacao
            // 
            labelControl_Zip_Senha_Situacao.Location = new System.Drawing.Point(370, 164);
            labelControl_Zip_Senha_Situacao.Name = "labelControl_Zip_Senha_Situacao";
            labelControl_Zip_Senha_Situacao.Size = new System.Drawing.Size(51, 13);
            labelControl_Zip_Senha_Situacao.TabIndex = 34;
            labelControl_Zip_Senha_Situacao.Text = "sem senha";
            // 
            // checkEdit_Zip_Remover_Senha
            // 
            checkEdit_Zip_Remover_Senha.Location = new System.Drawing.Point(480, 161);
            checkEdit_Zip_Remover_Senha.Name = "checkEdit_Zip_Remover_Senha";
            checkEdit_Zip_Remover_Senha.Properties.Caption = "Remover a senha";
            checkEdit_Zip_Remover_Senha.Size = new System.Drawing.Size(128, 20);
            checkEdit_Zip_Remover_Senha.TabIndex = 35;
            // 
            // checkEdit_Copy_Only
            // 
            checkEdit_Copy_Only.EditValue = true;
            checkEdit_Copy_Only.Location = new System.Drawing.Point(140, 189);
            checkEdit_Copy_Only.Name = "checkEdit_Copy_Only";
            checkEdit_Copy_Only.Properties.Caption = "Backup independente (COPY_ONLY)";
            checkEdit_Copy_Only.Size = new System.Drawing.Size(230, 20);
            checkEdit_Copy_Only.TabIndex = 36;
            // 
            // checkEdit_Checksum
            // 
            checkEdit_Checksum.EditValue = true;
            checkEdit_Checksum.Location = new System.Drawing.Point(380, 189);
            checkEdit_Checksum.Name = "checkEdit_Checksum";
            checkEdit_Checksum.Properties.Caption = "Conferir páginas (CHECKSUM)";
            checkEdit_Checksum.Size = new System.Drawing.Size(228, 20);
            checkEdit_Checksum.TabIndex = 37;
            // 
            // checkEdit_Verificar
            // 
            checkEdit_Verificar.EditValue = true;
            checkEdit_Verificar.Location = new System.Drawing.Point(140, 215);
            checkEdit_Verificar.Name = "checkEdit_Verificar";
            checkEdit_Verificar.Properties.Caption = "Conferir o backup depois de gravar (RESTORE VERIFYONLY)";
            checkEdit_Verificar.Size = new System.Drawing.Size(468, 20);
            checkEdit_Verificar.TabIndex = 61;
            // 
            // groupControl_Arquivo
            // 
            groupControl_Arquivo.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Arquivo.AppearanceCaption.Options.UseFont = true;
            groupControl_Arquivo.Controls.Add(labelControl_Pasta_Trabalho);
            groupControl_Arquivo.Controls.Add(textEdit_Pasta_Trabalho);
            groupControl_Arquivo.Controls.Add(labelControl_Mascara);
            groupControl_Arquivo.Controls.Add(textEdit_Mascara);
            groupControl_Arquivo.Controls.Add(labelControl_Mascara_Previa);
            groupControl_Arquivo.Controls.Add(labelControl_Compressao);
            groupControl_Arquivo.Controls.Add(comboBoxEdit_Compressao);
            groupControl_Arquivo.Controls.Add(labelControl_Zip);
            groupControl_Arquivo.Controls.Add(comboBoxEdit_Zip);
            groupControl_Arquivo.Controls.Add(labelControl_Zip_Nivel);
            groupControl_Arquivo.Controls.Add(spinEdit_Zip_Nivel);
            groupControl_Arquivo.Controls.Add(labelControl_Zip_Senha);
            groupControl_Arquivo.Controls.Add(textEdit_Zip_Senha);
            groupControl_Arquivo.Controls.Add(labelControl_Zip_Senha_Situacao);
            groupControl_Arquivo.Controls.Add(checkEdit_Zip_Remover_Senha);
            groupControl_Arquivo.Controls.Add(checkEdit_Copy_Only);
            groupControl_Arquivo.Controls.Add(checkEdit_Checksum);
            groupControl_Arquivo.Controls.Add(checkEdit_Verificar);
            groupControl_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Arquivo.Location = new System.Drawing.Point(0, 190);
            groupControl_Arquivo.Name = "groupControl_Arquivo";
            groupControl_Arquivo.Size = new System.Drawing.Size(633, 248);
            groupControl_Arquivo.TabIndex = 38;
            groupControl_Arquivo.Text = "Arquivo";
            // 
            // labelControl_Email_Quando
            // 
            labelControl_Email_Quando.Location = new System.Drawing.Point(12, 36);
            labelControl_Email_Quando.Name = "labelControl_Email_Quando";
            labelControl_Email_Quando.Size = new System.Drawing.Size(84, 13);
            labelControl_Email_Quando.TabIndex = 39;
            labelControl_Email_Quando.Text = "Avisar por e-mail:";
            // 
            // comboBoxEdit_Email_Quando
            // 
            comboBoxEdit_Email_Quando.Location = new System.Drawing.Point(140, 33);
            comboBoxEdit_Email_Quando.Name = "comboBoxEdit_Email_Quando";
            comboBoxEdit_Email_Quando.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Email_Quando.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Email_Quando.Size = new System.Drawing.Size(220, 20);
            comboBoxEdit_Email_Quando.TabIndex = 40;
            // 
            // labelControl_Email_Pendente
            // 
            labelControl_Email_Pendente.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Email_Pendente.Appearance.Options.UseTextOptions = true;
            labelControl_Email_Pendente.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Email_Pendente.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Email_Pendente.Location = new System.Drawing.Point(370, 28);
            labelControl_Email_Pendente.Name = "labelControl_Email_Pendente";
            labelControl_Email_Pendente.Size = new System.Drawing.Size(251, 26);
            labelControl_Email_Pendente.TabIndex = 41;
            labelControl_Email_Pendente.Text = "Sai pela Caixa de Saída da conta: o serviço SENDMAIL dela precisa estar agendado.";
            // 
            // labelControl_Email_Conta
            // 
            labelControl_Email_Conta.Location = new System.Drawing.Point(12, 62);
            labelControl_Email_Conta.Name = "labelControl_Email_Conta";
            labelControl_Email_Conta.Size = new System.Drawing.Size(33, 13);
            labelControl_Email_Conta.TabIndex = 42;
            labelControl_Email_Conta.Text = "Conta:";
            // 
            // comboBoxEdit_Email_Conta
            // 
            comboBoxEdit_Email_Conta.Location = new System.Drawing.Point(140, 59);
            comboBoxEdit_Email_Conta.Name = "comboBoxEdit_Email_Conta";
            comboBoxEdit_Email_Conta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Email_Conta.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Email_Conta.Size = new System.Drawing.Size(330, 20);
            comboBoxEdit_Email_Conta.TabIndex = 43;
            // 
            // labelControl_Email_Para
            // 
            labelControl_Email_Para.Location = new System.Drawing.Point(12, 88);
            labelControl_Email_Para.Name = "labelControl_Email_Para";
            labelControl_Email_Para.Size = new System.Drawing.Size(67, 13);
            labelControl_Email_Para.TabIndex = 44;
            labelControl_Email_Para.Text = "Destinatários:";
            // 
            // textEdit_Email_Para
            // 
            textEdit_Email_Para.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            textEdit_Email_Para.Location = new System.Drawing.Point(140, 85);
            textEdit_Email_Para.Name = "textEdit_Email_Para";
            textEdit_Email_Para.Size = new System.Drawing.Size(481, 20);
            textEdit_Email_Para.TabIndex = 45;
            // 
            // groupControl_Aviso
            // 
            groupControl_Aviso.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Aviso.AppearanceCaption.Options.UseFont = true;
            groupControl_Aviso.Controls.Add(labelControl_Email_Quando);
            groupControl_Aviso.Controls.Add(comboBoxEdit_Email_Quando);
            groupControl_Aviso.Controls.Add(labelControl_Email_Pendente);
            groupControl_Aviso.Controls.Add(labelControl_Email_Conta);
            groupControl_Aviso.Controls.Add(comboBoxEdit_Email_Conta);
            groupControl_Aviso.Controls.Add(labelControl_Email_Para);
            groupControl_Aviso.Controls.Add(textEdit_Email_Para);
            groupControl_Aviso.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Aviso.Location = new System.Drawing.Point(0, 412);
            groupControl_Aviso.Name = "groupControl_Aviso";
            groupControl_Aviso.Size = new System.Drawing.Size(633, 118);
            groupControl_Aviso.TabIndex = 46;
            groupControl_Aviso.Text = "Aviso por e-mail";
            // 
            // labelControl_Servidor_Dica
            // 
            labelControl_Servidor_Dica.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            labelControl_Servidor_Dica.Appearance.Options.UseTextOptions = true;
            labelControl_Servidor_Dica.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            labelControl_Servidor_Dica.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            labelControl_Servidor_Dica.Location = new System.Drawing.Point(12, 30);
            labelControl_Servidor_Dica.Name = "labelControl_Servidor_Dica";
            labelControl_Servidor_Dica.Size = new System.Drawing.Size(609, 26);
            labelControl_Servidor_Dica.TabIndex = 47;
            labelControl_Servidor_Dica.Text = resources.GetString("labelControl_Servidor_Dica.Text");
            // 
            // labelControl_Chave
            // 
            labelControl_Chave.Location = new System.Drawing.Point(12, 72);
            labelControl_Chave.Name = "labelControl_Chave";
            labelControl_Chave.Size = new System.Drawing.Size(77, 13);
            labelControl_Chave.TabIndex = 48;
            labelControl_Chave.Text = "Chave do perfil:";
            // 
            // textEdit_Chave
            // 
            textEdit_Chave.Location = new System.Drawing.Point(140, 69);
            textEdit_Chave.Name = "textEdit_Chave";
            textEdit_Chave.Properties.ReadOnly = true;
            textEdit_Chave.Size = new System.Drawing.Size(330, 20);
            textEdit_Chave.TabIndex = 49;
            textEdit_Chave.TabStop = false;
            // 
            // memoEdit_Linha_Comando
            // 
            memoEdit_Linha_Comando.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            memoEdit_Linha_Comando.Location = new System.Drawing.Point(12, 95);
            memoEdit_Linha_Comando.Name = "memoEdit_Linha_Comando";
            memoEdit_Linha_Comando.Properties.ReadOnly = true;
            memoEdit_Linha_Comando.Size = new System.Drawing.Size(609, 40);
            memoEdit_Linha_Comando.TabIndex = 50;
            memoEdit_Linha_Comando.TabStop = false;
            // 
            // simpleButton_Copiar_Linha
            // 
            simpleButton_Copiar_Linha.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Copiar_Linha.ImageOptions.SvgImage");
            simpleButton_Copiar_Linha.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Copiar_Linha.Location = new System.Drawing.Point(12, 141);
            simpleButton_Copiar_Linha.Name = "simpleButton_Copiar_Linha";
            simpleButton_Copiar_Linha.Size = new System.Drawing.Size(200, 30);
            simpleButton_Copiar_Linha.TabIndex = 51;
            simpleButton_Copiar_Linha.Text = "Copiar linha de comando";
            // 
            // simpleButton_Copiar_Teste
            // 
            simpleButton_Copiar_Teste.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Copiar_Teste.ImageOptions.SvgImage");
            simpleButton_Copiar_Teste.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Copiar_Teste.Location = new System.Drawing.Point(218, 141);
            simpleButton_Copiar_Teste.Name = "simpleButton_Copiar_Teste";
            simpleButton_Copiar_Teste.Size = new System.Drawing.Size(230, 30);
            simpleButton_Copiar_Teste.TabIndex = 52;
            simpleButton_Copiar_Teste.Text = "Copiar linha de teste (/TEST)";
            // 
            // groupControl_Servidor
            // 
            groupControl_Servidor.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Servidor.AppearanceCaption.Options.UseFont = true;
            groupControl_Servidor.Controls.Add(labelControl_Servidor_Dica);
            groupControl_Servidor.Controls.Add(labelControl_Chave);
            groupControl_Servidor.Controls.Add(textEdit_Chave);
            groupControl_Servidor.Controls.Add(memoEdit_Linha_Comando);
            groupControl_Servidor.Controls.Add(simpleButton_Copiar_Linha);
            groupControl_Servidor.Controls.Add(simpleButton_Copiar_Teste);
            groupControl_Servidor.Dock = System.Windows.Forms.DockStyle.Top;
            groupControl_Servidor.Location = new System.Drawing.Point(0, 530);
            groupControl_Servidor.Name = "groupControl_Servidor";
            groupControl_Servidor.Size = new System.Drawing.Size(633, 182);
            groupControl_Servidor.TabIndex = 53;
            groupControl_Servidor.Text = "Execução no servidor";
            // 
            // gridControl_Execucoes
            // 
            gridControl_Execucoes.Dock = System.Windows.Forms.DockStyle.Top;
            gridControl_Execucoes.Location = new System.Drawing.Point(2, 23);
            gridControl_Execucoes.MainView = gridView_Execucoes;
            gridControl_Execucoes.Name = "gridControl_Execucoes";
            gridControl_Execucoes.Size = new System.Drawing.Size(366, 240);
            gridControl_Execucoes.TabIndex = 54;
            gridControl_Execucoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Execucoes });
            // 
            // gridView_Execucoes
            // 
            gridView_Execucoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Exec_Inicio, gridColumn_Exec_Tipo, gridColumn_Exec_Situacao, gridColumn_Exec_Duracao });
            gridView_Execucoes.GridControl = gridControl_Execucoes;
            gridView_Execucoes.Name = "gridView_Execucoes";
            gridView_Execucoes.OptionsBehavior.Editable = false;
            gridView_Execucoes.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Exec_Inicio
            // 
            gridColumn_Exec_Inicio.Caption = "Início";
            gridColumn_Exec_Inicio.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Exec_Inicio.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Exec_Inicio.FieldName = "bkex_inicio";
            gridColumn_Exec_Inicio.Name = "gridColumn_Exec_Inicio";
            gridColumn_Exec_Inicio.Visible = true;
            gridColumn_Exec_Inicio.VisibleIndex = 0;
            gridColumn_Exec_Inicio.Width = 120;
            // 
            // gridColumn_Exec_Tipo
            // 
            gridColumn_Exec_Tipo.Caption = "Tipo";
            gridColumn_Exec_Tipo.FieldName = "tipo";
            gridColumn_Exec_Tipo.Name = "gridColumn_Exec_Tipo";
            gridColumn_Exec_Tipo.Visible = true;
            gridColumn_Exec_Tipo.VisibleIndex = 1;
            gridColumn_Exec_Tipo.Width = 60;
            // 
            // gridColumn_Exec_Situacao
            // 
            gridColumn_Exec_Situacao.Caption = "Situação";
            gridColumn_Exec_Situacao.FieldName = "situacao";
            gridColumn_Exec_Situacao.Name = "gridColumn_Exec_Situacao";
            gridColumn_Exec_Situacao.Visible = true;
            gridColumn_Exec_Situacao.VisibleIndex = 2;
            gridColumn_Exec_Situacao.Width = 90;
            // 
            // gridColumn_Exec_Duracao
            // 
            gridColumn_Exec_Duracao.Caption = "Duração";
            gridColumn_Exec_Duracao.FieldName = "duracao";
            gridColumn_Exec_Duracao.Name = "gridColumn_Exec_Duracao";
            gridColumn_Exec_Duracao.Visible = true;
            gridColumn_Exec_Duracao.VisibleIndex = 3;
            gridColumn_Exec_Duracao.Width = 70;
            // 
            // memoEdit_Resumo
            // 
            memoEdit_Resumo.Dock = System.Windows.Forms.DockStyle.Top;
            memoEdit_Resumo.Location = new System.Drawing.Point(2, 263);
            memoEdit_Resumo.Name = "memoEdit_Resumo";
            memoEdit_Resumo.Properties.ReadOnly = true;
            memoEdit_Resumo.Size = new System.Drawing.Size(366, 140);
            memoEdit_Resumo.TabIndex = 55;
            memoEdit_Resumo.TabStop = false;
            // 
            // gridControl_Arquivos
            // 
            gridControl_Arquivos.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl_Arquivos.Location = new System.Drawing.Point(2, 403);
            gridControl_Arquivos.MainView = gridView_Arquivos;
            gridControl_Arquivos.Name = "gridControl_Arquivos";
            gridControl_Arquivos.Size = new System.Drawing.Size(366, 307);
            gridControl_Arquivos.TabIndex = 56;
            gridControl_Arquivos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Arquivos });
            // 
            // gridView_Arquivos
            // 
            gridView_Arquivos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn_Arq_Base, gridColumn_Arq_Local, gridColumn_Arq_Caminho, gridColumn_Arq_Tamanho, gridColumn_Arq_Duracao, gridColumn_Arq_Situacao, gridColumn_Arq_Apagado });
            gridView_Arquivos.GridControl = gridControl_Arquivos;
            gridView_Arquivos.Name = "gridView_Arquivos";
            gridView_Arquivos.OptionsBehavior.Editable = false;
            gridView_Arquivos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Arq_Base
            // 
            gridColumn_Arq_Base.Caption = "Base";
            gridColumn_Arq_Base.FieldName = "bkea_base";
            gridColumn_Arq_Base.Name = "gridColumn_Arq_Base";
            gridColumn_Arq_Base.Visible = true;
            gridColumn_Arq_Base.VisibleIndex = 0;
            gridColumn_Arq_Base.Width = 90;
            // 
            // gridColumn_Arq_Local
            // 
            gridColumn_Arq_Local.Caption = "Local";
            gridColumn_Arq_Local.FieldName = "local";
            gridColumn_Arq_Local.Name = "gridColumn_Arq_Local";
            gridColumn_Arq_Local.Visible = true;
            gridColumn_Arq_Local.VisibleIndex = 1;
            gridColumn_Arq_Local.Width = 100;
            // 
            // gridColumn_Arq_Caminho
            // 
            gridColumn_Arq_Caminho.Caption = "Arquivo";
            gridColumn_Arq_Caminho.FieldName = "bkea_caminho";
            gridColumn_Arq_Caminho.Name = "gridColumn_Arq_Caminho";
            gridColumn_Arq_Caminho.Visible = true;
            gridColumn_Arq_Caminho.VisibleIndex = 2;
            gridColumn_Arq_Caminho.Width = 220;
            // 
            // gridColumn_Arq_Tamanho
            // 
            gridColumn_Arq_Tamanho.Caption = "Tamanho (MB)";
            gridColumn_Arq_Tamanho.DisplayFormat.FormatString = "n1";
            gridColumn_Arq_Tamanho.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn_Arq_Tamanho.FieldName = "tamanho_mb";
            gridColumn_Arq_Tamanho.Name = "gridColumn_Arq_Tamanho";
            gridColumn_Arq_Tamanho.Visible = true;
            gridColumn_Arq_Tamanho.VisibleIndex = 3;
            gridColumn_Arq_Tamanho.Width = 80;
            // 
            // gridColumn_Arq_Duracao
            // 
            gridColumn_Arq_Duracao.Caption = "Duração";
            gridColumn_Arq_Duracao.FieldName = "duracao";
            gridColumn_Arq_Duracao.Name = "gridColumn_Arq_Duracao";
            gridColumn_Arq_Duracao.Visible = true;
            gridColumn_Arq_Duracao.VisibleIndex = 4;
            gridColumn_Arq_Duracao.Width = 60;
            // 
            // gridColumn_Arq_Situacao
            // 
            gridColumn_Arq_Situacao.Caption = "Situação";
            gridColumn_Arq_Situacao.FieldName = "situacao";
            gridColumn_Arq_Situacao.Name = "gridColumn_Arq_Situacao";
            gridColumn_Arq_Situacao.Visible = true;
            gridColumn_Arq_Situacao.VisibleIndex = 5;
            gridColumn_Arq_Situacao.Width = 60;
            // 
            // gridColumn_Arq_Apagado
            // 
            gridColumn_Arq_Apagado.Caption = "Apagado pela retenção";
            gridColumn_Arq_Apagado.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn_Arq_Apagado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn_Arq_Apagado.FieldName = "bkea_data_exclusao";
            gridColumn_Arq_Apagado.Name = "gridColumn_Arq_Apagado";
            gridColumn_Arq_Apagado.Visible = true;
            gridColumn_Arq_Apagado.VisibleIndex = 6;
            gridColumn_Arq_Apagado.Width = 110;
            // 
            // groupControl_Historico
            // 
            groupControl_Historico.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Historico.AppearanceCaption.Options.UseFont = true;
            groupControl_Historico.Controls.Add(gridControl_Arquivos);
            groupControl_Historico.Controls.Add(memoEdit_Resumo);
            groupControl_Historico.Controls.Add(gridControl_Execucoes);
            groupControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl_Historico.Location = new System.Drawing.Point(0, 0);
            groupControl_Historico.Name = "groupControl_Historico";
            groupControl_Historico.Size = new System.Drawing.Size(370, 712);
            groupControl_Historico.TabIndex = 57;
            groupControl_Historico.Text = "Histórico de execuções";
            // 
            // xtraScrollableControl_Perfil
            // 
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Servidor);
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Responsaveis);
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Aviso);
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Arquivo);
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Destinos);
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Bases);
            xtraScrollableControl_Perfil.Controls.Add(groupControl_Perfil);
            xtraScrollableControl_Perfil.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraScrollableControl_Perfil.Location = new System.Drawing.Point(0, 0);
            xtraScrollableControl_Perfil.Name = "xtraScrollableControl_Perfil";
            xtraScrollableControl_Perfil.Size = new System.Drawing.Size(650, 712);
            xtraScrollableControl_Perfil.TabIndex = 58;
            // 
            // splitContainerControl_Principal
            // 
            splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl_Principal.Location = new System.Drawing.Point(0, 48);
            splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            // 
            // splitContainerControl_Principal.Panel1
            // 
            splitContainerControl_Principal.Panel1.Controls.Add(xtraScrollableControl_Perfil);
            splitContainerControl_Principal.Panel1.Text = "Panel1";
            // 
            // splitContainerControl_Principal.Panel2
            // 
            splitContainerControl_Principal.Panel2.Controls.Add(groupControl_Historico);
            splitContainerControl_Principal.Panel2.Text = "Panel2";
            splitContainerControl_Principal.Size = new System.Drawing.Size(1030, 712);
            splitContainerControl_Principal.SplitterPosition = 650;
            splitContainerControl_Principal.TabIndex = 59;
            splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // fluentDesignFormContainer1
            // 
            fluentDesignFormContainer1.Controls.Add(splitContainerControl_Principal);
            fluentDesignFormContainer1.Controls.Add(panelControl_Topo);
            fluentDesignFormContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            fluentDesignFormContainer1.Location = new System.Drawing.Point(250, 31);
            fluentDesignFormContainer1.Name = "fluentDesignFormContainer1";
            fluentDesignFormContainer1.Size = new System.Drawing.Size(1030, 760);
            fluentDesignFormContainer1.TabIndex = 0;
            // 
            // accordionControl_Perfis
            // 
            accordionControl_Perfis.AllowItemSelection = true;
            accordionControl_Perfis.Dock = System.Windows.Forms.DockStyle.Left;
            accordionControl_Perfis.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] { accordionControlElement_Perfis });
            accordionControl_Perfis.Location = new System.Drawing.Point(0, 31);
            accordionControl_Perfis.Name = "accordionControl_Perfis";
            accordionControl_Perfis.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Auto;
            accordionControl_Perfis.Size = new System.Drawing.Size(250, 760);
            accordionControl_Perfis.TabIndex = 1;
            // 
            // accordionControlElement_Perfis
            // 
            accordionControlElement_Perfis.Expanded = true;
            accordionControlElement_Perfis.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("accordionControlElement_Perfis.ImageOptions.SvgImage");
            accordionControlElement_Perfis.Name = "accordionControlElement_Perfis";
            accordionControlElement_Perfis.Text = "Perfis de Backup";
            // 
            // fluentDesignFormControl1
            // 
            fluentDesignFormControl1.FluentDesignForm = this;
            fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            fluentDesignFormControl1.Manager = fluentFormDefaultManager1;
            fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            fluentDesignFormControl1.Size = new System.Drawing.Size(1280, 31);
            fluentDesignFormControl1.TabIndex = 2;
            fluentDesignFormControl1.TabStop = false;
            // 
            // fluentFormDefaultManager1
            // 
            fluentFormDefaultManager1.Form = this;
            // 
            // frmConfiguracao_Backup
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1280, 791);
            ControlContainer = fluentDesignFormContainer1;
            Controls.Add(fluentDesignFormContainer1);
            Controls.Add(accordionControl_Perfis);
            Controls.Add(fluentDesignFormControl1);
            FluentDesignFormControl = fluentDesignFormControl1;
            Name = "frmConfiguracao_Backup";
            NavigationControl = accordionControl_Perfis;
            Text = "Configuração de Backup";
            ((System.ComponentModel.ISupportInitialize)panelControl_Topo).EndInit();
            panelControl_Topo.ResumeLayout(false);
            panelControl_Topo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Nome.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)toggleSwitch_Ativo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Descricao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Alerta_Horas.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Perfil).EndInit();
            groupControl_Perfil.ResumeLayout(false);
            groupControl_Perfil.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Selecao_Bases.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Incluir).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Bases).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Bases).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Bases).EndInit();
            groupControl_Bases.ResumeLayout(false);
            groupControl_Bases.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit_Dias).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemSpinEdit_Minimo).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Destino_Ativo).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Destinos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Destinos).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Destinos).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemCheckEdit_Responsavel_Usuario).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Responsaveis).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Responsaveis).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Responsaveis).EndInit();
            groupControl_Destinos.ResumeLayout(false);
            groupControl_Responsaveis.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)textEdit_Pasta_Trabalho.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Mascara.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Compressao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Zip.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)spinEdit_Zip_Nivel.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Zip_Senha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Zip_Remover_Senha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Copy_Only.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Checksum.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Verificar.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Arquivo).EndInit();
            groupControl_Arquivo.ResumeLayout(false);
            groupControl_Arquivo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Email_Quando.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Email_Conta.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)textEdit_Email_Para.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Aviso).EndInit();
            groupControl_Aviso.ResumeLayout(false);
            groupControl_Aviso.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)textEdit_Chave.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Linha_Comando.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Servidor).EndInit();
            groupControl_Servidor.ResumeLayout(false);
            groupControl_Servidor.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Execucoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Execucoes).EndInit();
            ((System.ComponentModel.ISupportInitialize)memoEdit_Resumo.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridControl_Arquivos).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Arquivos).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Historico).EndInit();
            groupControl_Historico.ResumeLayout(false);
            xtraScrollableControl_Perfil.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Principal.Panel1).EndInit();
            splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Principal.Panel2).EndInit();
            splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainerControl_Principal).EndInit();
            splitContainerControl_Principal.ResumeLayout(false);
            fluentDesignFormContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)accordionControl_Perfis).EndInit();
            ((System.ComponentModel.ISupportInitialize)fluentDesignFormControl1).EndInit();
            ((System.ComponentModel.ISupportInitialize)fluentFormDefaultManager1).EndInit();
            ResumeLayout(false);
        }
    }
}
