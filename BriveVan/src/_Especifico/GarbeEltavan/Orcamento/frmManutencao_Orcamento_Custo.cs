/*
 * A window that hosts the budget cost control inside a navigation menu with a ribbon. On Load it
 * attaches the selection handler, registers the control as the only menu item and selects it. The
 * handler builds the control's ribbon buttons on the main page and loads its data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan._Especifico.GarbeEltavan.Orcamento
{
    public class frmManutencao_Orcamento_Custo : RibbonForm
    {
        private IContainer components;
        private RibbonControl ribbon;
        private RibbonPage ribbonPage_Principal;
        /// <summary>
        /// A single control instance is created with the form and reused for every selection.
        /// </summary>
        private uscManutencao_Orcamento_Custo myUscManutencao_Estoque = new uscManutencao_Orcamento_Custo();
        private RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao uscMenu_Navegacao;

        public frmManutencao_Orcamento_Custo()
        {
            this.InitializeComponent();
        }

        private void frmManutencao_OS_Interna_Load(object sender, EventArgs e)
        {
            // The handler is attached before Inicializar_Componentes selects the item, so that
            // selection can be handled.
            uscMenu_Navegacao.CALTARIX_Selecionar_Apos_Renderizar += UscMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }

        private void UscMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Reacts only to the cost control. It adds the control's ribbon to the main page
            // before calling Carregar.
            if (e.Controle is uscManutencao_Orcamento_Custo uscManutencao_Estoque)
            {
                uscManutencao_Estoque.Criar_Ribbon(this.ribbonPage_Principal);
                uscManutencao_Estoque.Carregar();
            }
        }

        private void Inicializar_Componentes()
        {
            uscMenu_Navegacao.CALTARIX_BeginUpdate();
            uscMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null);
            uscMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscManutencao_Estoque, true);
            uscMenu_Navegacao.CALTARIX_EndUpdate();
            // With the menu, title and status bar hidden, the form shows only the ribbon and the
            // selected control.
            uscMenu_Navegacao.CALTARIX_Selecionar_Item(myUscManutencao_Estoque);
            uscMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            uscMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.uscMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            this.SuspendLayout();
            // ribbon
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.ribbon.SearchEditItem});
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 1;
            this.ribbon.Name = "ribbon";
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon.Size = new System.Drawing.Size(783, 158);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            // ribbonPage_Principal
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 425);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(783, 24);
            // uscMenu_Navegacao
            this.uscMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.uscMenu_Navegacao.Name = "uscMenu_Navegacao";
            this.uscMenu_Navegacao.Size = new System.Drawing.Size(783, 267);
            this.uscMenu_Navegacao.TabIndex = 3;
            // frmEstoque
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(783, 449);
            this.Controls.Add(this.uscMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Name = "frmEstoque";
            this.Ribbon = this.ribbon;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Estoque";
            this.Load += new System.EventHandler(this.frmManutencao_OS_Interna_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
