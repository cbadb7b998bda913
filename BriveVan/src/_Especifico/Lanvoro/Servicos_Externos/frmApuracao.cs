/*
 * Hosts three apuração views behind a navigation menu and feeds them one shared filter: an
 * apontamento period and a situation choice. Picking a menu item shows or hides the filter groups,
 * then has the chosen view build its ribbon on the Principal page and load. The filter container's
 * refresh event and any change to the situation radio both push the current filter into the
 * selected view and refresh its grid. The constructor attaches these handlers before
 * Inicializar_Componentes fills the menu, selects Analítico and clears the filters.
 */
using BriveVan._Especifico.Lanvoro.Servicos_Externos;
using System;
using System.Windows.Forms;

namespace BriveVan._Especifico.Lanvoro.Servicos_Externos
{
  public partial class frmApuracao : DevExpress.XtraBars.Ribbon.RibbonForm
  {

    /// <summary>
    /// Created with the form and reused for its lifetime. The menu items and Atualizar_Grid refer
    /// to these same instances, so the type checks on the selected control reach them.
    /// </summary>
    private uscApuracao_Sintetico myApuracao_Sintetico = new uscApuracao_Sintetico();
    private uscApuracao_Analitico myApuracao_Analitico = new uscApuracao_Analitico();
    private uscApuracao_Lista_Preco myApuracao_Lista_Preco = new uscApuracao_Lista_Preco();

    public frmApuracao()
    {
      this.InitializeComponent();

      this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => 
      {
        this.Atualizar_Grid();
      };

      this.caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
      {
        this.Limpar_Filtros();
      };

      // This handler is already attached when Limpar_Filtros assigns EditValue at the end of
      // construction, so a change made there also triggers a refresh.
      this.radioGroup_Situacao.EditValueChanged += (s, e) =>
      {
        this.Atualizar_Grid();
      };

      Inicializar_Componentes();
    }

    private void Inicializar_Componentes()
    {

      // Subscribed before the items are added and before Analítico is selected below.
      this.caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;

      this.caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);

      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", this.myApuracao_Sintetico, CALTARIX.Resources.Icones_16.Tabela_Sintetico);
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Analítico", this.myApuracao_Analitico, CALTARIX.Resources.Icones_16.Tabela_Analitico);
      this.caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Lista de Preço", this.myApuracao_Lista_Preco, CALTARIX.Resources.Icones_16.Dinheiro_Cifrao);

      this.caltarixMenu_Navegacao.CALTARIX_EndUpdate();

      this.caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(this.myApuracao_Analitico);
      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = true;
      this.caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

      this.ribbonStatusBar.Visible = false;
      this.Limpar_Filtros();
    }

    private void Limpar_Filtros()
    {
      // Runs from 30 days before now to now, keeping the time of day. For example, at 10:00 on the
      // 31st the start is 10:00 on the 1st. These values replace the fixed dates set in the
      // designer.
      this.caltarixPeriodo_Apontamento.CALTARIX_Data_Inicial = System.DateTime.Now.AddDays(-30);
      this.caltarixPeriodo_Apontamento.CALTARIX_Data_Final = System.DateTime.Now;
      this.radioGroup_Situacao.EditValue =  "TODOS";
    }

    //*************************************************************************************
    private void Atualizar_Grid()
    {
      if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscApuracao_Analitico)
      {
        this.myApuracao_Analitico.Data_Inicial = this.caltarixPeriodo_Apontamento.CALTARIX_Data_Inicial;
        this.myApuracao_Analitico.Data_Final = this.caltarixPeriodo_Apontamento.CALTARIX_Data_Final;
        this.myApuracao_Analitico.Pendentes = this.radioGroup_Situacao.EditValue.ToString() == "PENDENTES";

        this.myApuracao_Analitico.Atualizar_Grid();
      }      
      else if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscApuracao_Sintetico)
      {
        this.myApuracao_Sintetico.Data_Inicial = this.caltarixPeriodo_Apontamento.CALTARIX_Data_Inicial;
        this.myApuracao_Sintetico.Data_Final = this.caltarixPeriodo_Apontamento.CALTARIX_Data_Final;
        this.myApuracao_Sintetico.Pendentes = this.radioGroup_Situacao.EditValue.ToString() == "PENDENTES";

        this.myApuracao_Sintetico.Atualizar_Grid();
      }
      else if (this.caltarixMenu_Navegacao.CALTARIX_UserControl_Selecionado is uscApuracao_Lista_Preco)
      {
        // Gets no period or situation, which matches its filter groups being hidden on selection.
        this.myApuracao_Lista_Preco.Atualizar_Grid();
      }
    }

    //*************************************************************************************
    private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
    {
      // Situation and period groups are shown for Analítico and Sintético and hidden for Lista de
      // Preço. Each branch then builds that view's ribbon on the shared Principal page before
      // loading it.
      if (e.Controle is uscApuracao_Analitico)
      {
        this.layoutControlGroup_Situacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        this.layoutControlGroup_Periodo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

        ((uscApuracao_Analitico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
        ((uscApuracao_Analitico)e.Controle).Carregar();
      }
      else if (e.Controle is uscApuracao_Sintetico)
      {
        this.layoutControlGroup_Situacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
        this.layoutControlGroup_Periodo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

        ((uscApuracao_Sintetico)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
        ((uscApuracao_Sintetico)e.Controle).Carregar();
      }
      else if (e.Controle is uscApuracao_Lista_Preco)
      {
        this.layoutControlGroup_Situacao.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        this.layoutControlGroup_Periodo.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        ((uscApuracao_Lista_Preco)e.Controle).Criar_Ribbon(this.ribbonPage_Principal);
        ((uscApuracao_Lista_Preco)e.Controle).Carregar();
      }
    }

  }
}
