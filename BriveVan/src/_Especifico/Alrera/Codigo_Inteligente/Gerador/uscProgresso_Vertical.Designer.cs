namespace BriveVan._Especifico.Alrera.Codigo_Inteligente.Gerador
{
	partial class uscProgresso_Vertical
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProgresso_Vertical));
			stepProgressBar = new DevExpress.XtraEditors.StepProgressBar();
			stepProgressBarItem1 = new DevExpress.XtraEditors.StepProgressBarItem();
			stepProgressBarItem2 = new DevExpress.XtraEditors.StepProgressBarItem();
			stepProgressBarItem3 = new DevExpress.XtraEditors.StepProgressBarItem();
			stepProgressBarItem4 = new DevExpress.XtraEditors.StepProgressBarItem();
			labelControl_TAG = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)stepProgressBar).BeginInit();
			SuspendLayout();
			// 
			// stepProgressBar
			// 
			stepProgressBar.ContentAlignment = System.Drawing.ContentAlignment.MiddleCenter;
			stepProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
			stepProgressBar.ItemOptions.Indicator.ActiveStateImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("stepProgressBar.ItemOptions.Indicator.ActiveStateImageOptions.SvgImage");
			stepProgressBar.ItemOptions.Indicator.ActiveStateImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
			stepProgressBar.ItemOptions.Indicator.InactiveStateImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("stepProgressBar.ItemOptions.Indicator.InactiveStateImageOptions.SvgImage");
			stepProgressBar.Items.AddRange(new DevExpress.XtraEditors.StepProgressBarItem[]
			{
				stepProgressBarItem1,
				stepProgressBarItem2,
				stepProgressBarItem3,
				stepProgressBarItem4
			});
			stepProgressBar.Location = new System.Drawing.Point(0, 13);
			stepProgressBar.Name = "stepProgressBar";
			stepProgressBar.Orientation = System.Windows.Forms.Orientation.Vertical;
			stepProgressBar.SelectedItemIndex = 1;
			stepProgressBar.Size = new System.Drawing.Size(288, 428);
			stepProgressBar.TabIndex = 6;
			// 
			// stepProgressBarItem1
			// 
			stepProgressBarItem1.ContentBlock1.Caption = "Block1 Caption";
			stepProgressBarItem1.ContentBlock1.Description = "Block1 Description";
			stepProgressBarItem1.ContentBlock2.Caption = "Block2 Caption";
			stepProgressBarItem1.ContentBlock2.Description = "Block2 Description";
			stepProgressBarItem1.Name = "stepProgressBarItem1";
			stepProgressBarItem1.State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
			// 
			// stepProgressBarItem2
			// 
			stepProgressBarItem2.ContentBlock2.Caption = "Item2";
			stepProgressBarItem2.Name = "stepProgressBarItem2";
			stepProgressBarItem2.State = DevExpress.XtraEditors.StepProgressBarItemState.Active;
			// 
			// stepProgressBarItem3
			// 
			stepProgressBarItem3.ContentBlock2.Caption = "Item3";
			stepProgressBarItem3.Name = "stepProgressBarItem3";
			// 
			// stepProgressBarItem4
			// 
			stepProgressBarItem4.ContentBlock2.Caption = "Item4";
			stepProgressBarItem4.Name = "stepProgressBarItem4";
			// 
			// labelControl_TAG
			// 
			labelControl_TAG.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			labelControl_TAG.Appearance.Options.UseFont = true;
			labelControl_TAG.Appearance.Options.UseTextOptions = true;
			labelControl_TAG.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			labelControl_TAG.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			labelControl_TAG.Dock = System.Windows.Forms.DockStyle.Top;
			labelControl_TAG.Location = new System.Drawing.Point(0, 0);
			labelControl_TAG.Name = "labelControl_TAG";
			labelControl_TAG.Size = new System.Drawing.Size(288, 13);
			labelControl_TAG.TabIndex = 8;
			labelControl_TAG.Text = "##########";
			// 
			// uscProgresso_Vertical
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(stepProgressBar);
			Controls.Add(labelControl_TAG);
			Name = "uscProgresso_Vertical";
			Size = new System.Drawing.Size(288, 441);
			((System.ComponentModel.ISupportInitialize)stepProgressBar).EndInit();
			ResumeLayout(false);
		}

		#endregion

		private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem1;
		private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem2;
		private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem3;
		private DevExpress.XtraEditors.StepProgressBarItem stepProgressBarItem4;
		private DevExpress.XtraEditors.StepProgressBar stepProgressBar;
		private DevExpress.XtraEditors.LabelControl labelControl_TAG;
	}
}
