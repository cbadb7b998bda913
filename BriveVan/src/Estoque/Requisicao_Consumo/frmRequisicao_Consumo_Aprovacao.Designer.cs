namespace BriveVan.Estoque.Requisicao_Consumo
{
    partial class frmRequisicao_Consumo_Aprovacao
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRequisicao_Consumo_Aprovacao));

            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Aprovada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_rejeitada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Aprovar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Aprovar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn_Reprovar = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit_Reprovar = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Resumo = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_Observacoes = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Aprovar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Reprovar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraUserControl_Consumos_Realizados = new DevExpress.XtraEditors.XtraUserControl();

            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Aprovar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Reprovar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.SuspendLayout();

            // xtraTabControl1
            this.xtraTabControl1.Location = new System.Drawing.Point(-1, 0);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(1003, 428);
            this.xtraTabControl1.TabIndex = 3;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2});

            // xtraTabPage1
            this.xtraTabPage1.Controls.Add(this.gridControl_Itens);
            this.xtraTabPage1.Controls.Add(this.panelControl1);
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(1001, 403);
            this.xtraTabPage1.Text = "Aprovação";

            // gridControl_Itens
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemButtonEdit_Aprovar,
            this.repositoryItemButtonEdit_Reprovar});
            this.gridControl_Itens.Size = new System.Drawing.Size(1001, 367);
            this.gridControl_Itens.TabIndex = 6;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});

            // gridView_Itens
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn5,
            this.gridColumn9,
            this.gridColumn_Almoxarifado,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Qtde_Pendente,
            this.gridColumn6,
            this.gridColumn_Qtde_Aprovada,
            this.gridColumn_Qtde_rejeitada,
            this.gridColumn_Aprovar,
            this.gridColumn_Reprovar,
            this.gridColumn4,
            this.gridColumn21});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsBehavior.Editable = false;
            this.gridView_Itens.OptionsView.ColumnHeaderAutoHeight = DevExpress.Utils.DefaultBoolean.True;
            this.gridView_Itens.OptionsView.EnableAppearanceEvenRow = true;
            this.gridView_Itens.OptionsView.ShowFooter = true;
            this.gridView_Itens.OptionsView.ShowGroupPanel = false;
            this.gridView_Itens.OptionsView.ShowIndicator = false;

            // gridColumn10
            this.gridColumn10.Caption = "Filial";
            this.gridColumn10.FieldName = "site_alia";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 95;

            // gridColumn5
            this.gridColumn5.Caption = "Requisitante";
            this.gridColumn5.FieldName = "Requisitante";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 80;

            // gridColumn9
            this.gridColumn9.Caption = "Número";
            this.gridColumn9.FieldName = "rqcsm_numero";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 65;

            // gridColumn_Almoxarifado
            this.gridColumn_Almoxarifado.Caption = "Almoxarifado";
            this.gridColumn_Almoxarifado.FieldName = "almx_desc";
            this.gridColumn_Almoxarifado.Name = "gridColumn_Almoxarifado";
            this.gridColumn_Almoxarifado.Visible = true;
            this.gridColumn_Almoxarifado.VisibleIndex = 3;
            this.gridColumn_Almoxarifado.Width = 110;

            // gridColumn1
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 4;
            this.gridColumn1.Width = 80;

            // gridColumn2
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "prod_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 5;
            this.gridColumn2.Width = 208;

            // gridColumn3
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.Caption = "UN";
            this.gridColumn3.FieldName = "prod_unit";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 6;
            this.gridColumn3.Width = 40;

            // gridColumn_Qtde_Pendente
            this.gridColumn_Qtde_Pendente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Pendente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Pendente.Caption = "Qtde Pendente";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Pendente.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Pendente.FieldName = "Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.Name = "gridColumn_Qtde_Pendente";
            this.gridColumn_Qtde_Pendente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Pendente.Visible = true;
            this.gridColumn_Qtde_Pendente.VisibleIndex = 7;

            // gridColumn6
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.Caption = "Total Pendente";
            this.gridColumn6.DisplayFormat.FormatString = "{0:C2}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Total_Pendente";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Total_Pendente", "{0:C2}")});
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 8;

            // gridColumn_Qtde_Aprovada
            this.gridColumn_Qtde_Aprovada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Aprovada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Aprovada.Caption = "Qtde Aprovada";
            this.gridColumn_Qtde_Aprovada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_Aprovada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Aprovada.FieldName = "rcsit_quantidade_aprovada";
            this.gridColumn_Qtde_Aprovada.Name = "gridColumn_Qtde_Aprovada";
            this.gridColumn_Qtde_Aprovada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Aprovada.Visible = true;
            this.gridColumn_Qtde_Aprovada.VisibleIndex = 9;

            // gridColumn_Qtde_rejeitada
            this.gridColumn_Qtde_rejeitada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_rejeitada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_rejeitada.Caption = "Qtde Rejeitada";
            this.gridColumn_Qtde_rejeitada.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Qtde_rejeitada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_rejeitada.FieldName = "rcsit_quantidade_rejeitada";
            this.gridColumn_Qtde_rejeitada.Name = "gridColumn_Qtde_rejeitada";
            this.gridColumn_Qtde_rejeitada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_rejeitada.Visible = true;
            this.gridColumn_Qtde_rejeitada.VisibleIndex = 10;

            // gridColumn_Aprovar
            this.gridColumn_Aprovar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Aprovar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Aprovar.Caption = "Aprovar";
            this.gridColumn_Aprovar.ColumnEdit = this.repositoryItemButtonEdit_Aprovar;
            this.gridColumn_Aprovar.FieldName = "Aprovar";
            this.gridColumn_Aprovar.Name = "gridColumn_Aprovar";
            this.gridColumn_Aprovar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Aprovar.Visible = true;
            this.gridColumn_Aprovar.VisibleIndex = 11;
            this.gridColumn_Aprovar.Width = 66;

            // repositoryItemButtonEdit_Aprovar
            this.repositoryItemButtonEdit_Aprovar.AutoHeight = false;
            this.repositoryItemButtonEdit_Aprovar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Opened)});
            this.repositoryItemButtonEdit_Aprovar.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit_Aprovar.LookAndFeel.UseDefaultLookAndFeel = false;
            this.repositoryItemButtonEdit_Aprovar.Name = "repositoryItemButtonEdit_Aprovar";
            this.repositoryItemButtonEdit_Aprovar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // gridColumn_Reprovar
            this.gridColumn_Reprovar.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Reprovar.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Reprovar.Caption = "Reprovar";
            this.gridColumn_Reprovar.ColumnEdit = this.repositoryItemButtonEdit_Reprovar;
            this.gridColumn_Reprovar.FieldName = "Reprovar";
            this.gridColumn_Reprovar.Name = "gridColumn_Reprovar";
            this.gridColumn_Reprovar.OptionsColumn.FixedWidth = true;
            this.gridColumn_Reprovar.Visible = true;
            this.gridColumn_Reprovar.VisibleIndex = 12;
            this.gridColumn_Reprovar.Width = 66;

            // repositoryItemButtonEdit_Reprovar
            this.repositoryItemButtonEdit_Reprovar.AutoHeight = false;
            this.repositoryItemButtonEdit_Reprovar.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close)});
            this.repositoryItemButtonEdit_Reprovar.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemButtonEdit_Reprovar.Name = "repositoryItemButtonEdit_Reprovar";
            this.repositoryItemButtonEdit_Reprovar.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;

            // gridColumn4
            this.gridColumn4.Caption = "rcsit_id";
            this.gridColumn4.FieldName = "rcsit_id";
            this.gridColumn4.Name = "gridColumn4";

            // gridColumn21
            this.gridColumn21.Caption = "Filial_ID";
            this.gridColumn21.FieldName = "site_site";
            this.gridColumn21.Name = "gridColumn21";

            // panelControl1
            this.panelControl1.Controls.Add(this.labelControl_Resumo);
            this.panelControl1.Controls.Add(this.simpleButton_Observacoes);
            this.panelControl1.Controls.Add(this.simpleButton_Aprovar);
            this.panelControl1.Controls.Add(this.simpleButton_Reprovar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(1001, 36);
            this.panelControl1.TabIndex = 5;

            // labelControl_Resumo
            this.labelControl_Resumo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Resumo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Resumo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControl_Resumo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControl_Resumo.Location = new System.Drawing.Point(121, 2);
            this.labelControl_Resumo.Name = "labelControl_Resumo";
            this.labelControl_Resumo.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labelControl_Resumo.Size = new System.Drawing.Size(746, 32);
            this.labelControl_Resumo.TabIndex = 10;
            this.labelControl_Resumo.Visible = false;

            // simpleButton_Observacoes
            this.simpleButton_Observacoes.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Observacoes.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Observacoes.Name = "simpleButton_Observacoes";
            this.simpleButton_Observacoes.Size = new System.Drawing.Size(119, 32);
            this.simpleButton_Observacoes.TabIndex = 2;
            this.simpleButton_Observacoes.TabStop = false;
            this.simpleButton_Observacoes.Text = "Observações";

            // simpleButton_Aprovar
            this.simpleButton_Aprovar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Aprovar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Aprovar.ImageOptions.SvgImage")));
            this.simpleButton_Aprovar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Aprovar.Location = new System.Drawing.Point(867, 2);
            this.simpleButton_Aprovar.Name = "simpleButton_Aprovar";
            this.simpleButton_Aprovar.Size = new System.Drawing.Size(66, 32);
            this.simpleButton_Aprovar.TabIndex = 0;
            this.simpleButton_Aprovar.TabStop = false;
            this.simpleButton_Aprovar.Text = "Todos";

            // simpleButton_Reprovar
            this.simpleButton_Reprovar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Reprovar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Reprovar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Reprovar.ImageOptions.SvgImage")));
            this.simpleButton_Reprovar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Reprovar.Location = new System.Drawing.Point(933, 2);
            this.simpleButton_Reprovar.Name = "simpleButton_Reprovar";
            this.simpleButton_Reprovar.Size = new System.Drawing.Size(66, 32);
            this.simpleButton_Reprovar.TabIndex = 1;
            this.simpleButton_Reprovar.TabStop = false;
            this.simpleButton_Reprovar.Text = "Todos";

            // xtraTabPage2
            this.xtraTabPage2.Controls.Add(this.xtraUserControl_Consumos_Realizados);
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(1001, 403);
            this.xtraTabPage2.Text = "Histórico Geral Consumos";

            // xtraUserControl_Consumos_Realizados
            this.xtraUserControl_Consumos_Realizados.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.xtraUserControl_Consumos_Realizados.Location = new System.Drawing.Point(0, 0);
            this.xtraUserControl_Consumos_Realizados.Name = "xtraUserControl_Consumos_Realizados";
            this.xtraUserControl_Consumos_Realizados.Size = new System.Drawing.Size(1002, 404);
            this.xtraUserControl_Consumos_Realizados.TabIndex = 0;

            // frmRequisicao_Consumo_Aprovacao
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1002, 428);
            this.Controls.Add(this.xtraTabControl1);
            this.Name = "frmRequisicao_Consumo_Aprovacao";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Aprovação de Requisição de Consumo";

            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Aprovar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Reprovar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Variáveis

        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Pendente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Aprovada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_rejeitada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Aprovar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Aprovar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Reprovar;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Reprovar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl_Resumo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Observacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Aprovar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Reprovar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Consumos_Realizados;

        #endregion
    }
}
