namespace BriveVan.Componentes.CALTARIXPivotTable
{
    partial class CALTARIXPivotTable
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXPivotTable));
            this.xtraTabControl_Consulta = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Grid = new DevExpress.XtraTab.XtraTabPage();
            this.uscConsulta_Pivot_Fonte_Dados_Consulta = new uscConsulta_Pivot_Fonte_Dados();
            this.xtraTabPage_Pivot = new DevExpress.XtraTab.XtraTabPage();
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta = new uscConsulta_Pivot_Tabela_Dinamica();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_ShowRowGrandTotals = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ShowRowTotals = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ShowColumnGrandTotals = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_ShowColumnTotals = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Opcoes_Chart = new DevExpress.XtraEditors.PanelControl();
            this.checkEdit_Chart_Totalizador_Coluna = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Chart_Totalizador_Linha = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Chart_Selecao = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Chart_Series = new DevExpress.XtraEditors.CheckEdit();
            this.checkEdit_Exibir_Chart = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage_Chart = new DevExpress.XtraTab.XtraTabPage();
            this.uscConsulta_Pivot_Grafico_Consulta = new uscConsulta_Pivot_Grafico();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Consulta)).BeginInit();
            this.xtraTabControl_Consulta.SuspendLayout();
            this.xtraTabPage_Grid.SuspendLayout();
            this.xtraTabPage_Pivot.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowRowGrandTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowRowTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowColumnGrandTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowColumnTotals.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Chart)).BeginInit();
            this.panelControl_Opcoes_Chart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Totalizador_Coluna.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Totalizador_Linha.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Selecao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Series.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Chart.Properties)).BeginInit();
            this.xtraTabPage_Chart.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtraTabControl_Consulta
            // 
            this.xtraTabControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Consulta.Location = new System.Drawing.Point(0, 0);
            this.xtraTabControl_Consulta.Name = "xtraTabControl_Consulta";
            this.xtraTabControl_Consulta.SelectedTabPage = this.xtraTabPage_Grid;
            this.xtraTabControl_Consulta.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            this.xtraTabControl_Consulta.Size = new System.Drawing.Size(997, 479);
            this.xtraTabControl_Consulta.TabIndex = 0;
            this.xtraTabControl_Consulta.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Grid,
            this.xtraTabPage_Pivot,
            this.xtraTabPage_Chart});
            // 
            // xtraTabPage_Grid
            // 
            this.xtraTabPage_Grid.Controls.Add(this.uscConsulta_Pivot_Fonte_Dados_Consulta);
            this.xtraTabPage_Grid.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Grid.ImageOptions.SvgImage")));
            this.xtraTabPage_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Grid.Name = "xtraTabPage_Grid";
            this.xtraTabPage_Grid.Size = new System.Drawing.Size(995, 451);
            this.xtraTabPage_Grid.Text = "Grid de Dados";
            // 
            // uscConsulta_Pivot_Fonte_Dados_Consulta
            // 
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.Location = new System.Drawing.Point(0, 0);
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.Name = "uscConsulta_Pivot_Fonte_Dados_Consulta";
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.Size = new System.Drawing.Size(995, 451);
            this.uscConsulta_Pivot_Fonte_Dados_Consulta.TabIndex = 0;
            // 
            // xtraTabPage_Pivot
            // 
            this.xtraTabPage_Pivot.Controls.Add(this.uscConsulta_Pivot_Tabela_Dinamica_Consulta);
            this.xtraTabPage_Pivot.Controls.Add(this.panelControl1);
            this.xtraTabPage_Pivot.Controls.Add(this.panelControl_Opcoes_Chart);
            this.xtraTabPage_Pivot.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Pivot.ImageOptions.SvgImage")));
            this.xtraTabPage_Pivot.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Pivot.Name = "xtraTabPage_Pivot";
            this.xtraTabPage_Pivot.Size = new System.Drawing.Size(995, 451);
            this.xtraTabPage_Pivot.Text = "Tabela Dinâmica";
            // 
            // uscConsulta_Pivot_Tabela_Dinamica_Consulta
            // 
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.Location = new System.Drawing.Point(0, 46);
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.Name = "uscConsulta_Pivot_Tabela_Dinamica_Consulta";
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.Size = new System.Drawing.Size(995, 405);
            this.uscConsulta_Pivot_Tabela_Dinamica_Consulta.TabIndex = 0;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.checkEdit_ShowRowGrandTotals);
            this.panelControl1.Controls.Add(this.checkEdit_ShowRowTotals);
            this.panelControl1.Controls.Add(this.checkEdit_ShowColumnGrandTotals);
            this.panelControl1.Controls.Add(this.checkEdit_ShowColumnTotals);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl1.Location = new System.Drawing.Point(0, 23);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(995, 23);
            this.panelControl1.TabIndex = 2;
            // 
            // checkEdit_ShowRowGrandTotals
            // 
            this.checkEdit_ShowRowGrandTotals.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_ShowRowGrandTotals.EditValue = true;
            this.checkEdit_ShowRowGrandTotals.Location = new System.Drawing.Point(605, 2);
            this.checkEdit_ShowRowGrandTotals.Name = "checkEdit_ShowRowGrandTotals";
            this.checkEdit_ShowRowGrandTotals.Properties.Caption = "Exibir Total Geral de Linha";
            this.checkEdit_ShowRowGrandTotals.Size = new System.Drawing.Size(159, 19);
            this.checkEdit_ShowRowGrandTotals.TabIndex = 23;
            // 
            // checkEdit_ShowRowTotals
            // 
            this.checkEdit_ShowRowTotals.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_ShowRowTotals.EditValue = true;
            this.checkEdit_ShowRowTotals.Location = new System.Drawing.Point(455, 2);
            this.checkEdit_ShowRowTotals.Name = "checkEdit_ShowRowTotals";
            this.checkEdit_ShowRowTotals.Properties.Caption = "Exibir SubTotal de Linha";
            this.checkEdit_ShowRowTotals.Size = new System.Drawing.Size(150, 19);
            this.checkEdit_ShowRowTotals.TabIndex = 22;
            // 
            // checkEdit_ShowColumnGrandTotals
            // 
            this.checkEdit_ShowColumnGrandTotals.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_ShowColumnGrandTotals.EditValue = true;
            this.checkEdit_ShowColumnGrandTotals.Location = new System.Drawing.Point(288, 2);
            this.checkEdit_ShowColumnGrandTotals.Name = "checkEdit_ShowColumnGrandTotals";
            this.checkEdit_ShowColumnGrandTotals.Properties.Caption = "Exibir Total Geral de Coluna";
            this.checkEdit_ShowColumnGrandTotals.Size = new System.Drawing.Size(167, 19);
            this.checkEdit_ShowColumnGrandTotals.TabIndex = 21;
            // 
            // checkEdit_ShowColumnTotals
            // 
            this.checkEdit_ShowColumnTotals.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_ShowColumnTotals.EditValue = true;
            this.checkEdit_ShowColumnTotals.Location = new System.Drawing.Point(133, 2);
            this.checkEdit_ShowColumnTotals.Name = "checkEdit_ShowColumnTotals";
            this.checkEdit_ShowColumnTotals.Properties.Caption = "Exibir SubTotal de Coluna";
            this.checkEdit_ShowColumnTotals.Size = new System.Drawing.Size(155, 19);
            this.checkEdit_ShowColumnTotals.TabIndex = 20;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl1.Location = new System.Drawing.Point(2, 2);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(131, 19);
            this.labelControl1.TabIndex = 24;
            this.labelControl1.Text = "OPÇÕES DE TABELA:";
            // 
            // panelControl_Opcoes_Chart
            // 
            this.panelControl_Opcoes_Chart.Controls.Add(this.checkEdit_Chart_Totalizador_Coluna);
            this.panelControl_Opcoes_Chart.Controls.Add(this.checkEdit_Chart_Totalizador_Linha);
            this.panelControl_Opcoes_Chart.Controls.Add(this.checkEdit_Chart_Selecao);
            this.panelControl_Opcoes_Chart.Controls.Add(this.checkEdit_Chart_Series);
            this.panelControl_Opcoes_Chart.Controls.Add(this.checkEdit_Exibir_Chart);
            this.panelControl_Opcoes_Chart.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes_Chart.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Chart.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Chart.Name = "panelControl_Opcoes_Chart";
            this.panelControl_Opcoes_Chart.Size = new System.Drawing.Size(995, 23);
            this.panelControl_Opcoes_Chart.TabIndex = 1;
            // 
            // checkEdit_Chart_Totalizador_Coluna
            // 
            this.checkEdit_Chart_Totalizador_Coluna.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_Chart_Totalizador_Coluna.EditValue = true;
            this.checkEdit_Chart_Totalizador_Coluna.Location = new System.Drawing.Point(867, 2);
            this.checkEdit_Chart_Totalizador_Coluna.Name = "checkEdit_Chart_Totalizador_Coluna";
            this.checkEdit_Chart_Totalizador_Coluna.Properties.Caption = "Exibir Totalizador de Coluna";
            this.checkEdit_Chart_Totalizador_Coluna.Size = new System.Drawing.Size(154, 19);
            this.checkEdit_Chart_Totalizador_Coluna.TabIndex = 17;
            // 
            // checkEdit_Chart_Totalizador_Linha
            // 
            this.checkEdit_Chart_Totalizador_Linha.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_Chart_Totalizador_Linha.EditValue = true;
            this.checkEdit_Chart_Totalizador_Linha.Location = new System.Drawing.Point(711, 2);
            this.checkEdit_Chart_Totalizador_Linha.Name = "checkEdit_Chart_Totalizador_Linha";
            this.checkEdit_Chart_Totalizador_Linha.Properties.Caption = "Exibir Totalizador de Linha";
            this.checkEdit_Chart_Totalizador_Linha.Size = new System.Drawing.Size(156, 19);
            this.checkEdit_Chart_Totalizador_Linha.TabIndex = 18;
            // 
            // checkEdit_Chart_Selecao
            // 
            this.checkEdit_Chart_Selecao.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_Chart_Selecao.Location = new System.Drawing.Point(549, 2);
            this.checkEdit_Chart_Selecao.Name = "checkEdit_Chart_Selecao";
            this.checkEdit_Chart_Selecao.Properties.Caption = "Gráfico Somente da Seleção";
            this.checkEdit_Chart_Selecao.Size = new System.Drawing.Size(162, 19);
            this.checkEdit_Chart_Selecao.TabIndex = 16;
            // 
            // checkEdit_Chart_Series
            // 
            this.checkEdit_Chart_Series.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_Chart_Series.Location = new System.Drawing.Point(352, 2);
            this.checkEdit_Chart_Series.Name = "checkEdit_Chart_Series";
            this.checkEdit_Chart_Series.Properties.Caption = "Inverter Linha x Coluna na Legenda";
            this.checkEdit_Chart_Series.Size = new System.Drawing.Size(197, 19);
            this.checkEdit_Chart_Series.TabIndex = 19;
            // 
            // checkEdit_Exibir_Chart
            // 
            this.checkEdit_Exibir_Chart.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkEdit_Exibir_Chart.EditValue = false;
            this.checkEdit_Exibir_Chart.Location = new System.Drawing.Point(133, 2);
            this.checkEdit_Exibir_Chart.Name = "checkEdit_Exibir_Chart";
            this.checkEdit_Exibir_Chart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.checkEdit_Exibir_Chart.Properties.Appearance.Options.UseFont = true;
            this.checkEdit_Exibir_Chart.Properties.Caption = "Exibir Gráfico Dinâmico no Rodapé";
            this.checkEdit_Exibir_Chart.Size = new System.Drawing.Size(219, 19);
            this.checkEdit_Exibir_Chart.TabIndex = 20;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelControl2.Location = new System.Drawing.Point(2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(131, 19);
            this.labelControl2.TabIndex = 25;
            this.labelControl2.Text = "OPÇÕES DE GRÁFICO:";
            // 
            // xtraTabPage_Chart
            // 
            this.xtraTabPage_Chart.Controls.Add(this.uscConsulta_Pivot_Grafico_Consulta);
            this.xtraTabPage_Chart.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("xtraTabPage_Chart.ImageOptions.SvgImage")));
            this.xtraTabPage_Chart.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.xtraTabPage_Chart.Name = "xtraTabPage_Chart";
            this.xtraTabPage_Chart.Size = new System.Drawing.Size(995, 451);
            this.xtraTabPage_Chart.Text = "Gráfico";
            // 
            // uscConsulta_Pivot_Grafico_Consulta
            // 
            this.uscConsulta_Pivot_Grafico_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscConsulta_Pivot_Grafico_Consulta.Location = new System.Drawing.Point(0, 0);
            this.uscConsulta_Pivot_Grafico_Consulta.Name = "uscConsulta_Pivot_Grafico_Consulta";
            this.uscConsulta_Pivot_Grafico_Consulta.Size = new System.Drawing.Size(995, 451);
            this.uscConsulta_Pivot_Grafico_Consulta.TabIndex = 0;
            // 
            // CALTARIXPivotTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Consulta);
            this.Name = "CALTARIXPivotTable";
            this.Size = new System.Drawing.Size(997, 479);
            this.Load += new System.EventHandler(this.uscConsulta_Pivot_Completo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Consulta)).EndInit();
            this.xtraTabControl_Consulta.ResumeLayout(false);
            this.xtraTabPage_Grid.ResumeLayout(false);
            this.xtraTabPage_Pivot.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowRowGrandTotals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowRowTotals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowColumnGrandTotals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_ShowColumnTotals.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Chart)).EndInit();
            this.panelControl_Opcoes_Chart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Totalizador_Coluna.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Totalizador_Linha.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Selecao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Chart_Series.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit_Exibir_Chart.Properties)).EndInit();
            this.xtraTabPage_Chart.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Consulta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pivot;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Chart;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Grid;
        private uscConsulta_Pivot_Tabela_Dinamica uscConsulta_Pivot_Tabela_Dinamica_Consulta;
        private uscConsulta_Pivot_Grafico uscConsulta_Pivot_Grafico_Consulta;
        private uscConsulta_Pivot_Fonte_Dados uscConsulta_Pivot_Fonte_Dados_Consulta;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Chart;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Selecao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Totalizador_Coluna;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Totalizador_Linha;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Series;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Chart;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowColumnTotals;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowColumnGrandTotals;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowRowTotals;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowRowGrandTotals;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
