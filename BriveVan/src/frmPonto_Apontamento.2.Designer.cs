/* Usings */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

using CALTARIX;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan
{
    public partial class frmPonto_Apontamento : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private void InitializeComponentPart2()
        {
            panelDias.Controls.Add(tme_13_Saida_1);
            panelDias.Controls.Add(tme_13_Entrada_1);
            panelDias.Controls.Add(tme_12_Saida_2);
            panelDias.Controls.Add(tme_12_Entrada_2);
            panelDias.Controls.Add(lblDia_12);
            panelDias.Controls.Add(tme_12_Saida_1);
            panelDias.Controls.Add(tme_12_Entrada_1);
            panelDias.Controls.Add(tme_11_Saida_2);
            panelDias.Controls.Add(tme_11_Entrada_2);
            panelDias.Controls.Add(lblDia_11);
            panelDias.Controls.Add(tme_11_Saida_1);
            panelDias.Controls.Add(tme_11_Entrada_1);
            panelDias.Controls.Add(tme_10_Saida_2);
            panelDias.Controls.Add(tme_10_Entrada_2);
            panelDias.Controls.Add(lblDia_10);
            panelDias.Controls.Add(tme_10_Saida_1);
            panelDias.Controls.Add(tme_10_Entrada_1);
            panelDias.Controls.Add(tme_9_Saida_2);
            panelDias.Controls.Add(tme_9_Entrada_2);
            panelDias.Controls.Add(lblDia_9);
            panelDias.Controls.Add(tme_9_Saida_1);
            panelDias.Controls.Add(tme_9_Entrada_1);
            panelDias.Controls.Add(tme_8_Saida_2);
            panelDias.Controls.Add(tme_8_Entrada_2);
            panelDias.Controls.Add(lblDia_8);
            panelDias.Controls.Add(tme_8_Saida_1);
            panelDias.Controls.Add(tme_8_Entrada_1);
            panelDias.Controls.Add(tme_7_Saida_2);
            panelDias.Controls.Add(tme_7_Entrada_2);
            panelDias.Controls.Add(lblDia_7);
            panelDias.Controls.Add(tme_7_Saida_1);
            panelDias.Controls.Add(tme_7_Entrada_1);
            panelDias.Controls.Add(tme_6_Saida_2);
            panelDias.Controls.Add(tme_6_Entrada_2);
            panelDias.Controls.Add(lblDia_6);
            panelDias.Controls.Add(tme_6_Saida_1);
            panelDias.Controls.Add(tme_6_Entrada_1);
            panelDias.Controls.Add(tme_5_Saida_2);
            panelDias.Controls.Add(tme_5_Entrada_2);
            panelDias.Controls.Add(lblDia_5);
            panelDias.Controls.Add(tme_5_Saida_1);
            panelDias.Controls.Add(tme_5_Entrada_1);
            panelDias.Controls.Add(tme_4_Saida_2);
            panelDias.Controls.Add(tme_4_Entrada_2);
            panelDias.Controls.Add(lblDia_4);
            panelDias.Controls.Add(tme_4_Saida_1);
            panelDias.Controls.Add(tme_4_Entrada_1);
            panelDias.Controls.Add(tme_3_Saida_2);
            panelDias.Controls.Add(tme_3_Entrada_2);
            panelDias.Controls.Add(lblDia_3);
            panelDias.Controls.Add(tme_3_Saida_1);
            panelDias.Controls.Add(tme_3_Entrada_1);
            panelDias.Controls.Add(tme_2_Saida_2);
            panelDias.Controls.Add(tme_2_Entrada_2);
            panelDias.Controls.Add(lblDia_2);
            panelDias.Controls.Add(tme_2_Saida_1);
            panelDias.Controls.Add(tme_2_Entrada_1);
            panelDias.Controls.Add(tme_1_Saida_2);
            panelDias.Controls.Add(tme_1_Entrada_2);
            panelDias.Controls.Add(lblDia_1);
            panelDias.Controls.Add(tme_1_Saida_1);
            panelDias.Controls.Add(tme_1_Entrada_1);
            this.panelDias.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDias.Location = new System.Drawing.Point(0, 267);
            this.panelDias.Name = "panelDias";
            this.panelDias.Size = new System.Drawing.Size(1108, 501);
            this.panelDias.TabIndex = 23;

            // 
            // tme_16_Saida_2
            // 
            this.tme_16_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_16_Saida_2.Location = new System.Drawing.Point(429, 455);
            this.tme_16_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_16_Saida_2.Name = "tme_16_Saida_2";
            this.tme_16_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_16_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_16_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_16_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_16_Saida_2.TabIndex = 65;

            // 
            // tme_16_Entrada_2
            // 
            this.tme_16_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_16_Entrada_2.Location = new System.Drawing.Point(323, 455);
            this.tme_16_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_16_Entrada_2.Name = "tme_16_Entrada_2";
            this.tme_16_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_16_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_16_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_16_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_16_Entrada_2.TabIndex = 64;

            // 
            // lblDia_16
            // 
            this.lblDia_16.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_16.Location = new System.Drawing.Point(19, 458);
            this.lblDia_16.Name = "lblDia_16";
            this.lblDia_16.Size = new System.Drawing.Size(46, 18);
            this.lblDia_16.TabIndex = 170;
            this.lblDia_16.Text = "Dia 16:";

            // 
            // tme_16_Saida_1
            // 
            this.tme_16_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_16_Saida_1.Location = new System.Drawing.Point(192, 455);
            this.tme_16_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_16_Saida_1.Name = "tme_16_Saida_1";
            this.tme_16_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_16_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_16_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_16_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_16_Saida_1.TabIndex = 63;

            // 
            // tme_16_Entrada_1
            // 
            this.tme_16_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_16_Entrada_1.Location = new System.Drawing.Point(86, 456);
            this.tme_16_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_16_Entrada_1.Name = "tme_16_Entrada_1";
            this.tme_16_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_16_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_16_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_16_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_16_Entrada_1.TabIndex = 62;

            // 
            // tme_31_Saida_2
            // 
            this.tme_31_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_31_Saida_2.Location = new System.Drawing.Point(969, 426);
            this.tme_31_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_31_Saida_2.Name = "tme_31_Saida_2";
            this.tme_31_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_31_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_31_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_31_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_31_Saida_2.TabIndex = 164;

            // 
            // tme_31_Entrada_2
            // 
            this.tme_31_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_31_Entrada_2.Location = new System.Drawing.Point(863, 426);
            this.tme_31_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_31_Entrada_2.Name = "tme_31_Entrada_2";
            this.tme_31_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_31_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_31_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_31_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_31_Entrada_2.TabIndex = 163;

            // 
            // lblDia_31
            // 
            this.lblDia_31.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_31.Location = new System.Drawing.Point(559, 429);
            this.lblDia_31.Name = "lblDia_31";
            this.lblDia_31.Size = new System.Drawing.Size(46, 18);
            this.lblDia_31.TabIndex = 165;
            this.lblDia_31.Text = "Dia 31:";

            // 
            // tme_31_Saida_1
            // 
            this.tme_31_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_31_Saida_1.Location = new System.Drawing.Point(732, 426);
            this.tme_31_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_31_Saida_1.Name = "tme_31_Saida_1";
            this.tme_31_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_31_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_31_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_31_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_31_Saida_1.TabIndex = 162;

            // 
            // tme_31_Entrada_1
            // 
            this.tme_31_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_31_Entrada_1.Location = new System.Drawing.Point(626, 427);
            this.tme_31_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_31_Entrada_1.Name = "tme_31_Entrada_1";
            this.tme_31_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_31_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_31_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_31_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_31_Entrada_1.TabIndex = 161;

            // 
            // tme_30_Saida_2
            // 
            this.tme_30_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_30_Saida_2.Location = new System.Drawing.Point(969, 396);
            this.tme_30_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_30_Saida_2.Name = "tme_30_Saida_2";
            this.tme_30_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_30_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_30_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_30_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_30_Saida_2.TabIndex = 159;

            // 
            // tme_30_Entrada_2
            // 
            this.tme_30_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_30_Entrada_2.Location = new System.Drawing.Point(863, 396);
            this.tme_30_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_30_Entrada_2.Name = "tme_30_Entrada_2";
            this.tme_30_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_30_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_30_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_30_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_30_Entrada_2.TabIndex = 158;

            // 
            // lblDia_30
            // 
            this.lblDia_30.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_30.Location = new System.Drawing.Point(559, 399);
            this.lblDia_30.Name = "lblDia_30";
            this.lblDia_30.Size = new System.Drawing.Size(46, 18);
            this.lblDia_30.TabIndex = 160;
            this.lblDia_30.Text = "Dia 30:";

            // 
            // tme_30_Saida_1
            // 
            this.tme_30_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_30_Saida_1.Location = new System.Drawing.Point(732, 396);
            this.tme_30_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_30_Saida_1.Name = "tme_30_Saida_1";
            this.tme_30_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_30_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_30_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_30_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_30_Saida_1.TabIndex = 157;

            // 
            // tme_30_Entrada_1
            // 
            this.tme_30_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_30_Entrada_1.Location = new System.Drawing.Point(626, 397);
            this.tme_30_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_30_Entrada_1.Name = "tme_30_Entrada_1";
            this.tme_30_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_30_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_30_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_30_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_30_Entrada_1.TabIndex = 156;

            // 
            // tme_29_Saida_2
            // 
            this.tme_29_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_29_Saida_2.Location = new System.Drawing.Point(969, 366);
            this.tme_29_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_29_Saida_2.Name = "tme_29_Saida_2";
            this.tme_29_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_29_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_29_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_29_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_29_Saida_2.TabIndex = 154;

            // 
            // tme_29_Entrada_2
            // 
            this.tme_29_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_29_Entrada_2.Location = new System.Drawing.Point(863, 366);
            this.tme_29_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_29_Entrada_2.Name = "tme_29_Entrada_2";
            this.tme_29_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_29_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_29_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_29_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_29_Entrada_2.TabIndex = 153;

            // 
            // lblDia_29
            // 
            this.lblDia_29.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_29.Location = new System.Drawing.Point(559, 369);
            this.lblDia_29.Name = "lblDia_29";
            this.lblDia_29.Size = new System.Drawing.Size(46, 18);
            this.lblDia_29.TabIndex = 155;
            this.lblDia_29.Text = "Dia 29:";

            // 
            // tme_29_Saida_1
            // 
            this.tme_29_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_29_Saida_1.Location = new System.Drawing.Point(732, 366);
            this.tme_29_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_29_Saida_1.Name = "tme_29_Saida_1";
            this.tme_29_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_29_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_29_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_29_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_29_Saida_1.TabIndex = 152;

            // 
            // tme_29_Entrada_1
            // 
            this.tme_29_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_29_Entrada_1.Location = new System.Drawing.Point(626, 367);
            this.tme_29_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_29_Entrada_1.Name = "tme_29_Entrada_1";
            this.tme_29_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_29_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_29_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_29_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_29_Entrada_1.TabIndex = 151;

            // 
            // tme_28_Saida_2
            // 
            this.tme_28_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_28_Saida_2.Location = new System.Drawing.Point(969, 336);
            this.tme_28_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_28_Saida_2.Name = "tme_28_Saida_2";
            this.tme_28_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_28_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_28_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_28_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_28_Saida_2.TabIndex = 149;

            // 
            // tme_28_Entrada_2
            // 
            this.tme_28_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_28_Entrada_2.Location = new System.Drawing.Point(863, 336);
            this.tme_28_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_28_Entrada_2.Name = "tme_28_Entrada_2";
            this.tme_28_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_28_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_28_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_28_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_28_Entrada_2.TabIndex = 148;

            // 
            // lblDia_28
            // 
            this.lblDia_28.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_28.Location = new System.Drawing.Point(559, 339);
            this.lblDia_28.Name = "lblDia_28";
            this.lblDia_28.Size = new System.Drawing.Size(46, 18);
            this.lblDia_28.TabIndex = 150;
            this.lblDia_28.Text = "Dia 28:";

            // 
            // tme_28_Saida_1
            // 
            this.tme_28_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_28_Saida_1.Location = new System.Drawing.Point(732, 336);
            this.tme_28_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_28_Saida_1.Name = "tme_28_Saida_1";
            this.tme_28_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_28_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_28_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_28_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_28_Saida_1.TabIndex = 147;

            // 
            // tme_28_Entrada_1
            // 
            this.tme_28_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_28_Entrada_1.Location = new System.Drawing.Point(626, 337);
            this.tme_28_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_28_Entrada_1.Name = "tme_28_Entrada_1";
            this.tme_28_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_28_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_28_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_28_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_28_Entrada_1.TabIndex = 146;

            // 
            // tme_27_Saida_2
            // 
            this.tme_27_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_27_Saida_2.Location = new System.Drawing.Point(969, 306);
            this.tme_27_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_27_Saida_2.Name = "tme_27_Saida_2";
            this.tme_27_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_27_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_27_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_27_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_27_Saida_2.TabIndex = 144;

            // 
            // tme_27_Entrada_2
            // 
            this.tme_27_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_27_Entrada_2.Location = new System.Drawing.Point(863, 306);
            this.tme_27_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_27_Entrada_2.Name = "tme_27_Entrada_2";
            this.tme_27_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_27_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_27_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_27_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_27_Entrada_2.TabIndex = 143;

            // 
            // lblDia_27
            // 
            this.lblDia_27.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_27.Location = new System.Drawing.Point(559, 309);
            this.lblDia_27.Name = "lblDia_27";
            this.lblDia_27.Size = new System.Drawing.Size(46, 18);
            this.lblDia_27.TabIndex = 145;
            this.lblDia_27.Text = "Dia 27:";

            // 
            // tme_27_Saida_1
            // 
            this.tme_27_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_27_Saida_1.Location = new System.Drawing.Point(732, 306);
            this.tme_27_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_27_Saida_1.Name = "tme_27_Saida_1";
            this.tme_27_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_27_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_27_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_27_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_27_Saida_1.TabIndex = 142;

            // 
            // tme_27_Entrada_1
            // 
            this.tme_27_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_27_Entrada_1.Location = new System.Drawing.Point(626, 307);
            this.tme_27_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_27_Entrada_1.Name = "tme_27_Entrada_1";
            this.tme_27_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_27_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_27_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_27_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_27_Entrada_1.TabIndex = 141;

            // 
            // tme_26_Saida_2
            // 
            this.tme_26_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_26_Saida_2.Location = new System.Drawing.Point(969, 276);
            this.tme_26_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_26_Saida_2.Name = "tme_26_Saida_2";
            this.tme_26_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_26_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_26_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_26_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_26_Saida_2.TabIndex = 139;

            // 
            // tme_26_Entrada_2
            // 
            this.tme_26_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_26_Entrada_2.Location = new System.Drawing.Point(863, 276);
            this.tme_26_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_26_Entrada_2.Name = "tme_26_Entrada_2";
            this.tme_26_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_26_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_26_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_26_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_26_Entrada_2.TabIndex = 138;

            // 
            // lblDia_26
            // 
            this.lblDia_26.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_26.Location = new System.Drawing.Point(559, 279);
            this.lblDia_26.Name = "lblDia_26";
            this.lblDia_26.Size = new System.Drawing.Size(46, 18);
            this.lblDia_26.TabIndex = 140;
            this.lblDia_26.Text = "Dia 26:";

            // 
            // tme_26_Saida_1
            // 
            this.tme_26_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_26_Saida_1.Location = new System.Drawing.Point(732, 276);
            this.tme_26_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_26_Saida_1.Name = "tme_26_Saida_1";
            this.tme_26_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_26_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_26_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_26_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_26_Saida_1.TabIndex = 137;

            // 
            // tme_26_Entrada_1
            // 
            this.tme_26_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_26_Entrada_1.Location = new System.Drawing.Point(626, 277);
            this.tme_26_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_26_Entrada_1.Name = "tme_26_Entrada_1";
            this.tme_26_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_26_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_26_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_26_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_26_Entrada_1.TabIndex = 136;

            // 
            // tme_25_Saida_2
            // 
            this.tme_25_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_25_Saida_2.Location = new System.Drawing.Point(969, 246);
            this.tme_25_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_25_Saida_2.Name = "tme_25_Saida_2";
            this.tme_25_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_25_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_25_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_25_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_25_Saida_2.TabIndex = 134;

            // 
            // tme_25_Entrada_2
            // 
            this.tme_25_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_25_Entrada_2.Location = new System.Drawing.Point(863, 246);
            this.tme_25_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_25_Entrada_2.Name = "tme_25_Entrada_2";
            this.tme_25_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_25_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_25_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_25_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_25_Entrada_2.TabIndex = 133;

            // 
            // lblDia_25
            // 
            this.lblDia_25.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_25.Location = new System.Drawing.Point(559, 249);
            this.lblDia_25.Name = "lblDia_25";
            this.lblDia_25.Size = new System.Drawing.Size(46, 18);
            this.lblDia_25.TabIndex = 135;
            this.lblDia_25.Text = "Dia 25:";

            // 
            // tme_25_Saida_1
            // 
            this.tme_25_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_25_Saida_1.Location = new System.Drawing.Point(732, 246);
            this.tme_25_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_25_Saida_1.Name = "tme_25_Saida_1";
            this.tme_25_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_25_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_25_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_25_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_25_Saida_1.TabIndex = 132;

            // 
            // tme_25_Entrada_1
            // 
            this.tme_25_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_25_Entrada_1.Location = new System.Drawing.Point(626, 247);
            this.tme_25_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_25_Entrada_1.Name = "tme_25_Entrada_1";
            this.tme_25_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_25_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_25_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_25_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_25_Entrada_1.TabIndex = 131;

            // 
            // tme_24_Saida_2
            // 
            this.tme_24_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_24_Saida_2.Location = new System.Drawing.Point(969, 216);
            this.tme_24_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_24_Saida_2.Name = "tme_24_Saida_2";
            this.tme_24_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_24_Saida_2.Properties.Appearance.Options.UseFont = true;
            this.tme_24_Saida_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_24_Saida_2.Size = new System.Drawing.Size(100, 24);
            this.tme_24_Saida_2.TabIndex = 129;

            // 
            // tme_24_Entrada_2
            // 
            this.tme_24_Entrada_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_24_Entrada_2.Location = new System.Drawing.Point(863, 216);
            this.tme_24_Entrada_2.MenuManager = this.ribbonColeta;
            this.tme_24_Entrada_2.Name = "tme_24_Entrada_2";
            this.tme_24_Entrada_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_24_Entrada_2.Properties.Appearance.Options.UseFont = true;
            this.tme_24_Entrada_2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_24_Entrada_2.Size = new System.Drawing.Size(100, 24);
            this.tme_24_Entrada_2.TabIndex = 128;

            // 
            // lblDia_24
            // 
            this.lblDia_24.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDia_24.Location = new System.Drawing.Point(559, 219);
            this.lblDia_24.Name = "lblDia_24";
            this.lblDia_24.Size = new System.Drawing.Size(46, 18);
            this.lblDia_24.TabIndex = 130;
            this.lblDia_24.Text = "Dia 24:";

            // 
            // tme_24_Saida_1
            // 
            this.tme_24_Saida_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_24_Saida_1.Location = new System.Drawing.Point(732, 216);
            this.tme_24_Saida_1.MenuManager = this.ribbonColeta;
            this.tme_24_Saida_1.Name = "tme_24_Saida_1";
            this.tme_24_Saida_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_24_Saida_1.Properties.Appearance.Options.UseFont = true;
            this.tme_24_Saida_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_24_Saida_1.Size = new System.Drawing.Size(100, 24);
            this.tme_24_Saida_1.TabIndex = 127;

            // 
            // tme_24_Entrada_1
            // 
            this.tme_24_Entrada_1.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_24_Entrada_1.Location = new System.Drawing.Point(626, 217);
            this.tme_24_Entrada_1.MenuManager = this.ribbonColeta;
            this.tme_24_Entrada_1.Name = "tme_24_Entrada_1";
            this.tme_24_Entrada_1.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tme_24_Entrada_1.Properties.Appearance.Options.UseFont = true;
            this.tme_24_Entrada_1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                                    new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tme_24_Entrada_1.Size = new System.Drawing.Size(100, 24);
            this.tme_24_Entrada_1.TabIndex = 126;

            // 
            // tme_23_Saida_2
            // 
            this.tme_23_Saida_2.EditValue = new DateTime(2013, 4, 22, 0, 0, 0, 0);
            this.tme_23_Saida_2.Location = new System.Drawing.Point(969, 186);
            this.tme_23_Saida_2.MenuManager = this.ribbonColeta;
            this.tme_23_Saida_2.Name = "tme_23_Saida_2";
            this.tme_23_Saida_2.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        }
    }
}
