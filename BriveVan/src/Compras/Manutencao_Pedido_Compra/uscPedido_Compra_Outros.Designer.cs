namespace BriveVan.Compras.Manutencao_Pedido_Compra
{
    partial class uscPedido_Compra_Outros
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule1 = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression1 = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.simpleButton_Historico_Aplicar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Historico_Somar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit();
            this.gridControl_Aprovacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Aprovacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_OBservacoes = new DevExpress.XtraEditors.MemoEdit();
            this.textEdit_Referente = new DevExpress.XtraEditors.TextEdit();
            this.xtraUserControl_Endereco = new DevExpress.XtraEditors.XtraUserControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Entrega = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Aprovacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Aprovacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_OBservacoes.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Referente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Historico_Aplicar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Historico_Somar);
            this.layoutControl_Principal.Controls.Add(this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Aprovacoes);
            this.layoutControl_Principal.Controls.Add(this.memoEdit_OBservacoes);
            this.layoutControl_Principal.Controls.Add(this.textEdit_Referente);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Endereco);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(786, 529);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // simpleButton_Historico_Aplicar
            // 
            this.simpleButton_Historico_Aplicar.Location = new System.Drawing.Point(577, 173);
            this.simpleButton_Historico_Aplicar.Name = "simpleButton_Historico_Aplicar";
            this.simpleButton_Historico_Aplicar.Size = new System.Drawing.Size(100, 22);
            this.simpleButton_Historico_Aplicar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Historico_Aplicar.TabIndex = 48;
            this.simpleButton_Historico_Aplicar.Text = "Aplicar Observação";
            // 
            // simpleButton_Historico_Somar
            // 
            this.simpleButton_Historico_Somar.Location = new System.Drawing.Point(681, 173);
            this.simpleButton_Historico_Somar.Name = "simpleButton_Historico_Somar";
            this.simpleButton_Historico_Somar.Size = new System.Drawing.Size(98, 22);
            this.simpleButton_Historico_Somar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Historico_Somar.TabIndex = 47;
            this.simpleButton_Historico_Somar.Text = "Somar Observação";
            // 
            // caltarixFiltro_Historico_Fiscal_searchLookUpEdit
            // 
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Location = new System.Drawing.Point(7, 173);
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Name = "caltarixFiltro_Historico_Fiscal_searchLookUpEdit";
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit.Size = new System.Drawing.Size(566, 22);
            this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit.TabIndex = 46;
            // 
            // gridControl_Aprovacoes
            // 
            this.gridControl_Aprovacoes.Location = new System.Drawing.Point(5, 337);
            this.gridControl_Aprovacoes.MainView = this.gridView_Aprovacoes;
            this.gridControl_Aprovacoes.Name = "gridControl_Aprovacoes";
            this.gridControl_Aprovacoes.Size = new System.Drawing.Size(776, 187);
            this.gridControl_Aprovacoes.TabIndex = 7;
            this.gridControl_Aprovacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Aprovacoes});
            // 
            // gridView_Aprovacoes
            // 
            this.gridView_Aprovacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Percentual,
            this.gridColumn4});
            formatConditionRuleExpression1.Expression = "[Aprovacao_Percentual] > 0";
            formatConditionRuleExpression1.PredefinedName = "Green Fill, Green Text";
            gridFormatRule1.ApplyToRow = true;
            gridFormatRule1.Column = this.gridColumn_Percentual;
            gridFormatRule1.Name = "Format_Percentual_Aprov";
            gridFormatRule1.Rule = formatConditionRuleExpression1;
            this.gridView_Aprovacoes.FormatRules.Add(gridFormatRule1);
            this.gridView_Aprovacoes.GridControl = this.gridControl_Aprovacoes;
            this.gridView_Aprovacoes.Name = "gridView_Aprovacoes";
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Data";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "pcapr_regi_date";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Situação";
            this.gridColumn2.FieldName = "Situacao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Usuário";
            this.gridColumn3.FieldName = "cuse_desc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 138;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Observações";
            this.gridColumn4.FieldName = "pcapr_observacoes";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 278;
            // 
            // memoEdit_OBservacoes
            // 
            this.memoEdit_OBservacoes.Location = new System.Drawing.Point(86, 199);
            this.memoEdit_OBservacoes.Name = "memoEdit_OBservacoes";
            this.memoEdit_OBservacoes.Size = new System.Drawing.Size(693, 105);
            this.memoEdit_OBservacoes.StyleController = this.layoutControl_Principal;
            this.memoEdit_OBservacoes.TabIndex = 6;
            // 
            // textEdit_Referente
            // 
            this.textEdit_Referente.Location = new System.Drawing.Point(86, 149);
            this.textEdit_Referente.Name = "textEdit_Referente";
            this.textEdit_Referente.Size = new System.Drawing.Size(693, 20);
            this.textEdit_Referente.StyleController = this.layoutControl_Principal;
            this.textEdit_Referente.TabIndex = 5;
            // 
            // xtraUserControl_Endereco
            // 
            this.xtraUserControl_Endereco.Location = new System.Drawing.Point(7, 28);
            this.xtraUserControl_Endereco.Name = "xtraUserControl_Endereco";
            this.xtraUserControl_Endereco.Size = new System.Drawing.Size(772, 86);
            this.xtraUserControl_Endereco.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup_Entrega,
            this.layoutControlGroup2,
            this.layoutControlGroup3});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(786, 529);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Entrega
            // 
            this.layoutControlGroup_Entrega.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_Entrega.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Entrega.Name = "layoutControlGroup_Entrega";
            this.layoutControlGroup_Entrega.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Entrega.Size = new System.Drawing.Size(786, 121);
            this.layoutControlGroup_Entrega.Text = "Endereço para Entrega";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Endereco;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 90);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(5, 90);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(776, 90);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 121);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup2.Size = new System.Drawing.Size(786, 190);
            this.layoutControlGroup2.Text = "Diversos";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Referente;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(776, 24);
            this.layoutControlItem2.Text = "Referente a:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_OBservacoes;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(776, 109);
            this.layoutControlItem3.Text = "Observações:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(67, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.caltarixFiltro_Historico_Fiscal_searchLookUpEdit;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(570, 26);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_Historico_Somar;
            this.layoutControlItem6.Location = new System.Drawing.Point(674, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(102, 26);
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButton_Historico_Aplicar;
            this.layoutControlItem7.Location = new System.Drawing.Point(570, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(104, 26);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 311);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup3.Size = new System.Drawing.Size(786, 218);
            this.layoutControlGroup3.Text = "Histórico de Aprovações";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.gridControl_Aprovacoes;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(780, 191);
            this.layoutControlItem4.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // gridColumn_Percentual
            // 
            this.gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Percentual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Percentual.Caption = "%Aprov";
            this.gridColumn_Percentual.DisplayFormat.FormatString = "{0:N2}%";
            this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Percentual.FieldName = "Aprovacao_Percentual";
            this.gridColumn_Percentual.Name = "gridColumn_Percentual";
            this.gridColumn_Percentual.OptionsColumn.FixedWidth = true;
            this.gridColumn_Percentual.Visible = true;
            this.gridColumn_Percentual.VisibleIndex = 3;
            this.gridColumn_Percentual.Width = 65;
            // 
            // uscPedido_Compra_Outros
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscPedido_Compra_Outros";
            this.Size = new System.Drawing.Size(786, 529);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Aprovacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Aprovacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_OBservacoes.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Referente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Entrega)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Endereco;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Entrega;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Aprovacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Aprovacoes;
        private DevExpress.XtraEditors.MemoEdit memoEdit_OBservacoes;
        private DevExpress.XtraEditors.TextEdit textEdit_Referente;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;        
        private Componentes.CALTARIXValidacao caltarixValidacao;
        private Componentes.Filtros.CALTARIXFiltro_Historico_Fiscal_searchLookUpEdit caltarixFiltro_Historico_Fiscal_searchLookUpEdit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Historico_Aplicar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Historico_Somar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
    }
}
