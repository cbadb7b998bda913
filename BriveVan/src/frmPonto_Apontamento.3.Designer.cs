namespace BriveVan
{
    partial class frmPonto_Apontamento
    {
        private void InitializeComponentPart3()
        {
            this.tme_23_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_23_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_23_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_23_Saida_2.TabIndex = 124;
            this.tme_23_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_23_Entrada_2.Location = new System.Drawing.Point(863, 186);
            this.tme_23_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_23_Entrada_2.Name = "tme_23_Entrada_2";
            this.tme_23_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_23_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_23_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_23_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_23_Entrada_2.TabIndex = 123;
            this.lblDia_23.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_23.Location = new System.Drawing.Point(559, 189);
            this.lblDia_23.Name = "lblDia_23";
            this.lblDia_23.Size = new System.Drawing.Size(46, 18);
            this.lblDia_23.TabIndex = 125;
            this.lblDia_23.Text = "Dia 23:";
            this.tme_23_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_23_Saida_1.Location = new System.Drawing.Point(732, 186);
            this.tme_23_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_23_Saida_1.Name = "tme_23_Saida_1";
            this.tme_23_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_23_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_23_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_23_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_23_Saida_1.TabIndex = 122;
            this.tme_23_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_23_Entrada_1.Location = new System.Drawing.Point(626, 187);
            this.tme_23_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_23_Entrada_1.Name = "tme_23_Entrada_1";
            this.tme_23_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_23_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_23_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_23_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_23_Entrada_1.TabIndex = 121;
            this.tme_22_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_22_Saida_2.Location = new System.Drawing.Point(969, 156);
            this.tme_22_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_22_Saida_2.Name = "tme_22_Saida_2";
            this.tme_22_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_22_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_22_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_22_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_22_Saida_2.TabIndex = 119;
            this.tme_22_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_22_Entrada_2.Location = new System.Drawing.Point(863, 156);
            this.tme_22_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_22_Entrada_2.Name = "tme_22_Entrada_2";
            this.tme_22_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_22_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_22_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_22_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_22_Entrada_2.TabIndex = 118;
            this.lblDia_22.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_22.Location = new System.Drawing.Point(559, 159);
            this.lblDia_22.Name = "lblDia_22";
            this.lblDia_22.Size = new System.Drawing.Size(46, 18);
            this.lblDia_22.TabIndex = 120;
            this.lblDia_22.Text = "Dia 22:";
            this.tme_22_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_22_Saida_1.Location = new System.Drawing.Point(732, 156);
            this.tme_22_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_22_Saida_1.Name = "tme_22_Saida_1";
            this.tme_22_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_22_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_22_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_22_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_22_Saida_1.TabIndex = 117;
            this.tme_22_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_22_Entrada_1.Location = new System.Drawing.Point(626, 157);
            this.tme_22_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_22_Entrada_1.Name = "tme_22_Entrada_1";
            this.tme_22_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_22_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_22_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_22_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_22_Entrada_1.TabIndex = 116;
            this.tme_21_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_21_Saida_2.Location = new System.Drawing.Point(969, 126);
            this.tme_21_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_21_Saida_2.Name = "tme_21_Saida_2";
            this.tme_21_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_21_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_21_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_21_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_21_Saida_2.TabIndex = 114;
            this.tme_21_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_21_Entrada_2.Location = new System.Drawing.Point(863, 126);
            this.tme_21_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_21_Entrada_2.Name = "tme_21_Entrada_2";
            this.tme_21_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_21_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_21_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_21_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_21_Entrada_2.TabIndex = 113;
            this.lblDia_21.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_21.Location = new System.Drawing.Point(559, 129);
            this.lblDia_21.Name = "lblDia_21";
            this.lblDia_21.Size = new System.Drawing.Size(46, 18);
            this.lblDia_21.TabIndex = 115;
            this.lblDia_21.Text = "Dia 21:";
            this.tme_21_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_21_Saida_1.Location = new System.Drawing.Point(732, 126);
            this.tme_21_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_21_Saida_1.Name = "tme_21_Saida_1";
            this.tme_21_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_21_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_21_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_21_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_21_Saida_1.TabIndex = 112;
            this.tme_21_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_21_Entrada_1.Location = new System.Drawing.Point(626, 127);
            this.tme_21_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_21_Entrada_1.Name = "tme_21_Entrada_1";
            this.tme_21_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_21_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_21_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_21_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_21_Entrada_1.TabIndex = 111;
            this.tme_20_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_20_Saida_2.Location = new System.Drawing.Point(969, 96);
            this.tme_20_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_20_Saida_2.Name = "tme_20_Saida_2";
            this.tme_20_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_20_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_20_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_20_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_20_Saida_2.TabIndex = 109;
            this.tme_20_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_20_Entrada_2.Location = new System.Drawing.Point(863, 96);
            this.tme_20_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_20_Entrada_2.Name = "tme_20_Entrada_2";
            this.tme_20_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_20_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_20_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_20_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_20_Entrada_2.TabIndex = 108;
            this.lblDia_20.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_20.Location = new System.Drawing.Point(559, 99);
            this.lblDia_20.Name = "lblDia_20";
            this.lblDia_20.Size = new System.Drawing.Size(46, 18);
            this.lblDia_20.TabIndex = 110;
            this.lblDia_20.Text = "Dia 20:";
            this.tme_20_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_20_Saida_1.Location = new System.Drawing.Point(732, 96);
            this.tme_20_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_20_Saida_1.Name = "tme_20_Saida_1";
            this.tme_20_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_20_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_20_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_20_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_20_Saida_1.TabIndex = 107;
            this.tme_20_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_20_Entrada_1.Location = new System.Drawing.Point(626, 97);
            this.tme_20_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_20_Entrada_1.Name = "tme_20_Entrada_1";
            this.tme_20_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_20_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_20_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_20_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_20_Entrada_1.TabIndex = 106;
            this.tme_19_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_19_Saida_2.Location = new System.Drawing.Point(969, 66);
            this.tme_19_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_19_Saida_2.Name = "tme_19_Saida_2";
            this.tme_19_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_19_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_19_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_19_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_19_Saida_2.TabIndex = 104;
            this.tme_19_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_19_Entrada_2.Location = new System.Drawing.Point(863, 66);
            this.tme_19_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_19_Entrada_2.Name = "tme_19_Entrada_2";
            this.tme_19_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_19_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_19_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_19_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_19_Entrada_2.TabIndex = 103;
            this.lblDia_19.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_19.Location = new System.Drawing.Point(559, 69);
            this.lblDia_19.Name = "lblDia_19";
            this.lblDia_19.Size = new System.Drawing.Size(46, 18);
            this.lblDia_19.TabIndex = 105;
            this.lblDia_19.Text = "Dia 19:";
            this.tme_19_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_19_Saida_1.Location = new System.Drawing.Point(732, 66);
            this.tme_19_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_19_Saida_1.Name = "tme_19_Saida_1";
            this.tme_19_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_19_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_19_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_19_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_19_Saida_1.TabIndex = 102;
            this.tme_19_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_19_Entrada_1.Location = new System.Drawing.Point(626, 67);
            this.tme_19_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_19_Entrada_1.Name = "tme_19_Entrada_1";
            this.tme_19_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_19_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_19_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_19_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_19_Entrada_1.TabIndex = 101;
            this.tme_18_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_18_Saida_2.Location = new System.Drawing.Point(969, 36);
            this.tme_18_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_18_Saida_2.Name = "tme_18_Saida_2";
            this.tme_18_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_18_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_18_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_18_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_18_Saida_2.TabIndex = 99;
            this.tme_18_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_18_Entrada_2.Location = new System.Drawing.Point(863, 36);
            this.tme_18_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_18_Entrada_2.Name = "tme_18_Entrada_2";
            this.tme_18_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_18_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_18_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_18_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_18_Entrada_2.TabIndex = 98;
            this.lblDia_18.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_18.Location = new System.Drawing.Point(559, 39);
            this.lblDia_18.Name = "lblDia_18";
            this.lblDia_18.Size = new System.Drawing.Size(46, 18);
            this.lblDia_18.TabIndex = 100;
            this.lblDia_18.Text = "Dia 18:";
            this.tme_18_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_18_Saida_1.Location = new System.Drawing.Point(732, 36);
            this.tme_18_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_18_Saida_1.Name = "tme_18_Saida_1";
            this.tme_18_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_18_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_18_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_18_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_18_Saida_1.TabIndex = 97;
            this.tme_18_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_18_Entrada_1.Location = new System.Drawing.Point(626, 37);
            this.tme_18_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_18_Entrada_1.Name = "tme_18_Entrada_1";
            this.tme_18_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_18_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_18_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_18_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_18_Entrada_1.TabIndex = 96;
            this.tme_17_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_17_Saida_2.Location = new System.Drawing.Point(969, 6);
            this.tme_17_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_17_Saida_2.Name = "tme_17_Saida_2";
            this.tme_17_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_17_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_17_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_17_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_17_Saida_2.TabIndex = 69;
            this.tme_17_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_17_Entrada_2.Location = new System.Drawing.Point(863, 6);
            this.tme_17_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_17_Entrada_2.Name = "tme_17_Entrada_2";
            this.tme_17_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_17_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_17_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_17_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_17_Entrada_2.TabIndex = 68;
            this.lblDia_17.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_17.Location = new System.Drawing.Point(559, 9);
            this.lblDia_17.Name = "lblDia_17";
            this.lblDia_17.Size = new System.Drawing.Size(46, 18);
            this.lblDia_17.TabIndex = 95;
            this.lblDia_17.Text = "Dia 17:";
            this.tme_17_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_17_Saida_1.Location = new System.Drawing.Point(732, 6);
            this.tme_17_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_17_Saida_1.Name = "tme_17_Saida_1";
            this.tme_17_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_17_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_17_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_17_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_17_Saida_1.TabIndex = 67;
            this.tme_17_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_17_Entrada_1.Location = new System.Drawing.Point(626, 7);
            this.tme_17_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_17_Entrada_1.Name = "tme_17_Entrada_1";
            this.tme_17_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_17_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_17_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_17_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_17_Entrada_1.TabIndex = 66;
            this.tme_15_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_15_Saida_2.Location = new System.Drawing.Point(429, 425);
            this.tme_15_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_15_Saida_2.Name = "tme_15_Saida_2";
            this.tme_15_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_15_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_15_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_15_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_15_Saida_2.TabIndex = 61;
            this.tme_15_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_15_Entrada_2.Location = new System.Drawing.Point(323, 425);
            this.tme_15_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_15_Entrada_2.Name = "tme_15_Entrada_2";
            this.tme_15_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_15_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_15_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_15_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_15_Entrada_2.TabIndex = 60;
            this.lblDia_15.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_15.Location = new System.Drawing.Point(19, 428);
            this.lblDia_15.Name = "lblDia_15";
            this.lblDia_15.Size = new System.Drawing.Size(46, 18);
            this.lblDia_15.TabIndex = 90;
            this.lblDia_15.Text = "Dia 15:";
            this.tme_15_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_15_Saida_1.Location = new System.Drawing.Point(192, 425);
            this.tme_15_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_15_Saida_1.Name = "tme_15_Saida_1";
            this.tme_15_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_15_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_15_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_15_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_15_Saida_1.TabIndex = 59;
            this.tme_15_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_15_Entrada_1.Location = new System.Drawing.Point(86, 426);
            this.tme_15_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_15_Entrada_1.Name = "tme_15_Entrada_1";
            this.tme_15_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_15_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_15_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_15_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_15_Entrada_1.TabIndex = 58;
            this.tme_14_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_14_Saida_2.Location = new System.Drawing.Point(429, 395);
            this.tme_14_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_14_Saida_2.Name = "tme_14_Saida_2";
            this.tme_14_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_14_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_14_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_14_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_14_Saida_2.TabIndex = 57;
            this.tme_14_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_14_Entrada_2.Location = new System.Drawing.Point(323, 395);
            this.tme_14_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_14_Entrada_2.Name = "tme_14_Entrada_2";
            this.tme_14_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_14_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_14_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_14_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_14_Entrada_2.TabIndex = 56;
            this.lblDia_14.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_14.Location = new System.Drawing.Point(19, 398);
            this.lblDia_14.Name = "lblDia_14";
            this.lblDia_14.Size = new System.Drawing.Size(46, 18);
            this.lblDia_14.TabIndex = 85;
            this.lblDia_14.Text = "Dia 14:";
            this.tme_14_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_14_Saida_1.Location = new System.Drawing.Point(192, 395);
            this.tme_14_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_14_Saida_1.Name = "tme_14_Saida_1";
            this.tme_14_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_14_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_14_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_14_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_14_Saida_1.TabIndex = 55;
            this.tme_14_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_14_Entrada_1.Location = new System.Drawing.Point(86, 396);
            this.tme_14_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_14_Entrada_1.Name = "tme_14_Entrada_1";
            this.tme_14_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_14_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_14_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_14_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_14_Entrada_1.TabIndex = 54;
            this.tme_13_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_13_Saida_2.Location = new System.Drawing.Point(429, 365);
            this.tme_13_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_13_Saida_2.Name = "tme_13_Saida_2";
            this.tme_13_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_13_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_13_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_13_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_13_Saida_2.TabIndex = 53;
            this.tme_13_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_13_Entrada_2.Location = new System.Drawing.Point(323, 365);
            this.tme_13_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_13_Entrada_2.Name = "tme_13_Entrada_2";
            this.tme_13_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_13_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_13_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_13_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_13_Entrada_2.TabIndex = 52;
            this.lblDia_13.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_13.Location = new System.Drawing.Point(19, 368);
            this.lblDia_13.Name = "lblDia_13";
            this.lblDia_13.Size = new System.Drawing.Size(46, 18);
            this.lblDia_13.TabIndex = 80;
            this.lblDia_13.Text = "Dia 13:";
            this.tme_13_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_13_Saida_1.Location = new System.Drawing.Point(192, 365);
            this.tme_13_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_13_Saida_1.Name = "tme_13_Saida_1";
            this.tme_13_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_13_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_13_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_13_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_13_Saida_1.TabIndex = 51;
            this.tme_13_Entrada_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_13_Entrada_1.Location = new System.Drawing.Point(86, 366);
            this.tme_13_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_13_Entrada_1.Name = "tme_13_Entrada_1";
            this.tme_13_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_13_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_13_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_13_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_13_Entrada_1.TabIndex = 50;
            this.tme_12_Saida_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_12_Saida_2.Location = new System.Drawing.Point(429, 335);
            this.tme_12_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_12_Saida_2.Name = "tme_12_Saida_2";
            this.tme_12_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_12_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_12_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_12_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_12_Saida_2.TabIndex = 49;
            this.tme_12_Entrada_2.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_12_Entrada_2.Location = new System.Drawing.Point(323, 335);
            this.tme_12_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_12_Entrada_2.Name = "tme_12_Entrada_2";
            this.tme_12_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_12_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_12_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_12_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_12_Entrada_2.TabIndex = 48;
            this.lblDia_12.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_12.Location = new System.Drawing.Point(19, 338);
            this.lblDia_12.Name = "lblDia_12";
            this.lblDia_12.Size = new System.Drawing.Size(46, 18);
            this.lblDia_12.TabIndex = 75;
            this.lblDia_12.Text = "Dia 12:";
            this.tme_12_Saida_1.EditValue = new System.DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_12_Saida_1.Location = new System.Drawing.Point(192, 335);
            this.tme_12_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_12_Saida_1.Name = "tme_12_Saida_1";
        }
    }
}
