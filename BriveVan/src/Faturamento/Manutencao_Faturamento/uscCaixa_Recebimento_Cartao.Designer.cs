namespace BriveVan.Faturamento.Manutencao_Faturamento
{
  partial class uscCaixa_Recebimento_Cartao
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
      this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
      this.comboBoxEdit_Administradora = new DevExpress.XtraEditors.ComboBoxEdit();
      this.comboBoxEdit_Bandeira = new DevExpress.XtraEditors.ComboBoxEdit();
      this.textEdit_Autorizacao = new DevExpress.XtraEditors.TextEdit();
      this.comboBoxEdit_Parcelas = new DevExpress.XtraEditors.ComboBoxEdit();
      this.gridControl_Vencimentos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Vencimentos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Parcela = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlGroup_Cartao = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Administradora = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Bandeira = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Autorizacao = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Parcelas = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      this.layoutControlItem_Vencimentos = new DevExpress.XtraLayout.LayoutControlItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
      this.layoutControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Administradora.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Bandeira.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Autorizacao.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Parcelas.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Vencimentos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Vencimentos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cartao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Administradora)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bandeira)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autorizacao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimentos)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl1
      // 
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Administradora);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Bandeira);
      this.layoutControl1.Controls.Add(this.textEdit_Autorizacao);
      this.layoutControl1.Controls.Add(this.comboBoxEdit_Parcelas);
      this.layoutControl1.Controls.Add(this.gridControl_Vencimentos);
      this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl1.Location = new System.Drawing.Point(0, 0);
      this.layoutControl1.Name = "layoutControl1";
      this.layoutControl1.Root = this.Root;
      this.layoutControl1.Size = new System.Drawing.Size(753, 346);
      this.layoutControl1.TabIndex = 0;
      this.layoutControl1.Text = "layoutControl1";
      // 
      // comboBoxEdit_Administradora
      // 
      this.comboBoxEdit_Administradora.Location = new System.Drawing.Point(93, 26);
      this.comboBoxEdit_Administradora.Name = "comboBoxEdit_Administradora";
      this.comboBoxEdit_Administradora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
      this.comboBoxEdit_Administradora.Size = new System.Drawing.Size(269, 20);
      this.comboBoxEdit_Administradora.StyleController = this.layoutControl1;
      this.comboBoxEdit_Administradora.TabIndex = 0;
      // 
      // comboBoxEdit_Bandeira
      // 
      this.comboBoxEdit_Bandeira.Location = new System.Drawing.Point(93, 50);
      this.comboBoxEdit_Bandeira.Name = "comboBoxEdit_Bandeira";
      this.comboBoxEdit_Bandeira.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
      this.comboBoxEdit_Bandeira.Size = new System.Drawing.Size(269, 20);
      this.comboBoxEdit_Bandeira.StyleController = this.layoutControl1;
      this.comboBoxEdit_Bandeira.TabIndex = 1;
      // 
      // textEdit_Autorizacao
      // 
      this.textEdit_Autorizacao.Location = new System.Drawing.Point(93, 74);
      this.textEdit_Autorizacao.Name = "textEdit_Autorizacao";
      this.textEdit_Autorizacao.Size = new System.Drawing.Size(269, 20);
      this.textEdit_Autorizacao.StyleController = this.layoutControl1;
      this.textEdit_Autorizacao.TabIndex = 2;
      // 
      // comboBoxEdit_Parcelas
      // 
      this.comboBoxEdit_Parcelas.Location = new System.Drawing.Point(93, 98);
      this.comboBoxEdit_Parcelas.Name = "comboBoxEdit_Parcelas";
      this.comboBoxEdit_Parcelas.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
      this.comboBoxEdit_Parcelas.Size = new System.Drawing.Size(269, 20);
      this.comboBoxEdit_Parcelas.StyleController = this.layoutControl1;
      this.comboBoxEdit_Parcelas.TabIndex = 3;
      // 
      // gridControl_Vencimentos
      // 
      this.gridControl_Vencimentos.Location = new System.Drawing.Point(366, 26);
      this.gridControl_Vencimentos.MainView = this.gridView_Vencimentos;
      this.gridControl_Vencimentos.Name = "gridControl_Vencimentos";
      this.gridControl_Vencimentos.Size = new System.Drawing.Size(382, 315);
      this.gridControl_Vencimentos.TabIndex = 4;
      this.gridControl_Vencimentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Vencimentos});
      // 
      // gridView_Vencimentos
      // 
      this.gridView_Vencimentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Parcela,
            this.gridColumn_Vencimento,
            this.gridColumn_Percentual,
            this.gridColumn_Valor});
      this.gridView_Vencimentos.GridControl = this.gridControl_Vencimentos;
      this.gridView_Vencimentos.Name = "gridView_Vencimentos";
      // 
      // gridColumn_Parcela
      // 
      this.gridColumn_Parcela.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Parcela.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Parcela.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Parcela.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Parcela.Caption = "Parc";
      this.gridColumn_Parcela.FieldName = "GridCol_Parcela";
      this.gridColumn_Parcela.Name = "gridColumn_Parcela";
      this.gridColumn_Parcela.OptionsColumn.FixedWidth = true;
      this.gridColumn_Parcela.Visible = true;
      this.gridColumn_Parcela.VisibleIndex = 0;
      this.gridColumn_Parcela.Width = 50;
      // 
      // gridColumn_Vencimento
      // 
      this.gridColumn_Vencimento.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Vencimento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Vencimento.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Vencimento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Vencimento.Caption = "Vencimento";
      this.gridColumn_Vencimento.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn_Vencimento.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Vencimento.FieldName = "GridCol_Vencimento";
      this.gridColumn_Vencimento.Name = "gridColumn_Vencimento";
      this.gridColumn_Vencimento.OptionsColumn.FixedWidth = true;
      this.gridColumn_Vencimento.Visible = true;
      this.gridColumn_Vencimento.VisibleIndex = 1;
      this.gridColumn_Vencimento.Width = 90;
      // 
      // gridColumn_Percentual
      // 
      this.gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn_Percentual.Caption = "%";
      this.gridColumn_Percentual.DisplayFormat.FormatString = "N4";
      this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Percentual.FieldName = "GridCol_Percentual";
      this.gridColumn_Percentual.Name = "gridColumn_Percentual";
      this.gridColumn_Percentual.OptionsColumn.FixedWidth = true;
      this.gridColumn_Percentual.Visible = true;
      this.gridColumn_Percentual.VisibleIndex = 2;
      this.gridColumn_Percentual.Width = 60;
      // 
      // gridColumn_Valor
      // 
      this.gridColumn_Valor.Caption = "Valor";
      this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
      this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Valor.FieldName = "GridCol_Valor";
      this.gridColumn_Valor.Name = "gridColumn_Valor";
      this.gridColumn_Valor.Visible = true;
      this.gridColumn_Valor.VisibleIndex = 3;
      this.gridColumn_Valor.Width = 157;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Cartao});
      this.Root.Name = "Root";
      this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.Root.Size = new System.Drawing.Size(753, 346);
      this.Root.TextVisible = false;
      // 
      // layoutControlGroup_Cartao
      // 
      this.layoutControlGroup_Cartao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Administradora,
            this.layoutControlItem_Bandeira,
            this.layoutControlItem_Autorizacao,
            this.layoutControlItem_Parcelas,
            this.emptySpaceItem1,
            this.layoutControlItem_Vencimentos});
      this.layoutControlGroup_Cartao.Location = new System.Drawing.Point(0, 0);
      this.layoutControlGroup_Cartao.Name = "layoutControlGroup_Cartao";
      this.layoutControlGroup_Cartao.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
      this.layoutControlGroup_Cartao.Size = new System.Drawing.Size(753, 346);
      this.layoutControlGroup_Cartao.Text = "Cartão";
      // 
      // layoutControlItem_Administradora
      // 
      this.layoutControlItem_Administradora.Control = this.comboBoxEdit_Administradora;
      this.layoutControlItem_Administradora.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Administradora.Name = "layoutControlItem_Administradora";
      this.layoutControlItem_Administradora.Size = new System.Drawing.Size(361, 24);
      this.layoutControlItem_Administradora.Text = "Administradora:";
      this.layoutControlItem_Administradora.TextSize = new System.Drawing.Size(76, 13);
      // 
      // layoutControlItem_Bandeira
      // 
      this.layoutControlItem_Bandeira.Control = this.comboBoxEdit_Bandeira;
      this.layoutControlItem_Bandeira.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Bandeira.Name = "layoutControlItem_Bandeira";
      this.layoutControlItem_Bandeira.Size = new System.Drawing.Size(361, 24);
      this.layoutControlItem_Bandeira.Text = "Bandeira:";
      this.layoutControlItem_Bandeira.TextSize = new System.Drawing.Size(76, 13);
      // 
      // layoutControlItem_Autorizacao
      // 
      this.layoutControlItem_Autorizacao.Control = this.textEdit_Autorizacao;
      this.layoutControlItem_Autorizacao.Location = new System.Drawing.Point(0, 48);
      this.layoutControlItem_Autorizacao.Name = "layoutControlItem_Autorizacao";
      this.layoutControlItem_Autorizacao.Size = new System.Drawing.Size(361, 24);
      this.layoutControlItem_Autorizacao.Text = "Autorização:";
      this.layoutControlItem_Autorizacao.TextSize = new System.Drawing.Size(76, 13);
      // 
      // layoutControlItem_Parcelas
      // 
      this.layoutControlItem_Parcelas.Control = this.comboBoxEdit_Parcelas;
      this.layoutControlItem_Parcelas.Location = new System.Drawing.Point(0, 72);
      this.layoutControlItem_Parcelas.Name = "layoutControlItem_Parcelas";
      this.layoutControlItem_Parcelas.Size = new System.Drawing.Size(361, 24);
      this.layoutControlItem_Parcelas.Text = "Parcelas:";
      this.layoutControlItem_Parcelas.TextSize = new System.Drawing.Size(76, 13);
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(361, 223);
      // 
      // layoutControlItem_Vencimentos
      // 
      this.layoutControlItem_Vencimentos.Control = this.gridControl_Vencimentos;
      this.layoutControlItem_Vencimentos.Location = new System.Drawing.Point(361, 0);
      this.layoutControlItem_Vencimentos.Name = "layoutControlItem_Vencimentos";
      this.layoutControlItem_Vencimentos.Size = new System.Drawing.Size(386, 319);
      this.layoutControlItem_Vencimentos.TextVisible = false;
      // 
      // uscCaixa_Recebimento_Cartao
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.layoutControl1);
      this.Name = "uscCaixa_Recebimento_Cartao";
      this.Size = new System.Drawing.Size(753, 346);
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
      this.layoutControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Administradora.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Bandeira.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Autorizacao.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Parcelas.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Vencimentos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Vencimentos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Cartao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Administradora)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Bandeira)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Autorizacao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Parcelas)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Vencimentos)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion

    private DevExpress.XtraLayout.LayoutControl layoutControl1;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Cartao;

    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Administradora;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Bandeira;
    private DevExpress.XtraEditors.TextEdit textEdit_Autorizacao;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Parcelas;

    private DevExpress.XtraGrid.GridControl gridControl_Vencimentos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Vencimentos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Parcela;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Vencimento;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;

    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Administradora;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Bandeira;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Autorizacao;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Parcelas;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Vencimentos;
  }
}
