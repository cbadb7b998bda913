namespace BriveVan._Painel_Controle.Etiquetas
{
    partial class frmEtiqueta_Barcodes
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
            layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            caltarixBarcode_Setup_05 = new BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup();
            caltarixBarcode_Setup_04 = new BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup();
            caltarixBarcode_Setup_03 = new BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup();
            caltarixBarcode_Setup_02 = new BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup();
            caltarixBarcode_Setup_01 = new BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEdit_Origem_01 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEdit_Origem_02 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEdit_Origem_03 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEdit_Origem_04 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            comboBoxEdit_Origem_05 = new DevExpress.XtraEditors.ComboBoxEdit();
            layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)layoutControl1).BeginInit();
            layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_01.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_02.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_03.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_04.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_05.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).BeginInit();
            SuspendLayout();
            // 
            // layoutControl1
            // 
            layoutControl1.Controls.Add(comboBoxEdit_Origem_05);
            layoutControl1.Controls.Add(comboBoxEdit_Origem_04);
            layoutControl1.Controls.Add(comboBoxEdit_Origem_03);
            layoutControl1.Controls.Add(comboBoxEdit_Origem_02);
            layoutControl1.Controls.Add(comboBoxEdit_Origem_01);
            layoutControl1.Controls.Add(caltarixBarcode_Setup_05);
            layoutControl1.Controls.Add(caltarixBarcode_Setup_04);
            layoutControl1.Controls.Add(caltarixBarcode_Setup_03);
            layoutControl1.Controls.Add(caltarixBarcode_Setup_02);
            layoutControl1.Controls.Add(caltarixBarcode_Setup_01);
            layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            layoutControl1.Location = new System.Drawing.Point(0, 0);
            layoutControl1.Name = "layoutControl1";
            layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1407, 59, 650, 400);
            layoutControl1.Root = Root;
            layoutControl1.Size = new System.Drawing.Size(742, 241);
            layoutControl1.TabIndex = 0;
            layoutControl1.Text = "layoutControl1";
            // 
            // caltarixBarcode_Setup_05
            // 
            caltarixBarcode_Setup_05.Location = new System.Drawing.Point(12, 198);
            caltarixBarcode_Setup_05.Name = "caltarixBarcode_Setup_05";
            caltarixBarcode_Setup_05.Size = new System.Drawing.Size(468, 20);
            caltarixBarcode_Setup_05.TabIndex = 50;
            // 
            // caltarixBarcode_Setup_04
            // 
            caltarixBarcode_Setup_04.Location = new System.Drawing.Point(12, 156);
            caltarixBarcode_Setup_04.Name = "caltarixBarcode_Setup_04";
            caltarixBarcode_Setup_04.Size = new System.Drawing.Size(468, 20);
            caltarixBarcode_Setup_04.TabIndex = 49;
            // 
            // caltarixBarcode_Setup_03
            // 
            caltarixBarcode_Setup_03.Location = new System.Drawing.Point(12, 114);
            caltarixBarcode_Setup_03.Name = "caltarixBarcode_Setup_03";
            caltarixBarcode_Setup_03.Size = new System.Drawing.Size(468, 20);
            caltarixBarcode_Setup_03.TabIndex = 48;
            // 
            // caltarixBarcode_Setup_02
            // 
            caltarixBarcode_Setup_02.Location = new System.Drawing.Point(12, 72);
            caltarixBarcode_Setup_02.Name = "caltarixBarcode_Setup_02";
            caltarixBarcode_Setup_02.Size = new System.Drawing.Size(468, 20);
            caltarixBarcode_Setup_02.TabIndex = 47;
            // 
            // caltarixBarcode_Setup_01
            // 
            caltarixBarcode_Setup_01.Location = new System.Drawing.Point(12, 30);
            caltarixBarcode_Setup_01.Name = "caltarixBarcode_Setup_01";
            caltarixBarcode_Setup_01.Size = new System.Drawing.Size(468, 20);
            caltarixBarcode_Setup_01.TabIndex = 46;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] { layoutControlItem1, layoutControlItem2, layoutControlItem3, layoutControlItem4, layoutControlItem5, layoutControlItem6, layoutControlItem7, layoutControlItem8, layoutControlItem9, layoutControlItem10 });
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(742, 241);
            Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = caltarixBarcode_Setup_01;
            layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            layoutControlItem1.MaxSize = new System.Drawing.Size(0, 42);
            layoutControlItem1.MinSize = new System.Drawing.Size(105, 42);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(472, 42);
            layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem1.Text = "Código de Barras 01:";
            layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem1.TextSize = new System.Drawing.Size(101, 13);
            layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = caltarixBarcode_Setup_02;
            layoutControlItem2.Location = new System.Drawing.Point(0, 42);
            layoutControlItem2.MaxSize = new System.Drawing.Size(0, 42);
            layoutControlItem2.MinSize = new System.Drawing.Size(105, 42);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(472, 42);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Código de Barras 02:";
            layoutControlItem2.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem2.TextSize = new System.Drawing.Size(101, 13);
            layoutControlItem2.TextToControlDistance = 5;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = caltarixBarcode_Setup_03;
            layoutControlItem3.Location = new System.Drawing.Point(0, 84);
            layoutControlItem3.MaxSize = new System.Drawing.Size(0, 42);
            layoutControlItem3.MinSize = new System.Drawing.Size(105, 42);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(472, 42);
            layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem3.Text = "Código de Barras 03:";
            layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem3.TextSize = new System.Drawing.Size(101, 13);
            layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = caltarixBarcode_Setup_04;
            layoutControlItem4.Location = new System.Drawing.Point(0, 126);
            layoutControlItem4.MaxSize = new System.Drawing.Size(0, 25);
            layoutControlItem4.MinSize = new System.Drawing.Size(110, 25);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(472, 42);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Código de Barras 04:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem4.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem4.TextSize = new System.Drawing.Size(101, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = caltarixBarcode_Setup_05;
            layoutControlItem5.Location = new System.Drawing.Point(0, 168);
            layoutControlItem5.MaxSize = new System.Drawing.Size(0, 25);
            layoutControlItem5.MinSize = new System.Drawing.Size(110, 25);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(472, 53);
            layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem5.Text = "Código de Barras 05:";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem5.TextSize = new System.Drawing.Size(101, 13);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // comboBoxEdit_Origem_01
            // 
            comboBoxEdit_Origem_01.Location = new System.Drawing.Point(484, 30);
            comboBoxEdit_Origem_01.Name = "comboBoxEdit_Origem_01";
            comboBoxEdit_Origem_01.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Origem_01.Size = new System.Drawing.Size(246, 20);
            comboBoxEdit_Origem_01.StyleController = layoutControl1;
            comboBoxEdit_Origem_01.TabIndex = 51;
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = comboBoxEdit_Origem_01;
            layoutControlItem6.Location = new System.Drawing.Point(472, 0);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(250, 42);
            layoutControlItem6.Text = "Origem dos Dados Codificados:";
            layoutControlItem6.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem6.TextSize = new System.Drawing.Size(149, 13);
            layoutControlItem6.TextToControlDistance = 5;
            // 
            // comboBoxEdit_Origem_02
            // 
            comboBoxEdit_Origem_02.Location = new System.Drawing.Point(484, 72);
            comboBoxEdit_Origem_02.Name = "comboBoxEdit_Origem_02";
            comboBoxEdit_Origem_02.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Origem_02.Size = new System.Drawing.Size(246, 20);
            comboBoxEdit_Origem_02.StyleController = layoutControl1;
            comboBoxEdit_Origem_02.TabIndex = 52;
            // 
            // layoutControlItem7
            // 
            layoutControlItem7.Control = comboBoxEdit_Origem_02;
            layoutControlItem7.Location = new System.Drawing.Point(472, 42);
            layoutControlItem7.Name = "layoutControlItem7";
            layoutControlItem7.Size = new System.Drawing.Size(250, 42);
            layoutControlItem7.Text = "Origem dos Dados Codificados:";
            layoutControlItem7.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem7.TextSize = new System.Drawing.Size(149, 13);
            layoutControlItem7.TextToControlDistance = 5;
            // 
            // comboBoxEdit_Origem_03
            // 
            comboBoxEdit_Origem_03.Location = new System.Drawing.Point(484, 114);
            comboBoxEdit_Origem_03.Name = "comboBoxEdit_Origem_03";
            comboBoxEdit_Origem_03.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Origem_03.Size = new System.Drawing.Size(246, 20);
            comboBoxEdit_Origem_03.StyleController = layoutControl1;
            comboBoxEdit_Origem_03.TabIndex = 53;
            // 
            // layoutControlItem8
            // 
            layoutControlItem8.Control = comboBoxEdit_Origem_03;
            layoutControlItem8.Location = new System.Drawing.Point(472, 84);
            layoutControlItem8.Name = "layoutControlItem8";
            layoutControlItem8.Size = new System.Drawing.Size(250, 42);
            layoutControlItem8.Text = "Origem dos Dados Codificados:";
            layoutControlItem8.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem8.TextSize = new System.Drawing.Size(149, 13);
            layoutControlItem8.TextToControlDistance = 5;
            // 
            // comboBoxEdit_Origem_04
            // 
            comboBoxEdit_Origem_04.Location = new System.Drawing.Point(484, 156);
            comboBoxEdit_Origem_04.Name = "comboBoxEdit_Origem_04";
            comboBoxEdit_Origem_04.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Origem_04.Size = new System.Drawing.Size(246, 20);
            comboBoxEdit_Origem_04.StyleController = layoutControl1;
            comboBoxEdit_Origem_04.TabIndex = 54;
            // 
            // layoutControlItem9
            // 
            layoutControlItem9.Control = comboBoxEdit_Origem_04;
            layoutControlItem9.Location = new System.Drawing.Point(472, 126);
            layoutControlItem9.Name = "layoutControlItem9";
            layoutControlItem9.Size = new System.Drawing.Size(250, 42);
            layoutControlItem9.Text = "Origem dos Dados Codificados:";
            layoutControlItem9.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem9.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem9.TextSize = new System.Drawing.Size(149, 13);
            layoutControlItem9.TextToControlDistance = 5;
            // 
            // comboBoxEdit_Origem_05
            // 
            comboBoxEdit_Origem_05.Location = new System.Drawing.Point(484, 198);
            comboBoxEdit_Origem_05.Name = "comboBoxEdit_Origem_05";
            comboBoxEdit_Origem_05.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            comboBoxEdit_Origem_05.Size = new System.Drawing.Size(246, 20);
            comboBoxEdit_Origem_05.StyleController = layoutControl1;
            comboBoxEdit_Origem_05.TabIndex = 55;
            // 
            // layoutControlItem10
            // 
            layoutControlItem10.Control = comboBoxEdit_Origem_05;
            layoutControlItem10.Location = new System.Drawing.Point(472, 168);
            layoutControlItem10.Name = "layoutControlItem10";
            layoutControlItem10.Size = new System.Drawing.Size(250, 53);
            layoutControlItem10.Text = "Origem dos Dados Codificados:";
            layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            layoutControlItem10.TextLocation = DevExpress.Utils.Locations.Top;
            layoutControlItem10.TextSize = new System.Drawing.Size(149, 13);
            layoutControlItem10.TextToControlDistance = 5;
            // 
            // frmEtiqueta_Barcodes
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(742, 241);
            Controls.Add(layoutControl1);
            Name = "frmEtiqueta_Barcodes";
            Text = "Mapa de Códigos de Barra";
            ((System.ComponentModel.ISupportInitialize)layoutControl1).EndInit();
            layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem4).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem5).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_01.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem6).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_02.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem7).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_03.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem8).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_04.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem9).EndInit();
            ((System.ComponentModel.ISupportInitialize)comboBoxEdit_Origem_05.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem10).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup caltarixBarcode_Setup_05;
        private BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup caltarixBarcode_Setup_04;
        private BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup caltarixBarcode_Setup_03;
        private BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup caltarixBarcode_Setup_02;
        private BriveVan.Componentes.CALTARIXBarcode.CALTARIXBarcode_Setup caltarixBarcode_Setup_01;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem_01;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem_05;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem_04;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem_03;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Origem_02;
    }
}
