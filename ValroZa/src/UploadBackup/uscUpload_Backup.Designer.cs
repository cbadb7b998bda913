namespace ValroZa.UploadBackup
{
    partial class uscUpload_Backup
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscUpload_Backup));

            this.ribbonControl_Upload = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Conectar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Enviar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Parar = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Exibir_Todas = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Upload = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Servidor = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Envio = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.labelControl_Situacao = new DevExpress.XtraEditors.LabelControl();
            this.gridControl_Bases = new DevExpress.XtraGrid.GridControl();
            this.gridView_Bases = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Base = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tamanho = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pasta_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Andamento = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Upload)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bases)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Andamento.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Upload
            // 
            this.ribbonControl_Upload.AllowMinimizeRibbon = false;
            this.ribbonControl_Upload.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Upload.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Upload.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Upload.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Upload.ExpandCollapseItem,
            this.barButtonItem_Conectar,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Enviar,
            this.barButtonItem_Parar,
            this.barCheckItem_Exibir_Todas});
            this.ribbonControl_Upload.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Upload.MaxItemId = 6;
            this.ribbonControl_Upload.Name = "ribbonControl_Upload";
            this.ribbonControl_Upload.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Upload});
            this.ribbonControl_Upload.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Upload.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Upload.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Upload.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Upload.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Upload.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Upload.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Upload.ShowQatLocationSelector = false;
            this.ribbonControl_Upload.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Upload.Size = new System.Drawing.Size(1100, 57);
            this.ribbonControl_Upload.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Upload.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Conectar
            // 
            this.barButtonItem_Conectar.Caption = "Conectar ao Servidor";
            this.barButtonItem_Conectar.Hint = "Escolhe o servidor SQL desta m\u00e1quina (lista do databases.xml ou digitado)";
            this.barButtonItem_Conectar.Id = 1;
            this.barButtonItem_Conectar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Conectar.ImageOptions.SvgImage")));
            this.barButtonItem_Conectar.Name = "barButtonItem_Conectar";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Hint = "Rel\u00ea as bases, os contratos e o destino";
            this.barButtonItem_Atualizar.Id = 2;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Enviar
            // 
            this.barButtonItem_Enviar.Caption = "Enviar Backup";
            this.barButtonItem_Enviar.Hint = "Gera o backup das bases marcadas (ou da focada), uma de cada vez: compacta, envia " +
    "para a pasta do contrato e apaga os arquivos locais";
            this.barButtonItem_Enviar.Id = 3;
            this.barButtonItem_Enviar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Enviar.ImageOptions.SvgImage")));
            this.barButtonItem_Enviar.Name = "barButtonItem_Enviar";
            // 
            // barButtonItem_Parar
            // 
            this.barButtonItem_Parar.Caption = "Parar Fila";
            this.barButtonItem_Parar.Hint = "Cancela a compacta\u00e7\u00e3o ou o envio em andamento e n\u00e3o come\u00e7a as pr\u00f3ximas bases. Um ba" +
    "ckup que j\u00e1 est\u00e1 sendo gerado termina antes de parar";
            this.barButtonItem_Parar.Id = 4;
            this.barButtonItem_Parar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Parar.ImageOptions.SvgImage")));
            this.barButtonItem_Parar.Name = "barButtonItem_Parar";
            // 
            // barCheckItem_Exibir_Todas
            // 
            this.barCheckItem_Exibir_Todas.Caption = "Exibir Todas";
            this.barCheckItem_Exibir_Todas.Hint = "Mostra tamb\u00e9m as bases que a lista de bases do contrato esconde. Elas aparecem " +
    "impedidas: para enviar, inclua na lista";
            this.barCheckItem_Exibir_Todas.Id = 5;
            this.barCheckItem_Exibir_Todas.Name = "barCheckItem_Exibir_Todas";
            // 
            // ribbonPage_Upload
            // 
            this.ribbonPage_Upload.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Servidor,
            this.ribbonPageGroup_Envio});
            this.ribbonPage_Upload.Name = "ribbonPage_Upload";
            this.ribbonPage_Upload.Text = "Principal";
            // 
            // ribbonPageGroup_Servidor
            // 
            this.ribbonPageGroup_Servidor.ItemLinks.Add(this.barButtonItem_Conectar);
            this.ribbonPageGroup_Servidor.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Servidor.ItemLinks.Add(this.barCheckItem_Exibir_Todas);
            this.ribbonPageGroup_Servidor.Name = "ribbonPageGroup_Servidor";
            this.ribbonPageGroup_Servidor.Text = "Servidor";
            // 
            // ribbonPageGroup_Envio
            // 
            this.ribbonPageGroup_Envio.ItemLinks.Add(this.barButtonItem_Enviar);
            this.ribbonPageGroup_Envio.ItemLinks.Add(this.barButtonItem_Parar);
            this.ribbonPageGroup_Envio.Name = "ribbonPageGroup_Envio";
            this.ribbonPageGroup_Envio.Text = "Envio";
            // 
            // labelControl_Situacao
            // 
            this.labelControl_Situacao.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Situacao.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Situacao.Location = new System.Drawing.Point(0, 57);
            this.labelControl_Situacao.Name = "labelControl_Situacao";
            this.labelControl_Situacao.Padding = new System.Windows.Forms.Padding(6);
            this.labelControl_Situacao.Size = new System.Drawing.Size(1100, 25);
            this.labelControl_Situacao.TabIndex = 2;
            this.labelControl_Situacao.Text = "Conecte ao servidor SQL desta m\u00e1quina.";
            // 
            // gridControl_Bases
            // 
            this.gridControl_Bases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Bases.Location = new System.Drawing.Point(0, 82);
            this.gridControl_Bases.MainView = this.gridView_Bases;
            this.gridControl_Bases.Name = "gridControl_Bases";
            this.gridControl_Bases.Size = new System.Drawing.Size(1100, 368);
            this.gridControl_Bases.TabIndex = 0;
            this.gridControl_Bases.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Bases});
            // 
            // gridView_Bases
            // 
            this.gridView_Bases.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Base,
            this.gridColumn_Tamanho,
            this.gridColumn_Contrato,
            this.gridColumn_Cliente,
            this.gridColumn_Pasta_Destino,
            this.gridColumn_Situacao});
            this.gridView_Bases.GridControl = this.gridControl_Bases;
            this.gridView_Bases.Name = "gridView_Bases";
            this.gridView_Bases.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Base
            // 
            this.gridColumn_Base.Caption = "Base";
            this.gridColumn_Base.FieldName = "Base";
            this.gridColumn_Base.Name = "gridColumn_Base";
            this.gridColumn_Base.Visible = true;
            this.gridColumn_Base.VisibleIndex = 0;
            this.gridColumn_Base.Width = 180;
            // 
            // gridColumn_Tamanho
            // 
            this.gridColumn_Tamanho.Caption = "Tamanho dos Arquivos";
            this.gridColumn_Tamanho.FieldName = "Tamanho_Texto";
            this.gridColumn_Tamanho.Name = "gridColumn_Tamanho";
            this.gridColumn_Tamanho.Visible = true;
            this.gridColumn_Tamanho.VisibleIndex = 1;
            this.gridColumn_Tamanho.Width = 90;
            // 
            // gridColumn_Contrato
            // 
            this.gridColumn_Contrato.Caption = "Contrato";
            this.gridColumn_Contrato.FieldName = "Contrato";
            this.gridColumn_Contrato.Name = "gridColumn_Contrato";
            this.gridColumn_Contrato.Visible = true;
            this.gridColumn_Contrato.VisibleIndex = 2;
            this.gridColumn_Contrato.Width = 100;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 3;
            this.gridColumn_Cliente.Width = 260;
            // 
            // gridColumn_Pasta_Destino
            // 
            this.gridColumn_Pasta_Destino.Caption = "Pasta de Destino";
            this.gridColumn_Pasta_Destino.FieldName = "Pasta_Destino";
            this.gridColumn_Pasta_Destino.Name = "gridColumn_Pasta_Destino";
            this.gridColumn_Pasta_Destino.Visible = true;
            this.gridColumn_Pasta_Destino.VisibleIndex = 4;
            this.gridColumn_Pasta_Destino.Width = 220;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situa\u00e7\u00e3o";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 5;
            this.gridColumn_Situacao.Width = 380;
            // 
            // memoEdit_Andamento
            // 
            this.memoEdit_Andamento.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.memoEdit_Andamento.Location = new System.Drawing.Point(0, 450);
            this.memoEdit_Andamento.Name = "memoEdit_Andamento";
            this.memoEdit_Andamento.Properties.ReadOnly = true;
            this.memoEdit_Andamento.Size = new System.Drawing.Size(1100, 150);
            this.memoEdit_Andamento.TabIndex = 1;
            this.memoEdit_Andamento.TabStop = false;
            // 
            // uscUpload_Backup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Bases);
            this.Controls.Add(this.memoEdit_Andamento);
            this.Controls.Add(this.labelControl_Situacao);
            this.Controls.Add(this.ribbonControl_Upload);
            this.Name = "uscUpload_Backup";
            this.Size = new System.Drawing.Size(1100, 600);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Upload)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Bases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Bases)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Andamento.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Upload;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conectar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Enviar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Parar;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_Exibir_Todas;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Upload;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Servidor;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Envio;
        private DevExpress.XtraEditors.LabelControl labelControl_Situacao;
        private DevExpress.XtraGrid.GridControl gridControl_Bases;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Bases;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Base;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tamanho;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pasta_Destino;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Andamento;
    }
}
