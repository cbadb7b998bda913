/*
 * A ribbon form that hosts a navigation menu holding a single price-query result control. The
 * constructor builds the designer controls, attaches a handler for the menu's selection event,
 * then adds one group and one item to the menu and selects that item. When that control is
 * selected, the handler has it add its ribbon items to the main page and then load its data. The
 * menu, the menu title and the status bar are hidden, so the form shows only that control under
 * the ribbon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace BriveVan.Vendas.Consulta_Precos
{
    public class frmConsultar_Precos : RibbonForm
    {

        #region Controles

        /// <summary>
        /// The single result control, created with the form and used for both registering and
        /// selecting the menu item.
        /// </summary>
        private uscConsultar_Precos_Resultado myManutencao_XXXXX_Sintetico = new uscConsultar_Precos_Resultado();

        #endregion


        public frmConsultar_Precos()
        {
            InitializeComponent();
            // The handler is attached before the item is selected, so any selection event raised
            // then reaches it.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            this.Inicializar_Componentes();
        }


        private void Inicializar_Componentes()
        {
            // The group and item are added between the begin and end update calls, and the item is
            // selected only after updating ends.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myManutencao_XXXXX_Sintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            this.ribbonStatusBar.Visible = false;
        }
        /// <summary>
        /// Ignores any selected control that is not the result control; for it, each selection
        /// builds its ribbon on the main page before loading data.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscConsultar_Precos_Resultado)
            {
                ((uscConsultar_Precos_Resultado)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscConsultar_Precos_Resultado)e.Controle).Carregar();
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;

        /// <summary>
        /// Client height 472 is the ribbon (158) plus the fill-docked menu (290) plus the status
        /// bar (24).
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // ribbon_Principal
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // ribbonPage_Principal
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // ribbonStatusBar
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // caltarixMenu_Navegacao
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // frmManutencao_XXXXX
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_XXXXX";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de XXXXX";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
