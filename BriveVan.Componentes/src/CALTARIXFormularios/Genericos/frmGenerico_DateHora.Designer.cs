using System;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXFormularios.Genericos
{
    partial class frmGenerico_DateHora
    {
        private DevExpress.XtraScheduler.DateNavigator dateNavigator_Data;
        private DevExpress.XtraEditors.GroupControl groupControl_Data;
        private DevExpress.XtraEditors.GroupControl groupControl_Hora;
        private DevExpress.XtraEditors.TimeEdit timeEdit_Hora;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Fim_Dia;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Inicio_Dia;
        private DevExpress.XtraEditors.GroupControl groupControl_Atalhos;
        private DevExpress.XtraEditors.PanelControl panelControl_Atalho_Mes;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_12;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_11;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_10;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_09;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_08;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_07;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_06;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_05;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_04;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_03;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_02;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Mes_01;
        private DevExpress.XtraEditors.PanelControl panelControl_Atalho_Ano;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ano_Menos;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Ano_Mais;
        private DevExpress.XtraEditors.DateEdit dateEdit_Data;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenerico_DateHora));
            dateNavigator_Data = new DevExpress.XtraScheduler.DateNavigator();
            groupControl_Data = new DevExpress.XtraEditors.GroupControl();
            dateEdit_Data = new DevExpress.XtraEditors.DateEdit();
            groupControl_Atalhos = new DevExpress.XtraEditors.GroupControl();
            panelControl_Atalho_Mes = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Mes_12 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_11 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_10 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_09 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_08 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_07 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_06 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_05 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_04 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_03 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_02 = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Mes_01 = new DevExpress.XtraEditors.SimpleButton();
            panelControl_Atalho_Ano = new DevExpress.XtraEditors.PanelControl();
            simpleButton_Ano_Menos = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Ano_Mais = new DevExpress.XtraEditors.SimpleButton();
            groupControl_Hora = new DevExpress.XtraEditors.GroupControl();
            timeEdit_Hora = new DevExpress.XtraEditors.TimeEdit();
            simpleButton_Fim_Dia = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Inicio_Dia = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)dateNavigator_Data).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateNavigator_Data.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Data).BeginInit();
            groupControl_Data.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Atalhos).BeginInit();
            groupControl_Atalhos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Atalho_Mes).BeginInit();
            panelControl_Atalho_Mes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Atalho_Ano).BeginInit();
            panelControl_Atalho_Ano.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl_Hora).BeginInit();
            groupControl_Hora.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)timeEdit_Hora.Properties).BeginInit();
            SuspendLayout();
            // 
            // dateNavigator_Data
            // 
            dateNavigator_Data.CalendarAppearance.DayCellSpecial.FontStyleDelta = System.Drawing.FontStyle.Bold;
            dateNavigator_Data.CalendarAppearance.DayCellSpecial.Options.UseFont = true;
            dateNavigator_Data.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateNavigator_Data.DateTime = new DateTime(2019, 2, 2, 0, 0, 0, 0);
            dateNavigator_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            dateNavigator_Data.EditValue = new DateTime(2019, 2, 2, 0, 0, 0, 0);
            dateNavigator_Data.FirstDayOfWeek = DayOfWeek.Sunday;
            dateNavigator_Data.Location = new System.Drawing.Point(152, 23);
            dateNavigator_Data.Name = "dateNavigator_Data";
            dateNavigator_Data.Size = new System.Drawing.Size(303, 279);
            dateNavigator_Data.TabIndex = 4;
            // 
            // groupControl_Data
            // 
            groupControl_Data.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Data.AppearanceCaption.Options.UseFont = true;
            groupControl_Data.AppearanceCaption.Options.UseTextOptions = true;
            groupControl_Data.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            groupControl_Data.Controls.Add(dateNavigator_Data);
            groupControl_Data.Controls.Add(dateEdit_Data);
            groupControl_Data.Controls.Add(groupControl_Atalhos);
            groupControl_Data.Dock = System.Windows.Forms.DockStyle.Fill;
            groupControl_Data.Location = new System.Drawing.Point(0, 0);
            groupControl_Data.Name = "groupControl_Data";
            groupControl_Data.Size = new System.Drawing.Size(457, 328);
            groupControl_Data.TabIndex = 6;
            groupControl_Data.Text = "Seleção de Data";
            // 
            // dateEdit_Data
            // 
            dateEdit_Data.Dock = System.Windows.Forms.DockStyle.Bottom;
            dateEdit_Data.EditValue = new DateTime(2019, 2, 2, 13, 58, 6, 0);
            dateEdit_Data.Location = new System.Drawing.Point(152, 302);
            dateEdit_Data.Name = "dateEdit_Data";
            dateEdit_Data.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F);
            dateEdit_Data.Properties.Appearance.Options.UseFont = true;
            dateEdit_Data.Properties.Appearance.Options.UseTextOptions = true;
            dateEdit_Data.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            dateEdit_Data.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            dateEdit_Data.Properties.ReadOnly = true;
            dateEdit_Data.Size = new System.Drawing.Size(303, 24);
            dateEdit_Data.TabIndex = 5;
            // 
            // groupControl_Atalhos
            // 
            groupControl_Atalhos.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Atalhos.AppearanceCaption.Options.UseFont = true;
            groupControl_Atalhos.AppearanceCaption.Options.UseTextOptions = true;
            groupControl_Atalhos.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            groupControl_Atalhos.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            groupControl_Atalhos.Controls.Add(panelControl_Atalho_Mes);
            groupControl_Atalhos.Controls.Add(panelControl_Atalho_Ano);
            groupControl_Atalhos.Dock = System.Windows.Forms.DockStyle.Left;
            groupControl_Atalhos.Location = new System.Drawing.Point(2, 23);
            groupControl_Atalhos.Name = "groupControl_Atalhos";
            groupControl_Atalhos.Size = new System.Drawing.Size(150, 303);
            groupControl_Atalhos.TabIndex = 1;
            groupControl_Atalhos.Text = "Atalho Rápido";
            // 
            // panelControl_Atalho_Mes
            // 
            panelControl_Atalho_Mes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_12);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_11);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_10);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_09);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_08);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_07);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_06);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_05);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_04);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_03);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_02);
            panelControl_Atalho_Mes.Controls.Add(simpleButton_Mes_01);
            panelControl_Atalho_Mes.Dock = System.Windows.Forms.DockStyle.Fill;
            panelControl_Atalho_Mes.Location = new System.Drawing.Point(77, 23);
            panelControl_Atalho_Mes.Name = "panelControl_Atalho_Mes";
            panelControl_Atalho_Mes.Size = new System.Drawing.Size(71, 278);
            panelControl_Atalho_Mes.TabIndex = 1;
            // 
            // simpleButton_Mes_12
            // 
            simpleButton_Mes_12.AllowFocus = false;
            simpleButton_Mes_12.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_12.Location = new System.Drawing.Point(0, 253);
            simpleButton_Mes_12.Name = "simpleButton_Mes_12";
            simpleButton_Mes_12.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_12.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_12.TabIndex = 12;
            simpleButton_Mes_12.Tag = "12";
            simpleButton_Mes_12.Text = "Mês";
            // 
            // simpleButton_Mes_11
            // 
            simpleButton_Mes_11.AllowFocus = false;
            simpleButton_Mes_11.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_11.Location = new System.Drawing.Point(0, 230);
            simpleButton_Mes_11.Name = "simpleButton_Mes_11";
            simpleButton_Mes_11.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_11.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_11.TabIndex = 11;
            simpleButton_Mes_11.Tag = "11";
            simpleButton_Mes_11.Text = "Mês";
            // 
            // simpleButton_Mes_10
            // 
            simpleButton_Mes_10.AllowFocus = false;
            simpleButton_Mes_10.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_10.Location = new System.Drawing.Point(0, 207);
            simpleButton_Mes_10.Name = "simpleButton_Mes_10";
            simpleButton_Mes_10.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_10.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_10.TabIndex = 10;
            simpleButton_Mes_10.Tag = "10";
            simpleButton_Mes_10.Text = "Mês";
            // 
            // simpleButton_Mes_09
            // 
            simpleButton_Mes_09.AllowFocus = false;
            simpleButton_Mes_09.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_09.Location = new System.Drawing.Point(0, 184);
            simpleButton_Mes_09.Name = "simpleButton_Mes_09";
            simpleButton_Mes_09.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_09.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_09.TabIndex = 9;
            simpleButton_Mes_09.Tag = "9";
            simpleButton_Mes_09.Text = "Mês";
            // 
            // simpleButton_Mes_08
            // 
            simpleButton_Mes_08.AllowFocus = false;
            simpleButton_Mes_08.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_08.Location = new System.Drawing.Point(0, 161);
            simpleButton_Mes_08.Name = "simpleButton_Mes_08";
            simpleButton_Mes_08.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_08.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_08.TabIndex = 8;
            simpleButton_Mes_08.Tag = "8";
            simpleButton_Mes_08.Text = "Mês";
            // 
            // simpleButton_Mes_07
            // 
            simpleButton_Mes_07.AllowFocus = false;
            simpleButton_Mes_07.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_07.Location = new System.Drawing.Point(0, 138);
            simpleButton_Mes_07.Name = "simpleButton_Mes_07";
            simpleButton_Mes_07.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_07.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_07.TabIndex = 7;
            simpleButton_Mes_07.Tag = "7";
            simpleButton_Mes_07.Text = "Mês";
            // 
            // simpleButton_Mes_06
            // 
            simpleButton_Mes_06.AllowFocus = false;
            simpleButton_Mes_06.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_06.Location = new System.Drawing.Point(0, 115);
            simpleButton_Mes_06.Name = "simpleButton_Mes_06";
            simpleButton_Mes_06.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_06.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_06.TabIndex = 6;
            simpleButton_Mes_06.Tag = "6";
            simpleButton_Mes_06.Text = "Mês";
            // 
            // simpleButton_Mes_05
            // 
            simpleButton_Mes_05.AllowFocus = false;
            simpleButton_Mes_05.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_05.Location = new System.Drawing.Point(0, 92);
            simpleButton_Mes_05.Name = "simpleButton_Mes_05";
            simpleButton_Mes_05.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_05.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_05.TabIndex = 5;
            simpleButton_Mes_05.Tag = "5";
            simpleButton_Mes_05.Text = "Mês";
            // 
            // simpleButton_Mes_04
            // 
            simpleButton_Mes_04.AllowFocus = false;
            simpleButton_Mes_04.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_04.Location = new System.Drawing.Point(0, 69);
            simpleButton_Mes_04.Name = "simpleButton_Mes_04";
            simpleButton_Mes_04.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_04.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_04.TabIndex = 4;
            simpleButton_Mes_04.Tag = "4";
            simpleButton_Mes_04.Text = "Mês";
            // 
            // simpleButton_Mes_03
            // 
            simpleButton_Mes_03.AllowFocus = false;
            simpleButton_Mes_03.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_03.Location = new System.Drawing.Point(0, 46);
            simpleButton_Mes_03.Name = "simpleButton_Mes_03";
            simpleButton_Mes_03.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_03.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_03.TabIndex = 3;
            simpleButton_Mes_03.Tag = "3";
            simpleButton_Mes_03.Text = "Mês";
            // 
            // simpleButton_Mes_02
            // 
            simpleButton_Mes_02.AllowFocus = false;
            simpleButton_Mes_02.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_02.Location = new System.Drawing.Point(0, 23);
            simpleButton_Mes_02.Name = "simpleButton_Mes_02";
            simpleButton_Mes_02.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_02.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_02.TabIndex = 2;
            simpleButton_Mes_02.Tag = "2";
            simpleButton_Mes_02.Text = "Mês";
            // 
            // simpleButton_Mes_01
            // 
            simpleButton_Mes_01.AllowFocus = false;
            simpleButton_Mes_01.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Mes_01.Location = new System.Drawing.Point(0, 0);
            simpleButton_Mes_01.Name = "simpleButton_Mes_01";
            simpleButton_Mes_01.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Mes_01.Size = new System.Drawing.Size(71, 23);
            simpleButton_Mes_01.TabIndex = 1;
            simpleButton_Mes_01.Tag = "1";
            simpleButton_Mes_01.Text = "Mês";
            // 
            // panelControl_Atalho_Ano
            // 
            panelControl_Atalho_Ano.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelControl_Atalho_Ano.Controls.Add(simpleButton_Ano_Menos);
            panelControl_Atalho_Ano.Controls.Add(simpleButton_Ano_Mais);
            panelControl_Atalho_Ano.Dock = System.Windows.Forms.DockStyle.Left;
            panelControl_Atalho_Ano.Location = new System.Drawing.Point(2, 23);
            panelControl_Atalho_Ano.Name = "panelControl_Atalho_Ano";
            panelControl_Atalho_Ano.Size = new System.Drawing.Size(75, 278);
            panelControl_Atalho_Ano.TabIndex = 1;
            // 
            // simpleButton_Ano_Menos
            // 
            simpleButton_Ano_Menos.AllowFocus = false;
            simpleButton_Ano_Menos.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleButton_Ano_Menos.Appearance.Options.UseFont = true;
            simpleButton_Ano_Menos.Dock = System.Windows.Forms.DockStyle.Fill;
            simpleButton_Ano_Menos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            simpleButton_Ano_Menos.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Ano_Menos.ImageOptions.SvgImage");
            simpleButton_Ano_Menos.Location = new System.Drawing.Point(0, 138);
            simpleButton_Ano_Menos.Name = "simpleButton_Ano_Menos";
            simpleButton_Ano_Menos.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Ano_Menos.Size = new System.Drawing.Size(75, 140);
            simpleButton_Ano_Menos.TabIndex = 1;
            simpleButton_Ano_Menos.Text = "Ano";
            // 
            // simpleButton_Ano_Mais
            // 
            simpleButton_Ano_Mais.AllowFocus = false;
            simpleButton_Ano_Mais.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleButton_Ano_Mais.Appearance.Options.UseFont = true;
            simpleButton_Ano_Mais.Dock = System.Windows.Forms.DockStyle.Top;
            simpleButton_Ano_Mais.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.BottomCenter;
            simpleButton_Ano_Mais.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Ano_Mais.ImageOptions.SvgImage");
            simpleButton_Ano_Mais.Location = new System.Drawing.Point(0, 0);
            simpleButton_Ano_Mais.Name = "simpleButton_Ano_Mais";
            simpleButton_Ano_Mais.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Ano_Mais.Size = new System.Drawing.Size(75, 138);
            simpleButton_Ano_Mais.TabIndex = 0;
            simpleButton_Ano_Mais.Text = "Ano";
            // 
            // groupControl_Hora
            // 
            groupControl_Hora.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            groupControl_Hora.AppearanceCaption.Options.UseFont = true;
            groupControl_Hora.AppearanceCaption.Options.UseTextOptions = true;
            groupControl_Hora.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            groupControl_Hora.Controls.Add(timeEdit_Hora);
            groupControl_Hora.Controls.Add(simpleButton_Fim_Dia);
            groupControl_Hora.Controls.Add(simpleButton_Inicio_Dia);
            groupControl_Hora.Dock = System.Windows.Forms.DockStyle.Bottom;
            groupControl_Hora.Location = new System.Drawing.Point(0, 328);
            groupControl_Hora.Name = "groupControl_Hora";
            groupControl_Hora.Size = new System.Drawing.Size(457, 46);
            groupControl_Hora.TabIndex = 7;
            groupControl_Hora.Text = "Seleção de Hora";
            // 
            // timeEdit_Hora
            // 
            timeEdit_Hora.Dock = System.Windows.Forms.DockStyle.Fill;
            timeEdit_Hora.EditValue = new DateTime(2019, 2, 2, 23, 59, 59, 0);
            timeEdit_Hora.Location = new System.Drawing.Point(152, 23);
            timeEdit_Hora.Name = "timeEdit_Hora";
            timeEdit_Hora.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            timeEdit_Hora.Properties.Appearance.Options.UseFont = true;
            timeEdit_Hora.Properties.Appearance.Options.UseTextOptions = true;
            timeEdit_Hora.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            timeEdit_Hora.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            timeEdit_Hora.Properties.TimeEditStyle = DevExpress.XtraEditors.Repository.TimeEditStyle.TouchUI;
            timeEdit_Hora.Size = new System.Drawing.Size(303, 24);
            timeEdit_Hora.TabIndex = 9;
            // 
            // simpleButton_Fim_Dia
            // 
            simpleButton_Fim_Dia.AllowFocus = false;
            simpleButton_Fim_Dia.Dock = System.Windows.Forms.DockStyle.Left;
            simpleButton_Fim_Dia.Location = new System.Drawing.Point(79, 23);
            simpleButton_Fim_Dia.Name = "simpleButton_Fim_Dia";
            simpleButton_Fim_Dia.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Fim_Dia.Size = new System.Drawing.Size(73, 21);
            simpleButton_Fim_Dia.TabIndex = 8;
            simpleButton_Fim_Dia.Text = "Fim do Dia";
            // 
            // simpleButton_Inicio_Dia
            // 
            simpleButton_Inicio_Dia.AllowFocus = false;
            simpleButton_Inicio_Dia.Dock = System.Windows.Forms.DockStyle.Left;
            simpleButton_Inicio_Dia.Location = new System.Drawing.Point(2, 23);
            simpleButton_Inicio_Dia.Name = "simpleButton_Inicio_Dia";
            simpleButton_Inicio_Dia.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            simpleButton_Inicio_Dia.Size = new System.Drawing.Size(77, 21);
            simpleButton_Inicio_Dia.TabIndex = 7;
            simpleButton_Inicio_Dia.Text = "Início do Dia";
            // 
            // frmGenerico_DateHora
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(457, 374);
            Controls.Add(groupControl_Data);
            Controls.Add(groupControl_Hora);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = "frmGenerico_DateHora";
            StartPosition = FormStartPosition.CenterScreen;
            Load += new System.EventHandler(frmInput_Box_Load);
            ((System.ComponentModel.ISupportInitialize)dateNavigator_Data.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateNavigator_Data).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Data).EndInit();
            groupControl_Data.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties.CalendarTimeProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)dateEdit_Data.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)groupControl_Atalhos).EndInit();
            groupControl_Atalhos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Atalho_Mes).EndInit();
            panelControl_Atalho_Mes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Atalho_Ano).EndInit();
            panelControl_Atalho_Ano.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl_Hora).EndInit();
            groupControl_Hora.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)timeEdit_Hora.Properties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
