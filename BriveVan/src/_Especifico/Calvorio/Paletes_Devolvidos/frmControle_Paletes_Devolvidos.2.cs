/*
 * Shows the returned-pallet control inside a ribbon form by way of a navigation menu that holds a
 * single item. The menu, its title and the status bar are all hidden. On Load the form first
 * attaches its selection handler, then registers and selects that item. When the handler receives
 * the control, it builds the control's ribbon on the Principal page and loads its data.
 */
using CALTARIX;
using BriveVan.Objetos;
using BriveVan._Componentes;
using BriveVan._Especifico.Calvorio.Paletes_Devolvidos;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;


namespace BriveVan._Especifico.Calvorio.Paletes_Devolvidos
{
    public class frmControle_Paletes_Devolvidos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao;

        public frmControle_Paletes_Devolvidos()
        {
            InitializeComponent();
        }

        /// <summary>
        /// One instance is created with the form and registered as the menu item, so Criar_Ribbon
        /// and Carregar act on this same control each time it is selected.
        /// </summary>
        private uscControle_Paletes_Devolvidos myControle_Paletes_Devolvidos = new uscControle_Paletes_Devolvidos();



        private void frmManutencao_OS_Interna_Load(object sender, EventArgs e)
        {
            // Attached before Inicializar_Componentes runs, so the handler is already in place
            // when that method selects the item.
            this.uscMenu_Navegacao.CALTARIX_Selecionar += UscMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }


        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan._Componentes.uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // The menu may pass other control types, and the handler ignores them.
            if (e.Controle is uscControle_Paletes_Devolvidos)
            {
                ((uscControle_Paletes_Devolvidos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscControle_Paletes_Devolvidos)e.Controle).Carregar();
            }
        }


        private void Inicializar_Componentes()
        {
            this.uscMenu_Navegacao.CALTARIX_BeginUpdate();
            this.uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
            this.uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myControle_Paletes_Devolvidos, true, "", null, null);
            this.uscMenu_Navegacao.CALTARIX_EndUpdate();
            // Selection comes after EndUpdate, once the item has been registered with the menu.
            this.uscMenu_Navegacao.CALTARIX_Selecionar_Item(myControle_Paletes_Devolvidos);
            // With a single item there is nothing to navigate, so hiding the menu and its title
            // leaves only the selected control visible below the ribbon.
            this.uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }

        #region Código gerado pelo Designer do Windows Forms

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao = new BriveVan._Componentes.uscMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.SuspendLayout();
            // ribbon
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.Size = new System.Drawing.Size(783, 143);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // ribbonPage_Principal
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 418);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(783, 31);
            // uscMenu_Navegacao
            this.uscMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao.Location = new System.Drawing.Point(0, 143);
            this.uscMenu_Navegacao.Name = "uscMenu_Navegacao";
            this.uscMenu_Navegacao.Size = new System.Drawing.Size(783, 275);
            this.uscMenu_Navegacao.TabIndex = 3;
            // frmControle_Paletes_Devolvidos
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 449);
            this.Controls.Add(this.uscMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmControle_Paletes_Devolvidos";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Controle de Palestes Devolvidos";
            this.Load += new System.EventHandler(this.frmManutencao_OS_Interna_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }
}
