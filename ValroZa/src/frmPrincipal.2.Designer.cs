namespace ValroZa
{
    partial class frmPrincipal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrincipal));
            this.fluentDesignFormContainer_Principal = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer();
            this.accordionControl_Menu = new DevExpress.XtraBars.Navigation.AccordionControl();
            this.accordionControlElement_Group_Diversos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Home = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Dicionario = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Atalhos = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Email = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Terminal = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Storage = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement1 = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Licencas = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Task = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Group_Windows = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Explorer = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Group_SQL = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Group_Administracao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Administracao = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_TSQL = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Updater = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.accordionControlElement_Updater_Pacotes = new DevExpress.XtraBars.Navigation.AccordionControlElement();
            this.fluentDesignFormControl1 = new DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl();
            this.skinDropDownButtonItem1 = new DevExpress.XtraBars.SkinDropDownButtonItem();
            this.skinPaletteDropDownButtonItem1 = new DevExpress.XtraBars.SkinPaletteDropDownButtonItem();
            this.barButtonItem_Bloquear = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem_Usuario = new DevExpress.XtraBars.BarStaticItem();
            this.barStaticItem_Build = new DevExpress.XtraBars.BarStaticItem();
            this.fluentFormDefaultManager1 = new DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager(this.components);
            this.groupControl_Principal = new DevExpress.XtraEditors.GroupControl();
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Principal)).BeginInit();
            this.groupControl_Principal.SuspendLayout();
            this.SuspendLayout();
            // 
            // fluentDesignFormContainer_Principal
            // 
            this.fluentDesignFormContainer_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fluentDesignFormContainer_Principal.Location = new System.Drawing.Point(2, 23);
            this.fluentDesignFormContainer_Principal.Name = "fluentDesignFormContainer_Principal";
            this.fluentDesignFormContainer_Principal.Size = new System.Drawing.Size(828, 582);
            this.fluentDesignFormContainer_Principal.TabIndex = 0;
            // 
            // accordionControl_Menu
            // 
            this.accordionControl_Menu.Dock = System.Windows.Forms.DockStyle.Left;
            this.accordionControl_Menu.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Group_Diversos,
            this.accordionControlElement1,
            this.accordionControlElement_Group_Windows,
            this.accordionControlElement_Group_SQL,
            this.accordionControlElement_Group_Administracao});
            this.accordionControl_Menu.Location = new System.Drawing.Point(0, 31);
            this.accordionControl_Menu.Name = "accordionControl_Menu";
            this.accordionControl_Menu.ScrollBarMode = DevExpress.XtraBars.Navigation.ScrollBarMode.Touch;
            this.accordionControl_Menu.Size = new System.Drawing.Size(149, 607);
            this.accordionControl_Menu.TabIndex = 1;
            this.accordionControl_Menu.ViewType = DevExpress.XtraBars.Navigation.AccordionControlViewType.HamburgerMenu;
            // 
            // accordionControlElement_Group_Diversos
            // 
            this.accordionControlElement_Group_Diversos.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Home,
            this.accordionControlElement_Dicionario,
            this.accordionControlElement_Atalhos,
            this.accordionControlElement_Email,
            this.accordionControlElement_Terminal,
            this.accordionControlElement_Storage});
            this.accordionControlElement_Group_Diversos.Expanded = true;
            this.accordionControlElement_Group_Diversos.Name = "accordionControlElement_Group_Diversos";
            this.accordionControlElement_Group_Diversos.Text = "Diversos";
            // 
            // accordionControlElement_Home
            // 
            this.accordionControlElement_Home.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Home.ImageOptions.SvgImage")));
            this.accordionControlElement_Home.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Home.Name = "accordionControlElement_Home";
            this.accordionControlElement_Home.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Home.Text = "Home";
            // 
            // accordionControlElement_Dicionario
            // 
            this.accordionControlElement_Dicionario.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Dicionario.ImageOptions.SvgImage")));
            this.accordionControlElement_Dicionario.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Dicionario.Name = "accordionControlElement_Dicionario";
            this.accordionControlElement_Dicionario.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Dicionario.Text = "Dicionário";
            // 
            // accordionControlElement_Atalhos
            // 
            this.accordionControlElement_Atalhos.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Atalhos.ImageOptions.SvgImage")));
            this.accordionControlElement_Atalhos.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Atalhos.Name = "accordionControlElement_Atalhos";
            this.accordionControlElement_Atalhos.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Atalhos.Text = "Atalhos";
            // 
            // accordionControlElement_Email
            // 
            this.accordionControlElement_Email.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Email.ImageOptions.SvgImage")));
            this.accordionControlElement_Email.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Email.Name = "accordionControlElement_Email";
            this.accordionControlElement_Email.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Email.Text = "Teste de Email";
            // 
            // accordionControlElement_Terminal
            // 
            this.accordionControlElement_Terminal.Name = "accordionControlElement_Terminal";
            this.accordionControlElement_Terminal.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Terminal.Text = "JalvoTra";
            // 
            // accordionControlElement_Storage
            // 
            this.accordionControlElement_Storage.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Storage.ImageOptions.SvgImage")));
            this.accordionControlElement_Storage.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Storage.Name = "accordionControlElement_Storage";
            this.accordionControlElement_Storage.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Storage.Text = "Cloud Storage";
            // 
            // accordionControlElement1
            // 
            this.accordionControlElement1.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Licencas,
            this.accordionControlElement_Task});
            this.accordionControlElement1.Expanded = true;
            this.accordionControlElement1.Name = "accordionControlElement1";
            this.accordionControlElement1.Text = "Cliente";
            // 
            // accordionControlElement_Licencas
            // 
            this.accordionControlElement_Licencas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Licencas.ImageOptions.SvgImage")));
            this.accordionControlElement_Licencas.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Licencas.Name = "accordionControlElement_Licencas";
            this.accordionControlElement_Licencas.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Licencas.Text = "Licenças";
            // 
            // accordionControlElement_Task
            // 
            this.accordionControlElement_Task.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Task.ImageOptions.SvgImage")));
            this.accordionControlElement_Task.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Task.Name = "accordionControlElement_Task";
            this.accordionControlElement_Task.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Task.Text = "Central de Ocorrências";
            // 
            // accordionControlElement_Group_Windows
            // 
            this.accordionControlElement_Group_Windows.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Explorer});
            this.accordionControlElement_Group_Windows.Expanded = true;
            this.accordionControlElement_Group_Windows.Name = "accordionControlElement_Group_Windows";
            this.accordionControlElement_Group_Windows.Text = "Windows";
            // 
            // accordionControlElement_Explorer
            // 
            this.accordionControlElement_Explorer.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Explorer.ImageOptions.SvgImage")));
            this.accordionControlElement_Explorer.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Explorer.Name = "accordionControlElement_Explorer";
            this.accordionControlElement_Explorer.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Explorer.Text = "Explorer";
            // 
            // accordionControlElement_Group_SQL
            // 
            this.accordionControlElement_Group_SQL.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_TSQL,
            this.accordionControlElement_Updater,
            this.accordionControlElement_Updater_Pacotes});
            this.accordionControlElement_Group_SQL.Expanded = true;
            this.accordionControlElement_Group_SQL.Name = "accordionControlElement_Group_SQL";
            this.accordionControlElement_Group_SQL.Text = "SQL Server";
            // 
            // accordionControlElement_Group_Administracao
            // 
            this.accordionControlElement_Group_Administracao.Elements.AddRange(new DevExpress.XtraBars.Navigation.AccordionControlElement[] {
            this.accordionControlElement_Administracao});
            this.accordionControlElement_Group_Administracao.Expanded = true;
            this.accordionControlElement_Group_Administracao.Name = "accordionControlElement_Group_Administracao";
            this.accordionControlElement_Group_Administracao.Text = "Administração";
            // 
            // accordionControlElement_Administracao
            // 
            this.accordionControlElement_Administracao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Administracao.ImageOptions.SvgImage")));
            this.accordionControlElement_Administracao.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Administracao.Name = "accordionControlElement_Administracao";
            this.accordionControlElement_Administracao.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Administracao.Text = "Administração do Time";
            // 
            // accordionControlElement_TSQL
            // 
            this.accordionControlElement_TSQL.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_TSQL.ImageOptions.SvgImage")));
            this.accordionControlElement_TSQL.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_TSQL.Name = "accordionControlElement_TSQL";
            this.accordionControlElement_TSQL.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_TSQL.Text = "Editor T-SQL";
            // 
            // accordionControlElement_Updater
            // 
            this.accordionControlElement_Updater.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Updater.ImageOptions.SvgImage")));
            this.accordionControlElement_Updater.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Updater.Name = "accordionControlElement_Updater";
            this.accordionControlElement_Updater.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Updater.Text = "RalviVo";
            // 
            // accordionControlElement_Updater_Pacotes
            // 
            this.accordionControlElement_Updater_Pacotes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("accordionControlElement_Updater_Pacotes.ImageOptions.SvgImage")));
            this.accordionControlElement_Updater_Pacotes.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.accordionControlElement_Updater_Pacotes.Name = "accordionControlElement_Updater_Pacotes";
            this.accordionControlElement_Updater_Pacotes.Style = DevExpress.XtraBars.Navigation.ElementStyle.Item;
            this.accordionControlElement_Updater_Pacotes.Text = "Pacotes do Updater";
            // 
            // fluentDesignFormControl1
            // 
            this.fluentDesignFormControl1.FluentDesignForm = this;
            this.fluentDesignFormControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.skinDropDownButtonItem1,
            this.skinPaletteDropDownButtonItem1,
            this.barButtonItem_Bloquear,
            this.barStaticItem_Usuario,
            this.barStaticItem_Build});
            this.fluentDesignFormControl1.Location = new System.Drawing.Point(0, 0);
            this.fluentDesignFormControl1.Manager = this.fluentFormDefaultManager1;
            this.fluentDesignFormControl1.Name = "fluentDesignFormControl1";
            this.fluentDesignFormControl1.Size = new System.Drawing.Size(981, 31);
            this.fluentDesignFormControl1.TabIndex = 2;
            this.fluentDesignFormControl1.TabStop = false;
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barButtonItem_Bloquear);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.skinPaletteDropDownButtonItem1);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.skinDropDownButtonItem1);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barStaticItem_Usuario);
            this.fluentDesignFormControl1.TitleItemLinks.Add(this.barStaticItem_Build);
            // 
            // skinDropDownButtonItem1
            // 
            this.skinDropDownButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.skinDropDownButtonItem1.Id = 0;
            this.skinDropDownButtonItem1.Name = "skinDropDownButtonItem1";
            // 
            // skinPaletteDropDownButtonItem1
            // 
            this.skinPaletteDropDownButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.skinPaletteDropDownButtonItem1.Id = 2;
            this.skinPaletteDropDownButtonItem1.Name = "skinPaletteDropDownButtonItem1";
            // 
            // barButtonItem_Bloquear
            // 
            this.barButtonItem_Bloquear.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barButtonItem_Bloquear.Caption = "Bloquear Sessão";
            this.barButtonItem_Bloquear.Id = 3;
            this.barButtonItem_Bloquear.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Bloquear.ImageOptions.SvgImage")));
            this.barButtonItem_Bloquear.Name = "barButtonItem_Bloquear";
            this.barButtonItem_Bloquear.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // barStaticItem_Usuario
            // 
            this.barStaticItem_Usuario.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.barStaticItem_Usuario.Caption = "Usuário";
            this.barStaticItem_Usuario.Id = 5;
            this.barStaticItem_Usuario.Name = "barStaticItem_Usuario";
            // 
            // barStaticItem_Build
            // 
            this.barStaticItem_Build.Id = 6;
            this.barStaticItem_Build.Name = "barStaticItem_Build";
            // 
            // fluentFormDefaultManager1
            // 
            this.fluentFormDefaultManager1.Form = this;
            this.fluentFormDefaultManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.skinDropDownButtonItem1,
            this.skinPaletteDropDownButtonItem1,
            this.barButtonItem_Bloquear,
            this.barStaticItem_Usuario,
            this.barStaticItem_Build});
            this.fluentFormDefaultManager1.MaxItemId = 7;
            // 
            // groupControl_Principal
            // 
            this.groupControl_Principal.AppearanceCaption.Options.UseTextOptions = true;
            this.groupControl_Principal.AppearanceCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.groupControl_Principal.Controls.Add(this.fluentDesignFormContainer_Principal);
            this.groupControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Principal.Location = new System.Drawing.Point(149, 31);
            this.groupControl_Principal.Name = "groupControl_Principal";
            this.groupControl_Principal.Size = new System.Drawing.Size(832, 607);
            this.groupControl_Principal.TabIndex = 3;
            // 
            // frmPrincipal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(981, 638);
            this.Controls.Add(this.groupControl_Principal);
            this.Controls.Add(this.accordionControl_Menu);
            this.Controls.Add(this.fluentDesignFormControl1);
            this.FluentDesignFormControl = this.fluentDesignFormControl1;
            this.Name = "frmPrincipal";
            this.NavigationControl = this.accordionControl_Menu;
            this.Text = "CALTARIX Diag";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            ((System.ComponentModel.ISupportInitialize)(this.accordionControl_Menu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentDesignFormControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fluentFormDefaultManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Principal)).EndInit();
            this.groupControl_Principal.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormContainer fluentDesignFormContainer_Principal;
        private DevExpress.XtraBars.Navigation.AccordionControl accordionControl_Menu;
        private DevExpress.XtraBars.FluentDesignSystem.FluentDesignFormControl fluentDesignFormControl1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Group_Diversos;
        private DevExpress.XtraBars.FluentDesignSystem.FluentFormDefaultManager fluentFormDefaultManager1;
        private DevExpress.XtraBars.SkinDropDownButtonItem skinDropDownButtonItem1;
        private DevExpress.XtraBars.SkinPaletteDropDownButtonItem skinPaletteDropDownButtonItem1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Email;
        private DevExpress.XtraEditors.GroupControl groupControl_Principal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Group_Windows;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Group_SQL;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Group_Administracao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Administracao;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Storage;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Atalhos;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_TSQL;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Updater;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Updater_Pacotes;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Dicionario;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloquear;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Usuario;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Explorer;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Build;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Home;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Task;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Terminal;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement1;
        private DevExpress.XtraBars.Navigation.AccordionControlElement accordionControlElement_Licencas;
    }
}
