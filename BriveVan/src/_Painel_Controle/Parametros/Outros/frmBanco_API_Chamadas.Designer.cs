namespace BriveVan._Painel_Controle.Parametros.Outros
{
    partial class frmBanco_API_Chamadas
    {
        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraEditors.LabelControl labelControl_Instrucao;
        private DevExpress.XtraEditors.DateEdit dateEdit_Inicio;
        private DevExpress.XtraEditors.DateEdit dateEdit_Fim;
        private DevExpress.XtraEditors.CheckEdit checkEdit_So_Erros;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Detalhes;

        private DevExpress.XtraGrid.GridControl gridControl_Chamadas;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Chamadas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ambiente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Origem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Operacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_HTTP;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Erro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Usuario;

        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Instrucao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Inicio;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Fim;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_So_Erros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Buscar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Detalhes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Grid;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Filtros;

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
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.labelControl_Instrucao = new DevExpress.XtraEditors.LabelControl();
            this.dateEdit_Inicio = new DevExpress.XtraEditors.DateEdit();
            this.dateEdit_Fim = new DevExpress.XtraEditors.DateEdit();
            this.checkEdit_So_Erros = new DevExpress.XtraEditors.CheckEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Detalhes = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Chamadas = new DevExpress.XtraGrid.GridControl();
            this.gridView_Chamadas = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ambiente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Origem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Operacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_HTTP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocorrencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Erro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Instrucao = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Inicio = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Fim = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_So_Erros = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Buscar = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Detalhes = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Grid = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_Filtros = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_So_Erros.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Chamadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Chamadas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_So_Erros)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Filtros)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            this.SuspendLayout();

            this.layoutControl_Principal.Controls.Add(this.labelControl_Instrucao);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Inicio);
            this.layoutControl_Principal.Controls.Add(this.dateEdit_Fim);
            this.layoutControl_Principal.Controls.Add(this.checkEdit_So_Erros);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl_Principal.Controls.Add(this.simpleButton_Detalhes);
            this.layoutControl_Principal.Controls.Add(this.gridControl_Chamadas);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1100, 640);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl_Principal";

            this.labelControl_Instrucao.Name = "labelControl_Instrucao";
            this.labelControl_Instrucao.StyleController = this.layoutControl_Principal;
            this.labelControl_Instrucao.TabIndex = 0;
            this.labelControl_Instrucao.Text = "Cada chamada ao banco fica registrada aqui, sem segredos. Filtre e use Detalhes, ou dois cliques na linha, para ver tudo o que foi enviado e recebido.";

            this.dateEdit_Inicio.EditValue = null;
            this.dateEdit_Inicio.Name = "dateEdit_Inicio";
            this.dateEdit_Inicio.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Inicio.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Inicio.StyleController = this.layoutControl_Principal;
            this.dateEdit_Inicio.TabIndex = 1;

            this.dateEdit_Fim.EditValue = null;
            this.dateEdit_Fim.Name = "dateEdit_Fim";
            this.dateEdit_Fim.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Fim.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.dateEdit_Fim.StyleController = this.layoutControl_Principal;
            this.dateEdit_Fim.TabIndex = 2;

            this.checkEdit_So_Erros.Name = "checkEdit_So_Erros";
            this.checkEdit_So_Erros.Properties.Caption = "Só chamadas com erro";
            this.checkEdit_So_Erros.StyleController = this.layoutControl_Principal;
            this.checkEdit_So_Erros.TabIndex = 3;

            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.StyleController = this.layoutControl_Principal;
            this.simpleButton_Buscar.TabIndex = 4;
            this.simpleButton_Buscar.Text = "Buscar";

            this.simpleButton_Detalhes.Name = "simpleButton_Detalhes";
            this.simpleButton_Detalhes.StyleController = this.layoutControl_Principal;
            this.simpleButton_Detalhes.TabIndex = 5;
            this.simpleButton_Detalhes.Text = "Detalhes";

            this.gridControl_Chamadas.MainView = this.gridView_Chamadas;
            this.gridControl_Chamadas.Name = "gridControl_Chamadas";
            this.gridControl_Chamadas.TabIndex = 6;
            this.gridControl_Chamadas.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Chamadas });

            this.gridView_Chamadas.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
                this.gridColumn_Data, this.gridColumn_Ambiente, this.gridColumn_Origem,
                this.gridColumn_Documento, this.gridColumn_Operacao, this.gridColumn_HTTP,
                this.gridColumn_Ocorrencia, this.gridColumn_Erro, this.gridColumn_Usuario });
            this.gridView_Chamadas.GridControl = this.gridControl_Chamadas;
            this.gridView_Chamadas.Name = "gridView_Chamadas";
            this.gridView_Chamadas.OptionsView.ColumnAutoWidth = false;
            this.gridView_Chamadas.OptionsView.ShowGroupPanel = false;

            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.FieldName = "GridCol_Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm:ss";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 125;

            this.gridColumn_Ambiente.Caption = "Ambiente";
            this.gridColumn_Ambiente.FieldName = "GridCol_Ambiente";
            this.gridColumn_Ambiente.Name = "gridColumn_Ambiente";
            this.gridColumn_Ambiente.Visible = true;
            this.gridColumn_Ambiente.VisibleIndex = 1;
            this.gridColumn_Ambiente.Width = 85;

            this.gridColumn_Origem.Caption = "Origem";
            this.gridColumn_Origem.FieldName = "GridCol_Origem";
            this.gridColumn_Origem.Name = "gridColumn_Origem";
            this.gridColumn_Origem.Visible = true;
            this.gridColumn_Origem.VisibleIndex = 2;
            this.gridColumn_Origem.Width = 130;

            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "GridCol_Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 3;
            this.gridColumn_Documento.Width = 150;

            this.gridColumn_Operacao.Caption = "Operação";
            this.gridColumn_Operacao.FieldName = "GridCol_Operacao";
            this.gridColumn_Operacao.Name = "gridColumn_Operacao";
            this.gridColumn_Operacao.Visible = true;
            this.gridColumn_Operacao.VisibleIndex = 4;
            this.gridColumn_Operacao.Width = 260;

            this.gridColumn_HTTP.Caption = "HTTP";
            this.gridColumn_HTTP.FieldName = "GridCol_HTTP";
            this.gridColumn_HTTP.Name = "gridColumn_HTTP";
            this.gridColumn_HTTP.Visible = true;
            this.gridColumn_HTTP.VisibleIndex = 5;
            this.gridColumn_HTTP.Width = 50;

            this.gridColumn_Ocorrencia.Caption = "Ocorrência";
            this.gridColumn_Ocorrencia.FieldName = "GridCol_Ocorrencia";
            this.gridColumn_Ocorrencia.Name = "gridColumn_Ocorrencia";
            this.gridColumn_Ocorrencia.Visible = true;
            this.gridColumn_Ocorrencia.VisibleIndex = 6;
            this.gridColumn_Ocorrencia.Width = 110;

            this.gridColumn_Erro.Caption = "Erro";
            this.gridColumn_Erro.FieldName = "GridCol_Erro";
            this.gridColumn_Erro.Name = "gridColumn_Erro";
            this.gridColumn_Erro.Visible = true;
            this.gridColumn_Erro.VisibleIndex = 7;
            this.gridColumn_Erro.Width = 300;

            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "GridCol_Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 8;
            this.gridColumn_Usuario.Width = 130;

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                this.layoutControlItem_Instrucao, this.layoutControlItem_Inicio,
                this.layoutControlItem_Fim, this.layoutControlItem_So_Erros,
                this.layoutControlItem_Buscar, this.layoutControlItem_Detalhes,
                this.layoutControlItem_Grid, this.emptySpaceItem_Filtros });
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1100, 640);
            this.Root.TextVisible = false;

            this.layoutControlItem_Instrucao.Control = this.labelControl_Instrucao;
            this.layoutControlItem_Instrucao.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Instrucao.Name = "layoutControlItem_Instrucao";
            this.layoutControlItem_Instrucao.Size = new System.Drawing.Size(1076, 20);
            this.layoutControlItem_Instrucao.TextVisible = false;

            this.layoutControlItem_Inicio.Control = this.dateEdit_Inicio;
            this.layoutControlItem_Inicio.Location = new System.Drawing.Point(0, 20);
            this.layoutControlItem_Inicio.Name = "layoutControlItem_Inicio";
            this.layoutControlItem_Inicio.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Inicio.Text = "Início:";
            this.layoutControlItem_Inicio.TextSize = new System.Drawing.Size(30, 13);

            this.layoutControlItem_Fim.Control = this.dateEdit_Fim;
            this.layoutControlItem_Fim.Location = new System.Drawing.Point(200, 20);
            this.layoutControlItem_Fim.Name = "layoutControlItem_Fim";
            this.layoutControlItem_Fim.Size = new System.Drawing.Size(200, 26);
            this.layoutControlItem_Fim.Text = "Fim:";
            this.layoutControlItem_Fim.TextSize = new System.Drawing.Size(30, 13);

            this.layoutControlItem_So_Erros.Control = this.checkEdit_So_Erros;
            this.layoutControlItem_So_Erros.Location = new System.Drawing.Point(400, 20);
            this.layoutControlItem_So_Erros.Name = "layoutControlItem_So_Erros";
            this.layoutControlItem_So_Erros.Size = new System.Drawing.Size(160, 26);
            this.layoutControlItem_So_Erros.TextVisible = false;

            this.layoutControlItem_Buscar.Control = this.simpleButton_Buscar;
            this.layoutControlItem_Buscar.Location = new System.Drawing.Point(560, 20);
            this.layoutControlItem_Buscar.Name = "layoutControlItem_Buscar";
            this.layoutControlItem_Buscar.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Buscar.TextVisible = false;

            this.layoutControlItem_Detalhes.Control = this.simpleButton_Detalhes;
            this.layoutControlItem_Detalhes.Location = new System.Drawing.Point(680, 20);
            this.layoutControlItem_Detalhes.Name = "layoutControlItem_Detalhes";
            this.layoutControlItem_Detalhes.Size = new System.Drawing.Size(120, 26);
            this.layoutControlItem_Detalhes.TextVisible = false;

            this.layoutControlItem_Grid.Control = this.gridControl_Chamadas;
            this.layoutControlItem_Grid.Location = new System.Drawing.Point(0, 46);
            this.layoutControlItem_Grid.Name = "layoutControlItem_Grid";
            this.layoutControlItem_Grid.Size = new System.Drawing.Size(1076, 568);
            this.layoutControlItem_Grid.TextVisible = false;

            this.emptySpaceItem_Filtros.Location = new System.Drawing.Point(800, 20);
            this.emptySpaceItem_Filtros.Name = "emptySpaceItem_Filtros";
            this.emptySpaceItem_Filtros.Size = new System.Drawing.Size(276, 26);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 640);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmBanco_API_Chamadas";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Registro de Chamadas ao Banco";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Inicio.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Fim.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_So_Erros.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Chamadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Chamadas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Instrucao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Inicio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Fim)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_So_Erros)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Buscar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Detalhes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_Filtros)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
