namespace BriveVan.Consultas.Central_Informacoes
{
    partial class uscInfo_Contexto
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Contexto));
            this.simpleButton_Atualizar = new DevExpress.XtraEditors.SimpleButton();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.caltarixFiltro_Filial = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // simpleButton_Atualizar
            // 
            this.simpleButton_Atualizar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage")));
            this.simpleButton_Atualizar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Atualizar.Location = new System.Drawing.Point(647, 0);
            this.simpleButton_Atualizar.Name = "simpleButton_Atualizar";
            this.simpleButton_Atualizar.Size = new System.Drawing.Size(116, 27);
            this.simpleButton_Atualizar.TabIndex = 3;
            this.simpleButton_Atualizar.Text = "Atualizar";
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.Location = new System.Drawing.Point(48, 5);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(203, 20);
            this.caltarixPeriodo.TabIndex = 4;
            // 
            // caltarixFiltro_Filial
            // 
            this.caltarixFiltro_Filial.Filial = null;
            this.caltarixFiltro_Filial.Location = new System.Drawing.Point(299, 4);
            this.caltarixFiltro_Filial.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial.Name = "caltarixFiltro_Filial";
            this.caltarixFiltro_Filial.Size = new System.Drawing.Size(340, 20);
            this.caltarixFiltro_Filial.TabIndex = 5;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 8);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(40, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "Período:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(270, 7);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(24, 13);
            this.labelControl2.TabIndex = 7;
            this.labelControl2.Text = "Filial:";
            // 
            // uscInfo_Contexto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.caltarixFiltro_Filial);
            this.Controls.Add(this.caltarixPeriodo);
            this.Controls.Add(this.simpleButton_Atualizar);
            this.Name = "uscInfo_Contexto";
            this.Size = new System.Drawing.Size(1100, 30);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
    }
}
