namespace BriveVan.Financeiro.Cheques
{
  partial class frmEstorno_Lancamento_Cheque
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(
      bool disposing
    )
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent(
    )
    {
      this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
      this.labelControl_Cheque = new DevExpress.XtraEditors.LabelControl();
      this.gridControl_Operacoes = new DevExpress.XtraGrid.GridControl();
      this.gridView_Operacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Efeito = new DevExpress.XtraGrid.Columns.GridColumn();
      this.dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
      this.comboBoxEdit_Movimento = new DevExpress.XtraEditors.ComboBoxEdit();
      this.labelControl_Aviso = new DevExpress.XtraEditors.LabelControl();
      this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Cheque = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Operacoes = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Operacoes = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlGroup_Devolucao = new DevExpress.XtraLayout.LayoutControlGroup();
      this.layoutControlItem_Data = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Movimento = new DevExpress.XtraLayout.LayoutControlItem();
      this.layoutControlItem_Aviso = new DevExpress.XtraLayout.LayoutControlItem();
      this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
      this.layoutControl_Main.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Operacoes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Operacoes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cheque)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Operacoes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacoes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Devolucao)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
      this.SuspendLayout();
      // 
      // layoutControl_Main
      // 
      this.layoutControl_Main.Controls.Add(this.labelControl_Cheque);
      this.layoutControl_Main.Controls.Add(this.gridControl_Operacoes);
      this.layoutControl_Main.Controls.Add(this.dateEdit_Data);
      this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Movimento);
      this.layoutControl_Main.Controls.Add(this.labelControl_Aviso);
      this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
      this.layoutControl_Main.Location = new System.Drawing.Point(0, 0);
      this.layoutControl_Main.Name = "layoutControl_Main";
      this.layoutControl_Main.Root = this.Root;
      this.layoutControl_Main.Size = new System.Drawing.Size(860, 420);
      this.layoutControl_Main.TabIndex = 0;
      // 
      // labelControl_Cheque
      // 
      this.labelControl_Cheque.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl_Cheque.Location = new System.Drawing.Point(12, 12);
      this.labelControl_Cheque.Name = "labelControl_Cheque";
      this.labelControl_Cheque.Size = new System.Drawing.Size(836, 1);
      this.labelControl_Cheque.StyleController = this.layoutControl_Main;
      this.labelControl_Cheque.TabIndex = 0;
      // 
      // gridControl_Operacoes
      // 
      this.gridControl_Operacoes.Location = new System.Drawing.Point(24, 50);
      this.gridControl_Operacoes.MainView = this.gridView_Operacoes;
      this.gridControl_Operacoes.Name = "gridControl_Operacoes";
      this.gridControl_Operacoes.Size = new System.Drawing.Size(812, 248);
      this.gridControl_Operacoes.TabIndex = 1;
      this.gridControl_Operacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView_Operacoes});
      // 
      // gridView_Operacoes
      // 
      this.gridView_Operacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
        this.gridColumn_Descricao,
        this.gridColumn_Data,
        this.gridColumn_Conta,
        this.gridColumn_Valor,
        this.gridColumn_Efeito});
      this.gridView_Operacoes.GridControl = this.gridControl_Operacoes;
      this.gridView_Operacoes.Name = "gridView_Operacoes";
      // 
      // gridColumn_Descricao
      // 
      this.gridColumn_Descricao.Caption = "Uso do cheque";
      this.gridColumn_Descricao.FieldName = "Descricao";
      this.gridColumn_Descricao.Name = "gridColumn_Descricao";
      this.gridColumn_Descricao.Visible = true;
      this.gridColumn_Descricao.VisibleIndex = 0;
      this.gridColumn_Descricao.Width = 240;
      // 
      // gridColumn_Data
      // 
      this.gridColumn_Data.Caption = "Data";
      this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn_Data.FieldName = "Data";
      this.gridColumn_Data.Name = "gridColumn_Data";
      this.gridColumn_Data.Visible = true;
      this.gridColumn_Data.VisibleIndex = 1;
      // 
      // gridColumn_Conta
      // 
      this.gridColumn_Conta.Caption = "Conta";
      this.gridColumn_Conta.FieldName = "Conta_Rotulo";
      this.gridColumn_Conta.Name = "gridColumn_Conta";
      this.gridColumn_Conta.Visible = true;
      this.gridColumn_Conta.VisibleIndex = 2;
      this.gridColumn_Conta.Width = 110;
      // 
      // gridColumn_Valor
      // 
      this.gridColumn_Valor.Caption = "Valor a estornar";
      this.gridColumn_Valor.DisplayFormat.FormatString = "N2";
      this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn_Valor.FieldName = "Valor_Estorno";
      this.gridColumn_Valor.Name = "gridColumn_Valor";
      this.gridColumn_Valor.Visible = true;
      this.gridColumn_Valor.VisibleIndex = 3;
      this.gridColumn_Valor.Width = 90;
      // 
      // gridColumn_Efeito
      // 
      this.gridColumn_Efeito.Caption = "O estorno lança";
      this.gridColumn_Efeito.FieldName = "Efeito";
      this.gridColumn_Efeito.Name = "gridColumn_Efeito";
      this.gridColumn_Efeito.Visible = true;
      this.gridColumn_Efeito.VisibleIndex = 4;
      this.gridColumn_Efeito.Width = 250;
      // 
      // dateEdit_Data
      // 
      this.dateEdit_Data.EditValue = null;
      this.dateEdit_Data.Location = new System.Drawing.Point(147, 347);
      this.dateEdit_Data.Name = "dateEdit_Data";
      this.dateEdit_Data.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.dateEdit_Data.Size = new System.Drawing.Size(114, 20);
      this.dateEdit_Data.StyleController = this.layoutControl_Main;
      this.dateEdit_Data.TabIndex = 2;
      // 
      // comboBoxEdit_Movimento
      // 
      this.comboBoxEdit_Movimento.Location = new System.Drawing.Point(147, 371);
      this.comboBoxEdit_Movimento.Name = "comboBoxEdit_Movimento";
      this.comboBoxEdit_Movimento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
      this.comboBoxEdit_Movimento.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      this.comboBoxEdit_Movimento.Size = new System.Drawing.Size(689, 20);
      this.comboBoxEdit_Movimento.StyleController = this.layoutControl_Main;
      this.comboBoxEdit_Movimento.TabIndex = 3;
      // 
      // labelControl_Aviso
      // 
      this.labelControl_Aviso.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
      this.labelControl_Aviso.Location = new System.Drawing.Point(12, 407);
      this.labelControl_Aviso.Name = "labelControl_Aviso";
      this.labelControl_Aviso.Size = new System.Drawing.Size(836, 1);
      this.labelControl_Aviso.StyleController = this.layoutControl_Main;
      this.labelControl_Aviso.TabIndex = 4;
      // 
      // Root
      // 
      this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
      this.Root.GroupBordersVisible = false;
      this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem_Cheque,
        this.layoutControlGroup_Operacoes,
        this.layoutControlGroup_Devolucao,
        this.layoutControlItem_Aviso});
      this.Root.Name = "Root";
      this.Root.Size = new System.Drawing.Size(860, 420);
      this.Root.TextVisible = false;
      // 
      // layoutControlItem_Cheque
      // 
      this.layoutControlItem_Cheque.Control = this.labelControl_Cheque;
      this.layoutControlItem_Cheque.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Cheque.Name = "layoutControlItem_Cheque";
      this.layoutControlItem_Cheque.Size = new System.Drawing.Size(840, 5);
      this.layoutControlItem_Cheque.TextVisible = false;
      // 
      // layoutControlGroup_Operacoes
      // 
      this.layoutControlGroup_Operacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem_Operacoes});
      this.layoutControlGroup_Operacoes.Location = new System.Drawing.Point(0, 5);
      this.layoutControlGroup_Operacoes.Name = "layoutControlGroup_Operacoes";
      this.layoutControlGroup_Operacoes.Size = new System.Drawing.Size(840, 297);
      this.layoutControlGroup_Operacoes.Text = "O que o estorno desfaz";
      // 
      // layoutControlItem_Operacoes
      // 
      this.layoutControlItem_Operacoes.Control = this.gridControl_Operacoes;
      this.layoutControlItem_Operacoes.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Operacoes.Name = "layoutControlItem_Operacoes";
      this.layoutControlItem_Operacoes.Size = new System.Drawing.Size(816, 252);
      this.layoutControlItem_Operacoes.TextVisible = false;
      // 
      // layoutControlGroup_Devolucao
      // 
      this.layoutControlGroup_Devolucao.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
        this.layoutControlItem_Data,
        this.layoutControlItem_Movimento,
        this.emptySpaceItem1});
      this.layoutControlGroup_Devolucao.Location = new System.Drawing.Point(0, 302);
      this.layoutControlGroup_Devolucao.Name = "layoutControlGroup_Devolucao";
      this.layoutControlGroup_Devolucao.Size = new System.Drawing.Size(840, 93);
      this.layoutControlGroup_Devolucao.Text = "Estorno";
      // 
      // layoutControlItem_Data
      // 
      this.layoutControlItem_Data.Control = this.dateEdit_Data;
      this.layoutControlItem_Data.Location = new System.Drawing.Point(0, 0);
      this.layoutControlItem_Data.Name = "layoutControlItem_Data";
      this.layoutControlItem_Data.Size = new System.Drawing.Size(241, 24);
      this.layoutControlItem_Data.Text = "Data do estorno:";
      this.layoutControlItem_Data.TextSize = new System.Drawing.Size(111, 13);
      // 
      // layoutControlItem_Movimento
      // 
      this.layoutControlItem_Movimento.Control = this.comboBoxEdit_Movimento;
      this.layoutControlItem_Movimento.Location = new System.Drawing.Point(0, 24);
      this.layoutControlItem_Movimento.Name = "layoutControlItem_Movimento";
      this.layoutControlItem_Movimento.Size = new System.Drawing.Size(816, 24);
      this.layoutControlItem_Movimento.Text = "Movimento de estorno:";
      this.layoutControlItem_Movimento.TextSize = new System.Drawing.Size(111, 13);
      // 
      // layoutControlItem_Aviso
      // 
      this.layoutControlItem_Aviso.Control = this.labelControl_Aviso;
      this.layoutControlItem_Aviso.Location = new System.Drawing.Point(0, 395);
      this.layoutControlItem_Aviso.Name = "layoutControlItem_Aviso";
      this.layoutControlItem_Aviso.Size = new System.Drawing.Size(840, 5);
      this.layoutControlItem_Aviso.TextVisible = false;
      // 
      // emptySpaceItem1
      // 
      this.emptySpaceItem1.Location = new System.Drawing.Point(241, 0);
      this.emptySpaceItem1.Name = "emptySpaceItem1";
      this.emptySpaceItem1.Size = new System.Drawing.Size(575, 24);
      // 
      // frmEstorno_Lancamento_Cheque
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(860, 420);
      this.Controls.Add(this.layoutControl_Main);
      this.Name = "frmEstorno_Lancamento_Cheque";
      this.Text = "Estornar Lançamento do Cheque";
      ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
      this.layoutControl_Main.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Operacoes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Operacoes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties.CalendarTimeProperties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Data.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Movimento.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Cheque)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Operacoes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Operacoes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Devolucao)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Data)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Movimento)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Aviso)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
      this.ResumeLayout(false);
    }

    private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
    private DevExpress.XtraLayout.LayoutControlGroup Root;
    private DevExpress.XtraEditors.LabelControl labelControl_Cheque;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Cheque;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Operacoes;
    private DevExpress.XtraGrid.GridControl gridControl_Operacoes;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Operacoes;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Operacoes;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Efeito;
    private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Devolucao;
    private DevExpress.XtraEditors.DateEdit dateEdit_Data;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Data;
    private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Movimento;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Movimento;
    private DevExpress.XtraEditors.LabelControl labelControl_Aviso;
    private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Aviso;
    private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
  }
}
