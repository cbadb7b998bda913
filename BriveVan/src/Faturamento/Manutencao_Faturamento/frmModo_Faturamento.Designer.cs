using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
    partial class frmModo_Faturamento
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmModo_Faturamento));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButton_Separar = new DevExpress.XtraEditors.CheckButton();
            this.checkButton_Agrupar = new DevExpress.XtraEditors.CheckButton();
            this.labelControl_Info = new DevExpress.XtraEditors.LabelControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();

            this.layoutControl1.Controls.Add(this.checkButton_Separar);
            this.layoutControl1.Controls.Add(this.checkButton_Agrupar);
            this.layoutControl1.Controls.Add(this.labelControl_Info);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(807, 354, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(513, 175);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";

            this.checkButton_Separar.GroupIndex = 0;
            this.checkButton_Separar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.checkButton_Separar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Separar.ImageOptions.SvgImage")));
            this.checkButton_Separar.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.checkButton_Separar.Location = new System.Drawing.Point(258, 12);
            this.checkButton_Separar.Name = "checkButton_Separar";
            this.checkButton_Separar.Size = new System.Drawing.Size(243, 76);
            this.checkButton_Separar.StyleController = this.layoutControl1;
            this.checkButton_Separar.TabIndex = 23;
            this.checkButton_Separar.TabStop = false;
            this.checkButton_Separar.Text = "Faturar cada {0} INDIVIDUALMENTE";

            this.checkButton_Agrupar.GroupIndex = 0;
            this.checkButton_Agrupar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.checkButton_Agrupar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Agrupar.ImageOptions.SvgImage")));
            this.checkButton_Agrupar.ImageOptions.SvgImageSize = new System.Drawing.Size(32, 32);
            this.checkButton_Agrupar.Location = new System.Drawing.Point(12, 12);
            this.checkButton_Agrupar.Name = "checkButton_Agrupar";
            this.checkButton_Agrupar.Size = new System.Drawing.Size(242, 76);
            this.checkButton_Agrupar.StyleController = this.layoutControl1;
            this.checkButton_Agrupar.TabIndex = 22;
            this.checkButton_Agrupar.TabStop = false;
            this.checkButton_Agrupar.Text = "Agrupar os {0} em Nota Fiscal ÚNICA";

            this.labelControl_Info.Appearance.BackColor = System.Drawing.SystemColors.Info;
            this.labelControl_Info.Appearance.Options.UseBackColor = true;
            this.labelControl_Info.Appearance.Options.UseTextOptions = true;
            this.labelControl_Info.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControl_Info.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl_Info.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.labelControl_Info.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.labelControl_Info.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("labelControl_Info.ImageOptions.SvgImage")));
            this.labelControl_Info.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            this.labelControl_Info.Location = new System.Drawing.Point(12, 92);
            this.labelControl_Info.Name = "labelControl_Info";
            this.labelControl_Info.Size = new System.Drawing.Size(489, 71);
            this.labelControl_Info.StyleController = this.layoutControl1;
            this.labelControl_Info.TabIndex = 21;
            this.labelControl_Info.Text = "Selecione acima o modo de faturamento em grupo";

            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Size = new System.Drawing.Size(513, 175);
            this.Root.TextVisible = false;

            this.layoutControlItem2.Control = this.labelControl_Info;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 80);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(45, 40);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(493, 75);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextVisible = false;

            this.layoutControlItem3.Control = this.checkButton_Agrupar;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 80);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(207, 80);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(246, 80);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextVisible = false;

            this.layoutControlItem4.Control = this.checkButton_Separar;
            this.layoutControlItem4.Location = new System.Drawing.Point(246, 0);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(237, 80);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(247, 80);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextVisible = false;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(513, 175);
            this.Controls.Add(this.layoutControl1);
            this.Name = "frmModo_Faturamento";
            this.Text = "Modo de Faturamento | {0} {1} marcados";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.LabelControl labelControl_Info;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private CheckButton checkButton_Separar;
        private CheckButton checkButton_Agrupar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
