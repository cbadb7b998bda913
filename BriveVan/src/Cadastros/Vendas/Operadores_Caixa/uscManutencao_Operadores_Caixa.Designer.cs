namespace BriveVan.Cadastros.Vendas.Operadores_Caixa
{
    public partial class uscManutencao_Operadores_Caixa : global::System.Windows.Forms.UserControl
    {
        private global::System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.groupControl1 = new global::DevExpress.XtraEditors.GroupControl();
            this.radioGroup_Situacao = new global::DevExpress.XtraEditors.RadioGroup();
            this.gridControl_Operador_Caixa = new global::DevExpress.XtraGrid.GridControl();
            this.gridView_Operadores_Caixa = new global::DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Situacao = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colaborador = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fantasia = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Colaborador_Situacao = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Abertura = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Caixa_Aberto = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ultima_Operacao = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new global::DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new global::DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            ((global::System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl_Operador_Caixa)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView_Operadores_Caixa)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = global::System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = global::DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new global::System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new global::System.Drawing.Size(870, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new global::System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new global::System.Drawing.Size(969, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new global::System.Drawing.Point(2, 2);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new global::System.Drawing.Size(870, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new global::System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new global::System.Drawing.Size(969, 96);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 0;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.radioGroup_Situacao);
            this.groupControl1.Location = new global::System.Drawing.Point(3, 3);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new global::System.Drawing.Size(111, 86);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Situação";
            // 
            // radioGroup_Situacao
            // 
            this.radioGroup_Situacao.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.radioGroup_Situacao.EditValue = "Ativos";
            this.radioGroup_Situacao.Location = new global::System.Drawing.Point(2, 23);
            this.radioGroup_Situacao.Name = "radioGroup_Situacao";
            this.radioGroup_Situacao.Properties.Items.AddRange(new global::DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem("Todos", "Todos"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem("Ativos", "Habilitados"),
            new global::DevExpress.XtraEditors.Controls.RadioGroupItem("Inativos", "Desabilitados")});
            this.radioGroup_Situacao.Size = new global::System.Drawing.Size(107, 61);
            this.radioGroup_Situacao.TabIndex = 1;
            // 
            // gridControl_Operador_Caixa
            // 
            this.gridControl_Operador_Caixa.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Operador_Caixa.Location = new global::System.Drawing.Point(0, 132);
            this.gridControl_Operador_Caixa.MainView = this.gridView_Operadores_Caixa;
            this.gridControl_Operador_Caixa.Name = "gridControl_Operador_Caixa";
            this.gridControl_Operador_Caixa.Size = new global::System.Drawing.Size(969, 346);
            this.gridControl_Operador_Caixa.TabIndex = 1;
            this.gridControl_Operador_Caixa.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Operadores_Caixa});
            // 
            // gridView_Operadores_Caixa
            // 
            this.gridView_Operadores_Caixa.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Operadores_Caixa.Appearance.FooterPanel.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Operadores_Caixa.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Codigo,
            this.gridColumn_Colaborador,
            this.gridColumn_Fantasia,
            this.gridColumn_Colaborador_Situacao,
            this.gridColumn_Ultima_Abertura,
            this.gridColumn_Caixa_Aberto,
            this.gridColumn_Ultima_Operacao,
            this.gridColumn_ID});
            this.gridView_Operadores_Caixa.GridControl = this.gridControl_Operador_Caixa;
            this.gridView_Operadores_Caixa.Name = "gridView_Operadores_Caixa";
            this.gridView_Operadores_Caixa.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 0;
            this.gridColumn_Situacao.Width = 90;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 1;
            // 
            // gridColumn_Colaborador
            // 
            this.gridColumn_Colaborador.Caption = "Colaborador";
            this.gridColumn_Colaborador.FieldName = "Colaborador";
            this.gridColumn_Colaborador.Name = "gridColumn_Colaborador";
            this.gridColumn_Colaborador.Summary.AddRange(new global::DevExpress.XtraGrid.GridSummaryItem[] {
            new global::DevExpress.XtraGrid.GridColumnSummaryItem(global::DevExpress.Data.SummaryItemType.Count, "Colaborador", "{0} Registros encontrados")});
            this.gridColumn_Colaborador.Visible = true;
            this.gridColumn_Colaborador.VisibleIndex = 2;
            this.gridColumn_Colaborador.Width = 220;
            // 
            // gridColumn_Fantasia
            // 
            this.gridColumn_Fantasia.Caption = "Fantasia";
            this.gridColumn_Fantasia.FieldName = "Fantasia";
            this.gridColumn_Fantasia.Name = "gridColumn_Fantasia";
            this.gridColumn_Fantasia.Visible = true;
            this.gridColumn_Fantasia.VisibleIndex = 3;
            this.gridColumn_Fantasia.Width = 140;
            // 
            // gridColumn_Colaborador_Situacao
            // 
            this.gridColumn_Colaborador_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Colaborador_Situacao.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colaborador_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Colaborador_Situacao.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Colaborador_Situacao.Caption = "Situação do Colaborador";
            this.gridColumn_Colaborador_Situacao.FieldName = "Colaborador_Situacao";
            this.gridColumn_Colaborador_Situacao.Name = "gridColumn_Colaborador_Situacao";
            this.gridColumn_Colaborador_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Colaborador_Situacao.Visible = true;
            this.gridColumn_Colaborador_Situacao.VisibleIndex = 4;
            this.gridColumn_Colaborador_Situacao.Width = 90;
            // 
            // gridColumn_Ultima_Abertura
            // 
            this.gridColumn_Ultima_Abertura.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Abertura.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Abertura.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Abertura.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Abertura.Caption = "Última Abertura de Caixa";
            this.gridColumn_Ultima_Abertura.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Ultima_Abertura.DisplayFormat.FormatType = global::DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Ultima_Abertura.FieldName = "Ultima_Abertura";
            this.gridColumn_Ultima_Abertura.Name = "gridColumn_Ultima_Abertura";
            this.gridColumn_Ultima_Abertura.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultima_Abertura.Visible = true;
            this.gridColumn_Ultima_Abertura.VisibleIndex = 5;
            this.gridColumn_Ultima_Abertura.Width = 110;
            // 
            // gridColumn_Caixa_Aberto
            // 
            this.gridColumn_Caixa_Aberto.Caption = "Caixa Aberto na Estação";
            this.gridColumn_Caixa_Aberto.FieldName = "Caixa_Aberto";
            this.gridColumn_Caixa_Aberto.Name = "gridColumn_Caixa_Aberto";
            this.gridColumn_Caixa_Aberto.OptionsColumn.FixedWidth = true;
            this.gridColumn_Caixa_Aberto.Visible = true;
            this.gridColumn_Caixa_Aberto.VisibleIndex = 6;
            this.gridColumn_Caixa_Aberto.Width = 130;
            // 
            // gridColumn_Ultima_Operacao
            // 
            this.gridColumn_Ultima_Operacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Operacao.AppearanceCell.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Operacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ultima_Operacao.AppearanceHeader.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ultima_Operacao.Caption = "Última Operação";
            this.gridColumn_Ultima_Operacao.FieldName = "Ultima_Operacao";
            this.gridColumn_Ultima_Operacao.Name = "gridColumn_Ultima_Operacao";
            this.gridColumn_Ultima_Operacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ultima_Operacao.Visible = true;
            this.gridColumn_Ultima_Operacao.VisibleIndex = 7;
            this.gridColumn_Ultima_Operacao.Width = 90;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "cash_pkey";
            this.gridColumn_ID.Name = "gridColumn_ID";
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new global::System.Drawing.Point(0, 96);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new global::System.Drawing.Size(969, 36);
            this.panelControl1.TabIndex = 2;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = global::System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new global::System.Drawing.Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new global::System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // uscManutencao_Operadores_Caixa
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Operador_Caixa);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Operadores_Caixa";
            this.Size = new global::System.Drawing.Size(969, 478);
            this.Load += new global::System.EventHandler(this.uscManutencao_Operadores_Caixa_Load);
            ((global::System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.radioGroup_Situacao.Properties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridControl_Operador_Caixa)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.gridView_Operadores_Caixa)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private global::DevExpress.XtraGrid.GridControl gridControl_Operador_Caixa;
        private global::DevExpress.XtraGrid.Views.Grid.GridView gridView_Operadores_Caixa;
        private global::DevExpress.XtraEditors.PanelControl panelControl1;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private global::DevExpress.XtraEditors.GroupControl groupControl1;
        private global::DevExpress.XtraEditors.RadioGroup radioGroup_Situacao;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colaborador;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fantasia;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Colaborador_Situacao;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Abertura;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Caixa_Aberto;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ultima_Operacao;
        private global::DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
    }
}
