/*
 * A window that hosts the product maintenance control inside a navigation control that has a
 * single entry. When that entry is selected, the control adds its ribbon commands to the window's
 * main ribbon page and loads its data. The navigation menu, its title and the status bar are
 * hidden, so the control is the only content shown below the ribbon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.XtraBars.Ribbon;

using CALTARIX;
using CALTARIX.Exceptions;

using BriveVan._Componentes;
using BriveVan.Objetos;

namespace BriveVan._Especifico.Lanvoro
{
    public class frmManutencao_NuvemShop_Produtos : RibbonForm
    {
        private RibbonControl ribbon;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private uscMenu_Navegacao uscMenu_Navegacao;

        /// <summary>
        /// Created along with the form and registered as the only navigation item, so the same
        /// control instance is reused each time it is selected.
        /// </summary>
        private uscManutencao_NuvemShop_Produtos myManutencao_NuvemShop_Produtos = new uscManutencao_NuvemShop_Produtos();

        private System.ComponentModel.IContainer components = null;

        public frmManutencao_NuvemShop_Produtos()
        {
            InitializeComponent();
        }

        // ----- Eventos Nativos -----
        private void frmManutencao_NuvemShop_Produtos_Load(object sender, EventArgs e)
        {
            // The handler is attached before Inicializar_Componentes so that the selection made
            // there can reach it.
            uscMenu_Navegacao.CALTARIX_Selecionar += UscMenu_Navegacao_CALTARIX_Selecionar;

            Inicializar_Componentes();
        }

        // ----- Eventos de componentes -----
        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, uscMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only the product maintenance control is handled; selecting any other control does
            // nothing here.
            if (e.Controle is uscManutencao_NuvemShop_Produtos)
            {
                ((uscManutencao_NuvemShop_Produtos)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_NuvemShop_Produtos)e.Controle).Carregar();
            }
        }

        // ----- Métodos de classe -----
        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate, and the item is
            // selected only after EndUpdate, once the menu is complete.
            uscMenu_Navegacao.CALTARIX_BeginUpdate();
            uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_NuvemShop_Produtos);
            uscMenu_Navegacao.CALTARIX_EndUpdate();
            uscMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_NuvemShop_Produtos);

            // Hidden after the item has been selected, so the selection still happens although the
            // menu is not shown.
            uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }
        #region Código gerado pelo Designer do Windows Forms
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only when disposing is called explicitly; the base
            // class then releases the form itself.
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
            ribbon = new RibbonControl();
            ribbonPage_Principal = new RibbonPage();
            ribbonStatusBar = new RibbonStatusBar();
            uscMenu_Navegacao = new uscMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)ribbon).BeginInit();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon.ExpandCollapseItem });
            ribbon.Location = new Point(0, 0);
            ribbon.MaxItemId = 1;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
            ribbon.Size = new Size(783, 143);
            ribbon.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new Point(0, 418);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon;
            ribbonStatusBar.Size = new Size(783, 31);
            // 
            // uscMenu_Navegacao
            // 
            uscMenu_Navegacao.Dock = DockStyle.Fill;
            uscMenu_Navegacao.Location = new Point(0, 143);
            uscMenu_Navegacao.Name = "uscMenu_Navegacao";
            uscMenu_Navegacao.Size = new Size(783, 275);
            uscMenu_Navegacao.TabIndex = 3;
            // 
            // frmManutencao_NuvemShop_Produtos
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(783, 449);
            Controls.Add(uscMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon);
            Name = "frmManutencao_NuvemShop_Produtos";
            Ribbon = ribbon;
            StatusBar = ribbonStatusBar;
            Text = "Manutencao NuvemShop Produtos";
            Load += frmManutencao_NuvemShop_Produtos_Load;
            ((System.ComponentModel.ISupportInitialize)ribbon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
        #endregion
    }
}
