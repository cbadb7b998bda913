/*
 * Displays a fixed header for the free point-of-sale screen, arranged by a DevExpress layout
 * control. An SVG logo sits on the left, a bold underlined centered title in the middle and the
 * current branch's logo on the right. A large empty area fills the space below.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Frente_Loja
{
    public class uscFL_Livre : UserControl
    {
        private System.ComponentModel.IContainer components = null;
        public uscFL_Livre()
        {
            InitializeComponent();

            // Must run after InitializeComponent, which creates pictureBox_Logo.
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Read once at construction from the branch logged in at that moment, and not
            // refreshed afterwards.
            pictureBox_Logo.Image = Util.Logon.Filial_Atual.Logotipo;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Windows Form Designer

        private DevExpress.XtraEditors.SvgImageBox svgImageBox1;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Equal MinSize and MaxSize of 226x74 with Custom constraints pin this item, so the 222x70
        /// SVG box keeps its size when the control resizes.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private PictureBox pictureBox_Logo;
        /// <summary>
        /// Pinned at 169x74 in the same way, holding the 165x70 branch logo.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

        private void InitializeComponent()
        {            
            svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            pictureBox_Logo = new PictureBox();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();            
            simpleLabelItem1 = new DevExpress.XtraLayout.SimpleLabelItem();
            emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();

            ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBox_Logo).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).BeginInit();                     
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            SuspendLayout();
            
            // 
            // svgImageBox1            
            //
            svgImageBox1.Location = new System.Drawing.Point(12, 12);
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.Size = new System.Drawing.Size(222, 70);
            svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Stretch;
            svgImageBox1.SvgImage = BriveVan.Properties.Resources.CALTARIX_Full_Rect_Color1;
            svgImageBox1.TabIndex = 0;
            svgImageBox1.Text = "svgImageBox1";
            //
            // layoutControl_Main
            // 
            layoutControl_Main.Controls.Add(pictureBox_Logo);
            layoutControl_Main.Controls.Add(svgImageBox1);            
            layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl_Main.Location = new System.Drawing.Point(0, 0);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1482, 209, 650, 400);
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new System.Drawing.Size(824, 520);
            layoutControl_Main.TabIndex = 1;
            layoutControl_Main.Text = "layoutControl1";
            // 
            // pictureBox_Logo
            // 
            pictureBox_Logo.Location = new System.Drawing.Point(647, 12);
            pictureBox_Logo.Name = "pictureBox_Logo";
            pictureBox_Logo.Size = new System.Drawing.Size(165, 70);
            pictureBox_Logo.TabIndex = 4;
            pictureBox_Logo.TabStop = false;            
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, emptySpaceItem1, emptySpaceItem2, simpleLabelItem1, emptySpaceItem3, layoutControlItem2 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(824, 520);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = svgImageBox1;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(226, 74);
            layoutControlItem1.MinSize = new System.Drawing.Size(226, 74);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(226, 74);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;           
            //
            // emptySpaceItem1
            // 
            emptySpaceItem1.AllowHotTrack = false;
            emptySpaceItem1.Location = new System.Drawing.Point(0, 74);
            emptySpaceItem1.Name = "emptySpaceItem1";
            emptySpaceItem1.Size = new System.Drawing.Size(804, 426);
            emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            //
            // emptySpaceItem2 
            // 
            emptySpaceItem2.AllowHotTrack = false;
            emptySpaceItem2.Location = new System.Drawing.Point(226, 0);
            emptySpaceItem2.Name = "emptySpaceItem2";
            emptySpaceItem2.Size = new System.Drawing.Size(409, 15);
            emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            //
            // simpleLabelItem1
            // 
            simpleLabelItem1.AllowHotTrack = false;
            simpleLabelItem1.AppearanceItemCaption.Font = new Font("Calibri", 27.75F, ((FontStyle.Bold | FontStyle.Underline)), GraphicsUnit.Point, 0);
            simpleLabelItem1.AppearanceItemCaption.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
            simpleLabelItem1.AppearanceItemCaption.Options.UseFont = true;
            simpleLabelItem1.AppearanceItemCaption.Options.UseForeColor = true;
            simpleLabelItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            simpleLabelItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            simpleLabelItem1.Location = new System.Drawing.Point(226, 15);
            simpleLabelItem1.Name = "simpleLabelItem1";
            simpleLabelItem1.Size = new System.Drawing.Size(409, 49);
            simpleLabelItem1.Text = "PONTO DE VENDA LIVRE";
            simpleLabelItem1.TextSize = new System.Drawing.Size(373, 45);
            //
            // emptySpaceItem3
            // 
            emptySpaceItem3.AllowHotTrack = false;
            emptySpaceItem3.Location = new System.Drawing.Point(226, 64);
            emptySpaceItem3.Name = "emptySpaceItem3";
            emptySpaceItem3.Size = new System.Drawing.Size(409, 10);
            emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            //
            // layoutControlItem2
            // 
            layoutControlItem2.Control = pictureBox_Logo;
            layoutControlItem2.Location = new System.Drawing.Point(635, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(169, 74);
            layoutControlItem2.MinSize = new System.Drawing.Size(169, 74);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(169, 74);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // uscFL_Livre
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            Controls.Add(layoutControl_Main);            
            Name = "uscFL_Livre";
            Size = new System.Drawing.Size(824, 520);

            ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControl_Main).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBox_Logo).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem2).EndInit();               
            ((System.ComponentModel.ISupportInitialize)simpleLabelItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)emptySpaceItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
