using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan.Componentes.Filtros
{
    partial class CALTARIXFiltro_CentroCustoReceita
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXFiltro_CentroCustoReceita));
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Centro_Custo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Centro_Custo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Buscar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Buscar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Buscar.Location = new System.Drawing.Point(323, 0);
            this.simpleButton_Buscar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(36, 75);
            this.simpleButton_Buscar.TabIndex = 1;
            this.simpleButton_Buscar.ToolTip = "Buscar";
            // 
            // comboBoxEdit_Centro_Custo
            // 
            this.comboBoxEdit_Centro_Custo.Dock = System.Windows.Forms.DockStyle.Top;
            this.comboBoxEdit_Centro_Custo.EditValue = "";
            this.comboBoxEdit_Centro_Custo.Location = new System.Drawing.Point(0, 0);
            this.comboBoxEdit_Centro_Custo.Name = "comboBoxEdit_Centro_Custo";
            this.comboBoxEdit_Centro_Custo.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxEdit_Centro_Custo.Properties.Appearance.Options.UseFont = true;
            this.comboBoxEdit_Centro_Custo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.comboBoxEdit_Centro_Custo.Properties.NullText = "<NENHUM CENTRO SELECIONADO>";
            this.comboBoxEdit_Centro_Custo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Centro_Custo.Size = new System.Drawing.Size(323, 20);
            this.comboBoxEdit_Centro_Custo.TabIndex = 3;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Limpar.ImageOptions.ImageToTextIndent = 0;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(359, 0);
            this.simpleButton_Limpar.Margin = new System.Windows.Forms.Padding(2);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(36, 75);
            this.simpleButton_Limpar.TabIndex = 4;
            this.simpleButton_Limpar.ToolTip = "Limpar";
            // 
            // CALTARIXFiltro_CentroCustoReceita
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.comboBoxEdit_Centro_Custo);
            this.Controls.Add(this.simpleButton_Buscar);
            this.Controls.Add(this.simpleButton_Limpar);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CALTARIXFiltro_CentroCustoReceita";
            this.Size = new System.Drawing.Size(395, 75);
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Centro_Custo.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Centro_Custo;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
    }
}
