/*
 * Ribbon form that hosts one uscGerador_Configurador_Sintetico inside a CALTARIXMenu_Navegacao and
 * lets that control build its own ribbon page. The constructor first builds the designer controls,
 * then attaches the selection handler, then adds the control as the only menu item and selects it.
 * When the menu reports that this control was selected, the handler passes ribbonPage_Principal to
 * it and then asks it to load. The menu list, its title and the status bar are hidden, so the form
 * shows only the ribbon and the selected control.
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
    public class frmGerador_Configurador : DevExpress.XtraBars.Ribbon.RibbonForm {
        #region "Componentes" 
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        #endregion "Componentes"

        #region "Variaveis Privadas"

        #endregion "Variaveis Privadas"

        #region "Variaveis Abertas"

        #endregion "Variaveis Abertas"

        #region "Controles Usuario"
        /// <summary>
        /// Created during field initialization, which runs before the constructor body, so it
        /// already exists when Inicializar_Componentes adds it as a menu item.
        /// </summary>
        private uscGerador_Configurador_Sintetico myUscGerador_Configurador_Sintetico = new uscGerador_Configurador_Sintetico();
        #endregion "Controles Usuario"

        #region "Eventos"


        #region "Construtor"

        /// <summary>
        /// Order matters here: InitializeComponent must create caltarixMenu_Navegacao before the
        /// handler is attached to it. The handler is attached before Inicializar_Componentes calls
        /// CALTARIX_Selecionar_Item.
        /// </summary>
        public frmGerador_Configurador() {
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
        /// The group and the item are added between CALTARIX_BeginUpdate and CALTARIX_EndUpdate,
        /// and the item is selected only after EndUpdate. The menu list, title and status bar are
        /// hidden last, leaving the single item's control as the whole body of the form.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // *
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            // *
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            // *
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", myUscGerador_Configurador_Sintetico, true, "", null, null);
            // *
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            // *
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myUscGerador_Configurador_Sintetico);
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
            // Any other control type is ignored. For this one, Criar_Ribbon receives the form's
            // page before Carregar is called.
            if (e.Controle is uscGerador_Configurador_Sintetico) {
                ((uscGerador_Configurador_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscGerador_Configurador_Sintetico)e.Controle).Carregar();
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
            this.ribbon_Principal.MaxItemId = 1;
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
            // frmManutencao_XXXXX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(860, 472);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_XXXXX";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Configurador de Produtos";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
