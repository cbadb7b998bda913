/*
 * Hosts four maintenance screens in one navigation menu: the vehicle register, plus three support
 * tables for types, brands and fuels. The constructor first lays out the ribbon, status bar and
 * menu, then hooks the menu's selection event, then registers the screens. Whenever an entry is
 * selected, the handler has that screen build its commands on the form's single ribbon page and
 * then load its data. The four screen instances are created with the form and handed to the menu
 * once.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Cadastros.Veiculos
{
    public class frmManutencao_Veiculos : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Veiculos;

        /// <summary>
        /// Each screen is created once with the form and passed to the menu as an item, so the
        /// handler calls Criar_Ribbon and Carregar on these long-lived objects.
        /// </summary>
        private uscManutencao_Veiculos_Sintetico myManutencao_Veiculos_Sintetico = new uscManutencao_Veiculos_Sintetico();
        private BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Tipos myManutencao_Veiculos_Tipos = new Tabelas.uscManutencao_Veiculos_Tipos();
        private BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Marcas myManutencao_Veiculos_Marcas = new Tabelas.uscManutencao_Veiculos_Marcas();
        private BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Combustiveis myManutencao_Veiculos_Combustiveis = new Tabelas.uscManutencao_Veiculos_Combustiveis();
        
        
        public frmManutencao_Veiculos()
        {
            this.InitializeComponent();
            // The handler is attached before Inicializar_Componentes, so a selection raised while
            // the menu is being filled already reaches it.
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Selecionar += new EventHandler<Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_Veiculos_CALTARIX_Selecionar);
            this.Inicializar_Componentes();
        }
                
        private void Inicializar_Componentes()
        {
            // Items are added between the two update calls, each after the group added just before
            // it. So Veículos follows Cadastros, and Tipos, Marcas and Combustíveis follow Tabelas
            // de Apoio.
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Adicionar_Grupo("Cadastros");
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Adicionar_Item("Veículos", this.myManutencao_Veiculos_Sintetico);
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Adicionar_Grupo("Tabelas de Apoio");
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Adicionar_Item("Tipos", this.myManutencao_Veiculos_Tipos);            
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Adicionar_Item("Marcas", this.myManutencao_Veiculos_Marcas);
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Adicionar_Item("Combustíveis", this.myManutencao_Veiculos_Combustiveis);
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_EndUpdate();
            // Runs after CALTARIX_EndUpdate, so every item is registered before the vehicle
            // register is chosen as the opening entry.
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Selecionar_Item(this.myManutencao_Veiculos_Sintetico);            

            // The menu is shown and its title is hidden.
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Exibir_Menu = true;
            this.caltarixMenu_Navegacao_Veiculos.CALTARIX_Exibir_Titulo = false;

            // The status bar stays bound to the ribbon and its 24-pixel slot, but it is not shown.
            this.ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Picks the branch from the runtime type of e.Controle. Every screen writes into the same
        /// ribbonPage_Principal, and each builds its ribbon before loading. A control of any other
        /// type is ignored.
        /// </summary>
        private void CaltarixMenu_Navegacao_Veiculos_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Veiculos_Sintetico)
            {
                ((uscManutencao_Veiculos_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Veiculos_Sintetico)e.Controle).Carregar();
            }
            else if (e.Controle is BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Tipos)
            {
                ((BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Tipos)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Tipos)e.Controle).Carregar();
            }
            else if (e.Controle is BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Marcas)
            {
                ((BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Marcas)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Marcas)e.Controle).Carregar();
            }
            else if (e.Controle is BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Combustiveis)
            {
                ((BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Combustiveis)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((BriveVan.Cadastros.Veiculos.Tabelas.uscManutencao_Veiculos_Combustiveis)e.Controle).Carregar();
            }
        }
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components starts as null, so the check skips Dispose on it in that case and on
            // finalizer-driven calls.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
            
        /// <summary>
        /// The vertical layout adds up to the 552-pixel client height: a 158-pixel ribbon, a
        /// 370-pixel menu area starting at y=158, and a 24-pixel status bar at y=528.
        /// </summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Veiculos = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            ((DevExpress.XtraBars.BarItem)this.ribbon_Principal.ExpandCollapseItem).Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(1000, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 528);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1000, 24);
            // 
            // caltarixMenu_Navegacao_Veiculos
            // 
            this.caltarixMenu_Navegacao_Veiculos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Veiculos.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Veiculos.Name = "caltarixMenu_Navegacao_Veiculos";
            this.caltarixMenu_Navegacao_Veiculos.Size = new System.Drawing.Size(1000, 370);
            this.caltarixMenu_Navegacao_Veiculos.TabIndex = 7;
            // 
            // frmManutencao_Veiculos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1000, 552);
            this.Controls.Add(this.caltarixMenu_Navegacao_Veiculos);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Veiculos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Veículos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

       
    }
}
