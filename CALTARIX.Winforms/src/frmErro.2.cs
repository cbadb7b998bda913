/*
 * Shows an error report window: a ribbon with a close button, an info panel with a headline
 * message and a read-only memo holding the error text. Callers create it, fill it through
 * Carregar_Erro, then show it. The Load handler only wires the close button and sets the icons and
 * the headline font, so text loaded before showing is kept.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

using CALTARIX.Resources;

namespace CALTARIX.Winforms
{
    public class frmErro : RibbonForm
    {
        #region Controles
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar;
        private Componentes.CALTARIXPainelInfo evranoPainelInfo_Erro;
        private DevExpress.XtraEditors.MemoEdit memoEdit_Erro;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Construtores
        public frmErro()
        {
            InitializeComponent();
        }
        #endregion

        #region Métodos e Funções
        /// <summary>
        /// The close handler is attached here rather than in InitializeComponent, so the button
        /// does nothing until the form has loaded.
        /// </summary>
        private void frmErro_Load(object sender, EventArgs e)
        {
            // Eventos dos Objetos
            barButtonItem_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Fechar_ItemClick);
            // Inicializar os Componentes
            Inicializar_Componentes();
        }

        #region Eventos
        private void barButtonItem_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }
        #endregion

        private void Inicializar_Componentes()
        {
            // The window icon is made from the icon handle of the Erro bitmap among the 16-pixel
            // resource icons.
            this.Icon = Icon.FromHandle(Resources.Icones_16.Erro.GetHicon());

            this.ribbon_Principal.Images = Util.Criar_ImageCollection_16();
            this.ribbon_Principal.LargeImages = Util.Criar_ImageCollection_32();

            // Fechar
            barButtonItem_Fechar.ImageIndex = 2;
            // Index 2 refers to the image collections assigned just above, so those assignments
            // must come first.
            barButtonItem_Fechar.LargeImageIndex = 2;

            // Lables
            evranoPainelInfo_Erro.CALTARIX_Controle_labelControl_Info.Font = new Font(evranoPainelInfo_Erro.CALTARIX_Controle_labelControl_Info.Font.FontFamily,
                                              14f);
        }

        /// <summary>
        /// Sets only the error text; the headline keeps the designer message asking to send the
        /// data below to the system administrator.
        /// </summary>
        public void Carregar_Erro(string sErro)
        {
            this.memoEdit_Erro.Text = sErro;
        }

        /// <summary>
        /// Replaces the headline too; it shows in the 14-point font set at load, whose style is
        /// regular because only family and size are passed.
        /// </summary>
        public void Carregar_Erro(string sErro, string sMensagem)
        {
            this.evranoPainelInfo_Erro.CALTARIX_Controle_labelControl_Info.Text = sMensagem;
            this.memoEdit_Erro.Text = sErro;
        }
        #endregion

        #region Código gerado pelo Windows Form Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmErro));
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.evranoPainelInfo_Erro = new Componentes.CALTARIXPainelInfo();
            this.memoEdit_Erro = new DevExpress.XtraEditors.MemoEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ApplicationButtonImageOptions.Image = ((System.Drawing.Image)(resources.GetObject("ribbon_Principal.ApplicationButtonImageOptions.Image")));
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Fechar,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(940, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // barButtonItem_Fechar
            // 
            this.barButtonItem_Fechar.Caption = "Fechar";
            this.barButtonItem_Fechar.Id = 1;
            this.barButtonItem_Fechar.Name = "barButtonItem_Fechar";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Fechar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 569);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(940, 24);
            // 
            // evranoPainelInfo_Erro
            // 
            this.evranoPainelInfo_Erro.BackColor = System.Drawing.SystemColors.Info;
            this.evranoPainelInfo_Erro.CALTARIX_Mensagem = "Ocorreu uma falha durante execução. Envie os dados abaixo ao administrador do sis" +
    "tema:";
            this.evranoPainelInfo_Erro.Dock = System.Windows.Forms.DockStyle.Top;
            this.evranoPainelInfo_Erro.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.evranoPainelInfo_Erro.Location = new System.Drawing.Point(0, 158);
            this.evranoPainelInfo_Erro.Margin = new System.Windows.Forms.Padding(2);
            this.evranoPainelInfo_Erro.Name = "evranoPainelInfo_Erro";
            this.evranoPainelInfo_Erro.Size = new System.Drawing.Size(940, 41);
            this.evranoPainelInfo_Erro.TabIndex = 2;
            // 
            // memoEdit_Erro
            // 
            this.memoEdit_Erro.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoEdit_Erro.EditValue = "";
            this.memoEdit_Erro.Location = new System.Drawing.Point(0, 199);
            this.memoEdit_Erro.MenuManager = this.ribbon_Principal;
            this.memoEdit_Erro.Name = "memoEdit_Erro";
            this.memoEdit_Erro.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memoEdit_Erro.Properties.Appearance.Options.UseFont = true;
            this.memoEdit_Erro.Properties.ReadOnly = true;
            this.memoEdit_Erro.Size = new System.Drawing.Size(940, 370);
            this.memoEdit_Erro.TabIndex = 5;
            // 
            // frmErro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(940, 593);
            this.Controls.Add(this.memoEdit_Erro);
            this.Controls.Add(this.evranoPainelInfo_Erro);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmErro";
            this.Ribbon = this.ribbon_Principal;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Erro não Catalogado";
            this.Load += new System.EventHandler(this.frmErro_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEdit_Erro.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }
}
