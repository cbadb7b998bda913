/*
 * Hosts one user control inside a navigation menu on a ribbon form. The constructor builds the
 * designer layout, subscribes to the menu's selection event, then registers one group and one item
 * holding the control and selects it. The selection handler gives the control the form's ribbon
 * page so it can add its buttons, then calls Carregar. The menu, its title and the status bar are
 * then set hidden.
 */
#region Usings
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Animation;
using DevExpress.Utils.Win;
using DevExpress.Utils.Controls;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars.Docking2010;
using DevExpress.XtraBars.Docking2010.Views;
using DevExpress.XtraBars.Docking2010.Customization;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Alerter;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX.Constantes;
using CALTARIX.IO.Datos;
using CALTARIX.Extensions;
using BriveVan._Doc;
using BriveVan._Doc._Operador.Tela;
using CALTARIX;
using static BriveVan.Util;
using CALTARIX.D4Sign;
using BriveVan._Doc._Modelos.Tela_Questionarios;
#endregion

namespace BriveVan._Doc._Modelos.Tela_Manutencao.Simples
  {
  public partial class frmManutencao_XXXXX : DevExpress.XtraBars.Ribbon.RibbonForm
    {
    #region Variáveis de Escopo
    /// <summary>
    /// The same instance is the menu item's payload and the argument to CALTARIX_Selecionar_Item,
    /// so both calls must use this one reference.
    /// </summary>
    private uscManutencao_XXXXX_Sintetico myManutencao_XXXXX_Sintetico = new uscManutencao_XXXXX_Sintetico();
    #endregion

    #region Constructors
    public frmManutencao_XXXXX()
      {
      InitializeComponent();

      // The subscription has to come before Inicializar_Componentes, because the selection made
      // there is what raises this event.
      caltarixMenu_Navegacao.CALTARIX_Selecionar += new EventHandler<BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs>(CaltarixMenu_Navegacao_CALTARIX_Selecionar);

      Inicializar_Componentes();
      }
    #endregion

    #region Métodos Privados
    private void Inicializar_Componentes()
      {
      caltarixMenu_Navegacao.CALTARIX_BeginUpdate();

      caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);

      caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético" , myManutencao_XXXXX_Sintetico, true);

      caltarixMenu_Navegacao.CALTARIX_EndUpdate();

      // Selecting the item raises CALTARIX_Selecionar, which is what creates the ribbon and loads
      // the control; without this call the screen would start empty.
      caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(myManutencao_XXXXX_Sintetico);

      // Ocultar Menu.
      caltarixMenu_Navegacao.CALTARIX_Exibir_Menu   = false;
      caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;

      ribbonStatusBar.Visible = false;
      }
    #endregion

    #region Ações dos Controles
    /// <summary>
    /// Criar_Ribbon must run before Carregar: Carregar's setup calls Gerenciar_Ribbon, which does
    /// nothing while the control has no ribbon stored. Controls of other types are ignored.
    /// </summary>
    private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, BriveVan.Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
      {
      // ---------------------------------------------------------
      // Carregar Seção Atualizar_Ribbon dos formulários 
      // ---------------------------------------------------------
      if (e.Controle is uscManutencao_XXXXX_Sintetico)
        {
        uscManutencao_XXXXX_Sintetico objUSC = (uscManutencao_XXXXX_Sintetico)e.Controle;
        objUSC.Criar_Ribbon(ribbonPage_Principal);
        objUSC.Carregar();
        }
      // ---------------------------------------------------------
      }
    #endregion
    }
  }
