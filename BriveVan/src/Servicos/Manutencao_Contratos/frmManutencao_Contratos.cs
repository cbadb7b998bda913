/*
 * Hosts three contract maintenance screens (contracts, consumption records and closings) in a side
 * navigation menu under one ribbon page. The constructor lays out the controls, subscribes the
 * selection handler and then fills the menu, which selects the contracts screen. Each selection,
 * including that first one, hands the shared main ribbon page to the chosen screen so it can build
 * its buttons, then asks the screen to load its data. The status bar is created with the ribbon
 * but is hidden once the menu is ready.
 */
#region Bibliotecas
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Navigation;
using BriveVan.Componentes;
#endregion

namespace BriveVan.Servicos.Manutencao_Contratos
{
  public class frmManutencao_Contratos : DevExpress.XtraBars.Ribbon.RibbonForm
  {
    #region Atributos
    DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private BriveVan.Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
    // Controles
    private BriveVan.Servicos.Manutencao_Contratos.uscManutencao_Contratos_Sintetico myUscManutencao_Contrato_Sintetico = new uscManutencao_Contratos_Sintetico();
    /// <summary>
    /// The screens are created once with the form and kept for its lifetime, so switching back to
    /// one reuses the same instance and reloads it.
    /// </summary>
    private BriveVan.Servicos.Manutencao_Contratos.uscManutencao_Contratos_Consumos myUscManutencao_Contratos_Consumos = new uscManutencao_Contratos_Consumos();
    private BriveVan.Servicos.Manutencao_Contratos.uscManutencao_Contratos_Fechamentos myUscManutencao_Contratos_Fechamentos = new uscManutencao_Contratos_Fechamentos();
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region Construtores
    public frmManutencao_Contratos()
    {
      // --------------
      // Fixos

      this.InitializeComponent();
      // This must be attached before Inicializar_Componentes runs. Otherwise the initial selection
      // of the contracts screen would pass unnoticed, leaving the ribbon empty and the list
      // unloaded.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

      // --------------
      // Carregamento Inicial
      this.Inicializar_Componentes();
    }
    #endregion

    #region SubRotinas
    private void Inicializar_Componentes()
    {
      // --------------
      // Componentes

      // Menu de Navegacao
      this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções");

      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Contratos", this.myUscManutencao_Contrato_Sintetico);
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Registros de Consumo", this.myUscManutencao_Contratos_Consumos);
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Fechamentos", this.myUscManutencao_Contratos_Fechamentos);
      this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

      // Selecting after EndUpdate fires CALTARIX_Selecionar, which builds the ribbon and loads the
      // contract list on opening.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myUscManutencao_Contrato_Sintetico);

      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = true;

      // Esconde o StatusBar
      this.ribbonStatusBar.Visible = false;
    }
    #endregion

    #region Eventos

    /// <summary>
    /// Dispatches on the type of the selected control, and any other type is ignored. Every screen
    /// receives the same ribbonPage_Principal, and Carregar runs on every selection, not only the
    /// first.
    /// </summary>
    void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, CALTARIXMenu_Navegacao_SelecionarEventArgs e)
    {
      // Alreraiza o Ribbon
      if (e.Controle is uscManutencao_Contratos_Sintetico)
      {
        ((uscManutencao_Contratos_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);

        ((uscManutencao_Contratos_Sintetico)e.Controle).Carregar();
      }
      else if (e.Controle is uscManutencao_Contratos_Consumos)
      {
        ((uscManutencao_Contratos_Consumos)e.Controle).Criar_Ribbon(this.ribbonPage_Principal, false);

        ((uscManutencao_Contratos_Consumos)e.Controle).Carregar();
      }
      else if (e.Controle is uscManutencao_Contratos_Fechamentos)
      {
        ((uscManutencao_Contratos_Fechamentos)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);

        ((uscManutencao_Contratos_Fechamentos)e.Controle).Carregar();
      }
    }
    #endregion

    #region Component Designer generated code
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// The status bar is linked to both the ribbon and the form here, and Inicializar_Componentes
    /// only hides it.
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
            this.ribbon_Principal.ExpandCollapseItem,
            this.ribbon_Principal.SearchEditItem});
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
      // frmManutencao_Contratos
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(860, 472);
      this.Controls.Add(this.caltarixMenu_Navegacao);
      this.Controls.Add(this.ribbonStatusBar);
      this.Controls.Add(this.ribbon_Principal);
      this.Name = "frmManutencao_Contratos";
      this.Ribbon = this.ribbon_Principal;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "Manutenção de Contratos";
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
