namespace ValroZa.Alreraismo {
    partial class uscAlreraismo_Regras {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.labelControl_Diretiva = new DevExpress.XtraEditors.LabelControl();
            this.labelControl_Destino = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Destino = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl_Descricao = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Descricao = new DevExpress.XtraEditors.TextEdit();
            this.simpleButton_Recarregar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Excluir_Destino = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl_Pendente = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Regras = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Incluir_Tabela = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Tabela = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Alinhar_Tabela = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Tabelas = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Definicao = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Definicao = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Incluir_Excecao = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover_Excecao = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl_Colunas = new DevExpress.XtraEditors.PanelControl();
            this.gridControl_Tabelas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tabelas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Tabelas_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tabelas_Ativa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tabelas_Modo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tabelas_Exclui = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tabelas_Sem_Pai = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tabelas_Filtro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Definicao = new DevExpress.XtraGrid.GridControl();
            this.gridView_Definicao = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Definicao_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Definicao_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Definicao_Chave = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Definicao_Identidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Definicao_Outros_Destinos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Colunas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Colunas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Colunas_Tabela = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colunas_Coluna = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colunas_Geral = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colunas_Regra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colunas_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colunas_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabControl_Regras = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Tabelas = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Definicao = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage_Colunas = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Destino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Regras)).BeginInit();
            this.panelControl_Regras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Tabelas)).BeginInit();
            this.panelControl_Tabelas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Definicao)).BeginInit();
            this.panelControl_Definicao.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Colunas)).BeginInit();
            this.panelControl_Colunas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tabelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tabelas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Definicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Definicao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Colunas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Colunas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Regras)).BeginInit();
            this.xtraTabControl_Regras.SuspendLayout();
            this.xtraTabPage_Tabelas.SuspendLayout();
            this.xtraTabPage_Definicao.SuspendLayout();
            this.xtraTabPage_Colunas.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl_Diretiva
            // 
            this.labelControl_Diretiva.Location = new System.Drawing.Point(8, 8);
            this.labelControl_Diretiva.Name = "labelControl_Diretiva";
            this.labelControl_Diretiva.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Diretiva.TabIndex = 0;
            this.labelControl_Diretiva.Text = "Regras do destino. Edite nas grades e clique em Salvar. Nada muda na base antes disso.";
            // 
            // labelControl_Destino
            // 
            this.labelControl_Destino.Location = new System.Drawing.Point(8, 35);
            this.labelControl_Destino.Name = "labelControl_Destino";
            this.labelControl_Destino.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Destino.TabIndex = 0;
            this.labelControl_Destino.Text = "Destino:";
            // 
            // comboBoxEdit_Destino
            // 
            this.comboBoxEdit_Destino.Location = new System.Drawing.Point(60, 32);
            this.comboBoxEdit_Destino.Name = "comboBoxEdit_Destino";
            this.comboBoxEdit_Destino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Destino.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Destino.Size = new System.Drawing.Size(220, 20);
            this.comboBoxEdit_Destino.TabIndex = 1;
            // 
            // labelControl_Descricao
            // 
            this.labelControl_Descricao.Location = new System.Drawing.Point(292, 35);
            this.labelControl_Descricao.Name = "labelControl_Descricao";
            this.labelControl_Descricao.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Descricao.TabIndex = 0;
            this.labelControl_Descricao.Text = "Descrição:";
            // 
            // textEdit_Descricao
            // 
            this.textEdit_Descricao.Location = new System.Drawing.Point(350, 32);
            this.textEdit_Descricao.Name = "textEdit_Descricao";
            this.textEdit_Descricao.Properties.MaxLength = 200;
            this.textEdit_Descricao.Size = new System.Drawing.Size(220, 20);
            this.textEdit_Descricao.TabIndex = 2;
            // 
            // simpleButton_Recarregar
            // 
            this.simpleButton_Recarregar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Recarregar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Recarregar.Location = new System.Drawing.Point(582, 30);
            this.simpleButton_Recarregar.Name = "simpleButton_Recarregar";
            this.simpleButton_Recarregar.Size = new System.Drawing.Size(110, 23);
            this.simpleButton_Recarregar.TabIndex = 3;
            this.simpleButton_Recarregar.Text = "Recarregar";
            // 
            // simpleButton_Salvar
            // 
            this.simpleButton_Salvar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Salvar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Salvar.Location = new System.Drawing.Point(700, 30);
            this.simpleButton_Salvar.Name = "simpleButton_Salvar";
            this.simpleButton_Salvar.Size = new System.Drawing.Size(110, 23);
            this.simpleButton_Salvar.TabIndex = 4;
            this.simpleButton_Salvar.Text = "Salvar";
            // 
            // simpleButton_Excluir_Destino
            // 
            this.simpleButton_Excluir_Destino.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Excluir_Destino.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Excluir_Destino.Location = new System.Drawing.Point(818, 30);
            this.simpleButton_Excluir_Destino.Name = "simpleButton_Excluir_Destino";
            this.simpleButton_Excluir_Destino.Size = new System.Drawing.Size(130, 23);
            this.simpleButton_Excluir_Destino.TabIndex = 5;
            this.simpleButton_Excluir_Destino.Text = "Excluir Destino";
            // 
            // labelControl_Pendente
            // 
            this.labelControl_Pendente.Location = new System.Drawing.Point(8, 60);
            this.labelControl_Pendente.Name = "labelControl_Pendente";
            this.labelControl_Pendente.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Pendente.TabIndex = 0;
            this.labelControl_Pendente.Text = "Nada pendente.";
            // 
            // panelControl_Regras
            // 
            this.panelControl_Regras.Controls.Add(this.labelControl_Diretiva);
            this.panelControl_Regras.Controls.Add(this.labelControl_Destino);
            this.panelControl_Regras.Controls.Add(this.comboBoxEdit_Destino);
            this.panelControl_Regras.Controls.Add(this.labelControl_Descricao);
            this.panelControl_Regras.Controls.Add(this.textEdit_Descricao);
            this.panelControl_Regras.Controls.Add(this.simpleButton_Recarregar);
            this.panelControl_Regras.Controls.Add(this.simpleButton_Salvar);
            this.panelControl_Regras.Controls.Add(this.simpleButton_Excluir_Destino);
            this.panelControl_Regras.Controls.Add(this.labelControl_Pendente);
            this.panelControl_Regras.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Regras.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Regras.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Regras.Name = "panelControl_Regras";
            this.panelControl_Regras.Size = new System.Drawing.Size(1096, 80);
            this.panelControl_Regras.TabIndex = 0;
            // 
            // simpleButton_Incluir_Tabela
            // 
            this.simpleButton_Incluir_Tabela.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Incluir_Tabela.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Incluir_Tabela.Location = new System.Drawing.Point(6, 6);
            this.simpleButton_Incluir_Tabela.Name = "simpleButton_Incluir_Tabela";
            this.simpleButton_Incluir_Tabela.Size = new System.Drawing.Size(130, 23);
            this.simpleButton_Incluir_Tabela.TabIndex = 0;
            this.simpleButton_Incluir_Tabela.Text = "Incluir Tabela";
            // 
            // simpleButton_Remover_Tabela
            // 
            this.simpleButton_Remover_Tabela.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Tabela.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover_Tabela.Location = new System.Drawing.Point(144, 6);
            this.simpleButton_Remover_Tabela.Name = "simpleButton_Remover_Tabela";
            this.simpleButton_Remover_Tabela.Size = new System.Drawing.Size(130, 23);
            this.simpleButton_Remover_Tabela.TabIndex = 1;
            this.simpleButton_Remover_Tabela.Text = "Remover Tabela";
            // 
            // simpleButton_Alinhar_Tabela
            // 
            this.simpleButton_Alinhar_Tabela.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Alinhar_Tabela.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Alinhar_Tabela.Location = new System.Drawing.Point(282, 6);
            this.simpleButton_Alinhar_Tabela.Name = "simpleButton_Alinhar_Tabela";
            this.simpleButton_Alinhar_Tabela.Size = new System.Drawing.Size(130, 23);
            this.simpleButton_Alinhar_Tabela.TabIndex = 2;
            this.simpleButton_Alinhar_Tabela.Text = "Alinhar Tabela";
            // 
            // panelControl_Tabelas
            // 
            this.panelControl_Tabelas.Controls.Add(this.simpleButton_Incluir_Tabela);
            this.panelControl_Tabelas.Controls.Add(this.simpleButton_Remover_Tabela);
            this.panelControl_Tabelas.Controls.Add(this.simpleButton_Alinhar_Tabela);
            this.panelControl_Tabelas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Tabelas.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Tabelas.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Tabelas.Name = "panelControl_Tabelas";
            this.panelControl_Tabelas.Size = new System.Drawing.Size(1094, 36);
            this.panelControl_Tabelas.TabIndex = 0;
            // 
            // labelControl_Definicao
            // 
            this.labelControl_Definicao.Location = new System.Drawing.Point(8, 11);
            this.labelControl_Definicao.Name = "labelControl_Definicao";
            this.labelControl_Definicao.Size = new System.Drawing.Size(300, 13);
            this.labelControl_Definicao.TabIndex = 0;
            this.labelControl_Definicao.Text = "A definição geral vale para todos os destinos que usam a tabela. Tabela nova entra pela aba Tabelas do destino.";
            // 
            // panelControl_Definicao
            // 
            this.panelControl_Definicao.Controls.Add(this.labelControl_Definicao);
            this.panelControl_Definicao.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Definicao.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Definicao.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Definicao.Name = "panelControl_Definicao";
            this.panelControl_Definicao.Size = new System.Drawing.Size(1094, 36);
            this.panelControl_Definicao.TabIndex = 0;
            // 
            // simpleButton_Incluir_Excecao
            // 
            this.simpleButton_Incluir_Excecao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Incluir_Excecao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Incluir_Excecao.Location = new System.Drawing.Point(6, 6);
            this.simpleButton_Incluir_Excecao.Name = "simpleButton_Incluir_Excecao";
            this.simpleButton_Incluir_Excecao.Size = new System.Drawing.Size(130, 23);
            this.simpleButton_Incluir_Excecao.TabIndex = 0;
            this.simpleButton_Incluir_Excecao.Text = "Incluir Exceção";
            // 
            // simpleButton_Remover_Excecao
            // 
            this.simpleButton_Remover_Excecao.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Remover_Excecao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Remover_Excecao.Location = new System.Drawing.Point(144, 6);
            this.simpleButton_Remover_Excecao.Name = "simpleButton_Remover_Excecao";
            this.simpleButton_Remover_Excecao.Size = new System.Drawing.Size(130, 23);
            this.simpleButton_Remover_Excecao.TabIndex = 1;
            this.simpleButton_Remover_Excecao.Text = "Remover Exceção";
            // 
            // panelControl_Colunas
            // 
            this.panelControl_Colunas.Controls.Add(this.simpleButton_Incluir_Excecao);
            this.panelControl_Colunas.Controls.Add(this.simpleButton_Remover_Excecao);
            this.panelControl_Colunas.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Colunas.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Colunas.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Colunas.Name = "panelControl_Colunas";
            this.panelControl_Colunas.Size = new System.Drawing.Size(1094, 36);
            this.panelControl_Colunas.TabIndex = 0;
            // 
            // gridControl_Tabelas
            // 
            this.gridControl_Tabelas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tabelas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Tabelas.MainView = this.gridView_Tabelas;
            this.gridControl_Tabelas.Name = "gridControl_Tabelas";
            this.gridControl_Tabelas.Size = new System.Drawing.Size(1096, 480);
            this.gridControl_Tabelas.TabIndex = 11;
            this.gridControl_Tabelas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tabelas});
            // 
            // gridView_Tabelas
            // 
            this.gridView_Tabelas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Tabelas_Tabela,
            this.gridColumn_Tabelas_Ativa,
            this.gridColumn_Tabelas_Modo,
            this.gridColumn_Tabelas_Exclui,
            this.gridColumn_Tabelas_Sem_Pai,
            this.gridColumn_Tabelas_Filtro});
            this.gridView_Tabelas.GridControl = this.gridControl_Tabelas;
            this.gridView_Tabelas.Name = "gridView_Tabelas";
            this.gridView_Tabelas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Tabelas_Tabela
            // 
            this.gridColumn_Tabelas_Tabela.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Tabela.Caption = "Tabela";
            this.gridColumn_Tabelas_Tabela.FieldName = "Tabela";
            this.gridColumn_Tabelas_Tabela.Name = "gridColumn_Tabelas_Tabela";
            this.gridColumn_Tabelas_Tabela.Visible = true;
            this.gridColumn_Tabelas_Tabela.VisibleIndex = 0;
            this.gridColumn_Tabelas_Tabela.Width = 220;
            // 
            // gridColumn_Tabelas_Ativa
            // 
            this.gridColumn_Tabelas_Ativa.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Ativa.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Ativa.Caption = "Ligada";
            this.gridColumn_Tabelas_Ativa.FieldName = "Ativa";
            this.gridColumn_Tabelas_Ativa.Name = "gridColumn_Tabelas_Ativa";
            this.gridColumn_Tabelas_Ativa.Visible = true;
            this.gridColumn_Tabelas_Ativa.VisibleIndex = 1;
            this.gridColumn_Tabelas_Ativa.Width = 70;
            // 
            // gridColumn_Tabelas_Modo
            // 
            this.gridColumn_Tabelas_Modo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Modo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Modo.Caption = "Modo";
            this.gridColumn_Tabelas_Modo.FieldName = "Modo";
            this.gridColumn_Tabelas_Modo.Name = "gridColumn_Tabelas_Modo";
            this.gridColumn_Tabelas_Modo.Visible = true;
            this.gridColumn_Tabelas_Modo.VisibleIndex = 2;
            this.gridColumn_Tabelas_Modo.Width = 130;
            // 
            // gridColumn_Tabelas_Exclui
            // 
            this.gridColumn_Tabelas_Exclui.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Exclui.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Exclui.Caption = "Exclusão vai ao destino";
            this.gridColumn_Tabelas_Exclui.FieldName = "Exclui";
            this.gridColumn_Tabelas_Exclui.Name = "gridColumn_Tabelas_Exclui";
            this.gridColumn_Tabelas_Exclui.Visible = true;
            this.gridColumn_Tabelas_Exclui.VisibleIndex = 3;
            this.gridColumn_Tabelas_Exclui.Width = 90;
            // 
            // gridColumn_Tabelas_Sem_Pai
            // 
            this.gridColumn_Tabelas_Sem_Pai.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Sem_Pai.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Sem_Pai.Caption = "Linha sem pai no destino";
            this.gridColumn_Tabelas_Sem_Pai.FieldName = "Sem_Pai";
            this.gridColumn_Tabelas_Sem_Pai.Name = "gridColumn_Tabelas_Sem_Pai";
            this.gridColumn_Tabelas_Sem_Pai.Visible = true;
            this.gridColumn_Tabelas_Sem_Pai.VisibleIndex = 4;
            this.gridColumn_Tabelas_Sem_Pai.Width = 120;
            // 
            // gridColumn_Tabelas_Filtro
            // 
            this.gridColumn_Tabelas_Filtro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Tabelas_Filtro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Tabelas_Filtro.Caption = "Filtro (só as linhas que atendem vão)";
            this.gridColumn_Tabelas_Filtro.FieldName = "Filtro";
            this.gridColumn_Tabelas_Filtro.Name = "gridColumn_Tabelas_Filtro";
            this.gridColumn_Tabelas_Filtro.Visible = true;
            this.gridColumn_Tabelas_Filtro.VisibleIndex = 5;
            this.gridColumn_Tabelas_Filtro.Width = 420;
            // 
            // gridControl_Definicao
            // 
            this.gridControl_Definicao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Definicao.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Definicao.MainView = this.gridView_Definicao;
            this.gridControl_Definicao.Name = "gridControl_Definicao";
            this.gridControl_Definicao.Size = new System.Drawing.Size(1096, 480);
            this.gridControl_Definicao.TabIndex = 12;
            this.gridControl_Definicao.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Definicao});
            // 
            // gridView_Definicao
            // 
            this.gridView_Definicao.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Definicao_Tabela,
            this.gridColumn_Definicao_Ordem,
            this.gridColumn_Definicao_Chave,
            this.gridColumn_Definicao_Identidade,
            this.gridColumn_Definicao_Outros_Destinos});
            this.gridView_Definicao.GridControl = this.gridControl_Definicao;
            this.gridView_Definicao.Name = "gridView_Definicao";
            this.gridView_Definicao.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Definicao_Tabela
            // 
            this.gridColumn_Definicao_Tabela.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Definicao_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Definicao_Tabela.Caption = "Tabela";
            this.gridColumn_Definicao_Tabela.FieldName = "Tabela";
            this.gridColumn_Definicao_Tabela.Name = "gridColumn_Definicao_Tabela";
            this.gridColumn_Definicao_Tabela.Visible = true;
            this.gridColumn_Definicao_Tabela.VisibleIndex = 0;
            this.gridColumn_Definicao_Tabela.Width = 220;
            // 
            // gridColumn_Definicao_Ordem
            // 
            this.gridColumn_Definicao_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Definicao_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Definicao_Ordem.Caption = "Ordem";
            this.gridColumn_Definicao_Ordem.DisplayFormat.FormatString = "n0";
            this.gridColumn_Definicao_Ordem.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Definicao_Ordem.FieldName = "Ordem";
            this.gridColumn_Definicao_Ordem.Name = "gridColumn_Definicao_Ordem";
            this.gridColumn_Definicao_Ordem.Visible = true;
            this.gridColumn_Definicao_Ordem.VisibleIndex = 1;
            this.gridColumn_Definicao_Ordem.Width = 70;
            // 
            // gridColumn_Definicao_Chave
            // 
            this.gridColumn_Definicao_Chave.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Definicao_Chave.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Definicao_Chave.Caption = "Chave natural (vazio = chave primária)";
            this.gridColumn_Definicao_Chave.FieldName = "Chave";
            this.gridColumn_Definicao_Chave.Name = "gridColumn_Definicao_Chave";
            this.gridColumn_Definicao_Chave.Visible = true;
            this.gridColumn_Definicao_Chave.VisibleIndex = 2;
            this.gridColumn_Definicao_Chave.Width = 260;
            // 
            // gridColumn_Definicao_Identidade
            // 
            this.gridColumn_Definicao_Identidade.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Definicao_Identidade.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Definicao_Identidade.Caption = "Identidade (prova que é o mesmo cadastro)";
            this.gridColumn_Definicao_Identidade.FieldName = "Identidade";
            this.gridColumn_Definicao_Identidade.Name = "gridColumn_Definicao_Identidade";
            this.gridColumn_Definicao_Identidade.Visible = true;
            this.gridColumn_Definicao_Identidade.VisibleIndex = 3;
            this.gridColumn_Definicao_Identidade.Width = 260;
            // 
            // gridColumn_Definicao_Outros_Destinos
            // 
            this.gridColumn_Definicao_Outros_Destinos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Definicao_Outros_Destinos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Definicao_Outros_Destinos.Caption = "Outros destinos que usam";
            this.gridColumn_Definicao_Outros_Destinos.DisplayFormat.FormatString = "n0";
            this.gridColumn_Definicao_Outros_Destinos.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Definicao_Outros_Destinos.FieldName = "Outros_Destinos";
            this.gridColumn_Definicao_Outros_Destinos.Name = "gridColumn_Definicao_Outros_Destinos";
            this.gridColumn_Definicao_Outros_Destinos.Visible = true;
            this.gridColumn_Definicao_Outros_Destinos.VisibleIndex = 4;
            this.gridColumn_Definicao_Outros_Destinos.Width = 90;
            // 
            // gridControl_Colunas
            // 
            this.gridControl_Colunas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Colunas.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Colunas.MainView = this.gridView_Colunas;
            this.gridControl_Colunas.Name = "gridControl_Colunas";
            this.gridControl_Colunas.Size = new System.Drawing.Size(1096, 480);
            this.gridControl_Colunas.TabIndex = 13;
            this.gridControl_Colunas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Colunas});
            // 
            // gridView_Colunas
            // 
            this.gridView_Colunas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Colunas_Tabela,
            this.gridColumn_Colunas_Coluna,
            this.gridColumn_Colunas_Geral,
            this.gridColumn_Colunas_Regra,
            this.gridColumn_Colunas_Valor,
            this.gridColumn_Colunas_Motivo});
            this.gridView_Colunas.GridControl = this.gridControl_Colunas;
            this.gridView_Colunas.Name = "gridView_Colunas";
            this.gridView_Colunas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn_Colunas_Tabela
            // 
            this.gridColumn_Colunas_Tabela.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colunas_Tabela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colunas_Tabela.Caption = "Tabela";
            this.gridColumn_Colunas_Tabela.FieldName = "Tabela";
            this.gridColumn_Colunas_Tabela.Name = "gridColumn_Colunas_Tabela";
            this.gridColumn_Colunas_Tabela.Visible = true;
            this.gridColumn_Colunas_Tabela.VisibleIndex = 0;
            this.gridColumn_Colunas_Tabela.Width = 200;
            // 
            // gridColumn_Colunas_Coluna
            // 
            this.gridColumn_Colunas_Coluna.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colunas_Coluna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colunas_Coluna.Caption = "Coluna";
            this.gridColumn_Colunas_Coluna.FieldName = "Coluna";
            this.gridColumn_Colunas_Coluna.Name = "gridColumn_Colunas_Coluna";
            this.gridColumn_Colunas_Coluna.Visible = true;
            this.gridColumn_Colunas_Coluna.VisibleIndex = 1;
            this.gridColumn_Colunas_Coluna.Width = 200;
            // 
            // gridColumn_Colunas_Geral
            // 
            this.gridColumn_Colunas_Geral.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colunas_Geral.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colunas_Geral.Caption = "Vale para";
            this.gridColumn_Colunas_Geral.FieldName = "Geral";
            this.gridColumn_Colunas_Geral.Name = "gridColumn_Colunas_Geral";
            this.gridColumn_Colunas_Geral.Visible = true;
            this.gridColumn_Colunas_Geral.VisibleIndex = 2;
            this.gridColumn_Colunas_Geral.Width = 130;
            // 
            // gridColumn_Colunas_Regra
            // 
            this.gridColumn_Colunas_Regra.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colunas_Regra.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colunas_Regra.Caption = "Regra";
            this.gridColumn_Colunas_Regra.FieldName = "Regra";
            this.gridColumn_Colunas_Regra.Name = "gridColumn_Colunas_Regra";
            this.gridColumn_Colunas_Regra.Visible = true;
            this.gridColumn_Colunas_Regra.VisibleIndex = 3;
            this.gridColumn_Colunas_Regra.Width = 130;
            // 
            // gridColumn_Colunas_Valor
            // 
            this.gridColumn_Colunas_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colunas_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colunas_Valor.Caption = "Valor fixo (expressão SQL)";
            this.gridColumn_Colunas_Valor.FieldName = "Valor";
            this.gridColumn_Colunas_Valor.Name = "gridColumn_Colunas_Valor";
            this.gridColumn_Colunas_Valor.Visible = true;
            this.gridColumn_Colunas_Valor.VisibleIndex = 4;
            this.gridColumn_Colunas_Valor.Width = 160;
            // 
            // gridColumn_Colunas_Motivo
            // 
            this.gridColumn_Colunas_Motivo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colunas_Motivo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colunas_Motivo.Caption = "Motivo";
            this.gridColumn_Colunas_Motivo.FieldName = "Motivo";
            this.gridColumn_Colunas_Motivo.Name = "gridColumn_Colunas_Motivo";
            this.gridColumn_Colunas_Motivo.Visible = true;
            this.gridColumn_Colunas_Motivo.VisibleIndex = 5;
            this.gridColumn_Colunas_Motivo.Width = 360;
            // 
            // xtraTabControl_Regras
            // 
            this.xtraTabControl_Regras.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Regras.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Regras.Name = "xtraTabControl_Regras";
            this.xtraTabControl_Regras.SelectedTabPage = this.xtraTabPage_Tabelas;
            this.xtraTabControl_Regras.Size = new System.Drawing.Size(1096, 560);
            this.xtraTabControl_Regras.TabIndex = 14;
            this.xtraTabControl_Regras.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Tabelas,
            this.xtraTabPage_Definicao,
            this.xtraTabPage_Colunas});
            // 
            // xtraTabPage_Tabelas
            // 
            this.xtraTabPage_Tabelas.Controls.Add(this.gridControl_Tabelas);
            this.xtraTabPage_Tabelas.Controls.Add(this.panelControl_Tabelas);
            this.xtraTabPage_Tabelas.Name = "xtraTabPage_Tabelas";
            this.xtraTabPage_Tabelas.Size = new System.Drawing.Size(1094, 535);
            this.xtraTabPage_Tabelas.Text = "Tabelas do destino";
            // 
            // xtraTabPage_Definicao
            // 
            this.xtraTabPage_Definicao.Controls.Add(this.gridControl_Definicao);
            this.xtraTabPage_Definicao.Controls.Add(this.panelControl_Definicao);
            this.xtraTabPage_Definicao.Name = "xtraTabPage_Definicao";
            this.xtraTabPage_Definicao.Size = new System.Drawing.Size(1094, 535);
            this.xtraTabPage_Definicao.Text = "Definição geral (todos os destinos)";
            // 
            // xtraTabPage_Colunas
            // 
            this.xtraTabPage_Colunas.Controls.Add(this.gridControl_Colunas);
            this.xtraTabPage_Colunas.Controls.Add(this.panelControl_Colunas);
            this.xtraTabPage_Colunas.Name = "xtraTabPage_Colunas";
            this.xtraTabPage_Colunas.Size = new System.Drawing.Size(1094, 535);
            this.xtraTabPage_Colunas.Text = "Exceções de coluna";
            // 
            // uscAlreraismo_Regras
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Regras);
            this.Controls.Add(this.panelControl_Regras);
            this.Name = "uscAlreraismo_Regras";
            this.Size = new System.Drawing.Size(1096, 630);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Destino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Descricao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Regras)).EndInit();
            this.panelControl_Regras.ResumeLayout(false);
            this.panelControl_Regras.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Tabelas)).EndInit();
            this.panelControl_Tabelas.ResumeLayout(false);
            this.panelControl_Tabelas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Definicao)).EndInit();
            this.panelControl_Definicao.ResumeLayout(false);
            this.panelControl_Definicao.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Colunas)).EndInit();
            this.panelControl_Colunas.ResumeLayout(false);
            this.panelControl_Colunas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tabelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tabelas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Definicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Definicao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Colunas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Colunas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Regras)).EndInit();
            this.xtraTabControl_Regras.ResumeLayout(false);
            this.xtraTabPage_Tabelas.ResumeLayout(false);
            this.xtraTabPage_Definicao.ResumeLayout(false);
            this.xtraTabPage_Colunas.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.LabelControl labelControl_Diretiva;
        private DevExpress.XtraEditors.LabelControl labelControl_Destino;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Destino;
        private DevExpress.XtraEditors.LabelControl labelControl_Descricao;
        private DevExpress.XtraEditors.TextEdit textEdit_Descricao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Recarregar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Excluir_Destino;
        private DevExpress.XtraEditors.LabelControl labelControl_Pendente;
        private DevExpress.XtraEditors.PanelControl panelControl_Regras;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir_Tabela;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Tabela;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Alinhar_Tabela;
        private DevExpress.XtraEditors.PanelControl panelControl_Tabelas;
        private DevExpress.XtraEditors.LabelControl labelControl_Definicao;
        private DevExpress.XtraEditors.PanelControl panelControl_Definicao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Incluir_Excecao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover_Excecao;
        private DevExpress.XtraEditors.PanelControl panelControl_Colunas;
        private DevExpress.XtraGrid.GridControl gridControl_Tabelas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tabelas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabelas_Tabela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabelas_Ativa;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabelas_Modo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabelas_Exclui;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabelas_Sem_Pai;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tabelas_Filtro;
        private DevExpress.XtraGrid.GridControl gridControl_Definicao;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Definicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Definicao_Tabela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Definicao_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Definicao_Chave;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Definicao_Identidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Definicao_Outros_Destinos;
        private DevExpress.XtraGrid.GridControl gridControl_Colunas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Colunas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colunas_Tabela;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colunas_Coluna;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colunas_Geral;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colunas_Regra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colunas_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colunas_Motivo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Regras;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Tabelas;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Definicao;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Colunas;
    }
}
