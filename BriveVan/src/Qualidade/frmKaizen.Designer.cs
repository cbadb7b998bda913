namespace BriveVan.Qualidade
{
    partial class frmKaizen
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
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.xtraTabControl_Kaizen = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Geral = new DevExpress.XtraTab.XtraTabPage();
            this.uscFiltro_Departamento_ComboBoxEdit_Dept = new BriveVan.Consultas.Filtros.uscFiltro_Departamento_ComboBoxEdit();
            this.evranoTextEditNumero_Retorno = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto = new BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples();
            this.memoEdit_Observacoes = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Melhoria = new DevExpress.XtraEditors.MemoEdit();
            this.memoEdit_Situacao = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Titulo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Equipe = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Equipe = new DevExpress.XtraGrid.GridControl();
            this.gridView_Equipe = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xtraTabPage_Fotos_Situacao_Atual = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton_Foto_Antes_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Foto_Antes_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Foto_Antes_Abrir = new DevExpress.XtraEditors.SimpleButton();
            this.imageSlider_Fotos_Atual = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.xtraTabPage_Fotos_Melhoria = new DevExpress.XtraTab.XtraTabPage();
            this.simpleButton_Foto_Melhoria_Excluir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Foto_Melhoria_Salvar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Foto_Melhoria_Abrir = new DevExpress.XtraEditors.SimpleButton();
            this.imageSlider_Fotos_Melhoria = new DevExpress.XtraEditors.Controls.ImageSlider();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.textEdit_Data_Conclusao = new DevExpress.XtraEditors.TextEdit();
            this.dateEdit_Prazo = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.textEdit_Documento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Tipo_Retorno = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.evranoCadastro_Validar = new CALTARIX.Winforms.Componentes.EVRANOCadastro(this.components);
            this.saveFileDialog_Fotos = new System.Windows.Forms.SaveFileDialog();
            this.openFileDialog_Fotos = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Kaizen)).BeginInit();
            this.xtraTabControl_Kaizen.SuspendLayout();
            this.xtraTabPage_Geral.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Melhoria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titulo.Properties)).BeginInit();
            this.xtraTabPage_Equipe.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Equipe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Equipe)).BeginInit();
            this.xtraTabPage_Fotos_Situacao_Atual.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider_Fotos_Atual)).BeginInit();
            this.xtraTabPage_Fotos_Melhoria.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider_Fotos_Melhoria)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Conclusao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Prazo.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Prazo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Retorno.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.xtraTabControl_Kaizen);
            this.panelControl1.Controls.Add(this.labelControl10);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.labelControl3);
            this.panelControl1.Controls.Add(this.textEdit_Data_Conclusao);
            this.panelControl1.Controls.Add(this.dateEdit_Prazo);
            this.panelControl1.Controls.Add(this.dateEdit_Emissao);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.groupControl1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Tipo_Retorno);
            this.panelControl1.Controls.Add(this.comboBoxEdit_Situacao);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(733, 474);
            this.panelControl1.TabIndex = 4;
            // 
            // xtraTabControl_Kaizen
            // 
            this.xtraTabControl_Kaizen.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtraTabControl_Kaizen.Location = new System.Drawing.Point(10, 91);
            this.xtraTabControl_Kaizen.Name = "xtraTabControl_Kaizen";
            this.xtraTabControl_Kaizen.SelectedTabPage = this.xtraTabPage_Geral;
            this.xtraTabControl_Kaizen.Size = new System.Drawing.Size(717, 380);
            this.xtraTabControl_Kaizen.TabIndex = 15;
            this.xtraTabControl_Kaizen.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Geral,
            this.xtraTabPage_Equipe,
            this.xtraTabPage_Fotos_Situacao_Atual,
            this.xtraTabPage_Fotos_Melhoria});
            // 
            // xtraTabPage_Geral
            // 
            this.xtraTabPage_Geral.Controls.Add(this.uscFiltro_Departamento_ComboBoxEdit_Dept);
            this.xtraTabPage_Geral.Controls.Add(this.evranoTextEditNumero_Retorno);
            this.xtraTabPage_Geral.Controls.Add(this.uscFiltro_Funcionario_Persistencia_Simples_Piloto);
            this.xtraTabPage_Geral.Controls.Add(this.memoEdit_Observacoes);
            this.xtraTabPage_Geral.Controls.Add(this.memoEdit_Melhoria);
            this.xtraTabPage_Geral.Controls.Add(this.memoEdit_Situacao);
            this.xtraTabPage_Geral.Controls.Add(this.textEdit_Titulo);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl11);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl9);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl8);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl12);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl7);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl6);
            this.xtraTabPage_Geral.Controls.Add(this.labelControl4);
            this.xtraTabPage_Geral.Name = "xtraTabPage_Geral";
            this.xtraTabPage_Geral.Size = new System.Drawing.Size(711, 352);
            this.xtraTabPage_Geral.Text = "Geral";
            // 
            // uscFiltro_Departamento_ComboBoxEdit_Dept
            // 
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Departamento = null;
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Location = new System.Drawing.Point(90, 319);
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Margin = new System.Windows.Forms.Padding(2);
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Name = "uscFiltro_Departamento_ComboBoxEdit_Dept";
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Opcao_Selecionada = BriveVan.Consultas.Filtros.uscFiltro_Departamento_ComboBoxEdit.eOpcao_Selecionada.Nao_Selecionado;
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.Size = new System.Drawing.Size(351, 20);
            this.uscFiltro_Departamento_ComboBoxEdit_Dept.TabIndex = 8;
            // 
            // evranoTextEditNumero_Retorno
            // 
            this.evranoTextEditNumero_Retorno.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.evranoTextEditNumero_Retorno.Location = new System.Drawing.Point(576, 319);
            this.evranoTextEditNumero_Retorno.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_Retorno.Name = "evranoTextEditNumero_Retorno";
            this.evranoTextEditNumero_Retorno.Size = new System.Drawing.Size(124, 20);
            this.evranoTextEditNumero_Retorno.TabIndex = 9;
            this.evranoTextEditNumero_Retorno.Valor = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // uscFiltro_Funcionario_Persistencia_Simples_Piloto
            // 
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto.Funcionario = null;
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto.Location = new System.Drawing.Point(90, 294);
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto.Name = "uscFiltro_Funcionario_Persistencia_Simples_Piloto";
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto.Size = new System.Drawing.Size(610, 20);
            this.uscFiltro_Funcionario_Persistencia_Simples_Piloto.TabIndex = 7;
            // 
            // memoEdit_Observacoes
            // 
            this.memoEdit_Observacoes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Observacoes.Location = new System.Drawing.Point(90, 211);
            this.memoEdit_Observacoes.Name = "memoEdit_Observacoes";
            this.memoEdit_Observacoes.Size = new System.Drawing.Size(610, 77);
            this.memoEdit_Observacoes.TabIndex = 7;
            // 
            // memoEdit_Melhoria
            // 
            this.memoEdit_Melhoria.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Melhoria.Location = new System.Drawing.Point(90, 122);
            this.memoEdit_Melhoria.Name = "memoEdit_Melhoria";
            this.memoEdit_Melhoria.Size = new System.Drawing.Size(610, 83);
            this.memoEdit_Melhoria.TabIndex = 6;
            // 
            // memoEdit_Situacao
            // 
            this.memoEdit_Situacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.memoEdit_Situacao.Location = new System.Drawing.Point(90, 38);
            this.memoEdit_Situacao.Name = "memoEdit_Situacao";
            this.memoEdit_Situacao.Size = new System.Drawing.Size(610, 78);
            this.memoEdit_Situacao.TabIndex = 5;
            // 
            // textEdit_Titulo
            // 
            this.textEdit_Titulo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Titulo.Location = new System.Drawing.Point(90, 12);
            this.textEdit_Titulo.Name = "textEdit_Titulo";
            this.textEdit_Titulo.Size = new System.Drawing.Size(610, 20);
            this.textEdit_Titulo.TabIndex = 4;
            // 
            // labelControl11
            // 
            this.labelControl11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl11.Location = new System.Drawing.Point(482, 323);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(89, 13);
            this.labelControl11.TabIndex = 1;
            this.labelControl11.Text = "Retorno Estimado:";
            // 
            // labelControl9
            // 
            this.labelControl9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl9.Location = new System.Drawing.Point(11, 323);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(73, 13);
            this.labelControl9.TabIndex = 1;
            this.labelControl9.Text = "Departamento:";
            // 
            // labelControl8
            // 
            this.labelControl8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelControl8.Location = new System.Drawing.Point(11, 297);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(30, 13);
            this.labelControl8.TabIndex = 1;
            this.labelControl8.Text = "Piloto:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(11, 213);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(67, 13);
            this.labelControl12.TabIndex = 1;
            this.labelControl12.Text = "Observações:";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(11, 124);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(44, 13);
            this.labelControl7.TabIndex = 1;
            this.labelControl7.Text = "Melhoria:";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 40);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(73, 13);
            this.labelControl6.TabIndex = 1;
            this.labelControl6.Text = "Situação Atual:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(11, 15);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(30, 13);
            this.labelControl4.TabIndex = 1;
            this.labelControl4.Text = "Título:";
            // 
            // xtraTabPage_Equipe
            // 
            this.xtraTabPage_Equipe.Controls.Add(this.simpleButton_Remover);
            this.xtraTabPage_Equipe.Controls.Add(this.simpleButton_Adicionar);
            this.xtraTabPage_Equipe.Controls.Add(this.gridControl_Equipe);
            this.xtraTabPage_Equipe.Name = "xtraTabPage_Equipe";
            this.xtraTabPage_Equipe.Size = new System.Drawing.Size(711, 352);
            this.xtraTabPage_Equipe.Text = "Equipe";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.Location = new System.Drawing.Point(617, 34);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(91, 28);
            this.simpleButton_Remover.TabIndex = 1;
            this.simpleButton_Remover.Text = "Remover";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(617, 3);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(91, 28);
            this.simpleButton_Adicionar.TabIndex = 1;
            this.simpleButton_Adicionar.Text = "Adicionar";
            // 
            // gridControl_Equipe
            // 
            this.gridControl_Equipe.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridControl_Equipe.Location = new System.Drawing.Point(3, 3);
            this.gridControl_Equipe.MainView = this.gridView_Equipe;
            this.gridControl_Equipe.Name = "gridControl_Equipe";
            this.gridControl_Equipe.Size = new System.Drawing.Size(611, 345);
            this.gridControl_Equipe.TabIndex = 0;
            this.gridControl_Equipe.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Equipe});
            // 
            // gridView_Equipe
            // 
            this.gridView_Equipe.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2});
            this.gridView_Equipe.GridControl = this.gridControl_Equipe;
            this.gridView_Equipe.Name = "gridView_Equipe";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 100;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Colaborador";
            this.gridColumn2.FieldName = "Colaborador";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 496;
            // 
            // xtraTabPage_Fotos_Situacao_Atual
            // 
            this.xtraTabPage_Fotos_Situacao_Atual.Controls.Add(this.simpleButton_Foto_Antes_Excluir);
            this.xtraTabPage_Fotos_Situacao_Atual.Controls.Add(this.simpleButton_Foto_Antes_Salvar);
            this.xtraTabPage_Fotos_Situacao_Atual.Controls.Add(this.simpleButton_Foto_Antes_Abrir);
            this.xtraTabPage_Fotos_Situacao_Atual.Controls.Add(this.imageSlider_Fotos_Atual);
            this.xtraTabPage_Fotos_Situacao_Atual.Name = "xtraTabPage_Fotos_Situacao_Atual";
            this.xtraTabPage_Fotos_Situacao_Atual.Size = new System.Drawing.Size(711, 352);
            this.xtraTabPage_Fotos_Situacao_Atual.Text = "Fotos - Situação Atual";
            // 
            // simpleButton_Foto_Antes_Excluir
            // 
            this.simpleButton_Foto_Antes_Excluir.Location = new System.Drawing.Point(205, 3);
            this.simpleButton_Foto_Antes_Excluir.Name = "simpleButton_Foto_Antes_Excluir";
            this.simpleButton_Foto_Antes_Excluir.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Foto_Antes_Excluir.TabIndex = 1;
            this.simpleButton_Foto_Antes_Excluir.Text = "Excluir Imagem";
            // 
            // simpleButton_Foto_Antes_Salvar
            // 
            this.simpleButton_Foto_Antes_Salvar.Location = new System.Drawing.Point(104, 3);
            this.simpleButton_Foto_Antes_Salvar.Name = "simpleButton_Foto_Antes_Salvar";
            this.simpleButton_Foto_Antes_Salvar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Foto_Antes_Salvar.TabIndex = 1;
            this.simpleButton_Foto_Antes_Salvar.Text = "Salvar Como";
            // 
            // simpleButton_Foto_Antes_Abrir
            // 
            this.simpleButton_Foto_Antes_Abrir.Location = new System.Drawing.Point(3, 3);
            this.simpleButton_Foto_Antes_Abrir.Name = "simpleButton_Foto_Antes_Abrir";
            this.simpleButton_Foto_Antes_Abrir.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Foto_Antes_Abrir.TabIndex = 1;
            this.simpleButton_Foto_Antes_Abrir.Text = "Abrir Imagem";
            // 
            // imageSlider_Fotos_Atual
            // 
            this.imageSlider_Fotos_Atual.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageSlider_Fotos_Atual.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageSlider_Fotos_Atual.LayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.Squeeze;
            this.imageSlider_Fotos_Atual.Location = new System.Drawing.Point(3, 39);
            this.imageSlider_Fotos_Atual.Name = "imageSlider_Fotos_Atual";
            this.imageSlider_Fotos_Atual.Size = new System.Drawing.Size(705, 310);
            this.imageSlider_Fotos_Atual.TabIndex = 0;
            this.imageSlider_Fotos_Atual.Text = "imageSlider1";
            // 
            // xtraTabPage_Fotos_Melhoria
            // 
            this.xtraTabPage_Fotos_Melhoria.Controls.Add(this.simpleButton_Foto_Melhoria_Excluir);
            this.xtraTabPage_Fotos_Melhoria.Controls.Add(this.simpleButton_Foto_Melhoria_Salvar);
            this.xtraTabPage_Fotos_Melhoria.Controls.Add(this.simpleButton_Foto_Melhoria_Abrir);
            this.xtraTabPage_Fotos_Melhoria.Controls.Add(this.imageSlider_Fotos_Melhoria);
            this.xtraTabPage_Fotos_Melhoria.Name = "xtraTabPage_Fotos_Melhoria";
            this.xtraTabPage_Fotos_Melhoria.Size = new System.Drawing.Size(711, 352);
            this.xtraTabPage_Fotos_Melhoria.Text = "Fotos - Melhoria";
            // 
            // simpleButton_Foto_Melhoria_Excluir
            // 
            this.simpleButton_Foto_Melhoria_Excluir.Location = new System.Drawing.Point(205, 3);
            this.simpleButton_Foto_Melhoria_Excluir.Name = "simpleButton_Foto_Melhoria_Excluir";
            this.simpleButton_Foto_Melhoria_Excluir.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Foto_Melhoria_Excluir.TabIndex = 3;
            this.simpleButton_Foto_Melhoria_Excluir.Text = "Excluir Imagem";
            // 
            // simpleButton_Foto_Melhoria_Salvar
            // 
            this.simpleButton_Foto_Melhoria_Salvar.Location = new System.Drawing.Point(104, 3);
            this.simpleButton_Foto_Melhoria_Salvar.Name = "simpleButton_Foto_Melhoria_Salvar";
            this.simpleButton_Foto_Melhoria_Salvar.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Foto_Melhoria_Salvar.TabIndex = 4;
            this.simpleButton_Foto_Melhoria_Salvar.Text = "Salvar Como";
            // 
            // simpleButton_Foto_Melhoria_Abrir
            // 
            this.simpleButton_Foto_Melhoria_Abrir.Location = new System.Drawing.Point(3, 3);
            this.simpleButton_Foto_Melhoria_Abrir.Name = "simpleButton_Foto_Melhoria_Abrir";
            this.simpleButton_Foto_Melhoria_Abrir.Size = new System.Drawing.Size(98, 33);
            this.simpleButton_Foto_Melhoria_Abrir.TabIndex = 5;
            this.simpleButton_Foto_Melhoria_Abrir.Text = "Abrir Imagem";
            // 
            // imageSlider_Fotos_Melhoria
            // 
            this.imageSlider_Fotos_Melhoria.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.imageSlider_Fotos_Melhoria.Cursor = System.Windows.Forms.Cursors.Default;
            this.imageSlider_Fotos_Melhoria.LayoutMode = DevExpress.Utils.Drawing.ImageLayoutMode.Squeeze;
            this.imageSlider_Fotos_Melhoria.Location = new System.Drawing.Point(3, 39);
            this.imageSlider_Fotos_Melhoria.Name = "imageSlider_Fotos_Melhoria";
            this.imageSlider_Fotos_Melhoria.Size = new System.Drawing.Size(705, 310);
            this.imageSlider_Fotos_Melhoria.TabIndex = 2;
            this.imageSlider_Fotos_Melhoria.Text = "imageSlider1";
            // 
            // labelControl10
            // 
            this.labelControl10.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl10.Location = new System.Drawing.Point(532, 20);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(71, 13);
            this.labelControl10.TabIndex = 7;
            this.labelControl10.Text = "Encerramento:";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(386, 20);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(31, 13);
            this.labelControl5.TabIndex = 8;
            this.labelControl5.Text = "Prazo:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(191, 20);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 9;
            this.labelControl3.Text = "Emissão:";
            // 
            // textEdit_Data_Conclusao
            // 
            this.textEdit_Data_Conclusao.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Data_Conclusao.Location = new System.Drawing.Point(609, 17);
            this.textEdit_Data_Conclusao.Name = "textEdit_Data_Conclusao";
            this.textEdit_Data_Conclusao.Properties.ReadOnly = true;
            this.textEdit_Data_Conclusao.Size = new System.Drawing.Size(113, 20);
            this.textEdit_Data_Conclusao.TabIndex = 12;
            // 
            // dateEdit_Prazo
            // 
            this.dateEdit_Prazo.EditValue = null;
            this.dateEdit_Prazo.Location = new System.Drawing.Point(423, 17);
            this.dateEdit_Prazo.Name = "dateEdit_Prazo";
            this.dateEdit_Prazo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Prazo.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Prazo.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Prazo.TabIndex = 1;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = null;
            this.dateEdit_Emissao.Location = new System.Drawing.Point(278, 17);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(100, 20);
            this.dateEdit_Emissao.TabIndex = 0;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(191, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(45, 13);
            this.labelControl2.TabIndex = 10;
            this.labelControl2.Text = "Situação:";
            // 
            // groupControl1
            // 
            this.groupControl1.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.groupControl1.AppearanceCaption.Options.UseFont = true;
            this.groupControl1.Controls.Add(this.textEdit_Documento);
            this.groupControl1.Location = new System.Drawing.Point(10, 12);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(164, 68);
            this.groupControl1.TabIndex = 4;
            this.groupControl1.Text = "Processo Nº";
            // 
            // textEdit_Documento
            // 
            this.textEdit_Documento.EditValue = "";
            this.textEdit_Documento.Location = new System.Drawing.Point(12, 28);
            this.textEdit_Documento.Name = "textEdit_Documento";
            this.textEdit_Documento.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F);
            this.textEdit_Documento.Properties.Appearance.Options.UseFont = true;
            this.textEdit_Documento.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_Documento.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.textEdit_Documento.Properties.ReadOnly = true;
            this.textEdit_Documento.Size = new System.Drawing.Size(140, 30);
            this.textEdit_Documento.TabIndex = 4;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(191, 44);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(81, 13);
            this.labelControl1.TabIndex = 11;
            this.labelControl1.Text = "Tipo de Retorno:";
            // 
            // comboBoxEdit_Tipo_Retorno
            // 
            this.comboBoxEdit_Tipo_Retorno.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Tipo_Retorno.Location = new System.Drawing.Point(278, 41);
            this.comboBoxEdit_Tipo_Retorno.Name = "comboBoxEdit_Tipo_Retorno";
            this.comboBoxEdit_Tipo_Retorno.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Retorno.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Retorno.Size = new System.Drawing.Size(444, 20);
            this.comboBoxEdit_Tipo_Retorno.TabIndex = 2;
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(278, 65);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(444, 20);
            this.comboBoxEdit_Situacao.TabIndex = 3;
            // 
            // evranoCadastro_Validar
            // 
            this.evranoCadastro_Validar.Chave = "";
            this.evranoCadastro_Validar.Estado_Cadastro = default(CALTARIX.Winforms.Componentes.EVRANOCadastro.eStatus_Cadastro);
            // 
            // openFileDialog_Fotos
            // 
            this.openFileDialog_Fotos.FileName = "openFileDialog1";
            // 
            // frmKaizen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(733, 474);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmKaizen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processo de Melhoria";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Kaizen)).EndInit();
            this.xtraTabControl_Kaizen.ResumeLayout(false);
            this.xtraTabPage_Geral.ResumeLayout(false);
            this.xtraTabPage_Geral.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Melhoria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Titulo.Properties)).EndInit();
            this.xtraTabPage_Equipe.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Equipe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Equipe)).EndInit();
            this.xtraTabPage_Fotos_Situacao_Atual.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider_Fotos_Atual)).EndInit();
            this.xtraTabPage_Fotos_Melhoria.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imageSlider_Fotos_Melhoria)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Data_Conclusao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Prazo.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Prazo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Documento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Retorno.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Kaizen;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Geral;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_Retorno;
        private BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Funcionario_Persistencia_Simples_Piloto;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Melhoria;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Situacao;
        private DevExpress.XtraEditors.TextEdit textEdit_Titulo;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Equipe;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Fotos_Situacao_Atual;
        private DevExpress.XtraEditors.Controls.ImageSlider imageSlider_Fotos_Atual;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit textEdit_Data_Conclusao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Prazo;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.TextEdit textEdit_Documento;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Retorno;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private CALTARIX.Winforms.Componentes.EVRANOCadastro evranoCadastro_Validar;
        private BriveVan.Consultas.Filtros.uscFiltro_Departamento_ComboBoxEdit uscFiltro_Departamento_ComboBoxEdit_Dept;
        private DevExpress.XtraGrid.GridControl gridControl_Equipe;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Equipe;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacoes;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Fotos_Melhoria;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Antes_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Antes_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Antes_Abrir;
        private System.Windows.Forms.SaveFileDialog saveFileDialog_Fotos;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Fotos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Melhoria_Excluir;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Melhoria_Salvar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Foto_Melhoria_Abrir;
        private DevExpress.XtraEditors.Controls.ImageSlider imageSlider_Fotos_Melhoria;
    }
}
