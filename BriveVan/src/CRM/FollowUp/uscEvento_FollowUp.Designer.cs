namespace BriveVan.CRM.FollowUp
{
    partial class uscEvento_FollowUp
    {
        /// <summary> 
        /// Variável de designer necessária.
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
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscEvento_FollowUp));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem1 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipSeparatorItem toolTipSeparatorItem2 = new DevExpress.Utils.ToolTipSeparatorItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.xtraUserControl_Dicionario = new DevExpress.XtraEditors.XtraUserControl();
            this.xtraUserControl_Anexos = new DevExpress.XtraEditors.XtraUserControl();
            this.memoEdit_Anotacoes = new DevExpress.XtraEditors.MemoEdit();
            this.checkButton_Formato_HTML = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Formato_Texto = new DevExpress.XtraEditors.CheckButton();
            this.xtraUserControl_Relacionamento = new DevExpress.XtraEditors.XtraUserControl();
            this.caltarixSessaoDetalhe_Alteracao = new BriveVan.Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe();
            this.xtraUserControl_Participantes = new DevExpress.XtraEditors.XtraUserControl();
            this.checkEdit_Gerar_Ocupacao = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Proprietario = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Evento_Pessoal = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Evento_Particular = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Evento_Concluido = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Lembrete = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkEdit_Evento_FullTime = new DevExpress.XtraEditors.CheckEdit();
            this.comboBoxEdit_Categoria = new DevExpress.XtraEditors.ComboBoxEdit();
            this.timeSpanEdit_Termino = new DevExpress.XtraEditors.TimeSpanEdit();
            this.timeSpanEdit_Inicio = new DevExpress.XtraEditors.TimeSpanEdit();
            this.dateEdit_Termino = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_Prioridade_Baixa = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Prioridade_Alta = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixTextEditNumero_Valor = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            this.textEdit_Local = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Assunto = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.simpleSeparator2 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Anotacoes_View = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Formato_TXT = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Formato_HTML = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Formato = new DevExpress.XtraLayout.EmptySpaceItem();
            this.simpleLabelItem_Formato = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem_Anotacoes_Edit_TXT = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem23 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Dicionario = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Anexos = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleSeparator3 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixPainelMensagem = new BriveVan.Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem();
            this.caltarixFiltro_Funcionario_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Anotacoes_Edit_HTML = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mensagem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Atualizacao = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Anotacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar_Ocupacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Proprietario.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_Pessoal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_Particular.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_Concluido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lembrete.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_FullTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Categoria.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Termino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Termino.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Termino.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Prioridade_Baixa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Prioridade_Alta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anotacoes_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formato_TXT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formato_HTML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Formato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Formato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anotacoes_Edit_TXT)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Dicionario)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anotacoes_Edit_HTML)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizacao)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Dicionario);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Anexos);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_Anotacoes);
            this.layoutControl_Principal.Controls.Add(this.checkButton_Formato_HTML);
            this.layoutControl_Principal.Controls.Add(this.checkButton_Formato_Texto);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Relacionamento);
            this.layoutControl_Principal.Controls.Add(this.caltarixPainelMensagem);
            this.layoutControl_Principal.Controls.Add(this.caltarixSessaoDetalhe_Alteracao);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Participantes);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Gerar_Ocupacao);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Funcionario_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Proprietario);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Evento_Pessoal);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Evento_Particular);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Evento_Concluido);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Lembrete);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Evento_FullTime);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_Categoria);
            this.layoutControl_Principal.Controls.Add(this.timeSpanEdit_Termino);
            this.layoutControl_Principal.Controls.Add(this.timeSpanEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Termino);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Prioridade_Baixa);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Prioridade_Alta);
            this.layoutControl_Principal.Controls.Add(this.caltarixTextEditNumero_Valor);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Local);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Assunto);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(403, 431, 864, 470);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(922, 659);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Dicionario
            // 
            this.xtraUserControl_Dicionario.Location = new System.Drawing.Point(5, 199);
            this.xtraUserControl_Dicionario.Name = "xtraUserControl_Dicionario";
            this.xtraUserControl_Dicionario.Size = new System.Drawing.Size(912, 380);
            this.xtraUserControl_Dicionario.TabIndex = 44;
            // 
            // xtraUserControl_Anexos
            // 
            this.xtraUserControl_Anexos.Location = new System.Drawing.Point(5, 199);
            this.xtraUserControl_Anexos.Name = "xtraUserControl_Anexos";
            this.xtraUserControl_Anexos.Size = new System.Drawing.Size(912, 380);
            this.xtraUserControl_Anexos.TabIndex = 43;
            // 
            // memoEdit_Anotacoes
            // 
            this.memoEdit_Anotacoes.Location = new System.Drawing.Point(5, 225);
            this.memoEdit_Anotacoes.Name = "memoEdit_Anotacoes";
            this.memoEdit_Anotacoes.Size = new System.Drawing.Size(245, 354);
            this.memoEdit_Anotacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_Anotacoes.TabIndex = 42;
            // 
            // checkButton_Formato_HTML
            // 
            this.checkButton_Formato_HTML.Appearance.Options.UseTextOptions = true;
            this.checkButton_Formato_HTML.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Formato_HTML.GroupIndex = 0;
            this.checkButton_Formato_HTML.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Formato_HTML.ImageOptions.SvgImage")));
            this.checkButton_Formato_HTML.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_Formato_HTML.Location = new System.Drawing.Point(271, 199);
            this.checkButton_Formato_HTML.Name = "checkButton_Formato_HTML";
            this.checkButton_Formato_HTML.Size = new System.Drawing.Size(140, 22);
            this.checkButton_Formato_HTML.StyleController = this.layoutControl_Principal;
            toolTipTitleItem1.Text = "Formatação HTML";
            toolTipItem1.Text = "Especifica essa anotação como sendo HTML. Isso permite inclusão de formatação avan" +
    "çada (negrito, alterações de fonte, tabelas, imagens, etc.)";
            toolTipItem2.Text = "Consome muito espaço e é menos compatível para impressões e uso em outros locais.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipSeparatorItem1);
            superToolTip1.Items.Add(toolTipItem2);
            this.checkButton_Formato_HTML.SuperTip = superToolTip1;
            this.checkButton_Formato_HTML.TabIndex = 41;
            this.checkButton_Formato_HTML.TabStop = false;
            this.checkButton_Formato_HTML.Text = "Formatação HTML";
            // 
            // checkButton_Formato_Texto
            // 
            this.checkButton_Formato_Texto.Appearance.Options.UseTextOptions = true;
            this.checkButton_Formato_Texto.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.checkButton_Formato_Texto.Checked = true;
            this.checkButton_Formato_Texto.GroupIndex = 0;
            this.checkButton_Formato_Texto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Formato_Texto.ImageOptions.SvgImage")));
            this.checkButton_Formato_Texto.ImageOptions.SvgImageSize = new System.Drawing.Size(18, 18);
            this.checkButton_Formato_Texto.Location = new System.Drawing.Point(117, 199);
            this.checkButton_Formato_Texto.Name = "checkButton_Formato_Texto";
            this.checkButton_Formato_Texto.Size = new System.Drawing.Size(150, 22);
            this.checkButton_Formato_Texto.StyleController = this.layoutControl_Principal;
            toolTipTitleItem2.Text = "Texto sem Formatação";
            toolTipItem3.Text = "Especifica essa anotação como sendo de texto simples, sem nenhuma formatação (nego" +
    "rito, tabelas, imagens, etc.)";
            toolTipItem4.Text = "Economiza espaço e é mais compatível para impressões e uso em outros locais.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem3);
            superToolTip2.Items.Add(toolTipSeparatorItem2);
            superToolTip2.Items.Add(toolTipItem4);
            this.checkButton_Formato_Texto.SuperTip = superToolTip2;
            this.checkButton_Formato_Texto.TabIndex = 40;
            this.checkButton_Formato_Texto.Text = "Texto sem Formatação";
            // 
            // xtraUserControl_Relacionamento
            // 
            this.xtraUserControl_Relacionamento.Location = new System.Drawing.Point(101, 122);
            this.xtraUserControl_Relacionamento.Name = "xtraUserControl_Relacionamento";
            this.xtraUserControl_Relacionamento.Size = new System.Drawing.Size(482, 20);
            this.xtraUserControl_Relacionamento.TabIndex = 32;
            // 
            // caltarixSessaoDetalhe_Alteracao
            // 
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Data = new System.DateTime(0L);
            this.caltarixSessaoDetalhe_Alteracao.CALTARIX_Sessao = null;
            this.caltarixSessaoDetalhe_Alteracao.Location = new System.Drawing.Point(98, 635);
            this.caltarixSessaoDetalhe_Alteracao.Name = "caltarixSessaoDetalhe_Alteracao";
            this.caltarixSessaoDetalhe_Alteracao.Size = new System.Drawing.Size(822, 20);
            this.caltarixSessaoDetalhe_Alteracao.TabIndex = 30;
            // 
            // xtraUserControl_Participantes
            // 
            this.xtraUserControl_Participantes.Location = new System.Drawing.Point(5, 199);
            this.xtraUserControl_Participantes.Name = "xtraUserControl_Participantes";
            this.xtraUserControl_Participantes.Size = new System.Drawing.Size(912, 380);
            this.xtraUserControl_Participantes.TabIndex = 29;
            // 
            // checkEdit_Gerar_Ocupacao
            // 
            this.checkEdit_Gerar_Ocupacao.Location = new System.Drawing.Point(803, 146);
            this.checkEdit_Gerar_Ocupacao.Name = "checkEdit_Gerar_Ocupacao";
            this.checkEdit_Gerar_Ocupacao.Properties.Caption = "Gera Ocupação";
            this.checkEdit_Gerar_Ocupacao.Size = new System.Drawing.Size(117, 20);
            this.checkEdit_Gerar_Ocupacao.StyleController = this.layoutControl_Principal;
            this.checkEdit_Gerar_Ocupacao.TabIndex = 27;
            // 
            // textEdit_Proprietario
            // 
            this.textEdit_Proprietario.Location = new System.Drawing.Point(673, 122);
            this.textEdit_Proprietario.Name = "textEdit_Proprietario";
            this.textEdit_Proprietario.Properties.ReadOnly = true;
            this.textEdit_Proprietario.Size = new System.Drawing.Size(247, 20);
            this.textEdit_Proprietario.StyleController = this.layoutControl_Principal;
            this.textEdit_Proprietario.TabIndex = 25;
            // 
            // checkEdit_Evento_Pessoal
            // 
            this.checkEdit_Evento_Pessoal.Location = new System.Drawing.Point(534, 98);
            this.checkEdit_Evento_Pessoal.Name = "checkEdit_Evento_Pessoal";
            this.checkEdit_Evento_Pessoal.Properties.Caption = "Este Evento é Pessoal (Somente o Proprietário e Participantes podem vê-lo)";
            this.checkEdit_Evento_Pessoal.Size = new System.Drawing.Size(386, 20);
            this.checkEdit_Evento_Pessoal.StyleController = this.layoutControl_Principal;
            this.checkEdit_Evento_Pessoal.TabIndex = 21;
            // 
            // checkEdit_Evento_Particular
            // 
            this.checkEdit_Evento_Particular.EditValue = true;
            this.checkEdit_Evento_Particular.Location = new System.Drawing.Point(279, 98);
            this.checkEdit_Evento_Particular.Name = "checkEdit_Evento_Particular";
            this.checkEdit_Evento_Particular.Properties.Caption = "Somente o Proprietário pode Alterar";
            this.checkEdit_Evento_Particular.Size = new System.Drawing.Size(251, 20);
            this.checkEdit_Evento_Particular.StyleController = this.layoutControl_Principal;
            this.checkEdit_Evento_Particular.TabIndex = 20;
            // 
            // checkEdit_Evento_Concluido
            // 
            this.checkEdit_Evento_Concluido.Location = new System.Drawing.Point(2, 98);
            this.checkEdit_Evento_Concluido.Name = "checkEdit_Evento_Concluido";
            this.checkEdit_Evento_Concluido.Properties.Caption = "Este Evento está Concluído ou Arquivado";
            this.checkEdit_Evento_Concluido.Size = new System.Drawing.Size(273, 20);
            this.checkEdit_Evento_Concluido.StyleController = this.layoutControl_Principal;
            this.checkEdit_Evento_Concluido.TabIndex = 19;
            // 
            // comboBoxEdit_Lembrete
            // 
            this.comboBoxEdit_Lembrete.Location = new System.Drawing.Point(801, 74);
            this.comboBoxEdit_Lembrete.Name = "comboBoxEdit_Lembrete";
            this.comboBoxEdit_Lembrete.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Lembrete.Size = new System.Drawing.Size(119, 20);
            this.comboBoxEdit_Lembrete.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Lembrete.TabIndex = 18;
            // 
            // checkEdit_Evento_FullTime
            // 
            this.checkEdit_Evento_FullTime.Location = new System.Drawing.Point(280, 74);
            this.checkEdit_Evento_FullTime.Name = "checkEdit_Evento_FullTime";
            this.checkEdit_Evento_FullTime.Properties.Caption = "Evento de \"Dia Inteiro\" ou \"Sem horário definido\".";
            this.checkEdit_Evento_FullTime.Size = new System.Drawing.Size(418, 20);
            this.checkEdit_Evento_FullTime.StyleController = this.layoutControl_Principal;
            this.checkEdit_Evento_FullTime.TabIndex = 17;
            // 
            // comboBoxEdit_Categoria
            // 
            this.comboBoxEdit_Categoria.Location = new System.Drawing.Point(336, 50);
            this.comboBoxEdit_Categoria.Name = "comboBoxEdit_Categoria";
            this.comboBoxEdit_Categoria.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.comboBoxEdit_Categoria.Properties.Appearance.Options.UseBackColor = true;
            this.comboBoxEdit_Categoria.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Categoria.Size = new System.Drawing.Size(584, 20);
            this.comboBoxEdit_Categoria.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_Categoria.TabIndex = 16;
            // 
            // timeSpanEdit_Termino
            // 
            this.timeSpanEdit_Termino.EditValue = System.TimeSpan.Parse("00:00:00");
            this.timeSpanEdit_Termino.Location = new System.Drawing.Point(199, 74);
            this.timeSpanEdit_Termino.Name = "timeSpanEdit_Termino";
            this.timeSpanEdit_Termino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeSpanEdit_Termino.Properties.MaskSettings.Set("mask", "hh:mm");
            this.timeSpanEdit_Termino.Size = new System.Drawing.Size(76, 20);
            this.timeSpanEdit_Termino.StyleController = this.layoutControl_Principal;
            this.timeSpanEdit_Termino.TabIndex = 14;
            // 
            // timeSpanEdit_Inicio
            // 
            this.timeSpanEdit_Inicio.EditValue = System.TimeSpan.Parse("00:00:00");
            this.timeSpanEdit_Inicio.Location = new System.Drawing.Point(199, 50);
            this.timeSpanEdit_Inicio.Name = "timeSpanEdit_Inicio";
            this.timeSpanEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeSpanEdit_Inicio.Properties.MaskSettings.Set("mask", "hh:mm");
            this.timeSpanEdit_Inicio.Properties.MaskSettings.Set("allowNegativeValues", false);
            this.timeSpanEdit_Inicio.Size = new System.Drawing.Size(76, 20);
            this.timeSpanEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.timeSpanEdit_Inicio.TabIndex = 13;
            // 
            // dateEdit_Termino
            // 
            this.dateEdit_Termino.EditValue = null;
            this.dateEdit_Termino.Location = new System.Drawing.Point(101, 74);
            this.dateEdit_Termino.Name = "dateEdit_Termino";
            this.dateEdit_Termino.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Termino.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Termino.Size = new System.Drawing.Size(93, 20);
            this.dateEdit_Termino.StyleController = this.layoutControl_Principal;
            this.dateEdit_Termino.TabIndex = 10;
            // 
            // dateEdit_Inicio
            // 
            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Location = new System.Drawing.Point(101, 50);
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Inicio.Size = new System.Drawing.Size(93, 20);
            this.dateEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Inicio.TabIndex = 9;
            // 
            // checkEdit_Prioridade_Baixa
            // 
            this.checkEdit_Prioridade_Baixa.Location = new System.Drawing.Point(819, 26);
            this.checkEdit_Prioridade_Baixa.Name = "checkEdit_Prioridade_Baixa";
            this.checkEdit_Prioridade_Baixa.Properties.Caption = "Baixa Prioridade";
            this.checkEdit_Prioridade_Baixa.Size = new System.Drawing.Size(101, 20);
            this.checkEdit_Prioridade_Baixa.StyleController = this.layoutControl_Principal;
            this.checkEdit_Prioridade_Baixa.TabIndex = 8;
            // 
            // checkEdit_Prioridade_Alta
            // 
            this.checkEdit_Prioridade_Alta.Location = new System.Drawing.Point(819, 2);
            this.checkEdit_Prioridade_Alta.Name = "checkEdit_Prioridade_Alta";
            this.checkEdit_Prioridade_Alta.Properties.Caption = "Alta Prioridade";
            this.checkEdit_Prioridade_Alta.Size = new System.Drawing.Size(101, 20);
            this.checkEdit_Prioridade_Alta.StyleController = this.layoutControl_Principal;
            this.checkEdit_Prioridade_Alta.TabIndex = 7;
            // 
            // caltarixTextEditNumero_Valor
            // 
            this.caltarixTextEditNumero_Valor.Location = new System.Drawing.Point(673, 26);
            this.caltarixTextEditNumero_Valor.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixTextEditNumero_Valor.Name = "caltarixTextEditNumero_Valor";
            this.caltarixTextEditNumero_Valor.Size = new System.Drawing.Size(117, 20);
            this.caltarixTextEditNumero_Valor.TabIndex = 6;
            this.caltarixTextEditNumero_Valor.Valor = 0m;
            // 
            // textEdit_Local
            // 
            this.textEdit_Local.Location = new System.Drawing.Point(101, 26);
            this.textEdit_Local.Name = "textEdit_Local";
            this.textEdit_Local.Size = new System.Drawing.Size(535, 20);
            this.textEdit_Local.StyleController = this.layoutControl_Principal;
            this.textEdit_Local.TabIndex = 5;
            // 
            // textEdit_Assunto
            // 
            this.textEdit_Assunto.Location = new System.Drawing.Point(101, 2);
            this.textEdit_Assunto.Name = "textEdit_Assunto";
            this.textEdit_Assunto.Size = new System.Drawing.Size(689, 20);
            this.textEdit_Assunto.StyleController = this.layoutControl_Principal;
            this.textEdit_Assunto.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem4,
            this.layoutControlItem10,
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem11,
            this.simpleSeparator1,
            this.simpleSeparator2,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem12,
            this.layoutControlItem13,
            this.layoutControlItem14,
            this.layoutControlItem15,
            this.layoutControlItem19,
            this.layoutControlItem20,
            this.layoutControlItem21,
            this.tabbedControlGroup1,
            this.layoutControlItem7,
            this.simpleSeparator3,
            this.layoutControlItem_Mensagem,
            this.layoutControlItem26,
            this.layoutControlItem_Atualizacao});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(922, 659);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.textEdit_Assunto;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(792, 24);
            this.layoutControlItem1.Text = "Assunto:";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Local;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(638, 24);
            this.layoutControlItem2.Text = "Local:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.caltarixTextEditNumero_Valor;
            this.layoutControlItem3.Location = new System.Drawing.Point(638, 24);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(154, 0);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(154, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(154, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Valor:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(28, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkEdit_Prioridade_Alta;
            this.layoutControlItem4.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlItem4.ImageOptions.SvgImage")));
            this.layoutControlItem4.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlItem4.Location = new System.Drawing.Point(793, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(129, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(129, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(129, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = " ";
            this.layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(24, 16);
            this.layoutControlItem4.TextToControlDistance = 0;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.checkEdit_Prioridade_Baixa;
            this.layoutControlItem5.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlItem5.ImageOptions.SvgImage")));
            this.layoutControlItem5.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlItem5.Location = new System.Drawing.Point(793, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(129, 24);
            this.layoutControlItem5.Text = " ";
            this.layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(24, 16);
            this.layoutControlItem5.TextToControlDistance = 0;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.dateEdit_Inicio;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(196, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(196, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Início:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dateEdit_Termino;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem7.Text = "Término:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.timeSpanEdit_Inicio;
            this.layoutControlItem10.Location = new System.Drawing.Point(197, 48);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(80, 24);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(80, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(80, 24);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.timeSpanEdit_Termino;
            this.layoutControlItem8.Location = new System.Drawing.Point(197, 72);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(80, 24);
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.comboBoxEdit_Categoria;
            this.layoutControlItem11.Location = new System.Drawing.Point(278, 48);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(644, 24);
            this.layoutControlItem11.Text = "Categoria:";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(51, 13);
            this.layoutControlItem11.TextToControlDistance = 5;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.AllowHotTrack = false;
            this.simpleSeparator1.Location = new System.Drawing.Point(792, 0);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(1, 48);
            // 
            // simpleSeparator2
            // 
            this.simpleSeparator2.AllowHotTrack = false;
            this.simpleSeparator2.Location = new System.Drawing.Point(277, 48);
            this.simpleSeparator2.Name = "simpleSeparator2";
            this.simpleSeparator2.Size = new System.Drawing.Size(1, 48);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEdit_Evento_FullTime;
            this.layoutControlItem9.Location = new System.Drawing.Point(278, 72);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(422, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.comboBoxEdit_Lembrete;
            this.layoutControlItem12.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlItem12.ImageOptions.SvgImage")));
            this.layoutControlItem12.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlItem12.Location = new System.Drawing.Point(700, 72);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(222, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(222, 24);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "Lembrete:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(87, 16);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.checkEdit_Evento_Concluido;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem13.MaxSize = new System.Drawing.Size(277, 24);
            this.layoutControlItem13.MinSize = new System.Drawing.Size(277, 24);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(277, 24);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.checkEdit_Evento_Particular;
            this.layoutControlItem14.Location = new System.Drawing.Point(277, 96);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(255, 24);
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.checkEdit_Evento_Pessoal;
            this.layoutControlItem15.Location = new System.Drawing.Point(532, 96);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(390, 24);
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.textEdit_Proprietario;
            this.layoutControlItem19.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlItem19.ImageOptions.SvgImage")));
            this.layoutControlItem19.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlItem19.Location = new System.Drawing.Point(585, 120);
            this.layoutControlItem19.MaxSize = new System.Drawing.Size(337, 24);
            this.layoutControlItem19.MinSize = new System.Drawing.Size(337, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(337, 24);
            this.layoutControlItem19.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem19.Text = "Proprietário:";
            this.layoutControlItem19.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem19.TextSize = new System.Drawing.Size(81, 16);
            this.layoutControlItem19.TextToControlDistance = 5;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.checkEdit_Gerar_Ocupacao;
            this.layoutControlItem21.Location = new System.Drawing.Point(801, 144);
            this.layoutControlItem21.MaxSize = new System.Drawing.Size(121, 24);
            this.layoutControlItem21.MinSize = new System.Drawing.Size(121, 24);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(121, 24);
            this.layoutControlItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem21.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem21.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 168);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup1;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(922, 416);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlGroup_Dicionario,
            this.layoutControlGroup_Anexos});
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup1.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup1.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Anotacoes_Edit_HTML,
            this.layoutControlItem_Anotacoes_View,
            this.layoutControlItem_Formato_TXT,
            this.layoutControlItem_Formato_HTML,
            this.emptySpaceItem_Formato,
            this.simpleLabelItem_Formato,
            this.layoutControlItem_Anotacoes_Edit_TXT});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(916, 384);
            this.layoutControlGroup1.Text = "Anotações";
            // 
            // layoutControlItem_Anotacoes_View
            // 
            this.layoutControlItem_Anotacoes_View.Location = new System.Drawing.Point(499, 26);
            this.layoutControlItem_Anotacoes_View.Name = "layoutControlItem_Anotacoes_View";
            this.layoutControlItem_Anotacoes_View.Size = new System.Drawing.Size(417, 358);
            this.layoutControlItem_Anotacoes_View.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Anotacoes_View.TextVisible = false;
            // 
            // layoutControlItem_Formato_TXT
            // 
            this.layoutControlItem_Formato_TXT.Control = this.checkButton_Formato_Texto;
            this.layoutControlItem_Formato_TXT.Location = new System.Drawing.Point(112, 0);
            this.layoutControlItem_Formato_TXT.MaxSize = new System.Drawing.Size(154, 26);
            this.layoutControlItem_Formato_TXT.MinSize = new System.Drawing.Size(154, 26);
            this.layoutControlItem_Formato_TXT.Name = "layoutControlItem_Formato_TXT";
            this.layoutControlItem_Formato_TXT.Size = new System.Drawing.Size(154, 26);
            this.layoutControlItem_Formato_TXT.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Formato_TXT.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Formato_TXT.TextVisible = false;
            // 
            // layoutControlItem_Formato_HTML
            // 
            this.layoutControlItem_Formato_HTML.Control = this.checkButton_Formato_HTML;
            this.layoutControlItem_Formato_HTML.Location = new System.Drawing.Point(266, 0);
            this.layoutControlItem_Formato_HTML.MaxSize = new System.Drawing.Size(144, 26);
            this.layoutControlItem_Formato_HTML.MinSize = new System.Drawing.Size(144, 26);
            this.layoutControlItem_Formato_HTML.Name = "layoutControlItem_Formato_HTML";
            this.layoutControlItem_Formato_HTML.Size = new System.Drawing.Size(144, 26);
            this.layoutControlItem_Formato_HTML.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Formato_HTML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Formato_HTML.TextVisible = false;
            // 
            // emptySpaceItem_Formato
            // 
            this.emptySpaceItem_Formato.AllowHotTrack = false;
            this.emptySpaceItem_Formato.Location = new System.Drawing.Point(410, 0);
            this.emptySpaceItem_Formato.Name = "emptySpaceItem_Formato";
            this.emptySpaceItem_Formato.Size = new System.Drawing.Size(506, 26);
            this.emptySpaceItem_Formato.TextSize = new System.Drawing.Size(0, 0);
            // 
            // simpleLabelItem_Formato
            // 
            this.simpleLabelItem_Formato.AllowHotTrack = false;
            this.simpleLabelItem_Formato.Location = new System.Drawing.Point(0, 0);
            this.simpleLabelItem_Formato.Name = "simpleLabelItem_Formato";
            this.simpleLabelItem_Formato.Size = new System.Drawing.Size(112, 26);
            this.simpleLabelItem_Formato.Text = "Formato da Anotação:";
            this.simpleLabelItem_Formato.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.simpleLabelItem_Formato.TextSize = new System.Drawing.Size(108, 13);
            // 
            // layoutControlItem_Anotacoes_Edit_TXT
            // 
            this.layoutControlItem_Anotacoes_Edit_TXT.Control = this.memoEdit_Anotacoes;
            this.layoutControlItem_Anotacoes_Edit_TXT.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem_Anotacoes_Edit_TXT.Name = "layoutControlItem_Anotacoes_Edit_TXT";
            this.layoutControlItem_Anotacoes_Edit_TXT.Size = new System.Drawing.Size(249, 358);
            this.layoutControlItem_Anotacoes_Edit_TXT.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Anotacoes_Edit_TXT.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup2.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup2.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem23});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(916, 384);
            this.layoutControlGroup2.Text = "Demais Participantes";
            // 
            // layoutControlItem23
            // 
            this.layoutControlItem23.Control = this.xtraUserControl_Participantes;
            this.layoutControlItem23.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem23.Name = "layoutControlItem23";
            this.layoutControlItem23.Size = new System.Drawing.Size(916, 384);
            this.layoutControlItem23.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem23.TextVisible = false;
            // 
            // layoutControlGroup_Dicionario
            // 
            this.layoutControlGroup_Dicionario.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Dicionario.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Dicionario.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Dicionario.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17});
            this.layoutControlGroup_Dicionario.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Dicionario.Name = "layoutControlGroup_Dicionario";
            this.layoutControlGroup_Dicionario.Size = new System.Drawing.Size(916, 384);
            this.layoutControlGroup_Dicionario.Text = "Campos Personalizados";
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.xtraUserControl_Dicionario;
            this.layoutControlItem17.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem17.Name = "layoutControlItem17";
            this.layoutControlItem17.Size = new System.Drawing.Size(916, 384);
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextVisible = false;
            // 
            // layoutControlGroup_Anexos
            // 
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("layoutControlGroup_Anexos.CaptionImageOptions.SvgImage")));
            this.layoutControlGroup_Anexos.CaptionImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.layoutControlGroup_Anexos.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem16});
            this.layoutControlGroup_Anexos.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Anexos.Name = "layoutControlGroup_Anexos";
            this.layoutControlGroup_Anexos.Size = new System.Drawing.Size(916, 384);
            this.layoutControlGroup_Anexos.Text = "Anexos";
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.xtraUserControl_Anexos;
            this.layoutControlItem16.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(916, 384);
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextVisible = false;
            // 
            // simpleSeparator3
            // 
            this.simpleSeparator3.AllowHotTrack = false;
            this.simpleSeparator3.Location = new System.Drawing.Point(196, 48);
            this.simpleSeparator3.Name = "simpleSeparator3";
            this.simpleSeparator3.Size = new System.Drawing.Size(1, 48);
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.xtraUserControl_Relacionamento;
            this.layoutControlItem26.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(585, 24);
            this.layoutControlItem26.Text = "Relaciona-se com:";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(87, 13);
            // 
            // caltarixPainelMensagem
            // 
            this.caltarixPainelMensagem.BackColor = System.Drawing.SystemColors.Info;
            this.caltarixPainelMensagem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.caltarixPainelMensagem.CALTARIX_Mensagem = "Preencha sua mensagem aqui";
            this.caltarixPainelMensagem.CALTARIX_Mensagem_Fonte = new System.Drawing.Font("Tahoma", 8.25F);
            this.caltarixPainelMensagem.CALTARIX_Mensagem_ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(40)))), ((int)(((byte)(40)))));
            this.caltarixPainelMensagem.Location = new System.Drawing.Point(2, 586);
            this.caltarixPainelMensagem.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPainelMensagem.Name = "caltarixPainelMensagem";
            this.caltarixPainelMensagem.Size = new System.Drawing.Size(918, 45);
            this.caltarixPainelMensagem.TabIndex = 31;
            // 
            // caltarixFiltro_Funcionario_searchLookUpEdit
            // 
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Funcionario = null;
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Location = new System.Drawing.Point(101, 146);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Name = "caltarixFiltro_Funcionario_searchLookUpEdit";
            this.caltarixFiltro_Funcionario_searchLookUpEdit.Size = new System.Drawing.Size(698, 20);
            this.caltarixFiltro_Funcionario_searchLookUpEdit.TabIndex = 26;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.caltarixFiltro_Funcionario_searchLookUpEdit;
            this.layoutControlItem20.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(801, 24);
            this.layoutControlItem20.Text = "Responsável:";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(87, 13);
            // 
            // layoutControlItem_Anotacoes_Edit_HTML
            // 
            this.layoutControlItem_Anotacoes_Edit_HTML.Location = new System.Drawing.Point(249, 26);
            this.layoutControlItem_Anotacoes_Edit_HTML.Name = "layoutControlItem_Anotacoes_Edit_HTML";
            this.layoutControlItem_Anotacoes_Edit_HTML.Size = new System.Drawing.Size(250, 358);
            this.layoutControlItem_Anotacoes_Edit_HTML.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Anotacoes_Edit_HTML.TextVisible = false;
            // 
            // layoutControlItem_Mensagem
            // 
            this.layoutControlItem_Mensagem.Control = this.caltarixPainelMensagem;
            this.layoutControlItem_Mensagem.Location = new System.Drawing.Point(0, 584);
            this.layoutControlItem_Mensagem.MaxSize = new System.Drawing.Size(0, 49);
            this.layoutControlItem_Mensagem.MinSize = new System.Drawing.Size(104, 49);
            this.layoutControlItem_Mensagem.Name = "layoutControlItem_Mensagem";
            this.layoutControlItem_Mensagem.Size = new System.Drawing.Size(922, 49);
            this.layoutControlItem_Mensagem.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Mensagem.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Mensagem.TextVisible = false;
            // 
            // layoutControlItem_Atualizacao
            // 
            this.layoutControlItem_Atualizacao.Control = this.caltarixSessaoDetalhe_Alteracao;
            this.layoutControlItem_Atualizacao.Location = new System.Drawing.Point(0, 633);
            this.layoutControlItem_Atualizacao.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem_Atualizacao.MinSize = new System.Drawing.Size(105, 26);
            this.layoutControlItem_Atualizacao.Name = "layoutControlItem_Atualizacao";
            this.layoutControlItem_Atualizacao.Size = new System.Drawing.Size(922, 26);
            this.layoutControlItem_Atualizacao.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Atualizacao.Text = "Última Atualização:";
            this.layoutControlItem_Atualizacao.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Atualizacao.TextSize = new System.Drawing.Size(91, 13);
            this.layoutControlItem_Atualizacao.TextToControlDistance = 5;
            // 
            // uscEvento_FollowUp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscEvento_FollowUp";
            this.Size = new System.Drawing.Size(922, 659);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Anotacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Gerar_Ocupacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Proprietario.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_Pessoal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_Particular.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_Concluido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Lembrete.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Evento_FullTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Categoria.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Termino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Termino.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Termino.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Prioridade_Baixa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Prioridade_Alta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anotacoes_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formato_TXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Formato_HTML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Formato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Formato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anotacoes_Edit_TXT)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Dicionario)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Anexos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Anotacoes_Edit_HTML)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mensagem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Atualizacao)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Prioridade_Baixa;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Prioridade_Alta;
        private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero caltarixTextEditNumero_Valor;
        private DevExpress.XtraEditors.TextEdit textEdit_Local;
        private DevExpress.XtraEditors.TextEdit textEdit_Assunto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Termino;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit_Termino;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Categoria;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator2;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Lembrete;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Evento_FullTime;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Evento_Pessoal;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Evento_Particular;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Evento_Concluido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.TextEdit textEdit_Proprietario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Gerar_Ocupacao;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Funcionario_searchLookUpEdit caltarixFiltro_Funcionario_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Participantes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem23;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator3;
        private Componentes.CALTARIXSessaoDetalhe.CALTARIXSessaoDetalhe caltarixSessaoDetalhe_Alteracao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Atualizacao;
        private Componentes.CALTARIXPainelMensagem.CALTARIXPainelMensagem caltarixPainelMensagem;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mensagem;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Relacionamento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anotacoes_Edit_HTML;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anotacoes_View;
        private DevExpress.XtraEditors.CheckButton checkButton_Formato_HTML;
        private DevExpress.XtraEditors.CheckButton checkButton_Formato_Texto;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formato_TXT;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Formato_HTML;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Formato;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Formato;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Anotacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Anotacoes_Edit_TXT;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Anexos;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Anexos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Dicionario;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Dicionario;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;

    }
}
