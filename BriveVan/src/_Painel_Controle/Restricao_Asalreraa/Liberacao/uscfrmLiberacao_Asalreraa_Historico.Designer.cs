namespace BriveVan._Painel_Controle.Restricao_Asalreraa.Liberacao {
    partial class uscfrmLiberacao_Asalreraa_Historico {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.labelControl_Ult_Atualizacao = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton_AtualizarGrid = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixPeriodo_Historico = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Entidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Restricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Info_Adicional = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario_Decisao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data_Decisao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes_Decisao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl_Ult_Atualizacao);
            this.panelControl_Opcoes_Grid.Controls.Add(this.simpleButton_AtualizarGrid);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixPeriodo_Historico);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1009, 47);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // labelControl_Ult_Atualizacao
            // 
            this.labelControl_Ult_Atualizacao.Appearance.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl_Ult_Atualizacao.Appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelControl_Ult_Atualizacao.Appearance.Options.UseFont = true;
            this.labelControl_Ult_Atualizacao.Appearance.Options.UseForeColor = true;
            this.labelControl_Ult_Atualizacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Ult_Atualizacao.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl_Ult_Atualizacao.Location = new System.Drawing.Point(345, 2);
            this.labelControl_Ult_Atualizacao.Name = "labelControl_Ult_Atualizacao";
            this.labelControl_Ult_Atualizacao.Size = new System.Drawing.Size(290, 43);
            this.labelControl_Ult_Atualizacao.TabIndex = 2;
            this.labelControl_Ult_Atualizacao.Text = " Lista atualizada às: {0}";
            // 
            // simpleButton_AtualizarGrid
            // 
            this.simpleButton_AtualizarGrid.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_AtualizarGrid.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_AtualizarGrid.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_AtualizarGrid.Location = new System.Drawing.Point(233, 2);
            this.simpleButton_AtualizarGrid.Name = "simpleButton_AtualizarGrid";
            this.simpleButton_AtualizarGrid.Size = new System.Drawing.Size(112, 43);
            this.simpleButton_AtualizarGrid.TabIndex = 1;
            this.simpleButton_AtualizarGrid.Text = "Atualizar Lista";
            // 
            // caltarixPeriodo_Historico
            // 
            this.caltarixPeriodo_Historico.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo_Historico.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo_Historico.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo_Historico.CALTARIX_Exibir_CheckEdit = false;
            this.caltarixPeriodo_Historico.Dock = System.Windows.Forms.DockStyle.Left;
            this.caltarixPeriodo_Historico.Location = new System.Drawing.Point(2, 2);
            this.caltarixPeriodo_Historico.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo_Historico.Name = "caltarixPeriodo_Historico";
            this.caltarixPeriodo_Historico.Size = new System.Drawing.Size(231, 43);
            this.caltarixPeriodo_Historico.TabIndex = 0;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(640, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 3;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 47);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1009, 441);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Data,
            this.gridColumn_Usuario,
            this.gridColumn_Entidade,
            this.gridColumn_Restricao,
            this.gridColumn_Documento,
            this.gridColumn_Info_Adicional,
            this.gridColumn_Situacao,
            this.gridColumn_Usuario_Decisao,
            this.gridColumn_Data_Decisao,
            this.gridColumn_Observacoes_Decisao,
            this.gridColumn_Valor,
            this.gridColumn_Observacoes});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 0;
            this.gridColumn_ID.Width = 65;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 110;
            // 
            // gridColumn_Usuario
            // 
            this.gridColumn_Usuario.Caption = "Gerado por";
            this.gridColumn_Usuario.FieldName = "GridCol_Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 2;
            this.gridColumn_Usuario.Width = 120;
            // 
            // gridColumn_Entidade
            // 
            this.gridColumn_Entidade.Caption = "Entidade";
            this.gridColumn_Entidade.FieldName = "GridCol_Entidade";
            this.gridColumn_Entidade.Name = "gridColumn_Entidade";
            this.gridColumn_Entidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Entidade.Visible = true;
            this.gridColumn_Entidade.VisibleIndex = 3;
            this.gridColumn_Entidade.Width = 105;
            // 
            // gridColumn_Restricao
            // 
            this.gridColumn_Restricao.Caption = "Restrição";
            this.gridColumn_Restricao.FieldName = "GridCol_Restricao";
            this.gridColumn_Restricao.Name = "gridColumn_Restricao";
            this.gridColumn_Restricao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Restricao.Visible = true;
            this.gridColumn_Restricao.VisibleIndex = 4;
            this.gridColumn_Restricao.Width = 200;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Documento.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 5;
            this.gridColumn_Documento.Width = 85;
            // 
            // gridColumn_Info_Adicional
            // 
            this.gridColumn_Info_Adicional.Caption = "Informações Adicionais";
            this.gridColumn_Info_Adicional.FieldName = "GridCol_Info_Adicional";
            this.gridColumn_Info_Adicional.Name = "gridColumn_Info_Adicional";
            this.gridColumn_Info_Adicional.Visible = true;
            this.gridColumn_Info_Adicional.VisibleIndex = 8;
            this.gridColumn_Info_Adicional.Width = 160;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Situacao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 9;
            this.gridColumn_Situacao.Width = 85;
            // 
            // gridColumn_Usuario_Decisao
            // 
            this.gridColumn_Usuario_Decisao.Caption = "Decidido por";
            this.gridColumn_Usuario_Decisao.FieldName = "GridCol_Usuario_Decisao";
            this.gridColumn_Usuario_Decisao.Name = "gridColumn_Usuario_Decisao";
            this.gridColumn_Usuario_Decisao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Usuario_Decisao.Visible = true;
            this.gridColumn_Usuario_Decisao.VisibleIndex = 10;
            this.gridColumn_Usuario_Decisao.Width = 120;
            // 
            // gridColumn_Data_Decisao
            // 
            this.gridColumn_Data_Decisao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data_Decisao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Decisao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data_Decisao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data_Decisao.Caption = "Data da Decisão";
            this.gridColumn_Data_Decisao.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Data_Decisao.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data_Decisao.FieldName = "GridCol_Data_Decisao";
            this.gridColumn_Data_Decisao.Name = "gridColumn_Data_Decisao";
            this.gridColumn_Data_Decisao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data_Decisao.Visible = true;
            this.gridColumn_Data_Decisao.VisibleIndex = 11;
            this.gridColumn_Data_Decisao.Width = 110;
            // 
            // gridColumn_Observacoes_Decisao
            // 
            this.gridColumn_Observacoes_Decisao.Caption = "Motivo ou Observação da Decisão";
            this.gridColumn_Observacoes_Decisao.FieldName = "GridCol_Observacoes_Decisao";
            this.gridColumn_Observacoes_Decisao.Name = "gridColumn_Observacoes_Decisao";
            this.gridColumn_Observacoes_Decisao.Visible = true;
            this.gridColumn_Observacoes_Decisao.VisibleIndex = 12;
            this.gridColumn_Observacoes_Decisao.Width = 220;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.FieldName = "GridCol_Valor_Texto";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 6;
            this.gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observação da Solicitação";
            this.gridColumn_Observacoes.FieldName = "GridCol_Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 7;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("actions_refresh", "image://svgimages/icon builder/actions_refresh.svg");
            this.svgImageCollection.Add("bo_mydetails", "image://svgimages/business objects/bo_mydetails.svg");
            // 
            // uscfrmLiberacao_Asalreraa_Historico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscfrmLiberacao_Asalreraa_Historico";
            this.Size = new System.Drawing.Size(1009, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Historico;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Entidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Restricao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Info_Adicional;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario_Decisao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Decisao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes_Decisao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_AtualizarGrid;
        private DevExpress.XtraEditors.LabelControl labelControl_Ult_Atualizacao;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
    }
}
