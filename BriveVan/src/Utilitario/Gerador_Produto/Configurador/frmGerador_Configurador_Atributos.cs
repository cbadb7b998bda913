/*
 * Ribbon form titled "Atributos e Valores" that hosts a single uscGerador_Configurador_Atributos
 * built for the gerador_ID given to the constructor. The constructor creates that control, builds
 * the designer controls and attaches the navigation-menu selection handler. It then adds the
 * control as the only menu item and selects it. When that control type is selected, the handler
 * gives it ribbonPage_Principal through Criar_Ribbon and then calls Carregar. The menu list, menu
 * title and status bar are hidden, leaving only the ribbon and the control.
 */
#region "Usings"

using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;

using BriveVan.Componentes;
using BriveVan.Objetos;
using BriveVan.Negocios;

using CALTARIX.Dominio;

#endregion

namespace BriveVan.Utilitario.Gerador_Produto.Configurador {
    public class frmGerador_Configurador_Atributos : DevExpress.XtraBars.Ribbon.RibbonForm {
        #region "Componentes" 
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        #endregion "Componentes"

        #region "Variaveis Privadas"
        /// <summary>
        /// Keeps the gerador_ID passed to the constructor; the same value is also handed directly
        /// to the hosted control.
        /// </summary>
        private int myGerad_ID;
        #endregion "Variaveis Privadas"

        #region "Controles Usuario"
        private uscGerador_Configurador_Atributos myGerador_Atributos;
        #endregion "Controles Usuario"

        #region "Eventos"


        #region "Construtor"

        /// <summary>
        /// myGerador_Atributos must be created before Inicializar_Componentes, which passes it to
        /// CALTARIX_Adicionar_Item and CALTARIX_Selecionar_Item. InitializeComponent must run
        /// before the handler is attached to caltarixMenu_Navegacao.
        /// </summary>
        public frmGerador_Configurador_Atributos(int gerador_ID) {
            // *
            myGerad_ID = gerador_ID;
            // *
            myGerador_Atributos = new uscGerador_Configurador_Atributos(gerador_ID);
            // *
            InitializeComponent();
            // *
            caltarixMenu_Navegacao.CALTARIX_Selecionar +=
                new EventHandler<CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);
            // *
            Inicializar_Componentes();
        }

        #endregion "Construtor"

        #endregion "Eventos"

        #region "Métodos"
        /// <summary>
        /// The item is added inside the BeginUpdate/EndUpdate pair and selected after it. Selection
        /// happens only after the constructor has attached the handler.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // *
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            // *
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            // *
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Atributos", myGerador_Atributos, true, "", null, null);
            // *
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // *
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myGerador_Atributos);
            // *
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            // *
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            // *
            ribbonStatusBar.Visible = false;
        }
        #endregion "Métodos"

        #region "Métodos Eventos"

        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e) {
            // Only a uscGerador_Configurador_Atributos receives the ribbon page and the Carregar
            // call; any other selected control is left untouched.
            if (e.Controle is uscGerador_Configurador_Atributos) {
                ((uscGerador_Configurador_Atributos)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscGerador_Configurador_Atributos)e.Controle).Carregar();
            }
        }

        #endregion "Métodos Eventos"

        #region "Código gerado pelo Windows Form Designer"

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // InitializeComponent never assigns components, so it stays null and this branch does
            // nothing; disposal is left to base.Dispose.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 2;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(860, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 448);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(860, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(860, 290);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmGerador_Configurador_Atributos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbon_Principal);
            this.Controls.Add(this.ribbonStatusBar);
            this.Name = "frmGerador_Configurador_Atributos";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Atributos e Valores";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
