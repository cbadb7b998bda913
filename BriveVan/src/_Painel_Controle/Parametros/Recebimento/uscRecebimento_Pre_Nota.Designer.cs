namespace BriveVan._Painel_Controle.Parametros.Recebimento
{
    partial class uscRecebimento_Pre_Nota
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

        #region Código gerado pelo Windows Form Designer

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit();
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB = new DevExpress.XtraEditors.CheckEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA = new DevExpress.XtraLayout.LayoutControlItem();
            this.labelControl_Criticas_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Tornar_Critica = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Tornar_Alerta = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Tornar_Informativa = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Log_Criticas = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Criticas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Criticas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Escopo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Severidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mensagem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Trava = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup_Criticas = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Criticas_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tornar_Critica = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tornar_Alerta = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tornar_Informativa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Log_Criticas = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Criticas_Botoes = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Criticas = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Criticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Criticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Criticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criticas_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tornar_Critica)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tornar_Alerta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tornar_Informativa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Log_Criticas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Criticas_Botoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criticas)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.gridControl_Criticas);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Log_Criticas);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Tornar_Informativa);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Tornar_Alerta);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Tornar_Critica);
            this.layoutControl_Principal.Controls.Add(this.labelControl_Criticas_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA);
            this.layoutControl_Principal.Controls.Add(this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(663, 477);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // caltarixFiltro_Email_Template_Reportar_searchLookUpEdit
            // 
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.Email_Template = null;
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.Location = new System.Drawing.Point(4, 46);
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.Name = "caltarixFiltro_Email_Template_Reportar_searchLookUpEdit";
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.Size = new System.Drawing.Size(655, 20);
            this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit.TabIndex = 13;
            // 
            // checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB
            // 
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Location = new System.Drawing.Point(4, 4);
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Name = "checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB";
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Properties.Caption = "Ignorar Validação da Portaria - Ao efetuar validação fiscal a validação da porta" +
    "ria será realizada automaticamente";
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Size = new System.Drawing.Size(655, 20);
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.TabIndex = 12;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem3,
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA,
            this.layoutControlGroup_Criticas});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(663, 477);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(659, 24);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixFiltro_Email_Template_Reportar_searchLookUpEdit;
            this.layoutControlItem1.CustomizationFormText = "Template de Email para a função \"Reportar Itens\" na tela do recebimento";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 42);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 42);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(659, 42);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Template de Email para a função \"Reportar Itens\" na tela do recebimento";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(351, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            // 
            // comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA
            // 
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Location = new System.Drawing.Point(119, 70);
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Name = "comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA";
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Size = new System.Drawing.Size(237, 20);
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.StyleController = this.layoutControl_Principal;
            this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.TabIndex = 14;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 66);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(356, 24);
            this.layoutControlItem2.Text = "Tipo de Coleta padrão:";
            this.layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(110, 13);
            this.layoutControlItem2.TextToControlDistance = 5;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.Location = new System.Drawing.Point(356, 66);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(303, 24);
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA
            // 
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Location = new System.Drawing.Point(4, 94);
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Name = "checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA";
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Properties.Caption = "Gerar e receber a nota da pré-nota pela nova Entrada de Documentos, numa transaç" +
    "ão só";
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Size = new System.Drawing.Size(655, 20);
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.StyleController = this.layoutControl_Principal;
            this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.TabIndex = 15;
            // 
            // layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA
            // 
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA.Control = this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA;
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA.Location = new System.Drawing.Point(0, 90);
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA.Name = "layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA";
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA.Size = new System.Drawing.Size(659, 24);
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA.TextVisible = false;
            // 
            // labelControl_Criticas_Instrucao
            // 
            this.labelControl_Criticas_Instrucao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Criticas_Instrucao.Location = new System.Drawing.Point(16, 147);
            this.labelControl_Criticas_Instrucao.Name = "labelControl_Criticas_Instrucao";
            this.labelControl_Criticas_Instrucao.Size = new System.Drawing.Size(631, 26);
            this.labelControl_Criticas_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Criticas_Instrucao.TabIndex = 16;
            this.labelControl_Criticas_Instrucao.Text = "Só a severidade Crítica impede liberar o documento. Cada base ajusta conforme o s" +
    "eu negócio, e toda mudança pede o motivo, que fica no Log. As críticas com texto" +
    " na coluna Trava não podem ficar abaixo de Crítica.";
            // 
            // simpleButton_Tornar_Critica
            // 
            this.simpleButton_Tornar_Critica.Location = new System.Drawing.Point(16, 177);
            this.simpleButton_Tornar_Critica.Name = "simpleButton_Tornar_Critica";
            this.simpleButton_Tornar_Critica.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Tornar_Critica.StyleController = this.layoutControl_Principal;
            this.simpleButton_Tornar_Critica.TabIndex = 17;
            this.simpleButton_Tornar_Critica.Text = "Tornar Crítica";
            // 
            // simpleButton_Tornar_Alerta
            // 
            this.simpleButton_Tornar_Alerta.Location = new System.Drawing.Point(136, 177);
            this.simpleButton_Tornar_Alerta.Name = "simpleButton_Tornar_Alerta";
            this.simpleButton_Tornar_Alerta.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Tornar_Alerta.StyleController = this.layoutControl_Principal;
            this.simpleButton_Tornar_Alerta.TabIndex = 18;
            this.simpleButton_Tornar_Alerta.Text = "Tornar Alerta";
            // 
            // simpleButton_Tornar_Informativa
            // 
            this.simpleButton_Tornar_Informativa.Location = new System.Drawing.Point(256, 177);
            this.simpleButton_Tornar_Informativa.Name = "simpleButton_Tornar_Informativa";
            this.simpleButton_Tornar_Informativa.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Tornar_Informativa.StyleController = this.layoutControl_Principal;
            this.simpleButton_Tornar_Informativa.TabIndex = 19;
            this.simpleButton_Tornar_Informativa.Text = "Tornar Informativa";
            // 
            // simpleButton_Log_Criticas
            // 
            this.simpleButton_Log_Criticas.Location = new System.Drawing.Point(376, 177);
            this.simpleButton_Log_Criticas.Name = "simpleButton_Log_Criticas";
            this.simpleButton_Log_Criticas.Size = new System.Drawing.Size(116, 22);
            this.simpleButton_Log_Criticas.StyleController = this.layoutControl_Principal;
            this.simpleButton_Log_Criticas.TabIndex = 20;
            this.simpleButton_Log_Criticas.Text = "Log";
            // 
            // gridControl_Criticas
            // 
            this.gridControl_Criticas.Location = new System.Drawing.Point(16, 203);
            this.gridControl_Criticas.MainView = this.gridView_Criticas;
            this.gridControl_Criticas.Name = "gridControl_Criticas";
            this.gridControl_Criticas.Size = new System.Drawing.Size(631, 258);
            this.gridControl_Criticas.TabIndex = 21;
            this.gridControl_Criticas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Criticas});
            // 
            // gridView_Criticas
            // 
            this.gridView_Criticas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Escopo,
            this.gridColumn_Severidade,
            this.gridColumn_Mensagem,
            this.gridColumn_Trava});
            this.gridView_Criticas.GridControl = this.gridControl_Criticas;
            this.gridView_Criticas.Name = "gridView_Criticas";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "Nº";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 0;
            this.gridColumn_ID.Width = 40;
            // 
            // gridColumn_Escopo
            // 
            this.gridColumn_Escopo.Caption = "Escopo";
            this.gridColumn_Escopo.FieldName = "GridCol_Escopo";
            this.gridColumn_Escopo.Name = "gridColumn_Escopo";
            this.gridColumn_Escopo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Escopo.Visible = true;
            this.gridColumn_Escopo.VisibleIndex = 1;
            this.gridColumn_Escopo.Width = 65;
            // 
            // gridColumn_Severidade
            // 
            this.gridColumn_Severidade.Caption = "Severidade";
            this.gridColumn_Severidade.FieldName = "GridCol_Severidade";
            this.gridColumn_Severidade.Name = "gridColumn_Severidade";
            this.gridColumn_Severidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Severidade.Visible = true;
            this.gridColumn_Severidade.VisibleIndex = 2;
            this.gridColumn_Severidade.Width = 80;
            // 
            // gridColumn_Mensagem
            // 
            this.gridColumn_Mensagem.Caption = "Crítica";
            this.gridColumn_Mensagem.FieldName = "GridCol_Mensagem";
            this.gridColumn_Mensagem.Name = "gridColumn_Mensagem";
            this.gridColumn_Mensagem.Visible = true;
            this.gridColumn_Mensagem.VisibleIndex = 3;
            this.gridColumn_Mensagem.Width = 300;
            // 
            // gridColumn_Trava
            // 
            this.gridColumn_Trava.Caption = "Trava";
            this.gridColumn_Trava.FieldName = "GridCol_Trava";
            this.gridColumn_Trava.Name = "gridColumn_Trava";
            this.gridColumn_Trava.Visible = true;
            this.gridColumn_Trava.VisibleIndex = 4;
            this.gridColumn_Trava.Width = 150;
            // 
            // layoutControlGroup_Criticas
            // 
            this.layoutControlGroup_Criticas.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Criticas_Instrucao,
            this.layoutControlItem_Tornar_Critica,
            this.layoutControlItem_Tornar_Alerta,
            this.layoutControlItem_Tornar_Informativa,
            this.layoutControlItem_Log_Criticas,
            this.emptySpaceItem_Criticas_Botoes,
            this.layoutControlItem_Criticas});
            this.layoutControlGroup_Criticas.Location = new System.Drawing.Point(0, 114);
            this.layoutControlGroup_Criticas.Name = "layoutControlGroup_Criticas";
            this.layoutControlGroup_Criticas.Size = new System.Drawing.Size(659, 359);
            this.layoutControlGroup_Criticas.Text = "Críticas da Pré-Nota";
            // 
            // layoutControlItem_Criticas_Instrucao
            // 
            this.layoutControlItem_Criticas_Instrucao.Control = this.labelControl_Criticas_Instrucao;
            this.layoutControlItem_Criticas_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Criticas_Instrucao.Name = "layoutControlItem_Criticas_Instrucao";
            this.layoutControlItem_Criticas_Instrucao.Size = new System.Drawing.Size(635, 30);
            this.layoutControlItem_Criticas_Instrucao.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Criticas_Instrucao.TextVisible = false;
            // 
            // layoutControlItem_Tornar_Critica
            // 
            this.layoutControlItem_Tornar_Critica.Control = this.simpleButton_Tornar_Critica;
            this.layoutControlItem_Tornar_Critica.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem_Tornar_Critica.Name = "layoutControlItem_Tornar_Critica";
            this.layoutControlItem_Tornar_Critica.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Tornar_Critica.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Tornar_Critica.TextVisible = false;
            // 
            // layoutControlItem_Tornar_Alerta
            // 
            this.layoutControlItem_Tornar_Alerta.Control = this.simpleButton_Tornar_Alerta;
            this.layoutControlItem_Tornar_Alerta.Location = new System.Drawing.Point(120, 30);
            this.layoutControlItem_Tornar_Alerta.Name = "layoutControlItem_Tornar_Alerta";
            this.layoutControlItem_Tornar_Alerta.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Tornar_Alerta.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Tornar_Alerta.TextVisible = false;
            // 
            // layoutControlItem_Tornar_Informativa
            // 
            this.layoutControlItem_Tornar_Informativa.Control = this.simpleButton_Tornar_Informativa;
            this.layoutControlItem_Tornar_Informativa.Location = new System.Drawing.Point(240, 30);
            this.layoutControlItem_Tornar_Informativa.Name = "layoutControlItem_Tornar_Informativa";
            this.layoutControlItem_Tornar_Informativa.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Tornar_Informativa.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Tornar_Informativa.TextVisible = false;
            // 
            // layoutControlItem_Log_Criticas
            // 
            this.layoutControlItem_Log_Criticas.Control = this.simpleButton_Log_Criticas;
            this.layoutControlItem_Log_Criticas.Location = new System.Drawing.Point(360, 30);
            this.layoutControlItem_Log_Criticas.Name = "layoutControlItem_Log_Criticas";
            this.layoutControlItem_Log_Criticas.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Log_Criticas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Log_Criticas.TextVisible = false;
            // 
            // emptySpaceItem_Criticas_Botoes
            // 
            this.emptySpaceItem_Criticas_Botoes.AllowHotTrack = false;
            this.emptySpaceItem_Criticas_Botoes.Location = new System.Drawing.Point(480, 30);
            this.emptySpaceItem_Criticas_Botoes.Name = "emptySpaceItem_Criticas_Botoes";
            this.emptySpaceItem_Criticas_Botoes.Size = new System.Drawing.Size(155, 26);
            this.emptySpaceItem_Criticas_Botoes.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem_Criticas
            // 
            this.layoutControlItem_Criticas.Control = this.gridControl_Criticas;
            this.layoutControlItem_Criticas.Location = new System.Drawing.Point(0, 56);
            this.layoutControlItem_Criticas.Name = "layoutControlItem_Criticas";
            this.layoutControlItem_Criticas.Size = new System.Drawing.Size(635, 262);
            this.layoutControlItem_Criticas.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Criticas.TextVisible = false;
            // 
            // uscRecebimento_Pre_Nota
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscRecebimento_Pre_Nota";
            this.Size = new System.Drawing.Size(663, 477);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Criticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Criticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Criticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criticas_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tornar_Critica)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tornar_Alerta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tornar_Informativa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Log_Criticas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Criticas_Botoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Criticas)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_RECEB_PRENOTA_PORTARIA_DESAB;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Email_Template_searchLookUpEdit caltarixFiltro_Email_Template_Reportar_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_ERP_RECEB_PRENOTA_TIPO_COLETA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ERP_PRE_NFE_MOTOR_ENTRADA;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ERP_PRE_NFE_MOTOR_ENTRADA;
        private DevExpress.XtraEditors.LabelControl labelControl_Criticas_Instrucao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Tornar_Critica;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Tornar_Alerta;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Tornar_Informativa;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Log_Criticas;
        private DevExpress.XtraGrid.GridControl gridControl_Criticas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Criticas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Escopo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Severidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mensagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Trava;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Criticas;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Criticas_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tornar_Critica;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tornar_Alerta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tornar_Informativa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Log_Criticas;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Criticas_Botoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Criticas;
    }
}
