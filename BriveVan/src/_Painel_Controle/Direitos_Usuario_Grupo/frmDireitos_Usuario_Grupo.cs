/*
 * Presents access-rights editing as a maximized window with two tabs, one hosting a
 * uscDireitos_Menu and the other a uscDireitos_Diretivas. The constructor builds the designer
 * layout, then docks both controls into the empty placeholder controls on each tab. Loading their
 * data waits until the Shown event, so the form is already on screen before either control fetches
 * its content.
 */
namespace BriveVan._Painel_Controle.Direitos_Usuario_Grupo
{
    using BriveVan.Componentes.Extensoes;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
    using DevExpress.XtraLayout.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using static CALTARIX.Resources.Icones_16;

    public class frmDireitos_Usuario_Grupo : XtraForm
    {
        private LayoutControl layoutControl_Principal;
        private LayoutControlGroup Root;
        private TabbedControlGroup tabbedControlGroup1;
        private LayoutControlGroup layoutControlGroup_Menu;
        private LayoutControlGroup layoutControlGroup_Diretivas;
        private XtraUserControl xtraUserControl_Diretiva;
        private XtraUserControl xtraUserControl_Menu;
        private LayoutControlItem layoutControlItem2;
        private LayoutControlItem layoutControlItem1;
        /// <summary>
        /// Both controls are created by field initializers, which run before the constructor body,
        /// so they already exist when Inicializar_Componentes docks them.
        /// </summary>
        private uscDireitos_Menu myDireitos_Menu = new uscDireitos_Menu();
        private uscDireitos_Diretivas myDireitos_Diretivas = new uscDireitos_Diretivas();
        private IContainer components = null;

        public frmDireitos_Usuario_Grupo()
        {
            this.InitializeComponent();
            this.Shown += new EventHandler(this.FrmDireitos_Usuario_Grupo_Shown);
            // Must follow InitializeComponent, because it adds the controls into placeholders and
            // sets group images that only exist after that call.
            this.Inicializar_Componentes();
        }

        private void FrmDireitos_Usuario_Grupo_Shown(object sender, EventArgs e)
        {
            // Shown fires once, on first display, so each control loads its data only once per
            // form instance.
            this.myDireitos_Menu.Carregar_Menu();
            this.myDireitos_Diretivas.Carregar("");
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(false);
            this.Icon = Icon.FromHandle(Usuario_Admin.GetHicon());
            this.ControlBox = true; //Ativa o botao de fechar janela do canto superior.

            this.WindowState = FormWindowState.Maximized;

            this.myDireitos_Menu.Dock = DockStyle.Fill;
            this.xtraUserControl_Menu.Controls.Add(this.myDireitos_Menu);
            this.myDireitos_Diretivas.Dock = DockStyle.Fill;
            this.xtraUserControl_Diretiva.Controls.Add(this.myDireitos_Diretivas);

            this.layoutControlGroup_Menu.CaptionImageOptions.Image = Menu_1; // Menu. 
            this.layoutControlGroup_Diretivas.CaptionImageOptions.Image = Cadeado_3; // cadeado.
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null in this form, so disposal of the docked controls relies on
            // base.Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.layoutControl_Principal = new LayoutControl();
            this.xtraUserControl_Diretiva = new XtraUserControl();
            this.xtraUserControl_Menu = new XtraUserControl();
            this.Root = new LayoutControlGroup();
            this.tabbedControlGroup1 = new TabbedControlGroup();
            this.layoutControlGroup_Menu = new LayoutControlGroup();
            this.layoutControlItem1 = new LayoutControlItem();
            this.layoutControlGroup_Diretivas = new LayoutControlGroup();
            this.layoutControlItem2 = new LayoutControlItem();
            ((ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((ISupportInitialize)(this.Root)).BeginInit();
            ((ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Menu)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((ISupportInitialize)(this.layoutControlGroup_Diretivas)).BeginInit();
            ((ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Diretiva);
            this.layoutControl_Principal.Controls.Add(this.xtraUserControl_Menu);
            this.layoutControl_Principal.Dock = DockStyle.Fill;
            this.layoutControl_Principal.Location = new Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(599, 351, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new Size(903, 667);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // xtraUserControl_Diretiva
            // 
            this.xtraUserControl_Diretiva.Location = new Point(9, 32);
            this.xtraUserControl_Diretiva.Name = "xtraUserControl_Diretiva";
            this.xtraUserControl_Diretiva.Size = new Size(885, 626);
            this.xtraUserControl_Diretiva.TabIndex = 5;
            // 
            // xtraUserControl_Menu
            // 
            this.xtraUserControl_Menu.Location = new Point(9, 32);
            this.xtraUserControl_Menu.Name = "xtraUserControl_Menu";
            this.xtraUserControl_Menu.Size = new Size(885, 626);
            this.xtraUserControl_Menu.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new Size(903, 667);
            this.Root.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.Location = new Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroup_Menu;
            this.tabbedControlGroup1.Size = new Size(899, 663);
            this.tabbedControlGroup1.TabPages.AddRange(new BaseLayoutItem[] {
            this.layoutControlGroup_Menu,
            this.layoutControlGroup_Diretivas});
            // 
            // layoutControlGroup_Menu
            // 
            this.layoutControlGroup_Menu.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup_Menu.Location = new Point(0, 0);
            this.layoutControlGroup_Menu.Name = "layoutControlGroup_Menu";
            this.layoutControlGroup_Menu.Size = new Size(889, 630);
            this.layoutControlGroup_Menu.Text = "Menu de Acessos";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.xtraUserControl_Menu;
            this.layoutControlItem1.Location = new Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new Size(889, 630);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Diretivas
            // 
            this.layoutControlGroup_Diretivas.Items.AddRange(new BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup_Diretivas.Location = new Point(0, 0);
            this.layoutControlGroup_Diretivas.Name = "layoutControlGroup_Diretivas";
            this.layoutControlGroup_Diretivas.Size = new Size(889, 630);
            this.layoutControlGroup_Diretivas.Text = "Diretivas de Segurança";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.xtraUserControl_Diretiva;
            this.layoutControlItem2.Location = new Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new Size(889, 630);
            this.layoutControlItem2.TextVisible = false;
            // 
            // frmDireitos_Usuario_Grupo
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(903, 667);
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "frmDireitos_Usuario_Grupo";
            this.Text = "Direitos de Acesso por Recurso";
            ((ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((ISupportInitialize)(this.Root)).EndInit();
            ((ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Menu)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((ISupportInitialize)(this.layoutControlGroup_Diretivas)).EndInit();
            ((ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
