namespace BriveVan.Estoque.Requisicao_Consumo
{
    partial class frmRequisicao_Consumo_Movimentar
    {
        ///  <summary>
        ///  Required designer variable.
        ///  </summary>
        private System.ComponentModel.IContainer components = null;

        ///  <summary>
        ///  Clean up any resources being used.
        ///  </summary>
        ///  <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicao_Consumo_Movimentar));
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Requisicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Aprovada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Saldo_Fisico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Entregue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Todos = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit1});
            this.gridControl_Itens.Size = new System.Drawing.Size(882, 354);
            this.gridControl_Itens.TabIndex = 16;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Filial,
            this.gridColumn_Requisicao,
            this.gridColumn_Almoxarifado,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Qtde_Aprovada,
            this.gridColumn_Saldo_Fisico,
            this.gridColumn_Qtde_Entregue,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "site_alia";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 0;
            this.gridColumn_Filial.Width = 77;
            // 
            // gridColumn_Requisicao
            // 
            this.gridColumn_Requisicao.Caption = "Requisição";
            this.gridColumn_Requisicao.FieldName = "rqcsm_numero";
            this.gridColumn_Requisicao.Name = "gridColumn_Requisicao";
            this.gridColumn_Requisicao.Visible = true;
            this.gridColumn_Requisicao.VisibleIndex = 1;
            this.gridColumn_Requisicao.Width = 77;
            // 
            // gridColumn_Almoxarifado
            // 
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "almx_desc";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Visible = true;
            this.gridColumn_Almoxarifado.VisibleIndex = 2;
            this.gridColumn_Almoxarifado.Width = 120;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 3;
            this.gridColumn1.Width = 95;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 4;
            this.gridColumn2.Width = 275;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "UN";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 5;
            this.gridColumn3.Width = 53;
            // 
            // gridColumn_Qtde_Aprovada
            // 
            this.gridColumn_Qtde_Aprovada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Aprovada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Aprovada.Caption = "Qtde Aprovada";
            this.gridColumn_Qtde_Aprovada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Aprovada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Aprovada.FieldName = "rcsit_quantidade_aprovada";
            this.gridColumn_Qtde_Aprovada.Name = "gridColumn_Qtde_Aprovada";
            this.gridColumn_Qtde_Aprovada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Aprovada.Visible = true;
            this.gridColumn_Qtde_Aprovada.VisibleIndex = 6;
            this.gridColumn_Qtde_Aprovada.Width = 90;
            // 
            // gridColumn_Saldo_Fisico
            // 
            this.gridColumn_Saldo_Fisico.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Saldo_Fisico.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Saldo_Fisico.Caption = "Saldo Físico";
            this.gridColumn_Saldo_Fisico.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Saldo_Fisico.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Saldo_Fisico.FieldName = "Saldo_Fisico";
            this.gridColumn_Saldo_Fisico.Name = "gridColumn_Saldo_Fisico";
            this.gridColumn_Saldo_Fisico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Saldo_Fisico.Visible = true;
            this.gridColumn_Saldo_Fisico.VisibleIndex = 7;
            this.gridColumn_Saldo_Fisico.Width = 90;
            // 
            // gridColumn_Qtde_Entregue
            // 
            this.gridColumn_Qtde_Entregue.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Entregue.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Entregue.Caption = "Qtde Entregue";
            this.gridColumn_Qtde_Entregue.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Entregue.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Entregue.FieldName = "Entregar";
            this.gridColumn_Qtde_Entregue.Name = "gridColumn_Qtde_Entregue";
            this.gridColumn_Qtde_Entregue.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Entregue.Visible = true;
            this.gridColumn_Qtde_Entregue.VisibleIndex = 8;
            this.gridColumn_Qtde_Entregue.Width = 90;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "rcsit_id";
            this.gridColumn8.FieldName = "rcsit_id";
            this.gridColumn8.Name = "gridColumn8";
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "rcsit_almx_fkey";
            this.gridColumn9.FieldName = "rcsit_almx_fkey";
            this.gridColumn9.Name = "gridColumn9";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "rcsit_prod_fkey";
            this.gridColumn5.FieldName = "rcsit_prod_fkey";
            this.gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "rqcsm_numero";
            this.gridColumn6.FieldName = "rqcsm_numero";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // repositoryItemButtonEdit1
            // 
            this.repositoryItemButtonEdit1.AutoHeight = false;
            this.repositoryItemButtonEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemButtonEdit1.Name = "repositoryItemButtonEdit1";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl_Resumo);
            this.panelControl1.Controls.Add(this.simpleButton_Todos);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(882, 36);
            this.panelControl1.TabIndex = 17;
            // 
            // labelControl_Resumo
            // 
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Resumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Resumo.Location = new System.Drawing.Point(2, 2);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelControl_Resumo.Size = new System.Drawing.Size(788, 32);
            this.labelControl_Resumo.TabIndex = 10;
            this.labelControl_Resumo.Visible = false;
            // 
            // simpleButton_Todos
            // 
            this.simpleButton_Todos.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Todos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Todos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Reprovar.ImageOptions.SvgImage")));
            this.simpleButton_Todos.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Todos.Location = new System.Drawing.Point(790, 2);
            this.simpleButton_Todos.Name = "simpleButton_Todos";
            this.simpleButton_Todos.Size = new System.Drawing.Size(90, 32);
            this.simpleButton_Todos.TabIndex = 1;
            this.simpleButton_Todos.TabStop = false;
            this.simpleButton_Todos.Text = "Todos";
            // 
            // frmRequisicao_Consumo_Movimentar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(882, 390);
            this.ControlBox = false;
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmRequisicao_Consumo_Movimentar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Baixar Requisição de Consumo Interno";
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Aprovada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Entregue;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Requisicao;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Saldo_Fisico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Todos;
    }
}
