/*
 * Shows one navigation menu inside a ribbon form, with the Sintético control as its single item.
 * The constructor builds the controls, subscribes to CALTARIX_Selecionar and then fills the menu
 * and selects that item. When the menu reports the Sintético control as selected, the handler has
 * the control add its commands to ribbonPage_Principal and then load its data. The menu, the menu
 * title and the status bar are hidden, so the screen shows only the ribbon and the selected
 * control.
 */
using BriveVan.Componentes;
using DevExpress.XtraBars.Ribbon;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Painel_Controle.Restricao_Visibilidade
{
    /// <summary>
    /// Tela da manutenção das restrições de visibilidade.
    /// 
    /// Um RibbonControl, um CALTARIXMenu_Navegacao com um item para o controle Sintético
    /// e os comandos desse controle jogados para dentro do Ribbon desta tela
    /// pelo Criar_Ribbon dele.
    /// </summary>
    public class frmManutencao_Restricao_Visibilidade : RibbonForm
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
        /// <summary>
        /// Created along with the form, before InitializeComponent runs. The same instance is added
        /// to the menu, selected in it and later received back in e.Controle.
        /// </summary>
        private uscManutencao_Restricao_Visibilidade_Sintetico mySintetico =
            new uscManutencao_Restricao_Visibilidade_Sintetico();

        public frmManutencao_Restricao_Visibilidade()
        {
            this.InitializeComponent();
            // The handler is subscribed before Inicializar_Componentes runs. Any
            // CALTARIX_Selecionar raised while the menu is filled and its item selected therefore
            // reaches the handler.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar += this.CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            this.Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Item sem imagem: é o único do menu.
            this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");
            this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.mySintetico, true);
            this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

            // Selected after CALTARIX_EndUpdate, once the group and item exist.
            this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.mySintetico);

            // Menu e título escondidos: um item só não precisa deles.
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

            // Barra de status escondida.
            this.ribbonStatusBar.Visible = false;
        }

        /// <summary>
        /// Any control other than uscManutencao_Restricao_Visibilidade_Sintetico is ignored.
        /// Criar_Ribbon comes before Carregar, so the commands are already on the page when the
        /// data arrives.
        /// </summary>
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Restricao_Visibilidade_Sintetico)
            {
                // Os comandos do controle vão para o Ribbon desta tela e os dados
                // são carregados em seguida.
                ((uscManutencao_Restricao_Visibilidade_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
                ((uscManutencao_Restricao_Visibilidade_Sintetico)e.Controle).Carregar();
            }
        }

        /// <summary>
        /// Removendo objetos da memória (GC).
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is null-checked before it is disposed. base.Dispose then disposes the
            // form along with its child controls.
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The status bar is tied to ribbon_Principal, and both are set as the form's Ribbon and
        /// StatusBar. BeginInit and EndInit wrap the ribbon setup so it is applied as one batch.
        /// </summary>
        private void InitializeComponent()
        {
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
            this.ribbon_Principal.Size = new System.Drawing.Size(960, 158);
            this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 536);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
            this.ribbonStatusBar.Size = new System.Drawing.Size(960, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            this.caltarixMenu_Navegacao.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            this.caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            this.caltarixMenu_Navegacao.Size = new System.Drawing.Size(960, 378);
            this.caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Restricao_Visibilidade
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 560);
            this.Controls.Add(this.caltarixMenu_Navegacao);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon_Principal);
            this.Name = "frmManutencao_Restricao_Visibilidade";
            this.Ribbon = this.ribbon_Principal;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "Restrições de Visibilidade";
            ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
