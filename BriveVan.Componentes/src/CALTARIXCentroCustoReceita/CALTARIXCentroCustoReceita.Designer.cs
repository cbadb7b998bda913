namespace BriveVan.Componentes.CALTARIXCentroCustoReceita
{
    partial class CALTARIXCentroCustoReceita
    {
        /// <summary> 
        /// Variável de designer necessária.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Limpar os recursos que estão sendo usados.
        /// </summary>
        /// <param name="disposing">true se recursos gerenciados devem ser descartados; caso contrário, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary> 
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CALTARIXCentroCustoReceita));
            simpleButton_Ratear = new DevExpress.XtraEditors.SimpleButton();
            comboBoxEdit_Centro_Custo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Centro_Custo.Properties).BeginInit();
            SuspendLayout();
            // 
            // simpleButton_Ratear
            // 
            simpleButton_Ratear.Dock = System.Windows.Forms.DockStyle.Right;
            simpleButton_Ratear.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            simpleButton_Ratear.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Ratear.ImageOptions.SvgImage");
            simpleButton_Ratear.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            simpleButton_Ratear.Location = new System.Drawing.Point(323, 0);
            simpleButton_Ratear.Margin = new System.Windows.Forms.Padding(2);
            simpleButton_Ratear.Name = "simpleButton_Ratear";
            simpleButton_Ratear.Size = new System.Drawing.Size(72, 75);
            simpleButton_Ratear.TabIndex = 1;
            simpleButton_Ratear.Text = "Ratear";
            simpleButton_Ratear.ToolTip = "Procurar Tipos de Movimento";
            // 
            // comboBoxEdit_Centro_Custo
            // 
            comboBoxEdit_Centro_Custo.Dock = System.Windows.Forms.DockStyle.Top;
            comboBoxEdit_Centro_Custo.Location = new System.Drawing.Point(0, 0);
            comboBoxEdit_Centro_Custo.Name = "comboBoxEdit_Centro_Custo";
            comboBoxEdit_Centro_Custo.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            comboBoxEdit_Centro_Custo.Properties.Appearance.Options.UseFont = true;
            comboBoxEdit_Centro_Custo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Centro_Custo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            comboBoxEdit_Centro_Custo.Size = new System.Drawing.Size(323, 20);
            comboBoxEdit_Centro_Custo.TabIndex = 3;
            // 
            // CALTARIXCentroCustoReceita
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(comboBoxEdit_Centro_Custo);
            Controls.Add(simpleButton_Ratear);
            Margin = new System.Windows.Forms.Padding(2);
            Name = "CALTARIXCentroCustoReceita";
            Size = new System.Drawing.Size(395, 75);
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Centro_Custo.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton_Ratear;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Centro_Custo;
    }
}
