namespace ValroZa.Updater
{
    partial class uscUpdater_Simulacao
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.groupControl_Plano = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Plano = new DevExpress.XtraGrid.GridControl();
            this.gridView_Plano = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Alvo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pacote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pacote_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Item = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ignora_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Acao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Plano = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Plano)).BeginInit();
            this.groupControl_Plano.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).BeginInit();
            this.panelControl_Opcoes.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupControl_Plano
            // 
            this.groupControl_Plano.Controls.Add(this.gridControl_Plano);
            this.groupControl_Plano.Controls.Add(this.panelControl_Opcoes);
            this.groupControl_Plano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Plano.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Plano.Name = "groupControl_Plano";
            this.groupControl_Plano.Size = new System.Drawing.Size(900, 360);
            this.groupControl_Plano.TabIndex = 0;
            this.groupControl_Plano.Text = "Pendências (simulação, nada é gravado)";
            // 
            // gridControl_Plano
            // 
            this.gridControl_Plano.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Plano.Location = new System.Drawing.Point(2, 57);
            this.gridControl_Plano.MainView = this.gridView_Plano;
            this.gridControl_Plano.Name = "gridControl_Plano";
            this.gridControl_Plano.Size = new System.Drawing.Size(896, 301);
            this.gridControl_Plano.TabIndex = 1;
            this.gridControl_Plano.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Plano });
            // 
            // gridView_Plano
            // 
            this.gridView_Plano.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Alvo, this.gridColumn_Pacote, this.gridColumn_Pacote_Data,
                this.gridColumn_Item, this.gridColumn_Ordem, this.gridColumn_Situacao,
                this.gridColumn_Ignora_Erro, this.gridColumn_Acao });
            this.gridView_Plano.FormatRules.Add(new DevExpress.XtraGrid.GridFormatRule { Column = this.gridColumn_Situacao, ColumnApplyTo = this.gridColumn_Situacao,
                Name = "Format_Situacao_Executa", Rule = new DevExpress.XtraEditors.FormatConditionRuleExpression { Expression = "[Situacao] = 'EXECUTA'", PredefinedName = "Green Fill, Green Text" } });
            this.gridView_Plano.FormatRules.Add(new DevExpress.XtraGrid.GridFormatRule { Column = this.gridColumn_Situacao, ColumnApplyTo = this.gridColumn_Situacao,
                Name = "Format_Situacao_Pula", Rule = new DevExpress.XtraEditors.FormatConditionRuleExpression { Expression = "StartsWith([Situacao], 'PULA') Or StartsWith([Situacao], 'SÓ REGISTRA')", PredefinedName = "Yellow Fill, Yellow Text" } });
            this.gridView_Plano.FormatRules.Add(new DevExpress.XtraGrid.GridFormatRule { Column = this.gridColumn_Situacao, ColumnApplyTo = this.gridColumn_Situacao,
                Name = "Format_Situacao_Parada", Rule = new DevExpress.XtraEditors.FormatConditionRuleExpression { Expression = "StartsWith([Situacao], 'PARA') Or StartsWith([Situacao], 'NÃO APLICA')", PredefinedName = "Red Fill, Red Text" } });
            this.gridView_Plano.GridControl = this.gridControl_Plano;
            this.gridView_Plano.GroupCount = 1;
            this.gridView_Plano.Name = "gridView_Plano";
            this.gridView_Plano.OptionsView.ShowFooter = true;
            this.gridView_Plano.OptionsView.ShowGroupPanel = false;
            this.gridView_Plano.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
                new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.gridColumn_Alvo, DevExpress.Data.ColumnSortOrder.Ascending) });
            // 
            // gridColumn_Alvo
            // 
            this.gridColumn_Alvo.Caption = "Alvo";
            this.gridColumn_Alvo.FieldName = "Alvo";
            this.gridColumn_Alvo.Name = "gridColumn_Alvo";
            // 
            // gridColumn_Pacote
            // 
            this.gridColumn_Pacote.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pacote.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pacote.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote.Caption = "Pacote";
            this.gridColumn_Pacote.FieldName = "Pacote";
            this.gridColumn_Pacote.Name = "gridColumn_Pacote";
            this.gridColumn_Pacote.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pacote.Visible = true;
            this.gridColumn_Pacote.VisibleIndex = 0;
            this.gridColumn_Pacote.Width = 60;
            // 
            // gridColumn_Pacote_Data
            // 
            this.gridColumn_Pacote_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pacote_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pacote_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacote_Data.Caption = "Criado Em";
            this.gridColumn_Pacote_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Pacote_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Pacote_Data.FieldName = "Pacote_Data";
            this.gridColumn_Pacote_Data.Name = "gridColumn_Pacote_Data";
            this.gridColumn_Pacote_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pacote_Data.Visible = true;
            this.gridColumn_Pacote_Data.VisibleIndex = 1;
            this.gridColumn_Pacote_Data.Width = 75;
            // 
            // gridColumn_Item
            // 
            this.gridColumn_Item.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Item.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Item.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Item.Caption = "Item";
            this.gridColumn_Item.FieldName = "Item";
            this.gridColumn_Item.Name = "gridColumn_Item";
            this.gridColumn_Item.OptionsColumn.FixedWidth = true;
            this.gridColumn_Item.Visible = true;
            this.gridColumn_Item.VisibleIndex = 2;
            this.gridColumn_Item.Width = 60;
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ordem.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ordem.Caption = "Ordem";
            this.gridColumn_Ordem.FieldName = "Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 3;
            this.gridColumn_Ordem.Width = 50;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
                new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Situacao", "{0} linhas") });
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 4;
            this.gridColumn_Situacao.Width = 170;
            // 
            // gridColumn_Ignora_Erro
            // 
            this.gridColumn_Ignora_Erro.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ignora_Erro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ignora_Erro.Caption = "Ignora Erro";
            this.gridColumn_Ignora_Erro.FieldName = "Ignora_Erro";
            this.gridColumn_Ignora_Erro.Name = "gridColumn_Ignora_Erro";
            this.gridColumn_Ignora_Erro.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ignora_Erro.Visible = true;
            this.gridColumn_Ignora_Erro.VisibleIndex = 5;
            this.gridColumn_Ignora_Erro.Width = 70;
            // 
            // gridColumn_Acao
            // 
            this.gridColumn_Acao.Caption = "Ação (duplo clique abre o script)";
            this.gridColumn_Acao.FieldName = "Acao";
            this.gridColumn_Acao.Name = "gridColumn_Acao";
            this.gridColumn_Acao.Visible = true;
            this.gridColumn_Acao.VisibleIndex = 6;
            this.gridColumn_Acao.Width = 400;
            // 
            // panelControl_Opcoes
            // 
            this.panelControl_Opcoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Opcoes.Controls.Add(this.caltarixOpcoesGridView_Plano);
            this.panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes.Location = new System.Drawing.Point(2, 23);
            this.panelControl_Opcoes.Name = "panelControl_Opcoes";
            this.panelControl_Opcoes.Size = new System.Drawing.Size(896, 34);
            this.panelControl_Opcoes.TabIndex = 0;
            // 
            // caltarixOpcoesGridView_Plano
            // 
            this.caltarixOpcoesGridView_Plano.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Plano.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Plano.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Plano.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Plano.Location = new System.Drawing.Point(578, 0);
            this.caltarixOpcoesGridView_Plano.Name = "caltarixOpcoesGridView_Plano";
            this.caltarixOpcoesGridView_Plano.Size = new System.Drawing.Size(318, 34);
            this.caltarixOpcoesGridView_Plano.TabIndex = 0;
            // 
            // uscUpdater_Simulacao
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupControl_Plano);
            this.Name = "uscUpdater_Simulacao";
            this.Size = new System.Drawing.Size(900, 360);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Plano)).EndInit();
            this.groupControl_Plano.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Plano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Plano)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes)).EndInit();
            this.panelControl_Opcoes.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.GroupControl groupControl_Plano;
        private DevExpress.XtraGrid.GridControl gridControl_Plano;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Plano;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Alvo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pacote;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pacote_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Item;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ordem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ignora_Erro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Acao;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Plano;
    }
}
