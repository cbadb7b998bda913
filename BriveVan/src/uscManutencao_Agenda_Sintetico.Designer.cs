namespace BriveVan
{
    namespace _Especifico.FENVETOR.uMovMe
    {
        partial class uscManutencao_Agenda_Sintetico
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

            #region Component Designer generated code

            private void InitializeComponent()
            {
                this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
                this.checkEdit_Exibir_Itens_Agenda = new DevExpress.XtraEditors.CheckEdit();
                this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
                this.radioGroup_Auditados = new DevExpress.XtraEditors.RadioGroup();
                this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
                this.radioGroup_Situacao = new DevExpress.XtraEditors.RadioGroup();
                this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
                this.simpleButton_Local = new DevExpress.XtraEditors.SimpleButton();
                this.textEdit_Local = new DevExpress.XtraEditors.TextEdit();
                this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
                this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
                this.radioGroup_Tipo_Data = new DevExpress.XtraEditors.RadioGroup();
                this.uscFiltro_Periodo_Agenda = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
                this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
                this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
                this.folderBrowserDialog_Local = new System.Windows.Forms.FolderBrowserDialog();
                this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
                this.gridControl_Agenda = new DevExpress.XtraGrid.GridControl();
                this.gridView_Agenda = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn35 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn40 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn27 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn28 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn32 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn33 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn34 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn36 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn37 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn38 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn39 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn41 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
                this.gridColumn42 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn43 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn44 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                this.gridControl_Agenda_Itens = new DevExpress.XtraGrid.GridControl();
                this.gridView_Agenda_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
                this.gridColumn29 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn30 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn45 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.gridColumn31 = new DevExpress.XtraGrid.Columns.GridColumn();
                this.repositoryItemCheckEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
                ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Itens_Agenda.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
                this.groupControl4.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Auditados.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
                this.groupControl2.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
                this.groupControl3.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
                this.groupControl1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
                this.panelControl_Opcoes_Grid.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
                this.splitContainerControl1.Panel1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
                this.splitContainerControl1.Panel2.SuspendLayout();
                this.splitContainerControl1.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda_Itens)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda_Itens)).BeginInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).BeginInit();
                this.SuspendLayout();
                // 
                // caltarixMenu_Navegacao_Filtro_Container_Principal
                // 
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
                // 
                // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
                // 
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.checkEdit_Exibir_Itens_Agenda);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl4);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl2);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl3);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(985, 92);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
                // 
                // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
                // 
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1084, 96);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
                // 
                // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
                // 
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(985, 92);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1084, 96);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
                // 
                // checkEdit_Exibir_Itens_Agenda
                // 
                this.checkEdit_Exibir_Itens_Agenda.Location = new System.Drawing.Point(653, 68);
                this.checkEdit_Exibir_Itens_Agenda.Name = "checkEdit_Exibir_Itens_Agenda";
                this.checkEdit_Exibir_Itens_Agenda.Properties.Caption = "Exibir itens da agenda selecionada";
                this.checkEdit_Exibir_Itens_Agenda.Size = new System.Drawing.Size(325, 20);
                this.checkEdit_Exibir_Itens_Agenda.TabIndex = 36;
                this.checkEdit_Exibir_Itens_Agenda.CheckedChanged += new System.EventHandler(this.checkEdit_Exibir_Itens_Agenda_CheckedChanged);
                // 
                // groupControl4
                // 
                this.groupControl4.Controls.Add(this.radioGroup_Auditados);
                this.groupControl4.Location = new System.Drawing.Point(464, 3);
                this.groupControl4.Name = "groupControl4";
                this.groupControl4.Size = new System.Drawing.Size(183, 85);
                this.groupControl4.TabIndex = 31;
                this.groupControl4.Text = "Auditados";
                // 
                // radioGroup_Auditados
                // 
                this.radioGroup_Auditados.EditValue = "Todos";
                this.radioGroup_Auditados.Location = new System.Drawing.Point(5, 24);
                this.radioGroup_Auditados.Name = "radioGroup_Auditados";
                this.radioGroup_Auditados.Properties.Columns = 2;
                this.radioGroup_Auditados.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
                this.radioGroup_Auditados.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Todos", "Todos"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Auditados", "Auditados"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("N_Auditados", "Não Auditados")});
                this.radioGroup_Auditados.Size = new System.Drawing.Size(173, 56);
                this.radioGroup_Auditados.TabIndex = 31;
                // 
                // groupControl2
                // 
                this.groupControl2.Controls.Add(this.radioGroup_Situacao);
                this.groupControl2.Location = new System.Drawing.Point(205, 3);
                this.groupControl2.Name = "groupControl2";
                this.groupControl2.Size = new System.Drawing.Size(253, 85);
                this.groupControl2.TabIndex = 30;
                this.groupControl2.Text = "Situação";
                // 
                // radioGroup_Situacao
                // 
                this.radioGroup_Situacao.EditValue = "Pendentes";
                this.radioGroup_Situacao.Location = new System.Drawing.Point(5, 24);
                this.radioGroup_Situacao.Name = "radioGroup_Situacao";
                this.radioGroup_Situacao.Properties.Columns = 3;
                this.radioGroup_Situacao.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
                this.radioGroup_Situacao.Properties.ItemHorzAlignment = DevExpress.XtraEditors.RadioItemHorzAlignment.Near;
                this.radioGroup_Situacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Todos", "Todos"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Pendentes", "Pendentes"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Enviados", "Enviados"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Cancelados", "Cancelados"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem("Retornados", "Retornados")});
                this.radioGroup_Situacao.Size = new System.Drawing.Size(243, 56);
                this.radioGroup_Situacao.TabIndex = 30;
                // 
                // groupControl3
                // 
                this.groupControl3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
                this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.groupControl3.AppearanceCaption.Options.UseFont = true;
                this.groupControl3.Controls.Add(this.simpleButton_Local);
                this.groupControl3.Controls.Add(this.textEdit_Local);
                this.groupControl3.Controls.Add(this.labelControl3);
                this.groupControl3.Location = new System.Drawing.Point(653, 3);
                this.groupControl3.Name = "groupControl3";
                this.groupControl3.Size = new System.Drawing.Size(325, 61);
                this.groupControl3.TabIndex = 27;
                this.groupControl3.Text = "Pasta  UMov.me";
                // 
                // simpleButton_Local
                // 
                this.simpleButton_Local.Location = new System.Drawing.Point(220, 26);
                this.simpleButton_Local.Name = "simpleButton_Local";
                this.simpleButton_Local.Size = new System.Drawing.Size(100, 23);
                this.simpleButton_Local.TabIndex = 6;
                this.simpleButton_Local.Text = "Definir Local";
                // 
                // textEdit_Local
                // 
                this.textEdit_Local.EditValue = "L:\\umove\\";
                this.textEdit_Local.Location = new System.Drawing.Point(70, 26);
                this.textEdit_Local.Name = "textEdit_Local";
                this.textEdit_Local.Properties.ReadOnly = true;
                this.textEdit_Local.Size = new System.Drawing.Size(144, 20);
                this.textEdit_Local.TabIndex = 5;
                // 
                // labelControl3
                // 
                this.labelControl3.Location = new System.Drawing.Point(8, 29);
                this.labelControl3.Name = "labelControl3";
                this.labelControl3.Size = new System.Drawing.Size(48, 13);
                this.labelControl3.TabIndex = 4;
                this.labelControl3.Text = "Gerar em:";
                // 
                // groupControl1
                // 
                this.groupControl1.Controls.Add(this.radioGroup_Tipo_Data);
                this.groupControl1.Controls.Add(this.uscFiltro_Periodo_Agenda);
                this.groupControl1.Location = new System.Drawing.Point(3, 3);
                this.groupControl1.Name = "groupControl1";
                this.groupControl1.Size = new System.Drawing.Size(196, 85);
                this.groupControl1.TabIndex = 29;
                this.groupControl1.Text = "Período";
                // 
                // radioGroup_Tipo_Data
                // 
                this.radioGroup_Tipo_Data.EditValue = false;
                this.radioGroup_Tipo_Data.Location = new System.Drawing.Point(4, 26);
                this.radioGroup_Tipo_Data.Name = "radioGroup_Tipo_Data";
                this.radioGroup_Tipo_Data.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Default;
                this.radioGroup_Tipo_Data.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
                new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Criação"),
                new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Início")});
                this.radioGroup_Tipo_Data.Size = new System.Drawing.Size(187, 23);
                this.radioGroup_Tipo_Data.TabIndex = 29;
                // 
                // uscFiltro_Periodo_Agenda
                // 
                this.uscFiltro_Periodo_Agenda.CALTARIX_Data_Final = new System.DateTime(2026, 10, 8, 23, 59, 59, 0);
                this.uscFiltro_Periodo_Agenda.CALTARIX_Data_Inicial = new System.DateTime(2026, 10, 8, 0, 0, 0, 0);
                this.uscFiltro_Periodo_Agenda.CALTARIX_Exibir_CheckEdit = false;
                this.uscFiltro_Periodo_Agenda.Location = new System.Drawing.Point(4, 60);
                this.uscFiltro_Periodo_Agenda.Margin = new System.Windows.Forms.Padding(2);
                this.uscFiltro_Periodo_Agenda.Name = "uscFiltro_Periodo_Agenda";
                this.uscFiltro_Periodo_Agenda.Size = new System.Drawing.Size(187, 20);
                this.uscFiltro_Periodo_Agenda.TabIndex = 28;
                // 
                // panelControl_Opcoes_Grid
                // 
                this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
                this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
                this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
                this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
                this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1084, 36);
                this.panelControl_Opcoes_Grid.TabIndex = 5;
                // 
                // caltarixOpcoesGridView_Principal
                // 
                this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
                this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
                this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
                this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
                this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(715, 2);
                this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
                this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
                this.caltarixOpcoesGridView_Principal.TabIndex = 0;
                // 
                // splitContainerControl1
                // 
                this.splitContainerControl1.Collapsed = true;
                this.splitContainerControl1.CollapsePanel = DevExpress.XtraEditors.SplitCollapsePanel.Panel2;
                this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
                this.splitContainerControl1.Horizontal = false;
                this.splitContainerControl1.Location = new System.Drawing.Point(0, 132);
                this.splitContainerControl1.Name = "splitContainerControl1";
                // 
                // splitContainerControl1.Panel1
                // 
                this.splitContainerControl1.Panel1.Controls.Add(this.gridControl_Agenda);
                this.splitContainerControl1.Panel1.Text = "Panel1";
                // 
                // splitContainerControl1.Panel2
                // 
                this.splitContainerControl1.Panel2.Controls.Add(this.gridControl_Agenda_Itens);
                this.splitContainerControl1.Panel2.Text = "Panel2";
                this.splitContainerControl1.Size = new System.Drawing.Size(1084, 356);
                this.splitContainerControl1.SplitterPosition = 300;
                this.splitContainerControl1.TabIndex = 7;
                // 
                // gridControl_Agenda
                // 
                this.gridControl_Agenda.Dock = System.Windows.Forms.DockStyle.Fill;
                this.gridControl_Agenda.Location = new System.Drawing.Point(0, 0);
                this.gridControl_Agenda.MainView = this.gridView_Agenda;
                this.gridControl_Agenda.Name = "gridControl_Agenda";
                this.gridControl_Agenda.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit1,
                this.repositoryItemProgressBar1});
                this.gridControl_Agenda.Size = new System.Drawing.Size(1084, 346);
                this.gridControl_Agenda.TabIndex = 7;
                this.gridControl_Agenda.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Agenda});
                // 
                // gridView_Agenda
                // 
                this.gridView_Agenda.Appearance.FooterPanel.Options.UseTextOptions = true;
                this.gridView_Agenda.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridView_Agenda.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn1,
                this.gridColumn35,
                this.gridColumn5,
                this.gridColumn40,
                this.gridColumn18,
                this.gridColumn27,
                this.gridColumn26,
                this.gridColumn6,
                this.gridColumn19,
                this.gridColumn10,
                this.gridColumn9,
                this.gridColumn15,
                this.gridColumn8,
                this.gridColumn16,
                this.gridColumn22,
                this.gridColumn3,
                this.gridColumn4,
                this.gridColumn7,
                this.gridColumn11,
                this.gridColumn2,
                this.gridColumn23,
                this.gridColumn12,
                this.gridColumn13,
                this.gridColumn14,
                this.gridColumn17,
                this.gridColumn20,
                this.gridColumn21,
                this.gridColumn24,
                this.gridColumn25,
                this.gridColumn28,
                this.gridColumn32,
                this.gridColumn33,
                this.gridColumn34,
                this.gridColumn36,
                this.gridColumn37,
                this.gridColumn38,
                this.gridColumn39,
                this.gridColumn41,
                this.gridColumn42,
                this.gridColumn43,
                this.gridColumn44});
                this.gridView_Agenda.GridControl = this.gridControl_Agenda;
                this.gridView_Agenda.Name = "gridView_Agenda";
                this.gridView_Agenda.OptionsView.ShowFooter = true;
                this.gridView_Agenda.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_Agenda_FocusedRowChanged);
                // 
                // gridColumn1
                // 
                this.gridColumn1.Caption = "ID";
                this.gridColumn1.FieldName = "auge_id";
                this.gridColumn1.Name = "gridColumn1";
                this.gridColumn1.OptionsColumn.FixedWidth = true;
                // 
                // gridColumn35
                // 
                this.gridColumn35.FieldName = "alerta_dia";
                this.gridColumn35.Name = "gridColumn35";
                this.gridColumn35.OptionsColumn.ShowCaption = false;
                this.gridColumn35.Visible = true;
                this.gridColumn35.VisibleIndex = 1;
                this.gridColumn35.Width = 20;
                // 
                // gridColumn5
                // 
                this.gridColumn5.FieldName = "auge_auditado";
                this.gridColumn5.Name = "gridColumn5";
                this.gridColumn5.OptionsColumn.ShowCaption = false;
                this.gridColumn5.Visible = true;
                this.gridColumn5.VisibleIndex = 0;
                this.gridColumn5.Width = 20;
                // 
                // gridColumn40
                // 
                this.gridColumn40.FieldName = "auge_confirmado";
                this.gridColumn40.Name = "gridColumn40";
                this.gridColumn40.OptionsColumn.ShowCaption = false;
                this.gridColumn40.Visible = true;
                this.gridColumn40.VisibleIndex = 2;
                this.gridColumn40.Width = 20;
                // 
                // gridColumn18
                // 
                this.gridColumn18.Caption = "Filial";
                this.gridColumn18.FieldName = "filial";
                this.gridColumn18.Name = "gridColumn18";
                this.gridColumn18.OptionsColumn.FixedWidth = true;
                this.gridColumn18.Visible = true;
                this.gridColumn18.VisibleIndex = 3;
                this.gridColumn18.Width = 50;
                // 
                // gridColumn27
                // 
                this.gridColumn27.Caption = "OS Pendente";
                this.gridColumn27.FieldName = "OS_Pendente";
                this.gridColumn27.Name = "gridColumn27";
                this.gridColumn27.OptionsColumn.FixedWidth = true;
                this.gridColumn27.Visible = true;
                this.gridColumn27.VisibleIndex = 4;
                // 
                // gridColumn26
                // 
                this.gridColumn26.Caption = "Situação Cadastro";
                this.gridColumn26.FieldName = "cust_situacao";
                this.gridColumn26.Name = "gridColumn26";
                this.gridColumn26.OptionsColumn.FixedWidth = true;
                this.gridColumn26.Visible = true;
                this.gridColumn26.VisibleIndex = 5;
                this.gridColumn26.Width = 70;
                // 
                // gridColumn6
                // 
                this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn6.Caption = "Número";
                this.gridColumn6.FieldName = "auge_numero";
                this.gridColumn6.Name = "gridColumn6";
                this.gridColumn6.OptionsColumn.FixedWidth = true;
                this.gridColumn6.Visible = true;
                this.gridColumn6.VisibleIndex = 6;
                this.gridColumn6.Width = 80;
                // 
                // gridColumn19
                // 
                this.gridColumn19.Caption = "Vinculado";
                this.gridColumn19.FieldName = "Tipo_Documento";
                this.gridColumn19.Name = "gridColumn19";
                this.gridColumn19.OptionsColumn.FixedWidth = true;
                this.gridColumn19.Visible = true;
                this.gridColumn19.VisibleIndex = 7;
                // 
                // gridColumn10
                // 
                this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn10.Caption = "Documento";
                this.gridColumn10.FieldName = "doc_numb";
                this.gridColumn10.Name = "gridColumn10";
                this.gridColumn10.OptionsColumn.FixedWidth = true;
                this.gridColumn10.Visible = true;
                this.gridColumn10.VisibleIndex = 8;
                this.gridColumn10.Width = 80;
                // 
                // gridColumn9
                // 
                this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn9.Caption = "Cliente/Fornecedor";
                this.gridColumn9.FieldName = "cust_desc";
                this.gridColumn9.Name = "gridColumn9";
                this.gridColumn9.OptionsColumn.FixedWidth = true;
                this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "cust_desc", "{0} documentos...")});
                this.gridColumn9.Visible = true;
                this.gridColumn9.VisibleIndex = 9;
                this.gridColumn9.Width = 350;
                // 
                // gridColumn15
                // 
                this.gridColumn15.Caption = "Período";
                this.gridColumn15.FieldName = "periodo";
                this.gridColumn15.Name = "gridColumn15";
                this.gridColumn15.OptionsColumn.FixedWidth = true;
                this.gridColumn15.Visible = true;
                this.gridColumn15.VisibleIndex = 11;
                this.gridColumn15.Width = 70;
                // 
                // gridColumn8
                // 
                this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn8.Caption = "Motorista";
                this.gridColumn8.FieldName = "Motorista";
                this.gridColumn8.Name = "gridColumn8";
                this.gridColumn8.OptionsColumn.FixedWidth = true;
                this.gridColumn8.Visible = true;
                this.gridColumn8.VisibleIndex = 12;
                this.gridColumn8.Width = 125;
                // 
                // gridColumn16
                // 
                this.gridColumn16.Caption = "Veículo";
                this.gridColumn16.FieldName = "veic_desc";
                this.gridColumn16.Name = "gridColumn16";
                this.gridColumn16.OptionsColumn.FixedWidth = true;
                this.gridColumn16.Visible = true;
                this.gridColumn16.VisibleIndex = 13;
                this.gridColumn16.Width = 90;
                // 
                // gridColumn22
                // 
                this.gridColumn22.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn22.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn22.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn22.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn22.Caption = "Prioridade";
                this.gridColumn22.FieldName = "auge_prioridade";
                this.gridColumn22.Name = "gridColumn22";
                this.gridColumn22.OptionsColumn.FixedWidth = true;
                this.gridColumn22.Visible = true;
                this.gridColumn22.VisibleIndex = 14;
                // 
                // gridColumn3
                // 
                this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn3.Caption = "Data/Hora Inicial";
                this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.gridColumn3.FieldName = "auge_data_execucao_inicio";
                this.gridColumn3.Name = "gridColumn3";
                this.gridColumn3.OptionsColumn.FixedWidth = true;
                this.gridColumn3.Visible = true;
                this.gridColumn3.VisibleIndex = 15;
                this.gridColumn3.Width = 120;
                // 
                // gridColumn4
                // 
                this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn4.Caption = "Data/Hora Final";
                this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.gridColumn4.FieldName = "auge_data_execucao_fim";
                this.gridColumn4.Name = "gridColumn4";
                this.gridColumn4.OptionsColumn.FixedWidth = true;
                this.gridColumn4.Visible = true;
                this.gridColumn4.VisibleIndex = 16;
                this.gridColumn4.Width = 120;
                // 
                // gridColumn7
                // 
                this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn7.Caption = "Qtd. Peças";
                this.gridColumn7.FieldName = "Quantidade";
                this.gridColumn7.Name = "gridColumn7";
                this.gridColumn7.OptionsColumn.FixedWidth = true;
                this.gridColumn7.Visible = true;
                this.gridColumn7.VisibleIndex = 17;
                this.gridColumn7.Width = 80;
                // 
                // gridColumn11
                // 
                this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn11.Caption = "Tempo";
                this.gridColumn11.FieldName = "tempo";
                this.gridColumn11.Name = "gridColumn11";
                this.gridColumn11.OptionsColumn.FixedWidth = true;
                this.gridColumn11.Visible = true;
                this.gridColumn11.VisibleIndex = 18;
                this.gridColumn11.Width = 70;
                // 
                // gridColumn2
                // 
                this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn2.Caption = "Data Criação";
                this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                this.gridColumn2.FieldName = "auge_data_emissao";
                this.gridColumn2.Name = "gridColumn2";
                this.gridColumn2.OptionsColumn.FixedWidth = true;
                this.gridColumn2.Width = 120;
                // 
                // gridColumn23
                // 
                this.gridColumn23.Caption = "Tipo";
                this.gridColumn23.FieldName = "tipo";
                this.gridColumn23.Name = "gridColumn23";
                this.gridColumn23.OptionsColumn.FixedWidth = true;
                this.gridColumn23.Width = 70;
                // 
                // gridColumn12
                // 
                this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn12.Caption = "Cidade";
                this.gridColumn12.FieldName = "cust_deli_city";
                this.gridColumn12.Name = "gridColumn12";
                this.gridColumn12.OptionsColumn.FixedWidth = true;
                this.gridColumn12.Visible = true;
                this.gridColumn12.VisibleIndex = 10;
                this.gridColumn12.Width = 120;
                // 
                // gridColumn13
                // 
                this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn13.Caption = "Bairro";
                this.gridColumn13.FieldName = "cust_deli_neib";
                this.gridColumn13.Name = "gridColumn13";
                this.gridColumn13.OptionsColumn.FixedWidth = true;
                this.gridColumn13.Width = 100;
                // 
                // gridColumn14
                // 
                this.gridColumn14.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn14.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn14.AppearanceHeader.Options.UseTextOptions = true;
                this.gridColumn14.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridColumn14.Caption = "Complemento";
                this.gridColumn14.FieldName = "cust_deli_comp";
                this.gridColumn14.Name = "gridColumn14";
                this.gridColumn14.OptionsColumn.FixedWidth = true;
                this.gridColumn14.Width = 50;
                // 
                // gridColumn17
                // 
                this.gridColumn17.Caption = "Observações";
                this.gridColumn17.FieldName = "auge_observacao";
                this.gridColumn17.Name = "gridColumn17";
                this.gridColumn17.OptionsColumn.FixedWidth = true;
                this.gridColumn17.Width = 150;
                // 
                // gridColumn20
                // 
                this.gridColumn20.Caption = "Tipo de Tarefa";
                this.gridColumn20.FieldName = "tipo_tarefa";
                this.gridColumn20.Name = "gridColumn20";
                this.gridColumn20.OptionsColumn.FixedWidth = true;
                this.gridColumn20.Width = 150;
                // 
                // gridColumn21
                // 
                this.gridColumn21.Caption = "Vendedor";
                this.gridColumn21.FieldName = "vendedor";
                this.gridColumn21.Name = "gridColumn21";
                this.gridColumn21.OptionsColumn.FixedWidth = true;
                this.gridColumn21.Width = 150;
                // 
                // gridColumn24
                // 
                this.gridColumn24.Caption = "Latitude";
                this.gridColumn24.FieldName = "latitude";
                this.gridColumn24.Name = "gridColumn24";
                this.gridColumn24.OptionsColumn.FixedWidth = true;
                // 
                // gridColumn25
                // 
                this.gridColumn25.Caption = "Longitude";
                this.gridColumn25.FieldName = "longitude";
                this.gridColumn25.Name = "gridColumn25";
                this.gridColumn25.OptionsColumn.FixedWidth = true;
                // 
                // gridColumn28
                // 
                this.gridColumn28.Caption = "Demo Pendente";
                this.gridColumn28.FieldName = "Demo_Pendente";
                this.gridColumn28.Name = "gridColumn28";
                this.gridColumn28.OptionsColumn.FixedWidth = true;
                // 
                // gridColumn32
                // 
                this.gridColumn32.Caption = "Contra Entrega";
                this.gridColumn32.FieldName = "Contra_Entrega";
                this.gridColumn32.Name = "gridColumn32";
                this.gridColumn32.OptionsColumn.FixedWidth = true;
                // 
                // gridColumn33
                // 
                this.gridColumn33.Caption = "Usuário Criação";
                this.gridColumn33.FieldName = "Usuario_Criacao";
                this.gridColumn33.Name = "gridColumn33";
                this.gridColumn33.OptionsColumn.FixedWidth = true;
                this.gridColumn33.Width = 150;
                // 
                // gridColumn34
                // 
                this.gridColumn34.Caption = "Usuário Alteração";
                this.gridColumn34.FieldName = "Usuario_Alteracao";
                this.gridColumn34.Name = "gridColumn34";
                this.gridColumn34.OptionsColumn.FixedWidth = true;
                this.gridColumn34.Visible = true;
                this.gridColumn34.VisibleIndex = 19;
                this.gridColumn34.Width = 150;
                // 
                // gridColumn36
                // 
                this.gridColumn36.Caption = "ID Motorista";
                this.gridColumn36.FieldName = "ID_Motorista";
                this.gridColumn36.Name = "gridColumn36";
                // 
                // gridColumn37
                // 
                this.gridColumn37.Caption = "Consultor Acompanha";
                this.gridColumn37.FieldName = "Consultor_Acompanha";
                this.gridColumn37.Name = "gridColumn37";
                this.gridColumn37.OptionsColumn.FixedWidth = true;
                this.gridColumn37.Width = 100;
                // 
                // gridColumn38
                // 
                this.gridColumn38.Caption = "Profissional Acompanha";
                this.gridColumn38.FieldName = "Profissional_Acompanha";
                this.gridColumn38.Name = "gridColumn38";
                this.gridColumn38.OptionsColumn.FixedWidth = true;
                this.gridColumn38.Width = 100;
                // 
                // gridColumn39
                // 
                this.gridColumn39.Caption = "Demonstração Acompanha";
                this.gridColumn39.FieldName = "Demonstracao_Acompanha";
                this.gridColumn39.Name = "gridColumn39";
                this.gridColumn39.OptionsColumn.FixedWidth = true;
                this.gridColumn39.Width = 100;
                // 
                // gridColumn41
                // 
                this.gridColumn41.AppearanceCell.Options.UseTextOptions = true;
                this.gridColumn41.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                this.gridColumn41.Caption = "% Disponibilidade";
                this.gridColumn41.ColumnEdit = this.repositoryItemProgressBar1;
                this.gridColumn41.DisplayFormat.FormatString = "{0:n2}%";
                this.gridColumn41.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
                this.gridColumn41.FieldName = "Perc_Disponivel_Qtde";
                this.gridColumn41.Name = "gridColumn41";
                this.gridColumn41.OptionsColumn.FixedWidth = true;
                this.gridColumn41.Visible = true;
                this.gridColumn41.VisibleIndex = 20;
                this.gridColumn41.Width = 120;
                // 
                // repositoryItemProgressBar1
                // 
                this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
                this.repositoryItemProgressBar1.PercentView = false;
                this.repositoryItemProgressBar1.ShowTitle = true;
                // 
                // gridColumn42
                // 
                this.gridColumn42.Caption = "CI";
                this.gridColumn42.FieldName = "CI";
                this.gridColumn42.Name = "gridColumn42";
                this.gridColumn42.OptionsColumn.FixedWidth = true;
                this.gridColumn42.Width = 80;
                // 
                // gridColumn43
                // 
                this.gridColumn43.Caption = "Veículo Placa";
                this.gridColumn43.FieldName = "veic_chapa";
                this.gridColumn43.Name = "gridColumn43";
                this.gridColumn43.OptionsColumn.FixedWidth = true;
                this.gridColumn43.Width = 90;
                // 
                // gridColumn44
                // 
                this.gridColumn44.Caption = "Auditado Data";
                this.gridColumn44.FieldName = "Auditado_Data";
                this.gridColumn44.Name = "gridColumn44";
                this.gridColumn44.OptionsColumn.FixedWidth = true;
                this.gridColumn44.Width = 120;
                // 
                // repositoryItemCheckEdit1
                // 
                this.repositoryItemCheckEdit1.AutoHeight = false;
                this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
                // 
                // gridControl_Agenda_Itens
                // 
                this.gridControl_Agenda_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
                this.gridControl_Agenda_Itens.Location = new System.Drawing.Point(0, 0);
                this.gridControl_Agenda_Itens.MainView = this.gridView_Agenda_Itens;
                this.gridControl_Agenda_Itens.Name = "gridControl_Agenda_Itens";
                this.gridControl_Agenda_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
                this.repositoryItemCheckEdit2});
                this.gridControl_Agenda_Itens.Size = new System.Drawing.Size(0, 0);
                this.gridControl_Agenda_Itens.TabIndex = 8;
                this.gridControl_Agenda_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                this.gridView_Agenda_Itens});
                // 
                // gridView_Agenda_Itens
                // 
                this.gridView_Agenda_Itens.Appearance.FooterPanel.Options.UseTextOptions = true;
                this.gridView_Agenda_Itens.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                this.gridView_Agenda_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn29,
                this.gridColumn30,
                this.gridColumn45,
                this.gridColumn31});
                this.gridView_Agenda_Itens.GridControl = this.gridControl_Agenda_Itens;
                this.gridView_Agenda_Itens.Name = "gridView_Agenda_Itens";
                this.gridView_Agenda_Itens.OptionsView.ShowFooter = true;
                // 
                // gridColumn29
                // 
                this.gridColumn29.Caption = "Código";
                this.gridColumn29.FieldName = "prod_bar__code";
                this.gridColumn29.Name = "gridColumn29";
                this.gridColumn29.Visible = true;
                this.gridColumn29.VisibleIndex = 0;
                this.gridColumn29.Width = 123;
                // 
                // gridColumn30
                // 
                this.gridColumn30.Caption = "Descrição";
                this.gridColumn30.FieldName = "prod_desc";
                this.gridColumn30.Name = "gridColumn30";
                this.gridColumn30.Visible = true;
                this.gridColumn30.VisibleIndex = 1;
                this.gridColumn30.Width = 800;
                // 
                // gridColumn45
                // 
                this.gridColumn45.Caption = "Almoxarifado";
                this.gridColumn45.FieldName = "Almoxarifado";
                this.gridColumn45.Name = "gridColumn45";
                this.gridColumn45.Visible = true;
                this.gridColumn45.VisibleIndex = 3;
                // 
                // gridColumn31
                // 
                this.gridColumn31.Caption = "Qtde";
                this.gridColumn31.FieldName = "augi_cf_quantidade";
                this.gridColumn31.Name = "gridColumn31";
                this.gridColumn31.Visible = true;
                this.gridColumn31.VisibleIndex = 2;
                this.gridColumn31.Width = 119;
                // 
                // repositoryItemCheckEdit2
                // 
                this.repositoryItemCheckEdit2.AutoHeight = false;
                this.repositoryItemCheckEdit2.Name = "repositoryItemCheckEdit2";
                // 
                // uscManutencao_Agenda_Sintetico
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.Controls.Add(this.splitContainerControl1);
                this.Controls.Add(this.panelControl_Opcoes_Grid);
                this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
                this.Name = "uscManutencao_Agenda_Sintetico";
                this.Size = new System.Drawing.Size(1084, 488);
                ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
                this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Itens_Agenda.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
                this.groupControl4.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Auditados.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
                this.groupControl2.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
                this.groupControl3.ResumeLayout(false);
                this.groupControl3.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.textEdit_Local.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
                this.groupControl1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Tipo_Data.Properties)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
                this.panelControl_Opcoes_Grid.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
                this.splitContainerControl1.Panel1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
                this.splitContainerControl1.Panel2.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
                this.splitContainerControl1.ResumeLayout(false);
                ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridControl_Agenda_Itens)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.gridView_Agenda_Itens)).EndInit();
                ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit2)).EndInit();
                this.ResumeLayout(false);

            }

            #endregion

            private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
            private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
            private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
            private DevExpress.XtraEditors.GroupControl groupControl3;
            private DevExpress.XtraEditors.SimpleButton simpleButton_Local;
            private DevExpress.XtraEditors.TextEdit textEdit_Local;
            private DevExpress.XtraEditors.LabelControl labelControl3;
            private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
            private DevExpress.XtraEditors.GroupControl groupControl1;
            private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo uscFiltro_Periodo_Agenda;
            private DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
            private DevExpress.XtraEditors.GroupControl groupControl2;
            private DevExpress.XtraEditors.RadioGroup radioGroup_Tipo_Data;
            private DevExpress.XtraEditors.GroupControl groupControl4;
            private DevExpress.XtraEditors.RadioGroup radioGroup_Auditados;
            private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Itens_Agenda;
            private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
            private DevExpress.XtraGrid.GridControl gridControl_Agenda;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView_Agenda;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn27;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn28;
            private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
            private DevExpress.XtraGrid.GridControl gridControl_Agenda_Itens;
            private DevExpress.XtraGrid.Views.Grid.GridView gridView_Agenda_Itens;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn29;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn30;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn31;
            private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit2;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn32;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn33;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn34;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn35;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn36;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn37;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn38;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn39;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn40;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn41;
            private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn42;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn43;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn44;
            private DevExpress.XtraGrid.Columns.GridColumn gridColumn45;
        }
    }
}
