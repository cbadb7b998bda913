namespace BriveVan.Faturamento.Manutencao_Notas.Nota_Fiscal_Propria
{
    partial class uscNota_Fiscal_Propria_Impostos_Federais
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
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.textEdit_BC_PIS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PIS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_COFINS = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_PIS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_PIS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_BC_COFINS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_COFINS_ST = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_ISSQN = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_IPI_Devolvido = new DevExpress.XtraEditors.TextEdit();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup_Federais = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_BC_PIS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_PIS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_COFINS = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_PIS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_PIS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_BC_COFINS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_COFINS_ST = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_ISSQN = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_IPI = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem_IPI_Devolvido = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem_IPI_Devolvido = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_PIS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_COFINS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS_ST.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISSQN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Devolvido.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Federais)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_PIS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_COFINS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS_ST)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISSQN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_IPI_Devolvido)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Devolvido)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.textEdit_BC_PIS);
            this.layoutControl1.Controls.Add(this.textEdit_PIS);
            this.layoutControl1.Controls.Add(this.textEdit_BC_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_COFINS);
            this.layoutControl1.Controls.Add(this.textEdit_BC_PIS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_PIS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_BC_COFINS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_COFINS_ST);
            this.layoutControl1.Controls.Add(this.textEdit_ISSQN);
            this.layoutControl1.Controls.Add(this.textEdit_IPI);
            this.layoutControl1.Controls.Add(this.textEdit_IPI_Devolvido);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(600, 172);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // textEdit_BC_PIS
            // 
            this.textEdit_BC_PIS.Location = new System.Drawing.Point(7, 25);
            this.textEdit_BC_PIS.Name = "textEdit_BC_PIS";
            this.textEdit_BC_PIS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_PIS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_PIS.Properties.ReadOnly = true;
            this.textEdit_BC_PIS.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_PIS.StyleController = this.layoutControl1;
            this.textEdit_BC_PIS.TabIndex = 4;
            this.textEdit_BC_PIS.TabStop = false;
            // 
            // textEdit_PIS
            // 
            this.textEdit_PIS.Location = new System.Drawing.Point(302, 25);
            this.textEdit_PIS.Name = "textEdit_PIS";
            this.textEdit_PIS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PIS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_PIS.Properties.ReadOnly = true;
            this.textEdit_PIS.Size = new System.Drawing.Size(291, 20);
            this.textEdit_PIS.StyleController = this.layoutControl1;
            this.textEdit_PIS.TabIndex = 5;
            this.textEdit_PIS.TabStop = false;
            // 
            // textEdit_BC_COFINS
            // 
            this.textEdit_BC_COFINS.Location = new System.Drawing.Point(7, 49);
            this.textEdit_BC_COFINS.Name = "textEdit_BC_COFINS";
            this.textEdit_BC_COFINS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_COFINS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_COFINS.Properties.ReadOnly = true;
            this.textEdit_BC_COFINS.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_COFINS.StyleController = this.layoutControl1;
            this.textEdit_BC_COFINS.TabIndex = 6;
            this.textEdit_BC_COFINS.TabStop = false;
            // 
            // textEdit_COFINS
            // 
            this.textEdit_COFINS.Location = new System.Drawing.Point(302, 49);
            this.textEdit_COFINS.Name = "textEdit_COFINS";
            this.textEdit_COFINS.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_COFINS.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_COFINS.Properties.ReadOnly = true;
            this.textEdit_COFINS.Size = new System.Drawing.Size(291, 20);
            this.textEdit_COFINS.StyleController = this.layoutControl1;
            this.textEdit_COFINS.TabIndex = 7;
            this.textEdit_COFINS.TabStop = false;
            // 
            // textEdit_BC_PIS_ST
            // 
            this.textEdit_BC_PIS_ST.Location = new System.Drawing.Point(7, 73);
            this.textEdit_BC_PIS_ST.Name = "textEdit_BC_PIS_ST";
            this.textEdit_BC_PIS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_PIS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_PIS_ST.Properties.ReadOnly = true;
            this.textEdit_BC_PIS_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_PIS_ST.StyleController = this.layoutControl1;
            this.textEdit_BC_PIS_ST.TabIndex = 8;
            this.textEdit_BC_PIS_ST.TabStop = false;
            // 
            // textEdit_PIS_ST
            // 
            this.textEdit_PIS_ST.Location = new System.Drawing.Point(302, 73);
            this.textEdit_PIS_ST.Name = "textEdit_PIS_ST";
            this.textEdit_PIS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_PIS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_PIS_ST.Properties.ReadOnly = true;
            this.textEdit_PIS_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_PIS_ST.StyleController = this.layoutControl1;
            this.textEdit_PIS_ST.TabIndex = 9;
            this.textEdit_PIS_ST.TabStop = false;
            // 
            // textEdit_BC_COFINS_ST
            // 
            this.textEdit_BC_COFINS_ST.Location = new System.Drawing.Point(7, 97);
            this.textEdit_BC_COFINS_ST.Name = "textEdit_BC_COFINS_ST";
            this.textEdit_BC_COFINS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_BC_COFINS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_BC_COFINS_ST.Properties.ReadOnly = true;
            this.textEdit_BC_COFINS_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_BC_COFINS_ST.StyleController = this.layoutControl1;
            this.textEdit_BC_COFINS_ST.TabIndex = 10;
            this.textEdit_BC_COFINS_ST.TabStop = false;
            // 
            // textEdit_COFINS_ST
            // 
            this.textEdit_COFINS_ST.Location = new System.Drawing.Point(302, 97);
            this.textEdit_COFINS_ST.Name = "textEdit_COFINS_ST";
            this.textEdit_COFINS_ST.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_COFINS_ST.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_COFINS_ST.Properties.ReadOnly = true;
            this.textEdit_COFINS_ST.Size = new System.Drawing.Size(291, 20);
            this.textEdit_COFINS_ST.StyleController = this.layoutControl1;
            this.textEdit_COFINS_ST.TabIndex = 11;
            this.textEdit_COFINS_ST.TabStop = false;
            // 
            // textEdit_ISSQN
            // 
            this.textEdit_ISSQN.Location = new System.Drawing.Point(7, 121);
            this.textEdit_ISSQN.Name = "textEdit_ISSQN";
            this.textEdit_ISSQN.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_ISSQN.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_ISSQN.Properties.ReadOnly = true;
            this.textEdit_ISSQN.Size = new System.Drawing.Size(291, 20);
            this.textEdit_ISSQN.StyleController = this.layoutControl1;
            this.textEdit_ISSQN.TabIndex = 12;
            this.textEdit_ISSQN.TabStop = false;
            // 
            // textEdit_IPI
            // 
            this.textEdit_IPI.Location = new System.Drawing.Point(302, 121);
            this.textEdit_IPI.Name = "textEdit_IPI";
            this.textEdit_IPI.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IPI.Properties.ReadOnly = true;
            this.textEdit_IPI.Size = new System.Drawing.Size(291, 20);
            this.textEdit_IPI.StyleController = this.layoutControl1;
            this.textEdit_IPI.TabIndex = 13;
            this.textEdit_IPI.TabStop = false;
            // 
            // textEdit_IPI_Devolvido
            // 
            this.textEdit_IPI_Devolvido.Location = new System.Drawing.Point(302, 145);
            this.textEdit_IPI_Devolvido.Name = "textEdit_IPI_Devolvido";
            this.textEdit_IPI_Devolvido.Properties.Appearance.Options.UseTextOptions = true;
            this.textEdit_IPI_Devolvido.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.textEdit_IPI_Devolvido.Properties.ReadOnly = true;
            this.textEdit_IPI_Devolvido.Size = new System.Drawing.Size(291, 20);
            this.textEdit_IPI_Devolvido.StyleController = this.layoutControl1;
            this.textEdit_IPI_Devolvido.TabIndex = 14;
            this.textEdit_IPI_Devolvido.TabStop = false;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            layoutControlGroup_Federais});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(600, 172);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup_Federais
            // 
            this.layoutControlGroup_Federais.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlGroup_Federais.AppearanceGroup.Options.UseFont = true;
            this.layoutControlGroup_Federais.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_BC_PIS,
            this.layoutControlItem_PIS,
            this.layoutControlItem_BC_COFINS,
            this.layoutControlItem_COFINS,
            this.layoutControlItem_BC_PIS_ST,
            this.layoutControlItem_PIS_ST,
            this.layoutControlItem_BC_COFINS_ST,
            this.layoutControlItem_COFINS_ST,
            this.layoutControlItem_ISSQN,
            this.layoutControlItem_IPI,
            this.emptySpaceItem_IPI_Devolvido,
            this.layoutControlItem_IPI_Devolvido});
            this.layoutControlGroup_Federais.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup_Federais.Name = "layoutControlGroup_Federais";
            this.layoutControlGroup_Federais.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup_Federais.Size = new System.Drawing.Size(600, 172);
            this.layoutControlGroup_Federais.Text = "IPI, PIS, COFINS e ISSQN";
            // 
            // layoutControlItem_BC_PIS
            // 
            this.layoutControlItem_BC_PIS.Control = this.textEdit_BC_PIS;
            this.layoutControlItem_BC_PIS.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_BC_PIS.Name = "layoutControlItem_BC_PIS";
            this.layoutControlItem_BC_PIS.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_PIS.Text = "Total BC PIS:";
            // 
            // layoutControlItem_PIS
            // 
            this.layoutControlItem_PIS.Control = this.textEdit_PIS;
            this.layoutControlItem_PIS.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem_PIS.Name = "layoutControlItem_PIS";
            this.layoutControlItem_PIS.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_PIS.Text = "Total PIS:";
            // 
            // layoutControlItem_BC_COFINS
            // 
            this.layoutControlItem_BC_COFINS.Control = this.textEdit_BC_COFINS;
            this.layoutControlItem_BC_COFINS.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem_BC_COFINS.Name = "layoutControlItem_BC_COFINS";
            this.layoutControlItem_BC_COFINS.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_COFINS.Text = "Total BC COFINS:";
            // 
            // layoutControlItem_COFINS
            // 
            this.layoutControlItem_COFINS.Control = this.textEdit_COFINS;
            this.layoutControlItem_COFINS.Location = new System.Drawing.Point(295, 24);
            this.layoutControlItem_COFINS.Name = "layoutControlItem_COFINS";
            this.layoutControlItem_COFINS.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_COFINS.Text = "Total COFINS:";
            // 
            // layoutControlItem_BC_PIS_ST
            // 
            this.layoutControlItem_BC_PIS_ST.Control = this.textEdit_BC_PIS_ST;
            this.layoutControlItem_BC_PIS_ST.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem_BC_PIS_ST.Name = "layoutControlItem_BC_PIS_ST";
            this.layoutControlItem_BC_PIS_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_PIS_ST.Text = "Total BC PIS ST:";
            // 
            // layoutControlItem_PIS_ST
            // 
            this.layoutControlItem_PIS_ST.Control = this.textEdit_PIS_ST;
            this.layoutControlItem_PIS_ST.Location = new System.Drawing.Point(295, 48);
            this.layoutControlItem_PIS_ST.Name = "layoutControlItem_PIS_ST";
            this.layoutControlItem_PIS_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_PIS_ST.Text = "Total PIS ST:";
            // 
            // layoutControlItem_BC_COFINS_ST
            // 
            this.layoutControlItem_BC_COFINS_ST.Control = this.textEdit_BC_COFINS_ST;
            this.layoutControlItem_BC_COFINS_ST.Location = new System.Drawing.Point(0, 72);
            this.layoutControlItem_BC_COFINS_ST.Name = "layoutControlItem_BC_COFINS_ST";
            this.layoutControlItem_BC_COFINS_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_BC_COFINS_ST.Text = "Total BC COFINS ST:";
            // 
            // layoutControlItem_COFINS_ST
            // 
            this.layoutControlItem_COFINS_ST.Control = this.textEdit_COFINS_ST;
            this.layoutControlItem_COFINS_ST.Location = new System.Drawing.Point(295, 72);
            this.layoutControlItem_COFINS_ST.Name = "layoutControlItem_COFINS_ST";
            this.layoutControlItem_COFINS_ST.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_COFINS_ST.Text = "Total COFINS ST:";
            // 
            // layoutControlItem_ISSQN
            // 
            this.layoutControlItem_ISSQN.Control = this.textEdit_ISSQN;
            this.layoutControlItem_ISSQN.Location = new System.Drawing.Point(0, 96);
            this.layoutControlItem_ISSQN.Name = "layoutControlItem_ISSQN";
            this.layoutControlItem_ISSQN.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_ISSQN.Text = "Total ISSQN:";
            // 
            // layoutControlItem_IPI
            // 
            this.layoutControlItem_IPI.Control = this.textEdit_IPI;
            this.layoutControlItem_IPI.Location = new System.Drawing.Point(295, 96);
            this.layoutControlItem_IPI.Name = "layoutControlItem_IPI";
            this.layoutControlItem_IPI.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_IPI.Text = "Total IPI:";
            // 
            // emptySpaceItem_IPI_Devolvido
            // 
            this.emptySpaceItem_IPI_Devolvido.Location = new System.Drawing.Point(0, 120);
            this.emptySpaceItem_IPI_Devolvido.Name = "emptySpaceItem_IPI_Devolvido";
            this.emptySpaceItem_IPI_Devolvido.Size = new System.Drawing.Size(295, 24);
            // 
            // layoutControlItem_IPI_Devolvido
            // 
            this.layoutControlItem_IPI_Devolvido.Control = this.textEdit_IPI_Devolvido;
            this.layoutControlItem_IPI_Devolvido.Location = new System.Drawing.Point(295, 120);
            this.layoutControlItem_IPI_Devolvido.Name = "layoutControlItem_IPI_Devolvido";
            this.layoutControlItem_IPI_Devolvido.Size = new System.Drawing.Size(295, 24);
            this.layoutControlItem_IPI_Devolvido.Text = "IPI Devolvido:";
            // 
            // uscNota_Fiscal_Propria_Impostos_Federais
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl1);
            this.Name = "uscNota_Fiscal_Propria_Impostos_Federais";
            this.Size = new System.Drawing.Size(600, 172);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_PIS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_PIS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_BC_COFINS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_COFINS_ST.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_ISSQN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_IPI_Devolvido.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(layoutControlGroup_Federais)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_PIS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_PIS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_BC_COFINS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_COFINS_ST)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_ISSQN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem_IPI_Devolvido)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_IPI_Devolvido)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_PIS;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_COFINS;
        private DevExpress.XtraEditors.TextEdit textEdit_COFINS;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_PIS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_PIS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_BC_COFINS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_COFINS_ST;
        private DevExpress.XtraEditors.TextEdit textEdit_ISSQN;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI;
        private DevExpress.XtraEditors.TextEdit textEdit_IPI_Devolvido;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Federais;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_PIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_PIS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_PIS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_BC_COFINS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_COFINS_ST;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_ISSQN;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_IPI_Devolvido;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_IPI_Devolvido;
    }
}
