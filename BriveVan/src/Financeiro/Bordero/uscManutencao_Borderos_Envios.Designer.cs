namespace BriveVan.Financeiro.Bordero
{
    partial class uscManutencao_Borderos_Envios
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Borderos_Envios));
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Mostrar_Todas = new DevExpress.XtraEditors.CheckEdit();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.gridControl_Envios = new DevExpress.XtraGrid.GridControl();
            this.gridView_Envios = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Pendencia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Resultado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Requisicao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bordero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Estado_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Forma = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titulos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pagos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Pago = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Baixados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Rejeitados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inclusao_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Inclusao_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Envio_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Liberacao_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Liberado_Por = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Consulta_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ambiente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Mostrar_Todas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Envios)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Envios)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.checkEdit_Mostrar_Todas);
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // checkEdit_Mostrar_Todas
            // 
            this.checkEdit_Mostrar_Todas.Location = new System.Drawing.Point(8, 8);
            this.checkEdit_Mostrar_Todas.Name = "checkEdit_Mostrar_Todas";
            this.checkEdit_Mostrar_Todas.Properties.Caption = "Mostrar todas, inclusive as encerradas sem pendência";
            this.checkEdit_Mostrar_Todas.Size = new System.Drawing.Size(330, 20);
            this.checkEdit_Mostrar_Todas.TabIndex = 1;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(600, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(307, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("liberar", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.liberar"))));
            this.svgImageCollection.Add("consultar", ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("svgImageCollection.consultar"))));
            this.svgImageCollection.Add("actions_send", "image://svgimages/icon builder/actions_send.svg");
            // 
            // gridControl_Envios
            // 
            this.gridControl_Envios.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Envios.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Envios.MainView = this.gridView_Envios;
            this.gridControl_Envios.Name = "gridControl_Envios";
            this.gridControl_Envios.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Envios.TabIndex = 6;
            this.gridControl_Envios.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Envios});
            // 
            // gridView_Envios
            // 
            this.gridView_Envios.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Pendencia,
            this.gridColumn_Resultado,
            this.gridColumn_Requisicao,
            this.gridColumn_Bordero,
            this.gridColumn_Situacao,
            this.gridColumn_Estado_Banco,
            this.gridColumn_Forma,
            this.gridColumn_Conta,
            this.gridColumn_Titulos,
            this.gridColumn_Valor,
            this.gridColumn_Pagos,
            this.gridColumn_Valor_Pago,
            this.gridColumn_Baixados,
            this.gridColumn_Rejeitados,
            this.gridColumn_Inclusao_Data,
            this.gridColumn_Inclusao_Por,
            this.gridColumn_Envio_Data,
            this.gridColumn_Liberacao_Data,
            this.gridColumn_Liberado_Por,
            this.gridColumn_Consulta_Data,
            this.gridColumn_Ambiente,
            this.gridColumn_ID});
            this.gridView_Envios.GridControl = this.gridControl_Envios;
            this.gridView_Envios.Name = "gridView_Envios";
            this.gridView_Envios.OptionsView.ColumnAutoWidth = false;
            this.gridView_Envios.OptionsView.ShowFooter = true;
            // 
            // gridColumn_Pendencia
            // 
            this.gridColumn_Pendencia.Caption = "Pendência";
            this.gridColumn_Pendencia.FieldName = "GridCol_Pendencia";
            this.gridColumn_Pendencia.Name = "gridColumn_Pendencia";
            this.gridColumn_Pendencia.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Pendencia", "{0} requisições encontradas...")});
            this.gridColumn_Pendencia.Visible = true;
            this.gridColumn_Pendencia.VisibleIndex = 0;
            this.gridColumn_Pendencia.Width = 150;
            // 
            // gridColumn_Resultado
            // 
            this.gridColumn_Resultado.Caption = "Resultado";
            this.gridColumn_Resultado.FieldName = "GridCol_Resultado";
            this.gridColumn_Resultado.Name = "gridColumn_Resultado";
            this.gridColumn_Resultado.Visible = true;
            this.gridColumn_Resultado.VisibleIndex = 1;
            this.gridColumn_Resultado.Width = 260;
            // 
            // gridColumn_Requisicao
            // 
            this.gridColumn_Requisicao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Requisicao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Requisicao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Requisicao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Requisicao.Caption = "Requisição";
            this.gridColumn_Requisicao.FieldName = "GridCol_Requisicao";
            this.gridColumn_Requisicao.Name = "gridColumn_Requisicao";
            this.gridColumn_Requisicao.Visible = true;
            this.gridColumn_Requisicao.VisibleIndex = 2;
            this.gridColumn_Requisicao.Width = 90;
            // 
            // gridColumn_Bordero
            // 
            this.gridColumn_Bordero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Bordero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Bordero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Bordero.Caption = "Borderô";
            this.gridColumn_Bordero.FieldName = "GridCol_Bordero";
            this.gridColumn_Bordero.Name = "gridColumn_Bordero";
            this.gridColumn_Bordero.Visible = true;
            this.gridColumn_Bordero.VisibleIndex = 3;
            this.gridColumn_Bordero.Width = 90;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 4;
            this.gridColumn_Situacao.Width = 150;
            // 
            // gridColumn_Estado_Banco
            // 
            this.gridColumn_Estado_Banco.Caption = "Estado no Banco";
            this.gridColumn_Estado_Banco.FieldName = "GridCol_Estado_Banco";
            this.gridColumn_Estado_Banco.Name = "gridColumn_Estado_Banco";
            this.gridColumn_Estado_Banco.Visible = true;
            this.gridColumn_Estado_Banco.VisibleIndex = 5;
            this.gridColumn_Estado_Banco.Width = 160;
            // 
            // gridColumn_Forma
            // 
            this.gridColumn_Forma.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Forma.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Forma.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Forma.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Forma.Caption = "Forma";
            this.gridColumn_Forma.FieldName = "GridCol_Forma";
            this.gridColumn_Forma.Name = "gridColumn_Forma";
            this.gridColumn_Forma.Visible = true;
            this.gridColumn_Forma.VisibleIndex = 6;
            this.gridColumn_Forma.Width = 60;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Conta.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Conta.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "GridCol_Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 7;
            this.gridColumn_Conta.Width = 110;
            // 
            // gridColumn_Titulos
            // 
            this.gridColumn_Titulos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Titulos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Titulos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Titulos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Titulos.Caption = "Títulos";
            this.gridColumn_Titulos.FieldName = "GridCol_Titulos";
            this.gridColumn_Titulos.Name = "gridColumn_Titulos";
            this.gridColumn_Titulos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Titulos", "{0:n0}")});
            this.gridColumn_Titulos.Visible = true;
            this.gridColumn_Titulos.VisibleIndex = 8;
            this.gridColumn_Titulos.Width = 60;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "GridCol_Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor", "{0:n2}")});
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 9;
            this.gridColumn_Valor.Width = 100;
            // 
            // gridColumn_Pagos
            // 
            this.gridColumn_Pagos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pagos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pagos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pagos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pagos.Caption = "Pagos";
            this.gridColumn_Pagos.FieldName = "GridCol_Pagos";
            this.gridColumn_Pagos.Name = "gridColumn_Pagos";
            this.gridColumn_Pagos.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Pagos", "{0:n0}")});
            this.gridColumn_Pagos.Visible = true;
            this.gridColumn_Pagos.VisibleIndex = 10;
            this.gridColumn_Pagos.Width = 60;
            // 
            // gridColumn_Valor_Pago
            // 
            this.gridColumn_Valor_Pago.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pago.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pago.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Pago.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Pago.Caption = "Valor Pago";
            this.gridColumn_Valor_Pago.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor_Pago.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Pago.FieldName = "GridCol_Valor_Pago";
            this.gridColumn_Valor_Pago.Name = "gridColumn_Valor_Pago";
            this.gridColumn_Valor_Pago.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Pago", "{0:n2}")});
            this.gridColumn_Valor_Pago.Visible = true;
            this.gridColumn_Valor_Pago.VisibleIndex = 11;
            this.gridColumn_Valor_Pago.Width = 100;
            // 
            // gridColumn_Baixados
            // 
            this.gridColumn_Baixados.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Baixados.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Baixados.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Baixados.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Baixados.Caption = "Baixados";
            this.gridColumn_Baixados.FieldName = "GridCol_Baixados";
            this.gridColumn_Baixados.Name = "gridColumn_Baixados";
            this.gridColumn_Baixados.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Baixados", "{0:n0}")});
            this.gridColumn_Baixados.Visible = true;
            this.gridColumn_Baixados.VisibleIndex = 12;
            this.gridColumn_Baixados.Width = 65;
            // 
            // gridColumn_Rejeitados
            // 
            this.gridColumn_Rejeitados.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Rejeitados.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Rejeitados.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Rejeitados.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Rejeitados.Caption = "Rejeitados";
            this.gridColumn_Rejeitados.FieldName = "GridCol_Rejeitados";
            this.gridColumn_Rejeitados.Name = "gridColumn_Rejeitados";
            this.gridColumn_Rejeitados.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Rejeitados", "{0:n0}")});
            this.gridColumn_Rejeitados.Visible = true;
            this.gridColumn_Rejeitados.VisibleIndex = 13;
            this.gridColumn_Rejeitados.Width = 70;
            // 
            // gridColumn_Inclusao_Data
            // 
            this.gridColumn_Inclusao_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Inclusao_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inclusao_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Inclusao_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Inclusao_Data.Caption = "Inclusão";
            this.gridColumn_Inclusao_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Inclusao_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Inclusao_Data.FieldName = "GridCol_Inclusao_Data";
            this.gridColumn_Inclusao_Data.Name = "gridColumn_Inclusao_Data";
            this.gridColumn_Inclusao_Data.Visible = true;
            this.gridColumn_Inclusao_Data.VisibleIndex = 14;
            this.gridColumn_Inclusao_Data.Width = 115;
            // 
            // gridColumn_Inclusao_Por
            // 
            this.gridColumn_Inclusao_Por.Caption = "Incluído Por";
            this.gridColumn_Inclusao_Por.FieldName = "GridCol_Inclusao_Por";
            this.gridColumn_Inclusao_Por.Name = "gridColumn_Inclusao_Por";
            this.gridColumn_Inclusao_Por.Visible = true;
            this.gridColumn_Inclusao_Por.VisibleIndex = 15;
            this.gridColumn_Inclusao_Por.Width = 140;
            // 
            // gridColumn_Envio_Data
            // 
            this.gridColumn_Envio_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Envio_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Envio_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Envio_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Envio_Data.Caption = "Envio";
            this.gridColumn_Envio_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Envio_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Envio_Data.FieldName = "GridCol_Envio_Data";
            this.gridColumn_Envio_Data.Name = "gridColumn_Envio_Data";
            this.gridColumn_Envio_Data.Visible = true;
            this.gridColumn_Envio_Data.VisibleIndex = 16;
            this.gridColumn_Envio_Data.Width = 115;
            // 
            // gridColumn_Liberacao_Data
            // 
            this.gridColumn_Liberacao_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Liberacao_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Liberacao_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Liberacao_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Liberacao_Data.Caption = "Liberação";
            this.gridColumn_Liberacao_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Liberacao_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Liberacao_Data.FieldName = "GridCol_Liberacao_Data";
            this.gridColumn_Liberacao_Data.Name = "gridColumn_Liberacao_Data";
            this.gridColumn_Liberacao_Data.Visible = true;
            this.gridColumn_Liberacao_Data.VisibleIndex = 17;
            this.gridColumn_Liberacao_Data.Width = 115;
            // 
            // gridColumn_Liberado_Por
            // 
            this.gridColumn_Liberado_Por.Caption = "Liberado Por";
            this.gridColumn_Liberado_Por.FieldName = "GridCol_Liberado_Por";
            this.gridColumn_Liberado_Por.Name = "gridColumn_Liberado_Por";
            this.gridColumn_Liberado_Por.Visible = true;
            this.gridColumn_Liberado_Por.VisibleIndex = 18;
            this.gridColumn_Liberado_Por.Width = 140;
            // 
            // gridColumn_Consulta_Data
            // 
            this.gridColumn_Consulta_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Consulta_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Consulta_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Consulta_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Consulta_Data.Caption = "Última Consulta";
            this.gridColumn_Consulta_Data.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn_Consulta_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Consulta_Data.FieldName = "GridCol_Consulta_Data";
            this.gridColumn_Consulta_Data.Name = "gridColumn_Consulta_Data";
            this.gridColumn_Consulta_Data.Visible = true;
            this.gridColumn_Consulta_Data.VisibleIndex = 19;
            this.gridColumn_Consulta_Data.Width = 115;
            // 
            // gridColumn_Ambiente
            // 
            this.gridColumn_Ambiente.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Ambiente.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ambiente.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ambiente.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Ambiente.Caption = "Ambiente";
            this.gridColumn_Ambiente.FieldName = "GridCol_Ambiente";
            this.gridColumn_Ambiente.Name = "gridColumn_Ambiente";
            this.gridColumn_Ambiente.Width = 90;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "GridCol_ID";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.ShowInCustomizationForm = false;
            this.gridColumn_ID.Width = 60;
            // 
            // uscManutencao_Borderos_Envios
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Envios);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Borderos_Envios";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Mostrar_Todas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Envios)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Envios)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Mostrar_Todas;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.GridControl gridControl_Envios;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Envios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendencia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Resultado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Requisicao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bordero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Estado_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Forma;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pagos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Pago;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Baixados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Rejeitados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inclusao_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Inclusao_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Envio_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Liberacao_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Liberado_Por;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Consulta_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ambiente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
    }
}
