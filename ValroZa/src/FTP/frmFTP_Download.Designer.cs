namespace ValroZa.FTP
{
    partial class frmFTP_Download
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFTP_Download));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.stepProgressBar = new DevExpress.XtraEditors.StepProgressBar();
            this.stepProgressBarItem1 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepProgressBarItem2 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepProgressBarItem3 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.stepProgressBarItem4 = new DevExpress.XtraEditors.StepProgressBarItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            this.memoEdit_Status = new DevExpress.XtraEditors.MemoEdit();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItem_Status = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.caltarixFtp = new BriveVan.Componentes.CALTARIXFtp.CALTARIXFtp(this.components);
            this.simpleButton_CancelarDownload = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stepProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Status.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Status)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.stepProgressBar);
            this.layoutControl1.Controls.Add(this.panelControl1);
            this.layoutControl1.Controls.Add(this.memoEdit_Status);
            this.layoutControl1.Controls.Add(this.progressBarControl);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(882, 40, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(938, 586);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // stepProgressBar
            // 
            this.stepProgressBar.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.stepProgressBar.ItemOptions.Indicator.ActiveStateImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stepProgressBar.ItemOptions.Indicator.ActiveStateImageOptions.SvgImage")));
            this.stepProgressBar.ItemOptions.Indicator.ActiveStateImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.stepProgressBar.ItemOptions.Indicator.InactiveStateImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("stepProgressBar.ItemOptions.Indicator.InactiveStateImageOptions.SvgImage")));
            this.stepProgressBar.Items.AddRange(new DevExpress.XtraEditors.StepProgressBarItem[] {
            this.stepProgressBarItem1,
            this.stepProgressBarItem2,
            this.stepProgressBarItem3,
            this.stepProgressBarItem4});
            this.stepProgressBar.Location = new System.Drawing.Point(9, 9);
            this.stepProgressBar.Name = "stepProgressBar";
            this.stepProgressBar.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.stepProgressBar.SelectedItemIndex = 1;
            this.stepProgressBar.Size = new System.Drawing.Size(278, 568);
            this.stepProgressBar.StyleController = this.layoutControl1;
            this.stepProgressBar.TabIndex = 10;
            // 
            // stepProgressBarItem1
            // 
            this.stepProgressBarItem1.ContentBlock1.Caption = "Block1 Caption";
            this.stepProgressBarItem1.ContentBlock1.Description = "Block1 Description";
            this.stepProgressBarItem1.ContentBlock2.Caption = "Block2 Caption";
            this.stepProgressBarItem1.ContentBlock2.Description = "Block2 Description";
            this.stepProgressBarItem1.Name = "stepProgressBarItem1";
            this.stepProgressBarItem1.State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
            // 
            // stepProgressBarItem2
            // 
            this.stepProgressBarItem2.ContentBlock2.Caption = "Item2";
            this.stepProgressBarItem2.Name = "stepProgressBarItem2";
            this.stepProgressBarItem2.State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
            // 
            // stepProgressBarItem3
            // 
            this.stepProgressBarItem3.ContentBlock2.Caption = "Item3";
            this.stepProgressBarItem3.Name = "stepProgressBarItem3";
            // 
            // stepProgressBarItem4
            // 
            this.stepProgressBarItem4.ContentBlock2.Caption = "Item4";
            this.stepProgressBarItem4.Name = "stepProgressBarItem4";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl1.Controls.Add(this.simpleButton_Fechar);
            this.panelControl1.Location = new System.Drawing.Point(291, 535);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(638, 42);
            this.panelControl1.TabIndex = 7;
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_CancelarDownload.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(389, 3);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(130, 36);
            this.simpleButton_Cancelar.TabIndex = 0;
            this.simpleButton_Cancelar.Text = "Cancelar Download";
            // 
            // simpleButton_Fechar
            // 
            this.simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_Fechar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Fechar.ImageOptions.SvgImage")));
            this.simpleButton_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Fechar.Location = new System.Drawing.Point(525, 3);
            this.simpleButton_Fechar.Name = "simpleButton_Fechar";
            this.simpleButton_Fechar.Size = new System.Drawing.Size(108, 36);
            this.simpleButton_Fechar.TabIndex = 0;
            this.simpleButton_Fechar.Text = "&Fechar";
            // 
            // memoEdit_Status
            // 
            this.memoEdit_Status.Location = new System.Drawing.Point(291, 9);
            this.memoEdit_Status.Name = "memoEdit_Status";
            this.memoEdit_Status.Size = new System.Drawing.Size(638, 483);
            this.memoEdit_Status.StyleController = this.layoutControl1;
            this.memoEdit_Status.TabIndex = 6;
            // 
            // progressBarControl
            // 
            this.progressBarControl.Location = new System.Drawing.Point(291, 496);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(638, 18);
            this.progressBarControl.StyleController = this.layoutControl1;
            this.progressBarControl.TabIndex = 5;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.simpleLabelItem_Status,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem5});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(7, 7, 7, 7);
            this.Root.Size = new System.Drawing.Size(938, 586);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.progressBarControl;
            this.layoutControlItem2.Location = new System.Drawing.Point(282, 487);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 22);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(54, 22);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(642, 22);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // simpleLabelItem_Status
            // 
            this.simpleLabelItem_Status.AllowHotTrack = false;
            this.simpleLabelItem_Status.Location = new System.Drawing.Point(282, 509);
            this.simpleLabelItem_Status.Name = "simpleLabelItem_Status";
            this.simpleLabelItem_Status.Size = new System.Drawing.Size(642, 17);
            this.simpleLabelItem_Status.Text = "Aguardando...";
            this.simpleLabelItem_Status.TextSize = new System.Drawing.Size(71, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.memoEdit_Status;
            this.layoutControlItem3.Location = new System.Drawing.Point(282, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(642, 487);
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.panelControl1;
            this.layoutControlItem1.Location = new System.Drawing.Point(282, 526);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 46);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(5, 46);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(642, 46);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.stepProgressBar;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(282, 0);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(282, 445);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(282, 572);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // caltarixFtp
            // 
            this.caltarixFtp.Host = "";
            this.caltarixFtp.Local_Atual = "/";
            this.caltarixFtp.Pass = "";
            this.caltarixFtp.User = "";
            // 
            // simpleButton_CancelarDownload
            // 
            this.simpleButton_CancelarDownload.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.simpleButton_CancelarDownload.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_CancelarDownload.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_CancelarDownload.ImageOptions.SvgImage1")));
            this.simpleButton_CancelarDownload.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_CancelarDownload.Location = new System.Drawing.Point(389, 3);
            this.simpleButton_CancelarDownload.Name = "simpleButton_CancelarDownload";
            this.simpleButton_CancelarDownload.Size = new System.Drawing.Size(130, 36);
            this.simpleButton_CancelarDownload.TabIndex = 0;
            this.simpleButton_CancelarDownload.Text = "Cancelar Download";
            // 
            // frmFTP_Download
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(938, 586);
            this.Controls.Add(this.layoutControl1);
            this.IconOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("frmFTP_Download.IconOptions.SvgImage")));
            this.Name = "frmFTP_Download";
            this.Text = "Download";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.stepProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Status.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItem_Status)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem_Status;
        private BriveVan.Componentes.CALTARIXFtp.CALTARIXFtp caltarixFtp;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Status;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.StepProgressBar stepProgressBar;
        private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem1;
        private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem2;
        private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem3;
        private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraEditors.SimpleButton simpleButton_CancelarDownload;
    }
}
