namespace BriveVan.Faturamento.Manutencao_Notas
{
    partial class uscManutencao_Nota_Propria_Pontualidade_Chart_Barras
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            chartControl_Consulta = new DevExpress.XtraCharts.ChartControl();
            panelControl_Opcoes = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            comboBoxEdit_Layout = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)chartControl_Consulta).BeginInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes).BeginInit();
            panelControl_Opcoes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).BeginInit();
            SuspendLayout();
            // 
            // xtraUserControl_Filtros
            // 
            xtraUserControl_Filtros.Dock = System.Windows.Forms.DockStyle.Top;
            xtraUserControl_Filtros.Location = new System.Drawing.Point(0, 0);
            xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            xtraUserControl_Filtros.Size = new System.Drawing.Size(1165, 185);
            xtraUserControl_Filtros.TabIndex = 8;
            // 
            // chartControl_Consulta
            // 
            chartControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
            chartControl_Consulta.Legend.Name = "Default Legend";
            chartControl_Consulta.Location = new System.Drawing.Point(0, 223);
            chartControl_Consulta.Name = "chartControl_Consulta";
            chartControl_Consulta.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            chartControl_Consulta.Size = new System.Drawing.Size(1165, 390);
            chartControl_Consulta.TabIndex = 9;
            // 
            // panelControl_Opcoes
            // 
            panelControl_Opcoes.Controls.Add(labelControl1);
            panelControl_Opcoes.Controls.Add(comboBoxEdit_Layout);
            panelControl_Opcoes.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl_Opcoes.Location = new System.Drawing.Point(0, 185);
            panelControl_Opcoes.Name = "panelControl_Opcoes";
            panelControl_Opcoes.Size = new System.Drawing.Size(1165, 38);
            panelControl_Opcoes.TabIndex = 10;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl1.Appearance.Options.UseFont = true;
            labelControl1.Location = new System.Drawing.Point(5, 13);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(108, 13);
            labelControl1.TabIndex = 1;
            labelControl1.Text = "Layout de Exibição:";
            // 
            // comboBoxEdit_Layout
            // 
            comboBoxEdit_Layout.Location = new System.Drawing.Point(121, 9);
            comboBoxEdit_Layout.Name = "comboBoxEdit_Layout";
            comboBoxEdit_Layout.Properties.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            comboBoxEdit_Layout.Properties.Appearance.Options.UseBackColor = true;
            comboBoxEdit_Layout.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Layout.Size = new System.Drawing.Size(457, 20);
            comboBoxEdit_Layout.TabIndex = 0;
            // 
            // uscManutencao_Nota_Propria_Pontualidade_Chart_Barras
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(chartControl_Consulta);
            Controls.Add(panelControl_Opcoes);
            Controls.Add(xtraUserControl_Filtros);
            Name = "uscManutencao_Nota_Propria_Pontualidade_Chart_Barras";
            Size = new System.Drawing.Size(1165, 613);
            ((System.ComponentModel.ISupportInitialize)chartControl_Consulta).EndInit();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes).EndInit();
            panelControl_Opcoes.ResumeLayout(false);
            panelControl_Opcoes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Layout.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.XtraCharts.ChartControl chartControl_Consulta;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Layout;
    }
}
