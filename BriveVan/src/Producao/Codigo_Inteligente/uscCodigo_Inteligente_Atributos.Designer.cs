namespace BriveVan.Producao.Codigo_Inteligente
{
  partial class uscCodigo_Inteligente_Atributos
  {
    private System.ComponentModel.IContainer components = null;

    private System.Data.DataTable myDados;

    private DevExpress.XtraGrid.GridControl gridControl_Atributos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Atributos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Valores;
    private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn25;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn26;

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
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.gridControl_Atributos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Atributos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemSearchLookUpEdit_Valores = new DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit();
      this.repositoryItemSearchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn23 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn24 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn25 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn26 = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Atributos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Atributos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Valores)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).BeginInit();
      this.SuspendLayout();
      // 
      // gridControl_Atributos
      // 
      this.gridControl_Atributos.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Atributos.Location = new System.Drawing.Point(0, 0);
      this.gridControl_Atributos.MainView = this.gridView_Atributos;
      this.gridControl_Atributos.Name = "gridControl_Atributos";
      this.gridControl_Atributos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemSearchLookUpEdit_Valores});
      this.gridControl_Atributos.Size = new System.Drawing.Size(515, 681);
      this.gridControl_Atributos.TabIndex = 0;
      this.gridControl_Atributos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Atributos});
      // 
      // gridView_Atributos
      // 
      this.gridView_Atributos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColumn12,
            this.gridColumn13,
            this.gridColumn14,
            this.gridColumn15,
            this.gridColumn23,
            this.gridColumn24,
            this.gridColumn25,
            this.gridColumn26});
      this.gridView_Atributos.GridControl = this.gridControl_Atributos;
      this.gridView_Atributos.Name = "gridView_Atributos";
      this.gridView_Atributos.OptionsCustomization.AllowFilter = false;
      this.gridView_Atributos.OptionsCustomization.AllowSort = false;
      this.gridView_Atributos.OptionsView.AllowCellMerge = true;
      // 
      // gridColumn1
      // 
      this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn1.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn1.Caption = "Grupo";
      this.gridColumn1.FieldName = "Grupo";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.OptionsColumn.FixedWidth = true;
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 0;
      this.gridColumn1.Width = 170;
      // 
      // gridColumn2
      // 
      this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn2.Caption = "Atributo";
      this.gridColumn2.FieldName = "Atributo";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 1;
      this.gridColumn2.Width = 126;
      // 
      // gridColumn3
      // 
      this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn3.Caption = "Cod";
      this.gridColumn3.FieldName = "Cod";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gridColumn3.OptionsColumn.FixedWidth = true;
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 2;
      this.gridColumn3.Width = 50;
      // 
      // gridColumn4
      // 
      this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn4.Caption = "Valor";
      this.gridColumn4.ColumnEdit = this.repositoryItemSearchLookUpEdit_Valores;
      this.gridColumn4.FieldName = "padv_value_name";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 3;
      this.gridColumn4.Width = 151;
      // 
      // repositoryItemSearchLookUpEdit_Valores
      // 
      this.repositoryItemSearchLookUpEdit_Valores.AutoHeight = false;
      this.repositoryItemSearchLookUpEdit_Valores.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.repositoryItemSearchLookUpEdit_Valores.DisplayMember = "padv_value_name";
      this.repositoryItemSearchLookUpEdit_Valores.Name = "repositoryItemSearchLookUpEdit_Valores";
      this.repositoryItemSearchLookUpEdit_Valores.NullText = "";
      this.repositoryItemSearchLookUpEdit_Valores.PopupView = this.repositoryItemSearchLookUpEdit1View;
      this.repositoryItemSearchLookUpEdit_Valores.ValueMember = "padv_pkey";
      // 
      // repositoryItemSearchLookUpEdit1View
      // 
      this.repositoryItemSearchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn18,
            this.gridColumn16,
            this.gridColumn22,
            this.gridColumn21,
            this.gridColumn20,
            this.gridColumn19,
            this.gridColumn17});
      this.repositoryItemSearchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
      this.repositoryItemSearchLookUpEdit1View.Name = "repositoryItemSearchLookUpEdit1View";
      this.repositoryItemSearchLookUpEdit1View.OptionsCustomization.AllowFilter = false;
      this.repositoryItemSearchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.repositoryItemSearchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
      // 
      // gridColumn18
      // 
      this.gridColumn18.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn18.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn18.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn18.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn18.Caption = "Cód";
      this.gridColumn18.FieldName = "padv_code";
      this.gridColumn18.Name = "gridColumn18";
      this.gridColumn18.OptionsColumn.FixedWidth = true;
      this.gridColumn18.Visible = true;
      this.gridColumn18.VisibleIndex = 0;
      this.gridColumn18.Width = 80;
      // 
      // gridColumn16
      // 
      this.gridColumn16.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn16.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn16.Caption = "Valor";
      this.gridColumn16.FieldName = "padv_value_name";
      this.gridColumn16.Name = "gridColumn16";
      this.gridColumn16.Visible = true;
      this.gridColumn16.VisibleIndex = 1;
      this.gridColumn16.Width = 304;
      // 
      // gridColumn22
      // 
      this.gridColumn22.Caption = "padv_prod_desc";
      this.gridColumn22.FieldName = "padv_prod_desc";
      this.gridColumn22.Name = "gridColumn22";
      // 
      // gridColumn21
      // 
      this.gridColumn21.Caption = "padv_prod_desc_en";
      this.gridColumn21.FieldName = "padv_prod_desc_en";
      this.gridColumn21.Name = "gridColumn21";
      // 
      // gridColumn20
      // 
      this.gridColumn20.Caption = "padv_prod_desc_es";
      this.gridColumn20.FieldName = "padv_prod_desc_es";
      this.gridColumn20.Name = "gridColumn20";
      // 
      // gridColumn19
      // 
      this.gridColumn19.Caption = "padv_prod_desc_short";
      this.gridColumn19.FieldName = "padv_prod_desc_short";
      this.gridColumn19.Name = "gridColumn19";
      // 
      // gridColumn17
      // 
      this.gridColumn17.Caption = "padv_pkey";
      this.gridColumn17.FieldName = "padv_pkey";
      this.gridColumn17.Name = "gridColumn17";
      // 
      // gridColumn5
      // 
      this.gridColumn5.Caption = "patd_pkey";
      this.gridColumn5.FieldName = "patd_pkey";
      this.gridColumn5.Name = "gridColumn5";
      this.gridColumn5.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn6
      // 
      this.gridColumn6.Caption = "patd_code_size";
      this.gridColumn6.FieldName = "patd_code_size";
      this.gridColumn6.Name = "gridColumn6";
      this.gridColumn6.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn7
      // 
      this.gridColumn7.Caption = "padv_pkey";
      this.gridColumn7.FieldName = "padv_pkey";
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn8
      // 
      this.gridColumn8.Caption = "patg_pkey";
      this.gridColumn8.FieldName = "patg_pkey";
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn9
      // 
      this.gridColumn9.Caption = "padv_prod_desc_pt";
      this.gridColumn9.FieldName = "padv_prod_desc_pt";
      this.gridColumn9.Name = "gridColumn9";
      this.gridColumn9.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn10
      // 
      this.gridColumn10.Caption = "padv_prod_desc_en";
      this.gridColumn10.FieldName = "padv_prod_desc_en";
      this.gridColumn10.Name = "gridColumn10";
      this.gridColumn10.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn11
      // 
      this.gridColumn11.Caption = "padv_prod_desc_es";
      this.gridColumn11.FieldName = "padv_prod_desc_es";
      this.gridColumn11.Name = "gridColumn11";
      this.gridColumn11.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn12
      // 
      this.gridColumn12.Caption = "padv_prod_desc_short";
      this.gridColumn12.FieldName = "padv_prod_desc_short";
      this.gridColumn12.Name = "gridColumn12";
      this.gridColumn12.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn13
      // 
      this.gridColumn13.Caption = "patd_atribute_name";
      this.gridColumn13.FieldName = "patd_atribute_name";
      this.gridColumn13.Name = "gridColumn13";
      this.gridColumn13.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn14
      // 
      this.gridColumn14.Caption = "patd_atribute_name_en";
      this.gridColumn14.FieldName = "patd_atribute_name_en";
      this.gridColumn14.Name = "gridColumn14";
      this.gridColumn14.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn15
      // 
      this.gridColumn15.Caption = "patd_atribute_name_es";
      this.gridColumn15.FieldName = "patd_atribute_name_es";
      this.gridColumn15.Name = "gridColumn15";
      this.gridColumn15.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn23
      // 
      this.gridColumn23.Caption = "Indice_Cor_Fundo";
      this.gridColumn23.FieldName = "Indice_Cor_Fundo";
      this.gridColumn23.Name = "gridColumn23";
      this.gridColumn23.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn24
      // 
      this.gridColumn24.Caption = "Situacao_Geracao_Grade";
      this.gridColumn24.FieldName = "Situacao_Geracao_Grade";
      this.gridColumn24.Name = "gridColumn24";
      this.gridColumn24.OptionsColumn.AllowMerge = DevExpress.Utils.DefaultBoolean.False;
      // 
      // gridColumn25
      // 
      this.gridColumn25.Caption = "Bloqueado";
      this.gridColumn25.FieldName = "Bloqueado";
      this.gridColumn25.Name = "gridColumn25";
      // 
      // gridColumn26
      // 
      this.gridColumn26.Caption = "Ignorar_Preenchimento_Por_Preset";
      this.gridColumn26.FieldName = "Ignorar_Preenchimento_Por_Preset";
      this.gridColumn26.Name = "gridColumn26";
      // 
      // uscCodigo_Inteligente_Atributos
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl_Atributos);
      this.Name = "uscCodigo_Inteligente_Atributos";
      this.Size = new System.Drawing.Size(515, 681);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Atributos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Atributos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit_Valores)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSearchLookUpEdit1View)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
  }
}
