using System;

namespace BriveVan.Componentes.CALTARIXPivotTable
{
    partial class CALTARIXPivotTable
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes do Windows Forms

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXPivotTable));
            xtraTabControl_Consulta = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Grid = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Pivot = new DevExpress.XtraTab.XtraTabPage();
            xtraTabPage_Chart = new DevExpress.XtraTab.XtraTabPage();
            uscConsulta_Pivot_Tabela_Dinamica_Consulta = new uscConsulta_Pivot_Tabela_Dinamica();
            panelControl_Opcoes_Chart = new DevExpress.XtraEditors.PanelControl();
            checkEdit_Chart_Totalizador_Coluna = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Chart_Totalizador_Linha = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Chart_Selecao = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Chart_Series = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Exibir_Chart = new DevExpress.XtraEditors.CheckEdit();
            uscConsulta_Pivot_Grafico_Consulta = new uscConsulta_Pivot_Grafico();
            uscConsulta_Pivot_Fonte_Dados_Consulta = new uscConsulta_Pivot_Fonte_Dados();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            checkEdit_ShowRowGrandTotals = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ShowRowTotals = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ShowColumnGrandTotals = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ShowColumnTotals = new DevExpress.XtraEditors.CheckEdit();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Consulta).BeginInit();
            xtraTabControl_Consulta.SuspendLayout();
            xtraTabPage_Grid.SuspendLayout();
            xtraTabPage_Pivot.SuspendLayout();
            xtraTabPage_Chart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Chart).BeginInit();
            panelControl_Opcoes_Chart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Totalizador_Coluna.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Totalizador_Linha.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Selecao.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Series.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Exibir_Chart.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowRowGrandTotals.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowRowTotals.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowColumnGrandTotals.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowColumnTotals.Properties).BeginInit();
            SuspendLayout();
            // 
            // xtraTabControl_Consulta
            // 
            xtraTabControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl_Consulta.Location = new System.Drawing.Point(0, 0);
            xtraTabControl_Consulta.Name = "xtraTabControl_Consulta";
            xtraTabControl_Consulta.SelectedTabPage = xtraTabPage_Grid;
            xtraTabControl_Consulta.ShowTabHeader = DevExpress.Utils.DefaultBoolean.True;
            xtraTabControl_Consulta.Size = new System.Drawing.Size(997, 479);
            xtraTabControl_Consulta.TabIndex = 0;
            xtraTabControl_Consulta.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Grid, xtraTabPage_Pivot, xtraTabPage_Chart });
            // 
            // xtraTabPage_Grid
            // 
            xtraTabPage_Grid.Controls.Add(uscConsulta_Pivot_Fonte_Dados_Consulta);
            xtraTabPage_Grid.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Grid.ImageOptions.SvgImage");
            xtraTabPage_Grid.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            xtraTabPage_Grid.Name = "xtraTabPage_Grid";
            xtraTabPage_Grid.Size = new System.Drawing.Size(995, 451);
            xtraTabPage_Grid.Text = "Grid de Dados";
            // 
            // xtraTabPage_Pivot
            // 
            xtraTabPage_Pivot.Controls.Add(uscConsulta_Pivot_Tabela_Dinamica_Consulta);
            xtraTabPage_Pivot.Controls.Add(panelControl1);
            xtraTabPage_Pivot.Controls.Add(panelControl_Opcoes_Chart);
            xtraTabPage_Pivot.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Pivot.ImageOptions.SvgImage");
            xtraTabPage_Pivot.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            xtraTabPage_Pivot.Name = "xtraTabPage_Pivot";
            xtraTabPage_Pivot.Size = new System.Drawing.Size(995, 451);
            xtraTabPage_Pivot.Text = "Tabela Dinâmica";
            // 
            // xtraTabPage_Chart
            // 
            xtraTabPage_Chart.Controls.Add(uscConsulta_Pivot_Grafico_Consulta);
            xtraTabPage_Chart.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Chart.ImageOptions.SvgImage");
            xtraTabPage_Chart.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            xtraTabPage_Chart.Name = "xtraTabPage_Chart";
            xtraTabPage_Chart.Size = new System.Drawing.Size(995, 451);
            xtraTabPage_Chart.Text = "Gráfico";
            // 
            // uscConsulta_Pivot_Tabela_Dinamica_Consulta
            // 
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.Location = new System.Drawing.Point(0, 46);
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.Name = "uscConsulta_Pivot_Tabela_Dinamica_Consulta";
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.Size = new System.Drawing.Size(995, 405);
            uscConsulta_Pivot_Tabela_Dinamica_Consulta.TabIndex = 0;
            // 
            // panelControl_Opcoes_Chart
            // 
            panelControl_Opcoes_Chart.Controls.Add(checkEdit_Chart_Totalizador_Coluna);
            panelControl_Opcoes_Chart.Controls.Add(checkEdit_Chart_Totalizador_Linha);
            panelControl_Opcoes_Chart.Controls.Add(checkEdit_Chart_Selecao);
            panelControl_Opcoes_Chart.Controls.Add(checkEdit_Chart_Series);
            panelControl_Opcoes_Chart.Controls.Add(checkEdit_Exibir_Chart);
            panelControl_Opcoes_Chart.Controls.Add(labelControl2);
            panelControl_Opcoes_Chart.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes_Chart.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Chart.Name = "panelControl_Opcoes_Chart";
            panelControl_Opcoes_Chart.Size = new System.Drawing.Size(995, 23);
            panelControl_Opcoes_Chart.TabIndex = 1;
            // 
            // checkEdit_Chart_Totalizador_Coluna
            // 
            checkEdit_Chart_Totalizador_Coluna.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_Chart_Totalizador_Coluna.EditValue = true;
            checkEdit_Chart_Totalizador_Coluna.Location = new System.Drawing.Point(867, 2);
            checkEdit_Chart_Totalizador_Coluna.Name = "checkEdit_Chart_Totalizador_Coluna";
            checkEdit_Chart_Totalizador_Coluna.Properties.Caption = "Exibir Totalizador de Coluna";
            checkEdit_Chart_Totalizador_Coluna.Size = new System.Drawing.Size(154, 19);
            checkEdit_Chart_Totalizador_Coluna.TabIndex = 17;
            // 
            // checkEdit_Chart_Totalizador_Linha
            // 
            checkEdit_Chart_Totalizador_Linha.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_Chart_Totalizador_Linha.EditValue = true;
            checkEdit_Chart_Totalizador_Linha.Location = new System.Drawing.Point(711, 2);
            checkEdit_Chart_Totalizador_Linha.Name = "checkEdit_Chart_Totalizador_Linha";
            checkEdit_Chart_Totalizador_Linha.Properties.Caption = "Exibir Totalizador de Linha";
            checkEdit_Chart_Totalizador_Linha.Size = new System.Drawing.Size(156, 19);
            checkEdit_Chart_Totalizador_Linha.TabIndex = 18;
            // 
            // checkEdit_Chart_Selecao
            // 
            checkEdit_Chart_Selecao.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_Chart_Selecao.Location = new System.Drawing.Point(549, 2);
            checkEdit_Chart_Selecao.Name = "checkEdit_Chart_Selecao";
            checkEdit_Chart_Selecao.Properties.Caption = "Gráfico Somente da Seleção";
            checkEdit_Chart_Selecao.Size = new System.Drawing.Size(162, 19);
            checkEdit_Chart_Selecao.TabIndex = 16;
            // 
            // checkEdit_Chart_Series
            // 
            checkEdit_Chart_Series.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_Chart_Series.Location = new System.Drawing.Point(352, 2);
            checkEdit_Chart_Series.Name = "checkEdit_Chart_Series";
            checkEdit_Chart_Series.Properties.Caption = "Inverter Linha x Coluna na Legenda";
            checkEdit_Chart_Series.Size = new System.Drawing.Size(197, 19);
            checkEdit_Chart_Series.TabIndex = 19;
            // 
            // checkEdit_Exibir_Chart
            // 
            checkEdit_Exibir_Chart.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_Exibir_Chart.EditValue = false;
            checkEdit_Exibir_Chart.Location = new System.Drawing.Point(133, 2);
            checkEdit_Exibir_Chart.Name = "checkEdit_Exibir_Chart";
            checkEdit_Exibir_Chart.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            checkEdit_Exibir_Chart.Properties.Appearance.Options.UseFont = true;
            checkEdit_Exibir_Chart.Properties.Caption = "Exibir Gráfico Dinâmico no Rodapé";
            checkEdit_Exibir_Chart.Size = new System.Drawing.Size(219, 19);
            checkEdit_Exibir_Chart.TabIndex = 20;
            // 
            // uscConsulta_Pivot_Grafico_Consulta
            // 
            uscConsulta_Pivot_Grafico_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            uscConsulta_Pivot_Grafico_Consulta.Location = new System.Drawing.Point(0, 0);
            uscConsulta_Pivot_Grafico_Consulta.Name = "uscConsulta_Pivot_Grafico_Consulta";
            uscConsulta_Pivot_Grafico_Consulta.Size = new System.Drawing.Size(995, 451);
            uscConsulta_Pivot_Grafico_Consulta.TabIndex = 0;
            // 
            // uscConsulta_Pivot_Fonte_Dados_Consulta
            // 
            uscConsulta_Pivot_Fonte_Dados_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            uscConsulta_Pivot_Fonte_Dados_Consulta.Location = new System.Drawing.Point(0, 0);
            uscConsulta_Pivot_Fonte_Dados_Consulta.Name = "uscConsulta_Pivot_Fonte_Dados_Consulta";
            uscConsulta_Pivot_Fonte_Dados_Consulta.Size = new System.Drawing.Size(995, 451);
            uscConsulta_Pivot_Fonte_Dados_Consulta.TabIndex = 0;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(checkEdit_ShowRowGrandTotals);
            panelControl1.Controls.Add(checkEdit_ShowRowTotals);
            panelControl1.Controls.Add(checkEdit_ShowColumnGrandTotals);
            panelControl1.Controls.Add(checkEdit_ShowColumnTotals);
            panelControl1.Controls.Add(labelControl1);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 23);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(995, 23);
            panelControl1.TabIndex = 2;
            // 
            // checkEdit_ShowRowGrandTotals
            // 
            checkEdit_ShowRowGrandTotals.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_ShowRowGrandTotals.EditValue = true;
            checkEdit_ShowRowGrandTotals.Location = new System.Drawing.Point(605, 2);
            checkEdit_ShowRowGrandTotals.Name = "checkEdit_ShowRowGrandTotals";
            checkEdit_ShowRowGrandTotals.Properties.Caption = "Exibir Total Geral de Linha";
            checkEdit_ShowRowGrandTotals.Size = new System.Drawing.Size(159, 19);
            checkEdit_ShowRowGrandTotals.TabIndex = 23;
            // 
            // checkEdit_ShowRowTotals
            // 
            checkEdit_ShowRowTotals.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_ShowRowTotals.EditValue = true;
            checkEdit_ShowRowTotals.Location = new System.Drawing.Point(455, 2);
            checkEdit_ShowRowTotals.Name = "checkEdit_ShowRowTotals";
            checkEdit_ShowRowTotals.Properties.Caption = "Exibir SubTotal de Linha";
            checkEdit_ShowRowTotals.Size = new System.Drawing.Size(150, 19);
            checkEdit_ShowRowTotals.TabIndex = 22;
            // 
            // checkEdit_ShowColumnGrandTotals
            // 
            checkEdit_ShowColumnGrandTotals.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_ShowColumnGrandTotals.EditValue = true;
            checkEdit_ShowColumnGrandTotals.Location = new System.Drawing.Point(288, 2);
            checkEdit_ShowColumnGrandTotals.Name = "checkEdit_ShowColumnGrandTotals";
            checkEdit_ShowColumnGrandTotals.Properties.Caption = "Exibir Total Geral de Coluna";
            checkEdit_ShowColumnGrandTotals.Size = new System.Drawing.Size(167, 19);
            checkEdit_ShowColumnGrandTotals.TabIndex = 21;
            // 
            // checkEdit_ShowColumnTotals
            // 
            checkEdit_ShowColumnTotals.Dock = System.Windows.Forms.DockStyle.Left;
            checkEdit_ShowColumnTotals.EditValue = true;
            checkEdit_ShowColumnTotals.Location = new System.Drawing.Point(133, 2);
            checkEdit_ShowColumnTotals.Name = "checkEdit_ShowColumnTotals";
            checkEdit_ShowColumnTotals.Properties.Caption = "Exibir SubTotal de Coluna";
            checkEdit_ShowColumnTotals.Size = new System.Drawing.Size(155, 19);
            checkEdit_ShowColumnTotals.TabIndex = 20;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl1.Dock = System.Windows.Forms.DockStyle.Left;
            labelControl1.Location = new System.Drawing.Point(2, 2);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(131, 19);
            labelControl1.TabIndex = 24;
            labelControl1.Text = "OPÇÕES DE TABELA:";
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl2.Appearance.Options.UseFont = true;
            labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            labelControl2.Dock = System.Windows.Forms.DockStyle.Left;
            labelControl2.Location = new System.Drawing.Point(2, 2);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(131, 19);
            labelControl2.TabIndex = 25;
            labelControl2.Text = "OPÇÕES DE GRÁFICO:";
            // 
            // CALTARIXPivotTable
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(xtraTabControl_Consulta);
            Name = "CALTARIXPivotTable";
            Size = new System.Drawing.Size(997, 479);
            Load += new EventHandler(uscConsulta_Pivot_Completo_Load);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl_Consulta).EndInit();
            xtraTabControl_Consulta.ResumeLayout(false);
            xtraTabPage_Grid.ResumeLayout(false);
            xtraTabPage_Pivot.ResumeLayout(false);
            xtraTabPage_Chart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Chart).EndInit();
            panelControl_Opcoes_Chart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Totalizador_Coluna.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Totalizador_Linha.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Selecao.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Chart_Series.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Exibir_Chart.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowRowGrandTotals.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowRowTotals.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowColumnGrandTotals.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ShowColumnTotals.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Consulta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Pivot;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Chart;
        private uscConsulta_Pivot_Tabela_Dinamica uscConsulta_Pivot_Tabela_Dinamica_Consulta;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Chart;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Selecao;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Totalizador_Coluna;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Totalizador_Linha;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Chart_Series;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Chart;
        private uscConsulta_Pivot_Grafico uscConsulta_Pivot_Grafico_Consulta;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Grid;
        private uscConsulta_Pivot_Fonte_Dados uscConsulta_Pivot_Fonte_Dados_Consulta;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowColumnTotals;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowColumnGrandTotals;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowRowTotals;
        private DevExpress.XtraEditors.CheckEdit checkEdit_ShowRowGrandTotals;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;

        public enum eTAB_Selecionado { TAB_PivotTable, TAB_Chart, TAB_Grid };
    }
}
