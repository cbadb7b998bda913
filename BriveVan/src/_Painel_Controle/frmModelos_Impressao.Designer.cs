using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;

namespace BriveVan._Painel_Controle
{
    partial class frmModelos_Impressao
    {
        private System.ComponentModel.IContainer components;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private LayoutControl layoutControl1;
        private LayoutControlGroup Root;
        private GridControl gridControl_Locais;
        private GridView gridView_Locais;
        private GridColumn gridColumn_Local_Nome;
        private GridColumn gridColumn_Local_Modelos;
        private GridControl gridControl_Modelos;
        private GridView gridView_Modelos;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_RPT;
        private GridColumn gridColumn_Modo;
        private GridColumn gridColumn_Habilitacao;
        private GridColumn gridColumn_Separador;
        private GridColumn gridColumn_ID;
        private MemoEdit memoEdit_Contrato;
        private PanelControl panelControl1;
        private SimpleButton simpleButton_Adicionar;
        private SimpleButton simpleButton_Arquivo;
        private SimpleButton simpleButton_Remover;
        private SimpleButton simpleButton_Subir;
        private SimpleButton simpleButton_Descer;
        private LayoutControlItem layoutControlItem_Locais;
        private LayoutControlItem layoutControlItem_Modelos;
        private LayoutControlItem layoutControlItem_Contrato;
        private LayoutControlItem layoutControlItem1;

        /// <summary>Limpa os recursos que estiverem em uso.</summary>
        /// <param name="disposing">true se os recursos gerenciados forem liberados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModelos_Impressao));
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.gridControl_Locais = new DevExpress.XtraGrid.GridControl();
            this.gridView_Locais = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Local_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Local_Modelos = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridControl_Modelos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Modelos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_RPT = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Modo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Habilitacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Separador = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.memoEdit_Contrato = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Descer = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Subir = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Arquivo = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Locais = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Modelos = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Contrato = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Locais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Locais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Modelos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Modelos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Locais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();

            // svgImageCollection
            this.svgImageCollection.Add("print", "image://svgimages/spreadsheet/print.svg");

            // layoutControl1
            this.layoutControl1.Controls.Add(this.gridControl_Locais);
            this.layoutControl1.Controls.Add(this.gridControl_Modelos);
            this.layoutControl1.Controls.Add(this.memoEdit_Contrato);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(350, 251, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(1100, 560);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            // gridControl_Locais
            this.gridControl_Locais.Location = new System.Drawing.Point(12, 28);
            this.gridControl_Locais.MainView = this.gridView_Locais;
            this.gridControl_Locais.Name = "gridControl_Locais";
            this.gridControl_Locais.Size = new System.Drawing.Size(371, 520);
            this.gridControl_Locais.TabIndex = 0;
            this.gridControl_Locais.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Locais});

