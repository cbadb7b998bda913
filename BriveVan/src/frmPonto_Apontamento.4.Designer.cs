namespace BriveVan
{
    partial class frmPonto_Apontamento
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart4()
        {
            
            this.tme_12_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_12_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_12_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_12_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_12_Saida_1.TabIndex = 47;
            // 
            // tme_12_Entrada_1
            // 
            this.tme_12_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_12_Entrada_1.Location = new System.Drawing.Point(86, 336);
            this.tme_12_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_12_Entrada_1.Name = "tme_12_Entrada_1";
            this.tme_12_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_12_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_12_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_12_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_12_Entrada_1.TabIndex = 46;
            // 
            // tme_11_Saida_2
            // 
            this.tme_11_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_11_Saida_2.Location = new System.Drawing.Point(429, 305);
            this.tme_11_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_11_Saida_2.Name = "tme_11_Saida_2";
            this.tme_11_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_11_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_11_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_11_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_11_Saida_2.TabIndex = 45;
            // 
            // tme_11_Entrada_2
            // 
            this.tme_11_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_11_Entrada_2.Location = new System.Drawing.Point(323, 305);
            this.tme_11_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_11_Entrada_2.Name = "tme_11_Entrada_2";
            this.tme_11_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_11_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_11_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_11_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_11_Entrada_2.TabIndex = 44;
            // 
            // lblDia_11
            // 
            this.lblDia_11.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_11.Location = new System.Drawing.Point(19, 308);
            this.lblDia_11.Name = "lblDia_11";
            this.lblDia_11.Size = new System.Drawing.Size(46, 18);
            this.lblDia_11.TabIndex = 70;
            this.lblDia_11.Text = "Dia 11:";
            // 
            // tme_11_Saida_1
            // 
            this.tme_11_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_11_Saida_1.Location = new System.Drawing.Point(192, 305);
            this.tme_11_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_11_Saida_1.Name = "tme_11_Saida_1";
            this.tme_11_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_11_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_11_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_11_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_11_Saida_1.TabIndex = 43;
            // 
            // tme_11_Entrada_1
            // 
            this.tme_11_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_11_Entrada_1.Location = new System.Drawing.Point(86, 306);
            this.tme_11_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_11_Entrada_1.Name = "tme_11_Entrada_1";
            this.tme_11_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_11_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_11_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_11_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_11_Entrada_1.TabIndex = 42;
            // 
            // tme_10_Saida_2
            // 
            this.tme_10_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_10_Saida_2.Location = new System.Drawing.Point(429, 275);
            this.tme_10_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_10_Saida_2.Name = "tme_10_Saida_2";
            this.tme_10_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_10_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_10_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_10_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_10_Saida_2.TabIndex = 41;
            // 
            // tme_10_Entrada_2
            // 
            this.tme_10_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_10_Entrada_2.Location = new System.Drawing.Point(323, 275);
            this.tme_10_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_10_Entrada_2.Name = "tme_10_Entrada_2";
            this.tme_10_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_10_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_10_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_10_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_10_Entrada_2.TabIndex = 40;
            // 
            // lblDia_10
            // 
            this.lblDia_10.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_10.Location = new System.Drawing.Point(19, 278);
            this.lblDia_10.Name = "lblDia_10";
            this.lblDia_10.Size = new System.Drawing.Size(46, 18);
            this.lblDia_10.TabIndex = 65;
            this.lblDia_10.Text = "Dia 10:";
            // 
            // tme_10_Saida_1
            // 
            this.tme_10_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_10_Saida_1.Location = new System.Drawing.Point(192, 275);
            this.tme_10_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_10_Saida_1.Name = "tme_10_Saida_1";
            this.tme_10_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_10_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_10_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_10_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_10_Saida_1.TabIndex = 39;
            // 
            // tme_10_Entrada_1
            // 
            this.tme_10_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_10_Entrada_1.Location = new System.Drawing.Point(86, 276);
            this.tme_10_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_10_Entrada_1.Name = "tme_10_Entrada_1";
            this.tme_10_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_10_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_10_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_10_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_10_Entrada_1.TabIndex = 38;
            // 
            // tme_9_Saida_2
            // 
            this.tme_9_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_9_Saida_2.Location = new System.Drawing.Point(429, 245);
            this.tme_9_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_9_Saida_2.Name = "tme_9_Saida_2";
            this.tme_9_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_9_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_9_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_9_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_9_Saida_2.TabIndex = 37;
            // 
            // tme_9_Entrada_2
            // 
            this.tme_9_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_9_Entrada_2.Location = new System.Drawing.Point(323, 245);
            this.tme_9_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_9_Entrada_2.Name = "tme_9_Entrada_2";
            this.tme_9_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_9_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_9_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_9_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_9_Entrada_2.TabIndex = 36;
            // 
            // lblDia_9
            // 
            this.lblDia_9.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_9.Location = new System.Drawing.Point(19, 248);
            this.lblDia_9.Name = "lblDia_9";
            this.lblDia_9.Size = new System.Drawing.Size(46, 18);
            this.lblDia_9.TabIndex = 60;
            this.lblDia_9.Text = "Dia 09:";
            // 
            // tme_9_Saida_1
            // 
            this.tme_9_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_9_Saida_1.Location = new System.Drawing.Point(192, 245);
            this.tme_9_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_9_Saida_1.Name = "tme_9_Saida_1";
            this.tme_9_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_9_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_9_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_9_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_9_Saida_1.TabIndex = 35;
            // 
            // tme_9_Entrada_1
            // 
            this.tme_9_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_9_Entrada_1.Location = new System.Drawing.Point(86, 246);
            this.tme_9_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_9_Entrada_1.Name = "tme_9_Entrada_1";
            this.tme_9_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_9_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_9_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_9_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_9_Entrada_1.TabIndex = 34;
            // 
            // tme_8_Saida_2
            // 
            this.tme_8_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_8_Saida_2.Location = new System.Drawing.Point(429, 215);
            this.tme_8_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_8_Saida_2.Name = "tme_8_Saida_2";
            this.tme_8_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_8_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_8_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_8_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_8_Saida_2.TabIndex = 33;
            // 
            // tme_8_Entrada_2
            // 
            this.tme_8_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_8_Entrada_2.Location = new System.Drawing.Point(323, 215);
            this.tme_8_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_8_Entrada_2.Name = "tme_8_Entrada_2";
            this.tme_8_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_8_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_8_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_8_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_8_Entrada_2.TabIndex = 32;
            // 
            // lblDia_8
            // 
            this.lblDia_8.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_8.Location = new System.Drawing.Point(19, 218);
            this.lblDia_8.Name = "lblDia_8";
            this.lblDia_8.Size = new System.Drawing.Size(46, 18);
            this.lblDia_8.TabIndex = 55;
            this.lblDia_8.Text = "Dia 08:";
            // 
            // tme_8_Saida_1
            // 
            this.tme_8_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_8_Saida_1.Location = new System.Drawing.Point(192, 215);
            this.tme_8_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_8_Saida_1.Name = "tme_8_Saida_1";
            this.tme_8_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_8_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_8_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_8_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_8_Saida_1.TabIndex = 31;
            // 
            // tme_8_Entrada_1
            // 
            this.tme_8_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_8_Entrada_1.Location = new System.Drawing.Point(86, 216);
            this.tme_8_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_8_Entrada_1.Name = "tme_8_Entrada_1";
            this.tme_8_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_8_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_8_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_8_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_8_Entrada_1.TabIndex = 30;
            // 
            // tme_7_Saida_2
            // 
            this.tme_7_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_7_Saida_2.Location = new System.Drawing.Point(429, 185);
            this.tme_7_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_7_Saida_2.Name = "tme_7_Saida_2";
            this.tme_7_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_7_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_7_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_7_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_7_Saida_2.TabIndex = 29;
            // 
            // tme_7_Entrada_2
            // 
            this.tme_7_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_7_Entrada_2.Location = new System.Drawing.Point(323, 185);
            this.tme_7_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_7_Entrada_2.Name = "tme_7_Entrada_2";
            this.tme_7_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_7_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_7_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_7_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_7_Entrada_2.TabIndex = 28;
            // 
            // lblDia_7
            // 
            this.lblDia_7.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_7.Location = new System.Drawing.Point(19, 188);
            this.lblDia_7.Name = "lblDia_7";
            this.lblDia_7.Size = new System.Drawing.Size(46, 18);
            this.lblDia_7.TabIndex = 50;
            this.lblDia_7.Text = "Dia 07:";
            // 
            // tme_7_Saida_1
            // 
            this.tme_7_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_7_Saida_1.Location = new System.Drawing.Point(192, 185);
            this.tme_7_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_7_Saida_1.Name = "tme_7_Saida_1";
            this.tme_7_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_7_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_7_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_7_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_7_Saida_1.TabIndex = 27;
            // 
            // tme_7_Entrada_1
            // 
            this.tme_7_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_7_Entrada_1.Location = new System.Drawing.Point(86, 186);
            this.tme_7_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_7_Entrada_1.Name = "tme_7_Entrada_1";
            this.tme_7_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_7_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_7_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_7_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_7_Entrada_1.TabIndex = 26;
            // 
            // tme_6_Saida_2
            // 
            this.tme_6_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_6_Saida_2.Location = new System.Drawing.Point(429, 155);
            this.tme_6_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_6_Saida_2.Name = "tme_6_Saida_2";
            this.tme_6_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_6_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_6_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_6_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_6_Saida_2.TabIndex = 25;
            // 
            // tme_6_Entrada_2
            // 
            this.tme_6_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_6_Entrada_2.Location = new System.Drawing.Point(323, 155);
            this.tme_6_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_6_Entrada_2.Name = "tme_6_Entrada_2";
            this.tme_6_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_6_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_6_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_6_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_6_Entrada_2.TabIndex = 24;
            // 
            // lblDia_6
            // 
            this.lblDia_6.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_6.Location = new System.Drawing.Point(19, 158);
            this.lblDia_6.Name = "lblDia_6";
            this.lblDia_6.Size = new System.Drawing.Size(46, 18);
            this.lblDia_6.TabIndex = 45;
            this.lblDia_6.Text = "Dia 06:";
            // 
            // tme_6_Saida_1
            // 
            this.tme_6_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_6_Saida_1.Location = new System.Drawing.Point(192, 155);
            this.tme_6_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_6_Saida_1.Name = "tme_6_Saida_1";
            this.tme_6_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_6_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_6_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_6_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_6_Saida_1.TabIndex = 23;
            // 
            // tme_6_Entrada_1
            // 
            this.tme_6_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_6_Entrada_1.Location = new System.Drawing.Point(86, 156);
            this.tme_6_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_6_Entrada_1.Name = "tme_6_Entrada_1";
            this.tme_6_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_6_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_6_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_6_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_6_Entrada_1.TabIndex = 22;
            // 
            // tme_5_Saida_2
            // 
            this.tme_5_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_5_Saida_2.Location = new System.Drawing.Point(429, 125);
            this.tme_5_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_5_Saida_2.Name = "tme_5_Saida_2";
            this.tme_5_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_5_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_5_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_5_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_5_Saida_2.TabIndex = 21;
            // 
            // tme_5_Entrada_2
            // 
            this.tme_5_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_5_Entrada_2.Location = new System.Drawing.Point(323, 125);
            this.tme_5_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_5_Entrada_2.Name = "tme_5_Entrada_2";
            this.tme_5_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_5_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_5_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_5_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_5_Entrada_2.TabIndex = 20;
            // 
            // lblDia_5
            // 
            this.lblDia_5.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_5.Location = new System.Drawing.Point(19, 128);
            this.lblDia_5.Name = "lblDia_5";
            this.lblDia_5.Size = new System.Drawing.Size(46, 18);
            this.lblDia_5.TabIndex = 40;
            this.lblDia_5.Text = "Dia 05:";
            // 
            // tme_5_Saida_1
            // 
            this.tme_5_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_5_Saida_1.Location = new System.Drawing.Point(192, 125);
            this.tme_5_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_5_Saida_1.Name = "tme_5_Saida_1";
            this.tme_5_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_5_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_5_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_5_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_5_Saida_1.TabIndex = 19;
            // 
            // tme_5_Entrada_1
            // 
            this.tme_5_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_5_Entrada_1.Location = new System.Drawing.Point(86, 126);
            this.tme_5_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_5_Entrada_1.Name = "tme_5_Entrada_1";
            this.tme_5_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_5_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_5_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_5_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_5_Entrada_1.TabIndex = 18;
            // 
            // tme_4_Saida_2
            // 
            this.tme_4_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_4_Saida_2.Location = new System.Drawing.Point(429, 95);
            this.tme_4_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_4_Saida_2.Name = "tme_4_Saida_2";
            this.tme_4_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_4_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_4_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_4_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_4_Saida_2.TabIndex = 17;
            // 
            // tme_4_Entrada_2
            // 
            this.tme_4_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_4_Entrada_2.Location = new System.Drawing.Point(323, 95);
            this.tme_4_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_4_Entrada_2.Name = "tme_4_Entrada_2";
            this.tme_4_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_4_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_4_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_4_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_4_Entrada_2.TabIndex = 16;
            // 
            // lblDia_4
            // 
            this.lblDia_4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_4.Location = new System.Drawing.Point(19, 98);
            this.lblDia_4.Name = "lblDia_4";
            this.lblDia_4.Size = new System.Drawing.Size(46, 18);
            this.lblDia_4.TabIndex = 35;
            this.lblDia_4.Text = "Dia 04:";
            // 
            // tme_4_Saida_1
            // 
            this.tme_4_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_4_Saida_1.Location = new System.Drawing.Point(192, 95);
            this.tme_4_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_4_Saida_1.Name = "tme_4_Saida_1";
            this.tme_4_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_4_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_4_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_4_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_4_Saida_1.TabIndex = 15;
            // 
            // tme_4_Entrada_1
            // 
            this.tme_4_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_4_Entrada_1.Location = new System.Drawing.Point(86, 96);
            this.tme_4_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_4_Entrada_1.Name = "tme_4_Entrada_1";
            this.tme_4_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_4_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_4_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_4_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_4_Entrada_1.TabIndex = 14;
            // 
            // tme_3_Saida_2
            // 
            this.tme_3_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_3_Saida_2.Location = new System.Drawing.Point(429, 65);
            this.tme_3_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_3_Saida_2.Name = "tme_3_Saida_2";
            this.tme_3_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_3_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_3_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_3_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_3_Saida_2.TabIndex = 13;
            // 
            // tme_3_Entrada_2
            // 
            this.tme_3_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_3_Entrada_2.Location = new System.Drawing.Point(323, 65);
            this.tme_3_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_3_Entrada_2.Name = "tme_3_Entrada_2";
            this.tme_3_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_3_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_3_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_3_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_3_Entrada_2.TabIndex = 12;
            // 
            // lblDia_3
            // 
            this.lblDia_3.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_3.Location = new System.Drawing.Point(19, 68);
            this.lblDia_3.Name = "lblDia_3";
            this.lblDia_3.Size = new System.Drawing.Size(46, 18);
            this.lblDia_3.TabIndex = 30;
            this.lblDia_3.Text = "Dia 03:";
            // 
            // tme_3_Saida_1
            // 
            this.tme_3_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_3_Saida_1.Location = new System.Drawing.Point(192, 65);
            this.tme_3_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_3_Saida_1.Name = "tme_3_Saida_1";
            this.tme_3_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_3_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_3_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_3_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_3_Saida_1.TabIndex = 11;
            // 
            // tme_3_Entrada_1
            // 
            this.tme_3_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_3_Entrada_1.Location = new System.Drawing.Point(86, 66);
            this.tme_3_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_3_Entrada_1.Name = "tme_3_Entrada_1";
            this.tme_3_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_3_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_3_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_3_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_3_Entrada_1.TabIndex = 10;
            // 
            // tme_2_Saida_2
            // 
            this.tme_2_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_2_Saida_2.Location = new System.Drawing.Point(429, 35);
            this.tme_2_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_2_Saida_2.Name = "tme_2_Saida_2";
            this.tme_2_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_2_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_2_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_2_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_2_Saida_2.TabIndex = 9;
            // 
            // tme_2_Entrada_2
            // 
            this.tme_2_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_2_Entrada_2.Location = new System.Drawing.Point(323, 35);
            this.tme_2_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_2_Entrada_2.Name = "tme_2_Entrada_2";
            this.tme_2_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_2_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_2_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_2_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_2_Entrada_2.TabIndex = 8;
            // 
            // lblDia_2
            // 
            this.lblDia_2.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_2.Location = new System.Drawing.Point(19, 38);
            this.lblDia_2.Name = "lblDia_2";
            this.lblDia_2.Size = new System.Drawing.Size(46, 18);
            this.lblDia_2.TabIndex = 25;
            this.lblDia_2.Text = "Dia 02:";
            // 
            // tme_2_Saida_1
            // 
            this.tme_2_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_2_Saida_1.Location = new System.Drawing.Point(192, 35);
            this.tme_2_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_2_Saida_1.Name = "tme_2_Saida_1";
            this.tme_2_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_2_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_2_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_2_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_2_Saida_1.TabIndex = 7;
            // 
            // tme_2_Entrada_1
            // 
            this.tme_2_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_2_Entrada_1.Location = new System.Drawing.Point(86, 36);
            this.tme_2_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_2_Entrada_1.Name = "tme_2_Entrada_1";
            this.tme_2_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_2_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_2_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_2_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_2_Entrada_1.TabIndex = 6;
            // 
            // tme_1_Saida_2
            // 
            this.tme_1_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_1_Saida_2.Location = new System.Drawing.Point(429, 5);
            this.tme_1_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_1_Saida_2.Name = "tme_1_Saida_2";
            this.tme_1_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_1_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_1_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_1_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_1_Saida_2.TabIndex = 5;
            // 
            // tme_1_Entrada_2
            // 
            this.tme_1_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
        }

        #endregion
    }
}
