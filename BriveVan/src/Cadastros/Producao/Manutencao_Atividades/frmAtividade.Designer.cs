namespace BriveVan.Cadastros.Producao.Manutencao_Atividades
{
    partial class frmAtividade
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAtividade));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Dic = new DevExpress.XtraGrid.GridControl();
            this.gridView_Dic = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Dic_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Dic_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Inativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_URL = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Tempo_Minimo_Anterior = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Atividade_nao_Produtiva = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento = new DevExpress.XtraEditors.CheckEdit();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Classificacao = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Atividade_Apontamento_Livre = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Coletor_Abrir_OS_Interna = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem2 = new DevExpress.XtraLayout.SimpleLabelItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.panelControl_Usuarios = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleButton_Usuarios = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_URL.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tempo_Minimo_Anterior.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atividade_nao_Produtiva.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atividade_Apontamento_Livre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Abrir_OS_Interna.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Usuarios)).BeginInit();
            this.panelControl_Usuarios.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.panelControl_Usuarios);
            this.layoutControl1.Controls.Add(this.gridControl_Dic);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.checkEdit_Inativo);
            this.layoutControl1.Controls.Add(this.textEdit_URL);
            this.layoutControl1.Controls.Add(this.textEdit_Tempo_Minimo_Anterior);
            this.layoutControl1.Controls.Add(this.checkEdit_Atividade_nao_Produtiva);
            this.layoutControl1.Controls.Add(this.checkEdit_Coletor_Uso_Bloqueio_Subsequente);
            this.layoutControl1.Controls.Add(this.checkEdit_Coletor_Uso_Interrupcao_Apontamento);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacoes);
            this.layoutControl1.Controls.Add(this.textEdit_Classificacao);
            this.layoutControl1.Controls.Add(this.textEdit_Nome);
            this.layoutControl1.Controls.Add(this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho);
            this.layoutControl1.Controls.Add(this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao);
            this.layoutControl1.Controls.Add(this.checkEdit_Atividade_Apontamento_Livre);
            this.layoutControl1.Controls.Add(this.checkEdit_Coletor_Abrir_OS_Interna);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(430, 528, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(750, 643);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // gridControl_Dic
            // 
            this.gridControl_Dic.Location = new System.Drawing.Point(10, 462);
            this.gridControl_Dic.MainView = this.gridView_Dic;
            this.gridControl_Dic.Name = "gridControl_Dic";
            this.gridControl_Dic.Size = new System.Drawing.Size(640, 171);
            this.gridControl_Dic.TabIndex = 17;
            this.gridControl_Dic.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Dic});
            // 
            // gridView_Dic
            // 
            this.gridView_Dic.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn4});
            this.gridView_Dic.GridControl = this.gridControl_Dic;
            this.gridView_Dic.Name = "gridView_Dic";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Campo";
            this.gridColumn1.FieldName = "Campo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 268;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tipo";
            this.gridColumn2.FieldName = "Tipo";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 120;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Disparo";
            this.gridColumn3.FieldName = "Disparo";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 80;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Obrigatório";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "cttr_pkey";
            this.gridColumn4.FieldName = "cttr_pkey";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Dic_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Dic_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(654, 462);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(86, 171);
            this.panelControl1.TabIndex = 16;
            // 
            // simpleButton_Dic_Remover
            // 
            this.simpleButton_Dic_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Dic_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Dic_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Dic_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Dic_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Dic_Remover.Location = new System.Drawing.Point(0, 39);
            this.simpleButton_Dic_Remover.Name = "simpleButton_Dic_Remover";
            this.simpleButton_Dic_Remover.Size = new System.Drawing.Size(86, 39);
            this.simpleButton_Dic_Remover.TabIndex = 1;
            this.simpleButton_Dic_Remover.Text = "Remover";
            // 
            // simpleButton_Dic_Adicionar
            // 
            this.simpleButton_Dic_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Dic_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Dic_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Dic_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Dic_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Dic_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Dic_Adicionar.Name = "simpleButton_Dic_Adicionar";
            this.simpleButton_Dic_Adicionar.Size = new System.Drawing.Size(86, 39);
            this.simpleButton_Dic_Adicionar.TabIndex = 0;
            this.simpleButton_Dic_Adicionar.Text = "Adicionar";
            // 
            // checkEdit_Inativo
            // 
            this.checkEdit_Inativo.Location = new System.Drawing.Point(611, 31);
            this.checkEdit_Inativo.Name = "checkEdit_Inativo";
            this.checkEdit_Inativo.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Inativo.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Inativo.Properties.Caption = "Atividade Inativa";
            this.checkEdit_Inativo.Size = new System.Drawing.Size(132, 20);
            this.checkEdit_Inativo.StyleController = this.layoutControl1;
            this.checkEdit_Inativo.TabIndex = 15;
            // 
            // textEdit_URL
            // 
            this.textEdit_URL.Location = new System.Drawing.Point(10, 409);
            this.textEdit_URL.Name = "textEdit_URL";
            this.textEdit_URL.Size = new System.Drawing.Size(730, 20);
            this.textEdit_URL.StyleController = this.layoutControl1;
            this.textEdit_URL.TabIndex = 14;
            // 
            // textEdit_Tempo_Minimo_Anterior
            // 
            this.textEdit_Tempo_Minimo_Anterior.Location = new System.Drawing.Point(514, 367);
            this.textEdit_Tempo_Minimo_Anterior.Name = "textEdit_Tempo_Minimo_Anterior";
            this.textEdit_Tempo_Minimo_Anterior.Size = new System.Drawing.Size(64, 20);
            this.textEdit_Tempo_Minimo_Anterior.StyleController = this.layoutControl1;
            this.textEdit_Tempo_Minimo_Anterior.TabIndex = 13;
            // 
            // checkEdit_Atividade_nao_Produtiva
            // 
            this.checkEdit_Atividade_nao_Produtiva.Location = new System.Drawing.Point(10, 178);
            this.checkEdit_Atividade_nao_Produtiva.Name = "checkEdit_Atividade_nao_Produtiva";
            this.checkEdit_Atividade_nao_Produtiva.Properties.Caption = "Disponibilizar esta Atividade para Apontamento Não Produtivo no Módulo Coletor de Apontamentos.";
            this.checkEdit_Atividade_nao_Produtiva.Size = new System.Drawing.Size(730, 20);
            this.checkEdit_Atividade_nao_Produtiva.StyleController = this.layoutControl1;
            this.checkEdit_Atividade_nao_Produtiva.TabIndex = 12;
            // 
            // checkEdit_Coletor_Uso_Bloqueio_Subsequente
            // 
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Location = new System.Drawing.Point(10, 202);
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Name = "checkEdit_Coletor_Uso_Bloqueio_Subsequente";
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties.Caption = "Impedir apontamentos em atividades subsequentes da ficha circulante caso essa Atividade não esteja completamente concluída/apontada. Aplica-se apenas ao Módulo Coletor de Apontamentos de Produção.";
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Size = new System.Drawing.Size(586, 30);
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.StyleController = this.layoutControl1;
            this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.TabIndex = 11;
            // 
            // checkEdit_Coletor_Uso_Interrupcao_Apontamento
            // 
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.Location = new System.Drawing.Point(10, 154);
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.Name = "checkEdit_Coletor_Uso_Interrupcao_Apontamento";
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.Properties.Caption = "Disponibilizar esta Atividade como um Motivo de Interrupção de Apontamento no Módulo Coletor de Apontamentos.";
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.Size = new System.Drawing.Size(730, 20);
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.StyleController = this.layoutControl1;
            this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.TabIndex = 10;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(86, 55);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(657, 71);
            this.memoEdit_Observacoes.StyleController = this.layoutControl1;
            this.memoEdit_Observacoes.TabIndex = 9;
            // 
            // textEdit_Classificacao
            // 
            this.textEdit_Classificacao.Location = new System.Drawing.Point(86, 31);
            this.textEdit_Classificacao.Name = "textEdit_Classificacao";
            this.textEdit_Classificacao.Properties.MaxLength = 120;
            this.textEdit_Classificacao.Size = new System.Drawing.Size(304, 20);
            this.textEdit_Classificacao.StyleController = this.layoutControl1;
            this.textEdit_Classificacao.TabIndex = 7;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(86, 7);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(657, 20);
            this.textEdit_Nome.StyleController = this.layoutControl1;
            this.textEdit_Nome.TabIndex = 5;
            // 
            // checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho
            // 
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Location = new System.Drawing.Point(10, 241);
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Name = "checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho";
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Properties.Caption = "Disponibilizar esta Atividade como uma operação de Retrabalho na Ficha Circulante gerada automaticamente através da Disposição de RQD aberto através do Módulo Coletor de Apontamentos.";
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Size = new System.Drawing.Size(730, 30);
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.StyleController = this.layoutControl1;
            this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.TabIndex = 11;
            // 
            // checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao
            // 
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Location = new System.Drawing.Point(10, 280);
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Name = "checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao";
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Properties.Appearance.Options.UseTextOptions = true;
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Properties.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Properties.Caption = resources.GetString("checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Properties.Caption");
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Size = new System.Drawing.Size(730, 30);
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.StyleController = this.layoutControl1;
            this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.TabIndex = 11;
            // 
            // checkEdit_Atividade_Apontamento_Livre
            // 
            this.checkEdit_Atividade_Apontamento_Livre.Location = new System.Drawing.Point(10, 319);
            this.checkEdit_Atividade_Apontamento_Livre.Name = "checkEdit_Atividade_Apontamento_Livre";
            this.checkEdit_Atividade_Apontamento_Livre.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(192, 0, 0);
            this.checkEdit_Atividade_Apontamento_Livre.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Atividade_Apontamento_Livre.Properties.Caption = "Atividade de Apontamento Livre (não possui relação com Ordem de Produção)";
            this.checkEdit_Atividade_Apontamento_Livre.Size = new System.Drawing.Size(730, 20);
            this.checkEdit_Atividade_Apontamento_Livre.StyleController = this.layoutControl1;
            this.checkEdit_Atividade_Apontamento_Livre.TabIndex = 12;
            // 
            // checkEdit_Coletor_Abrir_OS_Interna
            // 
            this.checkEdit_Coletor_Abrir_OS_Interna.Location = new System.Drawing.Point(10, 343);
            this.checkEdit_Coletor_Abrir_OS_Interna.Name = "checkEdit_Coletor_Abrir_OS_Interna";
            this.checkEdit_Coletor_Abrir_OS_Interna.Properties.Caption = "Abrir uma Ordem de Serviço Interna ao iniciar o Apontamento Não Produtivo com Equipamento no Módulo Coletor de Apontamentos.";
            this.checkEdit_Coletor_Abrir_OS_Interna.Size = new System.Drawing.Size(730, 20);
            this.checkEdit_Coletor_Abrir_OS_Interna.StyleController = this.layoutControl1;
            this.checkEdit_Coletor_Abrir_OS_Interna.TabIndex = 12;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.emptySpaceItem3,
            this.layoutControlItem6,
            this.layoutControlGroup1,
            this.layoutControlItem12,
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.Root.Size = new System.Drawing.Size(750, 643);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Nome;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(740, 24);
            this.layoutControlItem2.Text = "Nome:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.textEdit_Classificacao;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(387, 24);
            this.layoutControlItem4.Text = "Classificação:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(387, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(217, 24);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.memoEdit_Observacoes;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(0, 75);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(93, 75);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(740, 75);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Observações:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.simpleLabelItem1,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.simpleLabelItem2,
            this.emptySpaceItem2,
            this.layoutControlItem15,
            this.layoutControlItem16});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 123);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(740, 306);
            this.layoutControlGroup1.Text = "Parâmetros de Comportamento";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.checkEdit_Coletor_Uso_Interrupcao_Apontamento;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem3.Control = this.checkEdit_Coletor_Uso_Bloqueio_Subsequente;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(1, 39);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(590, 39);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_Atividade_nao_Produtiva;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem7.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem7.Control = this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho;
            this.layoutControlItem7.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(1, 39);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(734, 39);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem3";
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem8.AppearanceItemCaption.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.layoutControlItem8.Control = this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao;
            this.layoutControlItem8.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 126);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(0, 39);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(1, 39);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(734, 39);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem3";
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEdit_Atividade_Apontamento_Livre;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 165);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem9.Text = "layoutControlItem5";
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.checkEdit_Coletor_Abrir_OS_Interna;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 189);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(734, 24);
            this.layoutControlItem16.TextVisible = false;
            // 
            // simpleLabelItem1
            // 
            this.simpleLabelItem1.Location = new System.Drawing.Point(0, 213);
            this.simpleLabelItem1.Name = "simpleLabelItem1";
            this.simpleLabelItem1.Size = new System.Drawing.Size(504, 24);
            this.simpleLabelItem1.Text = " Exigir tempo mínimo da ATIVIDADE ANTERIOR ao iniciar apontamento nesta atividade: ";
            this.simpleLabelItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem1.TextSize = new System.Drawing.Size(420, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.textEdit_Tempo_Minimo_Anterior;
            this.layoutControlItem10.Location = new System.Drawing.Point(504, 213);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(68, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(68, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(68, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_URL;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 237);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(734, 42);
            this.layoutControlItem11.Text = "URL para consulta externa vinculada a esta operação:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem11.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(261, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // simpleLabelItem2
            // 
            this.simpleLabelItem2.Location = new System.Drawing.Point(572, 213);
            this.simpleLabelItem2.MaxSize = new System.Drawing.Size(53, 17);
            this.simpleLabelItem2.MinSize = new System.Drawing.Size(53, 17);
            this.simpleLabelItem2.Name = "simpleLabelItem2";
            this.simpleLabelItem2.Size = new System.Drawing.Size(53, 24);
            this.simpleLabelItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItem2.Text = " Minutos";
            this.simpleLabelItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.simpleLabelItem2.TextSize = new System.Drawing.Size(40, 13);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.Location = new System.Drawing.Point(625, 213);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(109, 24);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_Inativo;
            this.layoutControlItem12.Location = new System.Drawing.Point(604, 24);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(136, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(136, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(136, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 429);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup2;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(740, 204);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13,
            this.layoutControlItem14});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(734, 175);
            this.layoutControlGroup2.Text = "Dicionário para entrada no Coletor de Dados ";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.panelControl1;
            this.layoutControlItem13.Location = new System.Drawing.Point(644, 0);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(90, 0);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(90, 5);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(90, 175);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.gridControl_Dic;
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(644, 175);
            this.layoutControlItem14.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // panelControl_Usuarios
            // 
            this.panelControl_Usuarios.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Usuarios.Controls.Add(this.simpleButton_Usuarios);
            this.panelControl_Usuarios.Location = new System.Drawing.Point(600, 202);
            this.panelControl_Usuarios.Name = "panelControl_Usuarios";
            this.panelControl_Usuarios.Size = new System.Drawing.Size(140, 35);
            this.panelControl_Usuarios.TabIndex = 18;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.panelControl_Usuarios;
            this.layoutControlItem15.Location = new System.Drawing.Point(590, 48);
            this.layoutControlItem15.MaxSize = new System.Drawing.Size(144, 0);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(144, 5);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(144, 39);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.TextVisible = false;
            // 
            // simpleButton_Usuarios
            // 
            this.simpleButton_Usuarios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.simpleButton_Usuarios.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Usuarios.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Usuarios.ImageOptions.SvgImage")));
            this.simpleButton_Usuarios.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Usuarios.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Usuarios.Name = "simpleButton_Usuarios";
            this.simpleButton_Usuarios.Size = new System.Drawing.Size(136, 31);
            this.simpleButton_Usuarios.TabIndex = 0;
            this.simpleButton_Usuarios.Text = "Usuários Autorizados";
            // 
            // frmAtividade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(750, 643);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmAtividade";
            this.Text = "Operação e Atividade";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Dic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Dic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Inativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_URL.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Tempo_Minimo_Anterior.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atividade_nao_Produtiva.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Uso_Bloqueio_Subsequente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Uso_Interrupcao_Apontamento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Classificacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Atividade_Apontamento_Livre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Coletor_Abrir_OS_Interna.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Usuarios)).EndInit();
            this.panelControl_Usuarios.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Classificacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Coletor_Uso_Interrupcao_Apontamento;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Coletor_Uso_Bloqueio_Subsequente;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Atividade_nao_Produtiva;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Coletor_Ignorar_Copia_OP_Retrabalho;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Coletor_OP_Retrabalho_Ignorar_Copia_Operacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Atividade_Apontamento_Livre;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.TextEdit textEdit_Tempo_Minimo_Anterior;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_URL;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Inativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraGrid.GridControl gridControl_Dic;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Dic;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Dic_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Dic_Adicionar;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.PanelControl panelControl_Usuarios;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Usuarios;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Coletor_Abrir_OS_Interna;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
    }
}