            // gridView_Locais
            this.gridView_Locais.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Local_Nome,
            this.gridColumn_Local_Modelos});
            this.gridView_Locais.GridControl = this.gridControl_Locais;
            this.gridView_Locais.Name = "gridView_Locais";

            // gridColumn_Local_Nome
            this.gridColumn_Local_Nome.Caption = "Tela";
            this.gridColumn_Local_Nome.FieldName = "Nome";
            this.gridColumn_Local_Nome.Name = "gridColumn_Local_Nome";
            this.gridColumn_Local_Nome.Visible = true;
            this.gridColumn_Local_Nome.VisibleIndex = 0;
            this.gridColumn_Local_Nome.Width = 200;

            // gridColumn_Local_Modelos
            this.gridColumn_Local_Modelos.Caption = "Modelos";
            this.gridColumn_Local_Modelos.FieldName = "Modelos";
            this.gridColumn_Local_Modelos.Name = "gridColumn_Local_Modelos";
            this.gridColumn_Local_Modelos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Local_Modelos.Visible = true;
            this.gridColumn_Local_Modelos.VisibleIndex = 1;
            this.gridColumn_Local_Modelos.Width = 60;

            // gridControl_Modelos
            this.gridControl_Modelos.Location = new System.Drawing.Point(387, 28);
            this.gridControl_Modelos.MainView = this.gridView_Modelos;
            this.gridControl_Modelos.Name = "gridControl_Modelos";
            this.gridControl_Modelos.Size = new System.Drawing.Size(632, 384);
            this.gridControl_Modelos.TabIndex = 1;
            this.gridControl_Modelos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Modelos});

            // gridView_Modelos
            this.gridView_Modelos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_RPT,
            this.gridColumn_Modo,
            this.gridColumn_Habilitacao,
            this.gridColumn_Separador,
            this.gridColumn_ID});
            this.gridView_Modelos.GridControl = this.gridControl_Modelos;
            this.gridView_Modelos.Name = "gridView_Modelos";

            // gridColumn_Nome
            this.gridColumn_Nome.Caption = "Nome no menu";
            this.gridColumn_Nome.FieldName = "ccrpt_name_pt";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 220;

            // gridColumn_RPT
            this.gridColumn_RPT.Caption = "Arquivo do modelo";
            this.gridColumn_RPT.FieldName = "ccrpt_rpt";
            this.gridColumn_RPT.Name = "gridColumn_RPT";
            this.gridColumn_RPT.Visible = true;
            this.gridColumn_RPT.VisibleIndex = 1;
            this.gridColumn_RPT.Width = 200;

            // gridColumn_Modo
            this.gridColumn_Modo.Caption = "Modo";
            this.gridColumn_Modo.FieldName = "ccrpt_print_mode";
            this.gridColumn_Modo.Name = "gridColumn_Modo";
            this.gridColumn_Modo.Visible = true;
            this.gridColumn_Modo.VisibleIndex = 2;
            this.gridColumn_Modo.Width = 120;

            // gridColumn_Habilitacao
            this.gridColumn_Habilitacao.Caption = "Habilita com";
            this.gridColumn_Habilitacao.FieldName = "Habilitacao";
            this.gridColumn_Habilitacao.Name = "gridColumn_Habilitacao";
            this.gridColumn_Habilitacao.Visible = true;
            this.gridColumn_Habilitacao.VisibleIndex = 3;
            this.gridColumn_Habilitacao.Width = 130;

            // gridColumn_Separador
            this.gridColumn_Separador.Caption = "Separador antes";
            this.gridColumn_Separador.FieldName = "ccrpt_begin_group";
            this.gridColumn_Separador.Name = "gridColumn_Separador";
            this.gridColumn_Separador.OptionsColumn.FixedWidth = true;
            this.gridColumn_Separador.Visible = true;
            this.gridColumn_Separador.VisibleIndex = 4;
            this.gridColumn_Separador.Width = 70;

            // gridColumn_ID
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "ccrpt_id";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 5;
            this.gridColumn_ID.Width = 45;

            // memoEdit_Contrato
            this.memoEdit_Contrato.Location = new System.Drawing.Point(387, 432);
            this.memoEdit_Contrato.Name = "memoEdit_Contrato";
            this.memoEdit_Contrato.Properties.ReadOnly = true;
            this.memoEdit_Contrato.Size = new System.Drawing.Size(632, 116);
            this.memoEdit_Contrato.StyleController = this.layoutControl1;
            this.memoEdit_Contrato.TabIndex = 2;
            this.memoEdit_Contrato.TabStop = false;

            // panelControl1
            this.panelControl1.Controls.Add(this.simpleButton_Descer);
            this.panelControl1.Controls.Add(this.simpleButton_Subir);
            this.panelControl1.Controls.Add(this.simpleButton_Remover);
            this.panelControl1.Controls.Add(this.simpleButton_Arquivo);
            this.panelControl1.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl1.Location = new System.Drawing.Point(1023, 12);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(65, 536);
            this.panelControl1.TabIndex = 3;

            // simpleButton_Descer
            this.simpleButton_Descer.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Descer.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Descer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Descer.ImageOptions.SvgImage")));
            this.simpleButton_Descer.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Descer.Location = new System.Drawing.Point(2, 202);
            this.simpleButton_Descer.Name = "simpleButton_Descer";
            this.simpleButton_Descer.Size = new System.Drawing.Size(61, 50);
            this.simpleButton_Descer.TabIndex = 4;
            this.simpleButton_Descer.Text = "Descer";

            // simpleButton_Subir
            this.simpleButton_Subir.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Subir.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Subir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Subir.ImageOptions.SvgImage")));
            this.simpleButton_Subir.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Subir.Location = new System.Drawing.Point(2, 152);
            this.simpleButton_Subir.Name = "simpleButton_Subir";
            this.simpleButton_Subir.Size = new System.Drawing.Size(61, 50);
            this.simpleButton_Subir.TabIndex = 3;
            this.simpleButton_Subir.Text = "Subir";

            // simpleButton_Remover
            this.simpleButton_Remover.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(2, 102);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(61, 50);
            this.simpleButton_Remover.TabIndex = 2;
            this.simpleButton_Remover.Text = "Remover";

            // simpleButton_Arquivo
            this.simpleButton_Arquivo.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Arquivo.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Arquivo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Arquivo.ImageOptions.SvgImage")));
            this.simpleButton_Arquivo.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Arquivo.Location = new System.Drawing.Point(2, 52);
            this.simpleButton_Arquivo.Name = "simpleButton_Arquivo";
            this.simpleButton_Arquivo.Size = new System.Drawing.Size(61, 50);
            this.simpleButton_Arquivo.TabIndex = 1;
            this.simpleButton_Arquivo.Text = "Arquivo";

            // simpleButton_Adicionar
            this.simpleButton_Adicionar.Dock = System.Windows.Forms.DockStyle.Top;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(61, 50);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar";

            // Root
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Locais,
            this.layoutControlItem_Modelos,
            this.layoutControlItem_Contrato,
            this.layoutControlItem1});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(1100, 560);
            this.Root.TextVisible = false;

            // layoutControlItem_Locais
            this.layoutControlItem_Locais.Control = this.gridControl_Locais;
            this.layoutControlItem_Locais.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Locais.Name = "layoutControlItem_Locais";
            this.layoutControlItem_Locais.Size = new System.Drawing.Size(375, 540);
            this.layoutControlItem_Locais.Text = "Telas com impressão personalizada";
            this.layoutControlItem_Locais.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Locais.TextSize = new System.Drawing.Size(371, 13);

            // layoutControlItem_Modelos
            this.layoutControlItem_Modelos.Control = this.gridControl_Modelos;
            this.layoutControlItem_Modelos.Location = new System.Drawing.Point(375, 0);
            this.layoutControlItem_Modelos.Name = "layoutControlItem_Modelos";
            this.layoutControlItem_Modelos.Size = new System.Drawing.Size(636, 404);
            this.layoutControlItem_Modelos.Text = "Modelos da tela, na ordem do menu (o primeiro é o padrão do botão Imprimir)";
            this.layoutControlItem_Modelos.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Modelos.TextSize = new System.Drawing.Size(371, 13);

            // layoutControlItem_Contrato
            this.layoutControlItem_Contrato.Control = this.memoEdit_Contrato;
            this.layoutControlItem_Contrato.Location = new System.Drawing.Point(375, 404);
            this.layoutControlItem_Contrato.Name = "layoutControlItem_Contrato";
            this.layoutControlItem_Contrato.Size = new System.Drawing.Size(636, 136);
            this.layoutControlItem_Contrato.Text = "O que o modelo recebe";
            this.layoutControlItem_Contrato.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem_Contrato.TextSize = new System.Drawing.Size(371, 13);

            // layoutControlItem1
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(1011, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(69, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(69, 5);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(69, 540);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;

            // frmModelos_Impressao
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1100, 560);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmModelos_Impressao";
            this.Text = "Modelos de Impressão";
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Locais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Locais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Modelos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Modelos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Contrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Locais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Modelos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Contrato)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
