/*
 * Hosts region maintenance in a ribbon form whose body is a docked navigation menu holding one
 * synthetic-view control. The constructor builds the designer controls, subscribes to the menu's
 * selection event and then fills the menu. When a control is selected, the handler lets it add its
 * buttons to the form's single ribbon page and load its data. The menu list and title are hidden
 * and the status bar is turned off, so only the ribbon and the selected control remain visible.
 */
namespace BriveVan.Cadastros.CRM.Manutencao_Regioes
{
    using BriveVan.Componentes;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using DevExpress.XtraBars;
    using CALTARIX;
    using static BriveVan.Util;
    using CALTARIX.Resources.Idiomas;
    using static CALTARIX.Winforms.Util;
    using System.Collections.Generic;

    public class frmManutencao_Regioes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao_Departamento;
        /// <summary>
        /// Created with the form and registered as the menu's only item. The same instance receives
        /// Criar_Ribbon and Carregar each time it is selected.
        /// </summary>
        private uscManutencao_Regioes_Sintetico myManutencao_Regioes_Sintetico = new uscManutencao_Regioes_Sintetico();

        public frmManutencao_Regioes()
        {
            InitializeComponent();

            //Eventos do menu de navegação
            caltarixMenu_Navegacao_Departamento.CALTARIX_Selecionar += CaltarixMenu_Navegacao_Departamento_CALTARIX_Selecionar;

            // Runs after the CALTARIX_Selecionar handler is attached, so any selection event
            // raised by the item selected at the end of setup reaches that handler.
            Inicializar_Componentes();
        }

        /// <summary>
        /// Inicializar e/ou carregar os componentes deste controle
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The group and item are added between BeginUpdate and EndUpdate. The item is selected
            // only after EndUpdate, once the menu is complete.
            caltarixMenu_Navegacao_Departamento.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao_Departamento.CALTARIX_Adicionar_Grupo("Opções");
            caltarixMenu_Navegacao_Departamento.CALTARIX_Adicionar_Item("Sintético", myManutencao_Regioes_Sintetico);
            caltarixMenu_Navegacao_Departamento.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao_Departamento.CALTARIX_Selecionar_Item(myManutencao_Regioes_Sintetico);

            //Opções de aparência do controle
            caltarixMenu_Navegacao_Departamento.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao_Departamento.CALTARIX_Exibir_Titulo = false;

            //Ocultar a barra de status
            ribbonStatusBar.Visible = false;
        }

        //Receber evento de troca de página do controle (usercontrols = abas)
        private void CaltarixMenu_Navegacao_Departamento_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            // Only this control type is acted on; selecting any other control does nothing here.
            if (e.Controle is uscManutencao_Regioes_Sintetico)
            {
                ((uscManutencao_Regioes_Sintetico)e.Controle).Criar_Ribbon(ribbonPage_Principal);
                ((uscManutencao_Regioes_Sintetico)e.Controle).Carregar();
            }
        }

        #region Component Designer generated code

        /// <summary>Required designer variable.</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.caltarixMenu_Navegacao_Departamento = new BriveVan.Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbon_Principal
            // 
            this.ribbon_Principal.ExpandCollapseItem.Id = 0;
            this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
            this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            this.ribbon_Principal.MaxItemId = 1;
            this.ribbon_Principal.Name = "ribbon_Principal";
            this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbon_Principal.Size = new System.Drawing.Size(993, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 567);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(993, 24);
            // 
            // caltarixMenu_Navegacao_Departamento
            // 
            this.caltarixMenu_Navegacao_Departamento.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Departamento.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao_Departamento.Name = "caltarixMenu_Navegacao_Departamento";
            this.caltarixMenu_Navegacao_Departamento.Size = new System.Drawing.Size(993, 409);
            this.caltarixMenu_Navegacao_Departamento.TabIndex = 7;
            // 
            // frmManutencao_Regioes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(993, 591);
            this.Controls.Add(this.caltarixMenu_Navegacao_Departamento);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Regioes";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Manutenção de Regiões";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
