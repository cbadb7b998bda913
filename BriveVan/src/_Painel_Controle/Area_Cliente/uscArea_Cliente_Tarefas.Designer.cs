namespace BriveVan._Painel_Controle.Area_Cliente
{
    partial class uscArea_Cliente_Tarefas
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
        /// Método necessário para suporte do Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscArea_Cliente_Tarefas));
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.evranoPeriodo_Ultima_Interacao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.groupControl6 = new DevExpress.XtraEditors.GroupControl();
            this.evranoTextEditNumero_ID = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.comboBoxEdit_Situacao = new DevExpress.XtraEditors.ComboBoxEdit();
            this.panelControl_Filtros_Tarefa_Acesso_Rapido = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Opcoes = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Tarefas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Tarefas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBox_Tipo = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Botoes = new DevExpress.XtraEditors.PanelControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.panelControl_Filtros_Tarefa = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.imageList_Tipo = new System.Windows.Forms.ImageList(this.components);
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Quick_Aberto_Todas = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Quick_Concluidos = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).BeginInit();
            this.groupControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros_Tarefa_Acesso_Rapido)).BeginInit();
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tarefas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tarefas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Tipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros_Tarefa)).BeginInit();
            this.panelControl_Filtros_Tarefa.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.evranoPeriodo_Ultima_Interacao);
            this.groupControl5.Location = new System.Drawing.Point(5, 5);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(217, 73);
            this.groupControl5.TabIndex = 2;
            this.groupControl5.Text = "Período de Última Interação";
            // 
            // evranoPeriodo_Ultima_Interacao
            // 
            this.evranoPeriodo_Ultima_Interacao.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.evranoPeriodo_Ultima_Interacao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.evranoPeriodo_Ultima_Interacao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.evranoPeriodo_Ultima_Interacao.CALTARIX_Exibir_Atalho = true;
            this.evranoPeriodo_Ultima_Interacao.Location = new System.Drawing.Point(5, 22);
            this.evranoPeriodo_Ultima_Interacao.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPeriodo_Ultima_Interacao.Name = "evranoPeriodo_Ultima_Interacao";
            this.evranoPeriodo_Ultima_Interacao.Size = new System.Drawing.Size(208, 43);
            this.evranoPeriodo_Ultima_Interacao.TabIndex = 0;
            // 
            // groupControl6
            // 
            this.groupControl6.Controls.Add(this.evranoTextEditNumero_ID);
            this.groupControl6.Controls.Add(this.labelControl2);
            this.groupControl6.Location = new System.Drawing.Point(226, 5);
            this.groupControl6.Name = "groupControl6";
            this.groupControl6.Size = new System.Drawing.Size(105, 73);
            this.groupControl6.TabIndex = 3;
            this.groupControl6.Text = "Outros Filtros";
            // 
            // evranoTextEditNumero_ID
            // 
            this.evranoTextEditNumero_ID.Location = new System.Drawing.Point(4, 44);
            this.evranoTextEditNumero_ID.Margin = new System.Windows.Forms.Padding(2);
            this.evranoTextEditNumero_ID.Mascara = "#####0";
            this.evranoTextEditNumero_ID.Name = "evranoTextEditNumero_ID";
            this.evranoTextEditNumero_ID.Size = new System.Drawing.Size(96, 20);
            this.evranoTextEditNumero_ID.TabIndex = 2;
            this.evranoTextEditNumero_ID.Valor = 0m;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(7, 26);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(65, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "ID Específico:";
            // 
            // comboBoxEdit_Situacao
            // 
            this.comboBoxEdit_Situacao.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Situacao.Location = new System.Drawing.Point(5, 45);
            this.comboBoxEdit_Situacao.Name = "comboBoxEdit_Situacao";
            this.comboBoxEdit_Situacao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Situacao.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Situacao.Size = new System.Drawing.Size(193, 20);
            this.comboBoxEdit_Situacao.TabIndex = 0;
            // 
            // panelControl_Filtros_Tarefa_Acesso_Rapido
            // 
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Controls.Add(this.simpleButton_Quick_Concluidos);
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Controls.Add(this.simpleButton_Quick_Aberto_Todas);
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Controls.Add(this.labelControl1);
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Controls.Add(this.evranoOpcoesGridView_Opcoes);
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Location = new System.Drawing.Point(0, 97);
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Name = "panelControl_Filtros_Tarefa_Acesso_Rapido";
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.Size = new System.Drawing.Size(1094, 36);
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.TabIndex = 4;
            // 
            // evranoOpcoesGridView_Opcoes
            // 
            this.evranoOpcoesGridView_Opcoes.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Opcoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Opcoes.Location = new System.Drawing.Point(725, 2);
            this.evranoOpcoesGridView_Opcoes.Name = "evranoOpcoesGridView_Opcoes";
            this.evranoOpcoesGridView_Opcoes.Size = new System.Drawing.Size(367, 32);
            this.evranoOpcoesGridView_Opcoes.TabIndex = 5;
            // 
            // gridControl_Tarefas
            // 
            this.gridControl_Tarefas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Tarefas.Location = new System.Drawing.Point(0, 133);
            this.gridControl_Tarefas.MainView = this.gridView_Tarefas;
            this.gridControl_Tarefas.Name = "gridControl_Tarefas";
            this.gridControl_Tarefas.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox_Tipo});
            this.gridControl_Tarefas.Size = new System.Drawing.Size(1094, 329);
            this.gridControl_Tarefas.TabIndex = 3;
            this.gridControl_Tarefas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Tarefas});
            // 
            // gridView_Tarefas
            // 
            this.gridView_Tarefas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn14,
            this.gridColumn5,
            this.gridColumn15,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn16,
            this.gridColumn17});
            this.gridView_Tarefas.GridControl = this.gridControl_Tarefas;
            this.gridView_Tarefas.Name = "gridView_Tarefas";
            this.gridView_Tarefas.OptionsFind.AlwaysVisible = true;
            this.gridView_Tarefas.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "cocrr_id";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 50;
            // 
            // gridColumn14
            // 
            this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn14.Caption = "CRIT";
            this.gridColumn14.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn14.FieldName = "Criticidade";
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.ToolTip = "Índice de Criticidade da Tarefa";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 50;
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Emissão";
            this.gridColumn5.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn5.FieldName = "cocrr_data_emissao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Width = 100;
            // 
            // gridColumn15
            // 
            this.gridColumn15.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn15.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn15.Caption = "Emissão (D)";
            this.gridColumn15.DisplayFormat.FormatString = "{0:N0} Dias";
            this.gridColumn15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn15.FieldName = "Emissao_Dias";
            this.gridColumn15.Name = "gridColumn15";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Cliente";
            this.gridColumn6.FieldName = "Cliente";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Width = 145;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Solicitante";
            this.gridColumn7.FieldName = "cont_desc";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 2;
            this.gridColumn7.Width = 179;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Assunto";
            this.gridColumn8.FieldName = "cocrr_assunto";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "cocrr_assunto", "{0} Itens...")});
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 3;
            this.gridColumn8.Width = 410;
            // 
            // gridColumn9
            // 
            this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn9.Caption = "Situação";
            this.gridColumn9.FieldName = "cocst_nome";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 4;
            this.gridColumn9.Width = 99;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn10.Caption = "Última Interação";
            this.gridColumn10.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn10.FieldName = "Data_Ultima_Interacao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 5;
            this.gridColumn10.Width = 105;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Último Tipo";
            this.gridColumn3.ColumnEdit = this.repositoryItemImageComboBox_Tipo;
            this.gridColumn3.FieldName = "Tipo_Pessoa_Ultima_Interacao";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            this.gridColumn3.Width = 85;
            // 
            // repositoryItemImageComboBox_Tipo
            // 
            this.repositoryItemImageComboBox_Tipo.AutoHeight = false;
            this.repositoryItemImageComboBox_Tipo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Tipo.Name = "repositoryItemImageComboBox_Tipo";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Última Pessoa";
            this.gridColumn2.FieldName = "Pessoa_Ultima_Interacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 7;
            this.gridColumn2.Width = 110;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Responsável";
            this.gridColumn11.FieldName = "Responsavel";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Width = 99;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Projeto";
            this.gridColumn12.FieldName = "Projeto";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 8;
            this.gridColumn12.Width = 153;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn13.Caption = "GUT";
            this.gridColumn13.FieldName = "GUT";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // gridColumn16
            // 
            this.gridColumn16.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn16.Caption = "Lançamento";
            this.gridColumn16.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn16.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn16.FieldName = "Data_Lancamento";
            this.gridColumn16.Name = "gridColumn16";
            this.gridColumn16.Width = 100;
            // 
            // gridColumn17
            // 
            this.gridColumn17.Caption = "Criador";
            this.gridColumn17.FieldName = "Criador";
            this.gridColumn17.Name = "gridColumn17";
            this.gridColumn17.Width = 107;
            // 
            // panelControl_Botoes
            // 
            this.panelControl_Botoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Botoes.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl_Botoes.Location = new System.Drawing.Point(986, 2);
            this.panelControl_Botoes.Name = "panelControl_Botoes";
            this.panelControl_Botoes.Size = new System.Drawing.Size(106, 93);
            this.panelControl_Botoes.TabIndex = 1;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.comboBoxEdit_Situacao);
            this.groupControl2.Location = new System.Drawing.Point(335, 5);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(203, 73);
            this.groupControl2.TabIndex = 1;
            this.groupControl2.Text = "Situação";
            // 
            // panelControl_Filtros_Tarefa
            // 
            this.panelControl_Filtros_Tarefa.Controls.Add(this.groupControl6);
            this.panelControl_Filtros_Tarefa.Controls.Add(this.groupControl5);
            this.panelControl_Filtros_Tarefa.Controls.Add(this.groupControl2);
            this.panelControl_Filtros_Tarefa.Controls.Add(this.panelControl_Botoes);
            this.panelControl_Filtros_Tarefa.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Filtros_Tarefa.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Filtros_Tarefa.Name = "panelControl_Filtros_Tarefa";
            this.panelControl_Filtros_Tarefa.Size = new System.Drawing.Size(1094, 97);
            this.panelControl_Filtros_Tarefa.TabIndex = 5;
            // 
            // imageList_Tipo
            // 
            this.imageList_Tipo.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList_Tipo.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList_Tipo.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseTextOptions = true;
            this.labelControl1.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.labelControl1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(97, 32);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = " Filtros de Acesso Rápido:";
            // 
            // simpleButton_Quick_Aberto_Todas
            // 
            this.simpleButton_Quick_Aberto_Todas.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Quick_Aberto_Todas.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Quick_Aberto_Todas.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Quick_Aberto_Todas.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Quick_Aberto_Todas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Quick_Aberto_Todas.ImageOptions.SvgImage")));
            this.simpleButton_Quick_Aberto_Todas.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Quick_Aberto_Todas.Location = new System.Drawing.Point(99, 2);
            this.simpleButton_Quick_Aberto_Todas.Name = "simpleButton_Quick_Aberto_Todas";
            this.simpleButton_Quick_Aberto_Todas.Size = new System.Drawing.Size(92, 32);
            this.simpleButton_Quick_Aberto_Todas.TabIndex = 8;
            this.simpleButton_Quick_Aberto_Todas.Text = "Em Aberto (Todas)";
            // 
            // simpleButton_Quick_Concluidos
            // 
            this.simpleButton_Quick_Concluidos.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Quick_Concluidos.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Quick_Concluidos.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Quick_Concluidos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Quick_Concluidos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Quick_Concluidos.ImageOptions.SvgImage")));
            this.simpleButton_Quick_Concluidos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Quick_Concluidos.Location = new System.Drawing.Point(191, 2);
            this.simpleButton_Quick_Concluidos.Name = "simpleButton_Quick_Concluidos";
            this.simpleButton_Quick_Concluidos.Size = new System.Drawing.Size(115, 32);
            this.simpleButton_Quick_Concluidos.TabIndex = 9;
            this.simpleButton_Quick_Concluidos.Text = "Concluídos  (Últimos 30 Dias)";
            // 
            // uscArea_Cliente_Tarefas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Tarefas);
            this.Controls.Add(this.panelControl_Filtros_Tarefa_Acesso_Rapido);
            this.Controls.Add(this.panelControl_Filtros_Tarefa);
            this.Name = "uscArea_Cliente_Tarefas";
            this.Size = new System.Drawing.Size(1094, 462);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl6)).EndInit();
            this.groupControl6.ResumeLayout(false);
            this.groupControl6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Situacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros_Tarefa_Acesso_Rapido)).EndInit();
            this.panelControl_Filtros_Tarefa_Acesso_Rapido.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Tarefas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Tarefas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Tipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Filtros_Tarefa)).EndInit();
            this.panelControl_Filtros_Tarefa.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Ultima_Interacao;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.GroupControl groupControl6;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_ID;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Situacao;
        private DevExpress.XtraEditors.PanelControl panelControl_Filtros_Tarefa_Acesso_Rapido;
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Opcoes;
        private DevExpress.XtraGrid.GridControl gridControl_Tarefas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Tarefas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraEditors.PanelControl panelControl_Botoes;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.PanelControl panelControl_Filtros_Tarefa;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryItemImageComboBox_Tipo;
        private System.Windows.Forms.ImageList imageList_Tipo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Quick_Concluidos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Quick_Aberto_Todas;
        private DevExpress.XtraEditors.LabelControl labelControl1;
    }
}
