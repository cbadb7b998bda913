namespace BriveVan.Producao.MRP_1
{
    partial class frmMRP_Novo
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

        private DevExpress.XtraLayout.LayoutControl layoutControl_Novo;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Alvo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Alvo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControl_Almoxarifados;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Almox;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraGrid.GridControl gridControl_PV_Ignorados;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_PV_Ignorados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Explosao;
        private DevExpress.XtraGrid.GridControl gridControl_Demandas_Previstas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Demandas_Previstas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Param;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_PV;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Demanda;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Demanda_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Demanda_Adicionar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PV_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_PV_Adicionar;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl_Progresso;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Progresso;
        private DevExpress.XtraEditors.LabelControl labelControl_Etapa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Etapa;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Profundidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Abaixo_Minimo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Almx_Desmarcar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Almx_Marcar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraEditors.CheckEdit checkEdit_WorkingDay_OP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;

        private void InitializeComponent()
        {
            this.layoutControl_Novo = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Almx_Desmarcar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Almx_Marcar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Abaixo_Minimo = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Profundidade = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl_Etapa = new DevExpress.XtraEditors.LabelControl();
            this.progressBarControl_Progresso = new DevExpress.XtraEditors.ProgressBarControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Demanda_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Demanda_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_PV_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_PV_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit_Explosao = new DevExpress.XtraEditors.CheckEdit();
            this.gridControl_Demandas_Previstas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Demandas_Previstas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_PV_Ignorados = new DevExpress.XtraGrid.GridControl();
            this.gridView_PV_Ignorados = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkedListBoxControl_Almoxarifados = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.radioGroup_Alvo = new DevExpress.XtraEditors.RadioGroup();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Alvo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Almox = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_PV = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Demanda = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Progresso = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Etapa = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Param = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.checkEdit_WorkingDay_OP = new DevExpress.XtraEditors.CheckEdit();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Novo)).BeginInit();
            this.layoutControl_Novo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Abaixo_Minimo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Profundidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Explosao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Demandas_Previstas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Demandas_Previstas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_PV_Ignorados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_PV_Ignorados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_Almoxarifados)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Alvo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Alvo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Almox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Demanda)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etapa)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Param)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_WorkingDay_OP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Novo
            // 
            this.layoutControl_Novo.Controls.Add(this.checkEdit_WorkingDay_OP);
            this.layoutControl_Novo.Controls.Add(this.simpleButton_Almx_Desmarcar);
            this.layoutControl_Novo.Controls.Add(this.simpleButton_Almx_Marcar);
            this.layoutControl_Novo.Controls.Add(this.checkEdit_Abaixo_Minimo);
            this.layoutControl_Novo.Controls.Add(this.checkEdit_Profundidade);
            this.layoutControl_Novo.Controls.Add(this.labelControl_Etapa);
            this.layoutControl_Novo.Controls.Add(this.progressBarControl_Progresso);
            this.layoutControl_Novo.Controls.Add(this.panelControl2);
            this.layoutControl_Novo.Controls.Add(this.panelControl1);
            this.layoutControl_Novo.Controls.Add(this.checkEdit_Explosao);
            this.layoutControl_Novo.Controls.Add(this.gridControl_Demandas_Previstas);
            this.layoutControl_Novo.Controls.Add(this.gridControl_PV_Ignorados);
            this.layoutControl_Novo.Controls.Add(this.checkedListBoxControl_Almoxarifados);
            this.layoutControl_Novo.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Novo.Controls.Add(this.radioGroup_Alvo);
            this.layoutControl_Novo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Novo.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Novo.Name = "layoutControl_Novo";
            this.layoutControl_Novo.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(220, 224, 650, 400);
            this.layoutControl_Novo.Root = this.Root;
            this.layoutControl_Novo.Size = new System.Drawing.Size(1053, 551);
            this.layoutControl_Novo.TabIndex = 0;
            this.layoutControl_Novo.Text = "layoutControl1";
            // 
            // simpleButton_Almx_Desmarcar
            // 
            this.simpleButton_Almx_Desmarcar.Location = new System.Drawing.Point(995, 103);
            this.simpleButton_Almx_Desmarcar.Name = "simpleButton_Almx_Desmarcar";
            this.simpleButton_Almx_Desmarcar.Size = new System.Drawing.Size(50, 30);
            this.simpleButton_Almx_Desmarcar.StyleController = this.layoutControl_Novo;
            this.simpleButton_Almx_Desmarcar.TabIndex = 19;
            // 
            // simpleButton_Almx_Marcar
            // 
            this.simpleButton_Almx_Marcar.Location = new System.Drawing.Point(995, 69);
            this.simpleButton_Almx_Marcar.Name = "simpleButton_Almx_Marcar";
            this.simpleButton_Almx_Marcar.Size = new System.Drawing.Size(50, 30);
            this.simpleButton_Almx_Marcar.StyleController = this.layoutControl_Novo;
            this.simpleButton_Almx_Marcar.TabIndex = 18;
            // 
            // checkEdit_Abaixo_Minimo
            // 
            this.checkEdit_Abaixo_Minimo.EditValue = true;
            this.checkEdit_Abaixo_Minimo.Location = new System.Drawing.Point(379, 179);
            this.checkEdit_Abaixo_Minimo.Name = "checkEdit_Abaixo_Minimo";
            this.checkEdit_Abaixo_Minimo.Properties.Caption = "Ignorar itens acima do ponto de reposição [Disponível + Encomendado + Em Produção " +
                "+ Em Quarentena] maior que [Estoque Mínimo]";
            this.checkEdit_Abaixo_Minimo.Size = new System.Drawing.Size(665, 20);
            this.checkEdit_Abaixo_Minimo.StyleController = this.layoutControl_Novo;
            this.checkEdit_Abaixo_Minimo.TabIndex = 17;
            // 
            // checkEdit_Profundidade
            // 
            this.checkEdit_Profundidade.Enabled = false;
            this.checkEdit_Profundidade.Location = new System.Drawing.Point(9, 203);
            this.checkEdit_Profundidade.Name = "checkEdit_Profundidade";
            this.checkEdit_Profundidade.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            this.checkEdit_Profundidade.Properties.Appearance.Options.UseForeColor = true;
            this.checkEdit_Profundidade.Properties.Caption = "Recalcular nível de profundidade dos itens fabricados";
            this.checkEdit_Profundidade.Size = new System.Drawing.Size(366, 20);
            this.checkEdit_Profundidade.StyleController = this.layoutControl_Novo;
            this.checkEdit_Profundidade.TabIndex = 16;
            // 
            // labelControl_Etapa
            // 
            this.labelControl_Etapa.Location = new System.Drawing.Point(491, 496);
            this.labelControl_Etapa.Name = "labelControl_Etapa";
            this.labelControl_Etapa.Size = new System.Drawing.Size(71, 13);
            this.labelControl_Etapa.StyleController = this.layoutControl_Novo;
            this.labelControl_Etapa.TabIndex = 15;
            this.labelControl_Etapa.Text = "Aguardando...";
            // 
            // progressBarControl_Progresso
            // 
            this.progressBarControl_Progresso.Location = new System.Drawing.Point(4, 513);
            this.progressBarControl_Progresso.Name = "progressBarControl_Progresso";
            this.progressBarControl_Progresso.Size = new System.Drawing.Size(1045, 18);
            this.progressBarControl_Progresso.StyleController = this.layoutControl_Novo;
            this.progressBarControl_Progresso.TabIndex = 14;
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Demanda_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Demanda_Adicionar);
            this.panelControl2.Location = new System.Drawing.Point(994, 257);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(51, 231);
            this.panelControl2.TabIndex = 11;
            // 
            // simpleButton_Demanda_Remover
            // 
            this.simpleButton_Demanda_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Demanda_Remover.Location = new System.Drawing.Point(0, 40);
            this.simpleButton_Demanda_Remover.Name = "simpleButton_Demanda_Remover";
            this.simpleButton_Demanda_Remover.Size = new System.Drawing.Size(51, 40);
            this.simpleButton_Demanda_Remover.TabIndex = 2;
            // 
            // simpleButton_Demanda_Adicionar
            // 
            this.simpleButton_Demanda_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Demanda_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_Demanda_Adicionar.Name = "simpleButton_Demanda_Adicionar";
            this.simpleButton_Demanda_Adicionar.Size = new System.Drawing.Size(51, 40);
            this.simpleButton_Demanda_Adicionar.TabIndex = 1;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_PV_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_PV_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(493, 257);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(50, 231);
            this.panelControl1.TabIndex = 10;
            // 
            // simpleButton_PV_Remover
            // 
            this.simpleButton_PV_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_PV_Remover.Location = new System.Drawing.Point(0, 40);
            this.simpleButton_PV_Remover.Name = "simpleButton_PV_Remover";
            this.simpleButton_PV_Remover.Size = new System.Drawing.Size(50, 40);
            this.simpleButton_PV_Remover.TabIndex = 1;
            // 
            // simpleButton_PV_Adicionar
            // 
            this.simpleButton_PV_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_PV_Adicionar.Location = new System.Drawing.Point(0, 0);
            this.simpleButton_PV_Adicionar.Name = "simpleButton_PV_Adicionar";
            this.simpleButton_PV_Adicionar.Size = new System.Drawing.Size(50, 40);
            this.simpleButton_PV_Adicionar.TabIndex = 0;
            // 
            // checkEdit_Explosao
            // 
            this.checkEdit_Explosao.Location = new System.Drawing.Point(9, 179);
            this.checkEdit_Explosao.Name = "checkEdit_Explosao";
            this.checkEdit_Explosao.Properties.Caption = "Calcular Demandas Indiretas (explosão de estruturas/fichas técnicas)";
            this.checkEdit_Explosao.Size = new System.Drawing.Size(366, 20);
            this.checkEdit_Explosao.StyleController = this.layoutControl_Novo;
            this.checkEdit_Explosao.TabIndex = 9;
            // 
            // gridControl_Demandas_Previstas
            // 
            this.gridControl_Demandas_Previstas.Location = new System.Drawing.Point(555, 257);
            this.gridControl_Demandas_Previstas.MainView = this.gridView_Demandas_Previstas;
            this.gridControl_Demandas_Previstas.Name = "gridControl_Demandas_Previstas";
            this.gridControl_Demandas_Previstas.Size = new System.Drawing.Size(435, 231);
            this.gridControl_Demandas_Previstas.TabIndex = 8;
            this.gridControl_Demandas_Previstas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Demandas_Previstas});
            // 
            // gridView_Demandas_Previstas
            // 
            this.gridView_Demandas_Previstas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12});
            this.gridView_Demandas_Previstas.GridControl = this.gridControl_Demandas_Previstas;
            this.gridView_Demandas_Previstas.Name = "gridView_Demandas_Previstas";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Código";
            this.gridColumn9.FieldName = "prod_bar__code";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 0;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Descrição";
            this.gridColumn10.FieldName = "prod_desc";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 1;
            this.gridColumn10.Width = 170;
            // 
            // gridColumn11
            // 
            this.gridColumn11.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn11.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn11.Caption = "UN";
            this.gridColumn11.FieldName = "prod_unit";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.OptionsColumn.FixedWidth = true;
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 2;
            this.gridColumn11.Width = 40;
            // 
            // gridColumn12
            // 
            this.gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn12.Caption = "Quantidade";
            this.gridColumn12.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn12.FieldName = "mrpdp_qtde";
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.OptionsColumn.FixedWidth = true;
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 3;
            // 
            // gridControl_PV_Ignorados
            // 
            this.gridControl_PV_Ignorados.Location = new System.Drawing.Point(8, 257);
            this.gridControl_PV_Ignorados.MainView = this.gridView_PV_Ignorados;
            this.gridControl_PV_Ignorados.Name = "gridControl_PV_Ignorados";
            this.gridControl_PV_Ignorados.Size = new System.Drawing.Size(481, 231);
            this.gridControl_PV_Ignorados.TabIndex = 7;
            this.gridControl_PV_Ignorados.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_PV_Ignorados});
            // 
            // gridView_PV_Ignorados
            // 
            this.gridView_PV_Ignorados.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn1});
            this.gridView_PV_Ignorados.GridControl = this.gridControl_PV_Ignorados;
            this.gridView_PV_Ignorados.Name = "gridView_PV_Ignorados";
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Pedido";
            this.gridColumn6.FieldName = "Numero";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 0;
            this.gridColumn6.Width = 80;
            // 
            // gridColumn7
            // 
            this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn7.Caption = "Emissão";
            this.gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn7.FieldName = "Emissao";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 1;
            this.gridColumn7.Width = 80;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Cliente";
            this.gridColumn8.FieldName = "Cliente";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 2;
            this.gridColumn8.Width = 235;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "ID";
            this.gridColumn1.FieldName = "ID";
            this.gridColumn1.Name = "gridColumn1";
            // 
            // checkedListBoxControl_Almoxarifados
            // 
            this.checkedListBoxControl_Almoxarifados.Location = new System.Drawing.Point(193, 69);
            this.checkedListBoxControl_Almoxarifados.MultiColumn = true;
            this.checkedListBoxControl_Almoxarifados.Name = "checkedListBoxControl_Almoxarifados";
            this.checkedListBoxControl_Almoxarifados.Size = new System.Drawing.Size(798, 76);
            this.checkedListBoxControl_Almoxarifados.StyleController = this.layoutControl_Novo;
            this.checkedListBoxControl_Almoxarifados.TabIndex = 5;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(4, 20);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Size = new System.Drawing.Size(1045, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Novo;
            this.textEdit_Nome.TabIndex = 4;
            // 
            // radioGroup_Alvo
            // 
            this.radioGroup_Alvo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.radioGroup_Alvo.EditValue = "MAXIMO";
            this.radioGroup_Alvo.Location = new System.Drawing.Point(9, 70);
            this.radioGroup_Alvo.Name = "radioGroup_Alvo";
            this.radioGroup_Alvo.Properties.Columns = 1;
            this.radioGroup_Alvo.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MAXIMO", "Atingir Estoque Máximo"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("MINIMO", "Atingir Estoque Mínimo"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem("DEMANDA", "Atender à Demanda")});
            this.radioGroup_Alvo.Size = new System.Drawing.Size(171, 74);
            this.radioGroup_Alvo.StyleController = this.layoutControl_Novo;
            this.radioGroup_Alvo.TabIndex = 0;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Alvo,
            this.layoutControlItem_Nome,
            this.layoutControlGroup_Almox,
            this.layoutControlGroup_PV,
            this.layoutControlGroup_Demanda,
            this.layoutControlItem_Progresso,
            this.layoutControlItem_Etapa,
            this.layoutControlGroup_Param});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1053, 551);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Alvo
            // 
            this.layoutControlGroup_Alvo.CustomizationFormText = "Alvo da Reposição";
            this.layoutControlGroup_Alvo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_Alvo.Location = new System.Drawing.Point(0, 40);
            this.layoutControlGroup_Alvo.Name = "layoutControlGroup_Alvo";
            this.layoutControlGroup_Alvo.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Alvo.Size = new System.Drawing.Size(185, 109);
            this.layoutControlGroup_Alvo.Text = "Alvo da Reposição";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.radioGroup_Alvo;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(175, 78);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(175, 78);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(175, 78);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(1049, 40);
            this.layoutControlItem_Nome.Text = "Nome do Repositório";
            this.layoutControlItem_Nome.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlGroup_Almox
            // 
            this.layoutControlGroup_Almox.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3,
            this.layoutControlItem10,
            this.layoutControlItem11});
            this.layoutControlGroup_Almox.Location = new System.Drawing.Point(185, 40);
            this.layoutControlGroup_Almox.Name = "layoutControlGroup_Almox";
            this.layoutControlGroup_Almox.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_Almox.Size = new System.Drawing.Size(864, 109);
            this.layoutControlGroup_Almox.Text = "Almoxarifados Considerados";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkedListBoxControl_Almoxarifados;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(802, 80);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.simpleButton_Almx_Marcar;
            this.layoutControlItem10.Location = new System.Drawing.Point(802, 0);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(20, 24);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(54, 34);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.simpleButton_Almx_Desmarcar;
            this.layoutControlItem11.Location = new System.Drawing.Point(802, 34);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(20, 24);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(54, 46);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlGroup_PV
            // 
            this.layoutControlGroup_PV.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem7});
            this.layoutControlGroup_PV.Location = new System.Drawing.Point(0, 228);
            this.layoutControlGroup_PV.Name = "layoutControlGroup_PV";
            this.layoutControlGroup_PV.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_PV.Size = new System.Drawing.Size(547, 264);
            this.layoutControlGroup_PV.Text = "Pedidos Ignorados no Processamento";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_PV_Ignorados;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(485, 235);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.panelControl1;
            this.layoutControlItem7.Location = new System.Drawing.Point(485, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(54, 0);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(54, 5);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(54, 235);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup_Demanda
            // 
            this.layoutControlGroup_Demanda.CustomizationFormText = "Demandas Simuladas Incluídas no Processo";
            this.layoutControlGroup_Demanda.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8});
            this.layoutControlGroup_Demanda.Location = new System.Drawing.Point(547, 228);
            this.layoutControlGroup_Demanda.Name = "layoutControlGroup_Demanda";
            this.layoutControlGroup_Demanda.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup_Demanda.Size = new System.Drawing.Size(502, 264);
            this.layoutControlGroup_Demanda.Text = "Demandas Previstas Incluídas no Processo";
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Demandas_Previstas;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(439, 235);
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.panelControl2;
            this.layoutControlItem8.Location = new System.Drawing.Point(439, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(55, 0);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(55, 5);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(55, 235);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem_Progresso
            // 
            this.layoutControlItem_Progresso.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem_Progresso.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem_Progresso.Control = this.progressBarControl_Progresso;
            this.layoutControlItem_Progresso.Location = new System.Drawing.Point(0, 509);
            this.layoutControlItem_Progresso.MaxSize = new System.Drawing.Size(0, 38);
            this.layoutControlItem_Progresso.MinSize = new System.Drawing.Size(103, 38);
            this.layoutControlItem_Progresso.Name = "layoutControlItem_Progresso";
            this.layoutControlItem_Progresso.Size = new System.Drawing.Size(1049, 38);
            this.layoutControlItem_Progresso.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Progresso.Text = "Aguardando...";
            this.layoutControlItem_Progresso.TextLocation = DevExpress.Utils.Locations.Bottom;
            this.layoutControlItem_Progresso.TextSize = new System.Drawing.Size(99, 13);
            // 
            // layoutControlItem_Etapa
            // 
            this.layoutControlItem_Etapa.Control = this.labelControl_Etapa;
            this.layoutControlItem_Etapa.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem_Etapa.Location = new System.Drawing.Point(0, 492);
            this.layoutControlItem_Etapa.Name = "layoutControlItem_Etapa";
            this.layoutControlItem_Etapa.Size = new System.Drawing.Size(1049, 17);
            this.layoutControlItem_Etapa.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem_Etapa.TextVisible = false;
            // 
            // layoutControlGroup_Param
            // 
            this.layoutControlGroup_Param.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem2,
            this.layoutControlItem9,
            this.layoutControlItem12});
            this.layoutControlGroup_Param.Location = new System.Drawing.Point(0, 149);
            this.layoutControlGroup_Param.Name = "layoutControlGroup_Param";
            this.layoutControlGroup_Param.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Param.Size = new System.Drawing.Size(1049, 79);
            this.layoutControlGroup_Param.Text = "Demais Parâmetros";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkEdit_Explosao;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEdit_Profundidade;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(370, 24);
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkEdit_Abaixo_Minimo;
            this.layoutControlItem9.Location = new System.Drawing.Point(370, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(669, 24);
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextVisible = false;
            // 
            // checkEdit_WorkingDay_OP
            // 
            this.checkEdit_WorkingDay_OP.Location = new System.Drawing.Point(379, 203);
            this.checkEdit_WorkingDay_OP.Name = "checkEdit_WorkingDay_OP";
            this.checkEdit_WorkingDay_OP.Properties.Caption = "Considerar em dias úteis o Lead Time de itens fabricados (Working Days) ";
            this.checkEdit_WorkingDay_OP.Size = new System.Drawing.Size(665, 20);
            this.checkEdit_WorkingDay_OP.StyleController = this.layoutControl_Novo;
            this.checkEdit_WorkingDay_OP.TabIndex = 20;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.checkEdit_WorkingDay_OP;
            this.layoutControlItem12.Location = new System.Drawing.Point(370, 24);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(669, 24);
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextVisible = false;
            // 
            // frmMRP_Novo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1053, 551);
            this.Controls.Add(this.layoutControl_Novo);
            this.Name = "frmMRP_Novo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processo de MRP";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Novo)).EndInit();
            this.layoutControl_Novo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Abaixo_Minimo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Profundidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl_Progresso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Explosao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Demandas_Previstas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Demandas_Previstas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_PV_Ignorados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_PV_Ignorados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControl_Almoxarifados)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Alvo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Alvo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Almox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_PV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Demanda)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Progresso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Etapa)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Param)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_WorkingDay_OP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
