namespace BriveVan._Especifico.FENVETOR.Disponivel_Entrega
{
    partial class frmAgenda_uMovMe
    {
        /// <summary>
        /// Required designer variable.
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.comboBoxEdit_Profissional_Acompanha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Consultor_Acompanha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uscFiltro_Motorista_Persistencia_Simples1 = new BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples();
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Veiculo_searchLookUpEdit();
            this.memoEdit_Obs_Nota = new DevExpress.XtraEditors.MemoEdit();
            this.comboBoxEdit_Tipo_Tarefa = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_Periodos = new DevExpress.XtraEditors.ComboBoxEdit();
            this.memoEdit_Observacao = new DevExpress.XtraEditors.MemoEdit();
            this.timeSpanEdit_Hora_Agenda_Inicio = new DevExpress.XtraEditors.TimeSpanEdit();
            this.dateEdit_Data_Agenda_Fim = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Data_Agenda_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.timeSpanEdit_Hora_Agenda_Fim = new DevExpress.XtraEditors.TimeSpanEdit();
            this.comboBoxEdit_Tempo_Espera = new DevExpress.XtraEditors.ComboBoxEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Hora_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Hora_Inicio1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao_Agenda = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.simpleSeparator1 = new DevExpress.XtraLayout.SimpleSeparator();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.comboBoxEdit_Demonstracao_Acompanha = new DevExpress.XtraEditors.ComboBoxEdit();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Profissional_Acompanha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consultor_Acompanha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs_Nota.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Tarefa.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Periodos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Hora_Agenda_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Hora_Agenda_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tempo_Espera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Inicio1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Demonstracao_Acompanha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Profissional_Acompanha);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Consultor_Acompanha);
            this.layoutControl1.Controls.Add(this.gridControl_Itens);
            this.layoutControl1.Controls.Add(this.uscFiltro_Motorista_Persistencia_Simples1);
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo);
            this.layoutControl1.Controls.Add(this.memoEdit_Obs_Nota);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tipo_Tarefa);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Periodos);
            this.layoutControl1.Controls.Add(this.memoEdit_Observacao);
            this.layoutControl1.Controls.Add(this.timeSpanEdit_Hora_Agenda_Inicio);
            this.layoutControl1.Controls.Add(this.dateEdit_Data_Agenda_Fim);
            this.layoutControl1.Controls.Add(this.dateEdit_Data_Agenda_Inicio);
            this.layoutControl1.Controls.Add(this.timeSpanEdit_Hora_Agenda_Fim);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Tempo_Espera);
            this.layoutControl1.Controls.Add(this.comboBoxEdit_Demonstracao_Acompanha);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(414, 370, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(864, 595);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // comboBoxEdit_Profissional_Acompanha
            // 
            this.comboBoxEdit_Profissional_Acompanha.Location = new System.Drawing.Point(457, 93);
            this.comboBoxEdit_Profissional_Acompanha.Name = "comboBoxEdit_Profissional_Acompanha";
            this.comboBoxEdit_Profissional_Acompanha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Profissional_Acompanha.Size = new System.Drawing.Size(91, 20);
            this.comboBoxEdit_Profissional_Acompanha.StyleController = this.layoutControl1;
            this.comboBoxEdit_Profissional_Acompanha.TabIndex = 197;
            // 
            // comboBoxEdit_Consultor_Acompanha
            // 
            this.comboBoxEdit_Consultor_Acompanha.Location = new System.Drawing.Point(193, 93);
            this.comboBoxEdit_Consultor_Acompanha.Name = "comboBoxEdit_Consultor_Acompanha";
            this.comboBoxEdit_Consultor_Acompanha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Consultor_Acompanha.Size = new System.Drawing.Size(91, 20);
            this.comboBoxEdit_Consultor_Acompanha.StyleController = this.layoutControl1;
            this.comboBoxEdit_Consultor_Acompanha.TabIndex = 196;
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Location = new System.Drawing.Point(12, 356);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(840, 227);
            this.gridControl_Itens.TabIndex = 187;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn5,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            // 
            // gridColumn5
            // 
            this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn5.Caption = "Pedido";
            this.gridColumn5.FieldName = "Pedido";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 0;
            this.gridColumn5.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 142;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 473;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Quantidade";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Quantidade";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 100;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Pedido_ID";
            this.gridColumn4.FieldName = "Pedido_ID";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // uscFiltro_Motorista_Persistencia_Simples1
            // 
            this.uscFiltro_Motorista_Persistencia_Simples1.Funcionario = null;
            this.uscFiltro_Motorista_Persistencia_Simples1.Location = new System.Drawing.Point(193, 45);
            this.uscFiltro_Motorista_Persistencia_Simples1.Name = "uscFiltro_Motorista_Persistencia_Simples1";
            this.uscFiltro_Motorista_Persistencia_Simples1.Size = new System.Drawing.Size(647, 20);
            this.uscFiltro_Motorista_Persistencia_Simples1.TabIndex = 186;
            // 
            // caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo
            // 
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.CALTARIX_Permitir_Opcao_Todos = false;
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Location = new System.Drawing.Point(193, 69);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Name = "caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo";
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Size = new System.Drawing.Size(647, 20);
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.TabIndex = 185;
            this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo.Veiculo = null;
            // 
            // memoEdit_Obs_Nota
            // 
            this.memoEdit_Obs_Nota.Location = new System.Drawing.Point(206, 297);
            this.memoEdit_Obs_Nota.Name = "memoEdit_Obs_Nota";
            this.memoEdit_Obs_Nota.Properties.MaxLength = 500;
            this.memoEdit_Obs_Nota.Size = new System.Drawing.Size(634, 43);
            this.memoEdit_Obs_Nota.StyleController = this.layoutControl1;
            this.memoEdit_Obs_Nota.TabIndex = 184;
            // 
            // comboBoxEdit_Tipo_Tarefa
            // 
            this.comboBoxEdit_Tipo_Tarefa.Location = new System.Drawing.Point(24, 297);
            this.comboBoxEdit_Tipo_Tarefa.Name = "comboBoxEdit_Tipo_Tarefa";
            this.comboBoxEdit_Tipo_Tarefa.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tipo_Tarefa.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tipo_Tarefa.Size = new System.Drawing.Size(178, 20);
            this.comboBoxEdit_Tipo_Tarefa.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tipo_Tarefa.TabIndex = 183;
            // 
            // comboBoxEdit_Periodos
            // 
            this.comboBoxEdit_Periodos.Location = new System.Drawing.Point(547, 186);
            this.comboBoxEdit_Periodos.Name = "comboBoxEdit_Periodos";
            this.comboBoxEdit_Periodos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Periodos.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Periodos.Size = new System.Drawing.Size(156, 20);
            this.comboBoxEdit_Periodos.StyleController = this.layoutControl1;
            this.comboBoxEdit_Periodos.TabIndex = 181;
            // 
            // memoEdit_Observacao
            // 
            this.memoEdit_Observacao.Location = new System.Drawing.Point(193, 117);
            this.memoEdit_Observacao.Name = "memoEdit_Observacao";
            this.memoEdit_Observacao.Size = new System.Drawing.Size(647, 20);
            this.memoEdit_Observacao.StyleController = this.layoutControl1;
            this.memoEdit_Observacao.TabIndex = 176;
            // 
            // timeSpanEdit_Hora_Agenda_Inicio
            // 
            this.timeSpanEdit_Hora_Agenda_Inicio.EditValue = System.TimeSpan.Parse("00:00:00");
            this.timeSpanEdit_Hora_Agenda_Inicio.Location = new System.Drawing.Point(381, 186);
            this.timeSpanEdit_Hora_Agenda_Inicio.Name = "timeSpanEdit_Hora_Agenda_Inicio";
            this.timeSpanEdit_Hora_Agenda_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeSpanEdit_Hora_Agenda_Inicio.Size = new System.Drawing.Size(87, 20);
            this.timeSpanEdit_Hora_Agenda_Inicio.StyleController = this.layoutControl1;
            this.timeSpanEdit_Hora_Agenda_Inicio.TabIndex = 166;
            // 
            // dateEdit_Data_Agenda_Fim
            // 
            this.dateEdit_Data_Agenda_Fim.EditValue = null;
            this.dateEdit_Data_Agenda_Fim.Location = new System.Drawing.Point(193, 210);
            this.dateEdit_Data_Agenda_Fim.Name = "dateEdit_Data_Agenda_Fim";
            this.dateEdit_Data_Agenda_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Agenda_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Agenda_Fim.Size = new System.Drawing.Size(79, 20);
            this.dateEdit_Data_Agenda_Fim.StyleController = this.layoutControl1;
            this.dateEdit_Data_Agenda_Fim.TabIndex = 165;
            // 
            // dateEdit_Data_Agenda_Inicio
            // 
            this.dateEdit_Data_Agenda_Inicio.EditValue = null;
            this.dateEdit_Data_Agenda_Inicio.Location = new System.Drawing.Point(193, 186);
            this.dateEdit_Data_Agenda_Inicio.Name = "dateEdit_Data_Agenda_Inicio";
            this.dateEdit_Data_Agenda_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Agenda_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Data_Agenda_Inicio.Size = new System.Drawing.Size(79, 20);
            this.dateEdit_Data_Agenda_Inicio.StyleController = this.layoutControl1;
            this.dateEdit_Data_Agenda_Inicio.TabIndex = 164;
            // 
            // timeSpanEdit_Hora_Agenda_Fim
            // 
            this.timeSpanEdit_Hora_Agenda_Fim.EditValue = System.TimeSpan.Parse("00:00:00");
            this.timeSpanEdit_Hora_Agenda_Fim.Location = new System.Drawing.Point(381, 210);
            this.timeSpanEdit_Hora_Agenda_Fim.Name = "timeSpanEdit_Hora_Agenda_Fim";
            this.timeSpanEdit_Hora_Agenda_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.timeSpanEdit_Hora_Agenda_Fim.Size = new System.Drawing.Size(87, 20);
            this.timeSpanEdit_Hora_Agenda_Fim.StyleController = this.layoutControl1;
            this.timeSpanEdit_Hora_Agenda_Fim.TabIndex = 166;
            // 
            // comboBoxEdit_Tempo_Espera
            // 
            this.comboBoxEdit_Tempo_Espera.Location = new System.Drawing.Point(641, 210);
            this.comboBoxEdit_Tempo_Espera.Name = "comboBoxEdit_Tempo_Espera";
            this.comboBoxEdit_Tempo_Espera.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Tempo_Espera.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Tempo_Espera.Size = new System.Drawing.Size(62, 20);
            this.comboBoxEdit_Tempo_Espera.StyleController = this.layoutControl1;
            this.comboBoxEdit_Tempo_Espera.TabIndex = 181;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2,
            this.layoutControlGroup3,
            this.layoutControlGroup1,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(864, 595);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem3,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem_Hora_Inicio,
            this.emptySpaceItem5,
            this.layoutControlItem_Hora_Inicio1,
            this.layoutControlItem16,
            this.layoutControlItem19});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 141);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Size = new System.Drawing.Size(844, 93);
            this.layoutControlGroup2.Text = "Horário do Agendamento";
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.Location = new System.Drawing.Point(683, 24);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(137, 24);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.dateEdit_Data_Agenda_Inicio;
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem7.Text = "Data Início:";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.dateEdit_Data_Agenda_Fim;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(252, 24);
            this.layoutControlItem8.Text = "Data Términio:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem_Hora_Inicio
            // 
            this.layoutControlItem_Hora_Inicio.Control = this.timeSpanEdit_Hora_Agenda_Inicio;
            this.layoutControlItem_Hora_Inicio.Location = new System.Drawing.Point(252, 0);
            this.layoutControlItem_Hora_Inicio.Name = "layoutControlItem_Hora_Inicio";
            this.layoutControlItem_Hora_Inicio.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem_Hora_Inicio.Text = "Hora Início:";
            this.layoutControlItem_Hora_Inicio.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Hora_Inicio.TextSize = new System.Drawing.Size(100, 13);
            this.layoutControlItem_Hora_Inicio.TextToControlDistance = 5;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.Location = new System.Drawing.Point(683, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(137, 24);
            // 
            // layoutControlItem_Hora_Inicio1
            // 
            this.layoutControlItem_Hora_Inicio1.Control = this.timeSpanEdit_Hora_Agenda_Fim;
            this.layoutControlItem_Hora_Inicio1.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem_Hora_Inicio1.CustomizationFormText = "Hora:";
            this.layoutControlItem_Hora_Inicio1.Location = new System.Drawing.Point(252, 24);
            this.layoutControlItem_Hora_Inicio1.Name = "layoutControlItem_Hora_Inicio1";
            this.layoutControlItem_Hora_Inicio1.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem_Hora_Inicio1.Text = "Hora Término:";
            this.layoutControlItem_Hora_Inicio1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Hora_Inicio1.TextSize = new System.Drawing.Size(100, 13);
            this.layoutControlItem_Hora_Inicio1.TextToControlDistance = 5;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.comboBoxEdit_Periodos;
            this.layoutControlItem16.Location = new System.Drawing.Point(448, 0);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(235, 24);
            this.layoutControlItem16.Text = "Período:";
            this.layoutControlItem16.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem16.TextSize = new System.Drawing.Size(70, 13);
            this.layoutControlItem16.TextToControlDistance = 5;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.comboBoxEdit_Tempo_Espera;
            this.layoutControlItem19.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem19.CustomizationFormText = "Período:";
            this.layoutControlItem19.Location = new System.Drawing.Point(448, 24);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(235, 24);
            this.layoutControlItem19.Text = "Quantidade de Horas Estimadas:";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem2,
            this.layoutControlItem4,
            this.layoutControlItem6,
            this.layoutControlItem9,
            this.emptySpaceItem1,
            this.layoutControlItem10});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(844, 141);
            this.layoutControlGroup3.Text = "Dados do Agendamento";
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.memoEdit_Observacao;
            this.layoutControlItem15.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem15.MinSize = new System.Drawing.Size(174, 20);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(820, 24);
            this.layoutControlItem15.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem15.Text = "Observações Internas:";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(820, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "Veículo:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.uscFiltro_Motorista_Persistencia_Simples1;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(264, 24);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(820, 24);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "Motorista:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEdit_Consultor_Acompanha;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem6.Text = "Consultor Acompanha:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(157, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Profissional_Acompanha;
            this.layoutControlItem9.Location = new System.Drawing.Point(264, 48);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(264, 24);
            this.layoutControlItem9.Text = "Profissional Acompanha:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(157, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.Location = new System.Drawing.Point(785, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(35, 24);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 234);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(844, 110);
            this.layoutControlGroup1.Text = "Documentos Vinculados  / Avulso";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.comboBoxEdit_Tipo_Tarefa;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(182, 42);
            this.layoutControlItem1.Text = "Tipo de Tarefa:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(74, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_Obs_Nota;
            this.layoutControlItem3.Location = new System.Drawing.Point(182, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 65);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(174, 65);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(638, 65);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Observações no Aplicativo:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(131, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 42);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(182, 23);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Itens;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 344);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(844, 231);
            this.layoutControlItem5.TextVisible = false;
            // 
            // caltarixValidacao_Agenda
            // 
            this.caltarixValidacao_Agenda.CALTARIX_ParentForm = null;
            // 
            // simpleSeparator1
            // 
            this.simpleSeparator1.Location = new System.Drawing.Point(0, 96);
            this.simpleSeparator1.Name = "simpleSeparator1";
            this.simpleSeparator1.Size = new System.Drawing.Size(822, 4);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Size = new System.Drawing.Size(913, 120);
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Size = new System.Drawing.Size(913, 115);
            this.layoutControlGroup5.TextVisible = false;
            // 
            // comboBoxEdit_Demonstracao_Acompanha
            // 
            this.comboBoxEdit_Demonstracao_Acompanha.Location = new System.Drawing.Point(721, 93);
            this.comboBoxEdit_Demonstracao_Acompanha.Name = "comboBoxEdit_Demonstracao_Acompanha";
            this.comboBoxEdit_Demonstracao_Acompanha.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Demonstracao_Acompanha.Size = new System.Drawing.Size(84, 20);
            this.comboBoxEdit_Demonstracao_Acompanha.StyleController = this.layoutControl1;
            this.comboBoxEdit_Demonstracao_Acompanha.TabIndex = 197;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_Demonstracao_Acompanha;
            this.layoutControlItem10.ControlAlignment = System.Drawing.ContentAlignment.TopLeft;
            this.layoutControlItem10.CustomizationFormText = "Demonstração Acompanha:";
            this.layoutControlItem10.Location = new System.Drawing.Point(528, 48);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(257, 24);
            this.layoutControlItem10.Text = "Demonstração Acompanha:";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(157, 13);
            // 
            // frmAgenda_uMovMe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(864, 595);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmAgenda_uMovMe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Gerar Agenda no uMovMe";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Profissional_Acompanha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Consultor_Acompanha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Obs_Nota.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tipo_Tarefa.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Periodos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Observacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Hora_Agenda_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data_Agenda_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeSpanEdit_Hora_Agenda_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Tempo_Espera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Hora_Inicio1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Demonstracao_Acompanha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit_Hora_Agenda_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Agenda_Fim;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data_Agenda_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora_Inicio;
        private DevExpress.XtraEditors.TimeSpanEdit timeSpanEdit_Hora_Agenda_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Hora_Inicio1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao_Agenda;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Observacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Periodos;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.SimpleSeparator simpleSeparator1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tempo_Espera;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Obs_Nota;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Tipo_Tarefa;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Veiculo_searchLookUpEdit caltarixFiltro_Veiculo_searchLookUpEdit_Veiculo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BriveVan.Consultas.Filtros.uscFiltro_Funcionario_Persistencia_Simples uscFiltro_Motorista_Persistencia_Simples1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Consultor_Acompanha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Profissional_Acompanha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Demonstracao_Acompanha;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
    }
}
