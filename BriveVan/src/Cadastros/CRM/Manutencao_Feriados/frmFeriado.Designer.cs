namespace BriveVan.Cadastros.CRM.Manutencao_Feriados
{
    partial class frmFeriado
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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_Codigo = new DevExpress.XtraEditors.TextEdit();
            this.checkEdit_Ativo = new DevExpress.XtraEditors.CheckEdit();
            this.textEdit_Nome = new DevExpress.XtraEditors.TextEdit();
            this.imageComboBoxEdit_Tipo_Data = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEdit_Dia = new DevExpress.XtraEditors.SpinEdit();
            this.imageComboBoxEdit_Mes = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.spinEdit_Ano = new DevExpress.XtraEditors.SpinEdit();
            this.spinEdit_Pascoa_Dias = new DevExpress.XtraEditors.SpinEdit();
            this.imageComboBoxEdit_Abrangencia = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.imageComboBoxEdit_UF = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.searchLookUpEdit_Cidade = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit_Cidade_View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Cidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cidade_IBGE = new DevExpress.XtraGrid.Columns.GridColumn();
            this.imageComboBoxEdit_Filial = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.textEdit_Proxima_Data = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Codigo = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Topo = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_Ativo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Nome = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Tipo_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Dia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Mes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ano = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Pascoa_Dias = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Abrangencia = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_UF = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Cidade = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Proxima_Data = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Tipo_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Dia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Mes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ano.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Pascoa_Dias.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Abrangencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_UF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade_View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Filial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Proxima_Data.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pascoa_Dias)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrangencia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Data)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.textEdit_Codigo);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_Ativo);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Nome);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Tipo_Data);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Dia);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Mes);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Ano);
            this.layoutControl_Principal.Controls.Add(this.spinEdit_Pascoa_Dias);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Abrangencia);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_UF);
            this.layoutControl_Principal.Controls.Add(this.searchLookUpEdit_Cidade);
            this.layoutControl_Principal.Controls.Add(this.imageComboBoxEdit_Filial);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Proxima_Data);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(424, 277, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(557, 220);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // textEdit_Codigo
            // 
            this.textEdit_Codigo.Location = new System.Drawing.Point(96, 4);
            this.textEdit_Codigo.Name = "textEdit_Codigo";
            this.textEdit_Codigo.Properties.ReadOnly = true;
            this.textEdit_Codigo.Size = new System.Drawing.Size(112, 20);
            this.textEdit_Codigo.StyleController = this.layoutControl_Principal;
            this.textEdit_Codigo.TabIndex = 0;
            this.textEdit_Codigo.TabStop = false;
            // 
            // checkEdit_Ativo
            // 
            this.checkEdit_Ativo.Location = new System.Drawing.Point(451, 4);
            this.checkEdit_Ativo.Name = "checkEdit_Ativo";
            this.checkEdit_Ativo.Properties.Caption = "Ativo";
            this.checkEdit_Ativo.Size = new System.Drawing.Size(102, 20);
            this.checkEdit_Ativo.StyleController = this.layoutControl_Principal;
            this.checkEdit_Ativo.TabIndex = 2;
            // 
            // textEdit_Nome
            // 
            this.textEdit_Nome.Location = new System.Drawing.Point(96, 28);
            this.textEdit_Nome.Name = "textEdit_Nome";
            this.textEdit_Nome.Properties.MaxLength = 80;
            this.textEdit_Nome.Size = new System.Drawing.Size(457, 20);
            this.textEdit_Nome.StyleController = this.layoutControl_Principal;
            this.textEdit_Nome.TabIndex = 1;
            // 
            // imageComboBoxEdit_Tipo_Data
            // 
            this.imageComboBoxEdit_Tipo_Data.Location = new System.Drawing.Point(96, 52);
            this.imageComboBoxEdit_Tipo_Data.Name = "imageComboBoxEdit_Tipo_Data";
            this.imageComboBoxEdit_Tipo_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Tipo_Data.Size = new System.Drawing.Size(457, 20);
            this.imageComboBoxEdit_Tipo_Data.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Tipo_Data.TabIndex = 3;
            // 
            // spinEdit_Dia
            // 
            this.spinEdit_Dia.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Dia.Location = new System.Drawing.Point(96, 76);
            this.spinEdit_Dia.Name = "spinEdit_Dia";
            this.spinEdit_Dia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Dia.Properties.IsFloatValue = false;
            this.spinEdit_Dia.Properties.MaxValue = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.spinEdit_Dia.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinEdit_Dia.Size = new System.Drawing.Size(112, 20);
            this.spinEdit_Dia.StyleController = this.layoutControl_Principal;
            this.spinEdit_Dia.TabIndex = 4;
            // 
            // imageComboBoxEdit_Mes
            // 
            this.imageComboBoxEdit_Mes.Location = new System.Drawing.Point(238, 76);
            this.imageComboBoxEdit_Mes.Name = "imageComboBoxEdit_Mes";
            this.imageComboBoxEdit_Mes.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Mes.Size = new System.Drawing.Size(166, 20);
            this.imageComboBoxEdit_Mes.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Mes.TabIndex = 5;
            // 
            // spinEdit_Ano
            // 
            this.spinEdit_Ano.EditValue = new decimal(new int[] {
            2026,
            0,
            0,
            0});
            this.spinEdit_Ano.Location = new System.Drawing.Point(436, 76);
            this.spinEdit_Ano.Name = "spinEdit_Ano";
            this.spinEdit_Ano.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Ano.Properties.IsFloatValue = false;
            this.spinEdit_Ano.Properties.MaxValue = new decimal(new int[] {
            2999,
            0,
            0,
            0});
            this.spinEdit_Ano.Properties.MinValue = new decimal(new int[] {
            1900,
            0,
            0,
            0});
            this.spinEdit_Ano.Size = new System.Drawing.Size(117, 20);
            this.spinEdit_Ano.StyleController = this.layoutControl_Principal;
            this.spinEdit_Ano.TabIndex = 6;
            // 
            // spinEdit_Pascoa_Dias
            // 
            this.spinEdit_Pascoa_Dias.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinEdit_Pascoa_Dias.Location = new System.Drawing.Point(96, 100);
            this.spinEdit_Pascoa_Dias.Name = "spinEdit_Pascoa_Dias";
            this.spinEdit_Pascoa_Dias.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit_Pascoa_Dias.Properties.IsFloatValue = false;
            this.spinEdit_Pascoa_Dias.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinEdit_Pascoa_Dias.Properties.MinValue = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.spinEdit_Pascoa_Dias.Size = new System.Drawing.Size(457, 20);
            this.spinEdit_Pascoa_Dias.StyleController = this.layoutControl_Principal;
            this.spinEdit_Pascoa_Dias.TabIndex = 7;
            this.spinEdit_Pascoa_Dias.ToolTip = "Dias em relação ao domingo de Páscoa: negativo = antes, positivo = depois. Carnaval" +
    " = -48 e -47; Sexta-feira Santa = -2; Corpus Christi = 60";
            // 
            // imageComboBoxEdit_Abrangencia
            // 
            this.imageComboBoxEdit_Abrangencia.Location = new System.Drawing.Point(96, 124);
            this.imageComboBoxEdit_Abrangencia.Name = "imageComboBoxEdit_Abrangencia";
            this.imageComboBoxEdit_Abrangencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Abrangencia.Size = new System.Drawing.Size(457, 20);
            this.imageComboBoxEdit_Abrangencia.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Abrangencia.TabIndex = 8;
            // 
            // imageComboBoxEdit_UF
            // 
            this.imageComboBoxEdit_UF.Location = new System.Drawing.Point(96, 148);
            this.imageComboBoxEdit_UF.Name = "imageComboBoxEdit_UF";
            this.imageComboBoxEdit_UF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_UF.Properties.NullText = "[Selecione]";
            this.imageComboBoxEdit_UF.Size = new System.Drawing.Size(112, 20);
            this.imageComboBoxEdit_UF.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_UF.TabIndex = 9;
            // 
            // searchLookUpEdit_Cidade
            // 
            this.searchLookUpEdit_Cidade.Location = new System.Drawing.Point(254, 148);
            this.searchLookUpEdit_Cidade.Name = "searchLookUpEdit_Cidade";
            this.searchLookUpEdit_Cidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Cidade.Properties.NullText = "[Selecione a cidade]";
            this.searchLookUpEdit_Cidade.Properties.View = this.searchLookUpEdit_Cidade_View;
            this.searchLookUpEdit_Cidade.Size = new System.Drawing.Size(299, 20);
            this.searchLookUpEdit_Cidade.StyleController = this.layoutControl_Principal;
            this.searchLookUpEdit_Cidade.TabIndex = 10;
            // 
            // searchLookUpEdit_Cidade_View
            // 
            this.searchLookUpEdit_Cidade_View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Cidade,
            this.gridColumn_Cidade_IBGE});
            this.searchLookUpEdit_Cidade_View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit_Cidade_View.Name = "searchLookUpEdit_Cidade_View";
            this.searchLookUpEdit_Cidade_View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit_Cidade_View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Cidade
            // 
            this.gridColumn_Cidade.Caption = "Cidade";
            this.gridColumn_Cidade.FieldName = "city_desc";
            this.gridColumn_Cidade.Name = "gridColumn_Cidade";
            this.gridColumn_Cidade.Visible = true;
            this.gridColumn_Cidade.VisibleIndex = 0;
            // 
            // gridColumn_Cidade_IBGE
            // 
            this.gridColumn_Cidade_IBGE.Caption = "Código IBGE";
            this.gridColumn_Cidade_IBGE.FieldName = "city_ibge_code";
            this.gridColumn_Cidade_IBGE.Name = "gridColumn_Cidade_IBGE";
            this.gridColumn_Cidade_IBGE.Visible = true;
            this.gridColumn_Cidade_IBGE.VisibleIndex = 1;
            // 
            // imageComboBoxEdit_Filial
            // 
            this.imageComboBoxEdit_Filial.Location = new System.Drawing.Point(96, 172);
            this.imageComboBoxEdit_Filial.Name = "imageComboBoxEdit_Filial";
            this.imageComboBoxEdit_Filial.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.imageComboBoxEdit_Filial.Size = new System.Drawing.Size(457, 20);
            this.imageComboBoxEdit_Filial.StyleController = this.layoutControl_Principal;
            this.imageComboBoxEdit_Filial.TabIndex = 11;
            // 
            // textEdit_Proxima_Data
            // 
            this.textEdit_Proxima_Data.Location = new System.Drawing.Point(96, 196);
            this.textEdit_Proxima_Data.Name = "textEdit_Proxima_Data";
            this.textEdit_Proxima_Data.Properties.ReadOnly = true;
            this.textEdit_Proxima_Data.Size = new System.Drawing.Size(457, 20);
            this.textEdit_Proxima_Data.StyleController = this.layoutControl_Principal;
            this.textEdit_Proxima_Data.TabIndex = 12;
            this.textEdit_Proxima_Data.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Codigo,
            this.emptySpaceItem_Topo,
            this.layoutControlItem_Ativo,
            this.layoutControlItem_Nome,
            this.layoutControlItem_Tipo_Data,
            this.layoutControlItem_Dia,
            this.layoutControlItem_Mes,
            this.layoutControlItem_Ano,
            this.layoutControlItem_Pascoa_Dias,
            this.layoutControlItem_Abrangencia,
            this.layoutControlItem_UF,
            this.layoutControlItem_Cidade,
            this.layoutControlItem_Filial,
            this.layoutControlItem_Proxima_Data});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(557, 220);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem_Codigo
            // 
            this.layoutControlItem_Codigo.Control = this.textEdit_Codigo;
            this.layoutControlItem_Codigo.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Codigo.Name = "layoutControlItem_Codigo";
            this.layoutControlItem_Codigo.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Codigo.Text = "Código:";
            this.layoutControlItem_Codigo.TextSize = new System.Drawing.Size(80, 13);
            // 
            // emptySpaceItem_Topo
            // 
            this.emptySpaceItem_Topo.Location = new System.Drawing.Point(206, 0);
            this.emptySpaceItem_Topo.Name = "emptySpaceItem_Topo";
            this.emptySpaceItem_Topo.Size = new System.Drawing.Size(241, 24);
            // 
            // layoutControlItem_Ativo
            // 
            this.layoutControlItem_Ativo.Control = this.checkEdit_Ativo;
            this.layoutControlItem_Ativo.Location = new System.Drawing.Point(447, 0);
            this.layoutControlItem_Ativo.Name = "layoutControlItem_Ativo";
            this.layoutControlItem_Ativo.Size = new System.Drawing.Size(106, 24);
            this.layoutControlItem_Ativo.TextVisible = false;
            // 
            // layoutControlItem_Nome
            // 
            this.layoutControlItem_Nome.Control = this.textEdit_Nome;
            this.layoutControlItem_Nome.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_Nome.Name = "layoutControlItem_Nome";
            this.layoutControlItem_Nome.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Nome.Text = "Nome:";
            this.layoutControlItem_Nome.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Tipo_Data
            // 
            this.layoutControlItem_Tipo_Data.Control = this.imageComboBoxEdit_Tipo_Data;
            this.layoutControlItem_Tipo_Data.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_Tipo_Data.Name = "layoutControlItem_Tipo_Data";
            this.layoutControlItem_Tipo_Data.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Tipo_Data.Text = "Data:";
            this.layoutControlItem_Tipo_Data.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Dia
            // 
            this.layoutControlItem_Dia.Control = this.spinEdit_Dia;
            this.layoutControlItem_Dia.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_Dia.Name = "layoutControlItem_Dia";
            this.layoutControlItem_Dia.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_Dia.Text = "Dia:";
            this.layoutControlItem_Dia.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Mes
            // 
            this.layoutControlItem_Mes.Control = this.imageComboBoxEdit_Mes;
            this.layoutControlItem_Mes.Location = new System.Drawing.Point(206, 72);
            this.layoutControlItem_Mes.Name = "layoutControlItem_Mes";
            this.layoutControlItem_Mes.Size = new System.Drawing.Size(196, 24);
            this.layoutControlItem_Mes.Text = "Mês:";
            this.layoutControlItem_Mes.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Mes.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_Mes.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ano
            // 
            this.layoutControlItem_Ano.Control = this.spinEdit_Ano;
            this.layoutControlItem_Ano.Location = new System.Drawing.Point(402, 72);
            this.layoutControlItem_Ano.Name = "layoutControlItem_Ano";
            this.layoutControlItem_Ano.Size = new System.Drawing.Size(151, 24);
            this.layoutControlItem_Ano.Text = "Ano:";
            this.layoutControlItem_Ano.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Ano.TextSize = new System.Drawing.Size(23, 13);
            this.layoutControlItem_Ano.TextToControlDistance = 5;
            // 
            // layoutControlItem_Pascoa_Dias
            // 
            this.layoutControlItem_Pascoa_Dias.Control = this.spinEdit_Pascoa_Dias;
            this.layoutControlItem_Pascoa_Dias.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_Pascoa_Dias.Name = "layoutControlItem_Pascoa_Dias";
            this.layoutControlItem_Pascoa_Dias.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Pascoa_Dias.Text = "Dias da Páscoa:";
            this.layoutControlItem_Pascoa_Dias.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Abrangencia
            // 
            this.layoutControlItem_Abrangencia.Control = this.imageComboBoxEdit_Abrangencia;
            this.layoutControlItem_Abrangencia.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItem_Abrangencia.Name = "layoutControlItem_Abrangencia";
            this.layoutControlItem_Abrangencia.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Abrangencia.Text = "Abrangência:";
            this.layoutControlItem_Abrangencia.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_UF
            // 
            this.layoutControlItem_UF.Control = this.imageComboBoxEdit_UF;
            this.layoutControlItem_UF.Location = new System.Drawing.Point(0, 144);
            this.layoutControlItem_UF.Name = "layoutControlItem_UF";
            this.layoutControlItem_UF.Size = new System.Drawing.Size(206, 24);
            this.layoutControlItem_UF.Text = "UF:";
            this.layoutControlItem_UF.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Cidade
            // 
            this.layoutControlItem_Cidade.Control = this.searchLookUpEdit_Cidade;
            this.layoutControlItem_Cidade.Location = new System.Drawing.Point(206, 144);
            this.layoutControlItem_Cidade.Name = "layoutControlItem_Cidade";
            this.layoutControlItem_Cidade.Size = new System.Drawing.Size(347, 24);
            this.layoutControlItem_Cidade.Text = "Cidade:";
            this.layoutControlItem_Cidade.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem_Cidade.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem_Cidade.TextToControlDistance = 5;
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.imageComboBoxEdit_Filial;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 168);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Filial.Text = "Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(80, 13);
            // 
            // layoutControlItem_Proxima_Data
            // 
            this.layoutControlItem_Proxima_Data.Control = this.textEdit_Proxima_Data;
            this.layoutControlItem_Proxima_Data.Location = new System.Drawing.Point(0, 192);
            this.layoutControlItem_Proxima_Data.Name = "layoutControlItem_Proxima_Data";
            this.layoutControlItem_Proxima_Data.Size = new System.Drawing.Size(553, 24);
            this.layoutControlItem_Proxima_Data.Text = "Próxima data:";
            this.layoutControlItem_Proxima_Data.TextSize = new System.Drawing.Size(80, 13);
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // frmFeriado
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(557, 220);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmFeriado";
            this.Text = "Feriado";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Codigo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Ativo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Nome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Tipo_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Dia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Mes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Ano.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit_Pascoa_Dias.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Abrangencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_UF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Cidade_View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit_Filial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Proxima_Data.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Codigo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Topo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ativo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Nome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Tipo_Data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Dia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Mes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Pascoa_Dias)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Abrangencia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_UF)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Proxima_Data)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.TextEdit textEdit_Codigo;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Ativo;
        private DevExpress.XtraEditors.TextEdit textEdit_Nome;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Tipo_Data;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Dia;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Mes;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Ano;
        private DevExpress.XtraEditors.SpinEdit spinEdit_Pascoa_Dias;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Abrangencia;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_UF;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Cidade;
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit_Cidade_View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cidade_IBGE;
        private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit_Filial;
        private DevExpress.XtraEditors.TextEdit textEdit_Proxima_Data;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Codigo;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Topo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ativo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Nome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Tipo_Data;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Dia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Mes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ano;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Pascoa_Dias;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Abrangencia;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_UF;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cidade;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Proxima_Data;
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;

    }
}
