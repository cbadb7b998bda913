/*
 * A WinForms user control that shows a summary grid under a filter-navigation panel and a
 * grid-options bar, and drives buttons on a ribbon page supplied by its host. The constructor
 * routes the filter panel's refresh and clear events to Atualizar_Grid and Limpar_Filtros, and
 * routes grid focus, selection and filter changes to Gerenciar_Ribbon. Carregar runs the one-time
 * setup on its first call and then refreshes the grid. Gerenciar_Ribbon reads myRibbonControl,
 * which only Criar_Ribbon sets, so the host needs to call Criar_Ribbon before Carregar.
 */
namespace BriveVan._Especifico.PrisaVel;

using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes.Extensoes;
using _Componente = BriveVan.Componentes;
using _Util = Util;

[ToolboxItem(false)]
public partial class uscManutencao_Woo_Pedido_Sintetico :UserControl{
    /// <summary>
    /// Parsed with Guid.Parse in Inicializar_Componentes to key the saved grid layouts, so it must
    /// stay a well-formed GUID string or setup throws FormatException.
    /// </summary>
    private const string myGrid_Layout_ID = "E432C4E9-FC86-4F68-AA16-44EF86937260";

    /// <summary>
    /// Taken from the ribbon page in Criar_Ribbon; Gerenciar_Ribbon finds its buttons in this
    /// control by name.
    /// </summary>
    private RibbonControl myRibbonControl;
    private _Componente.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    private PanelControl panelControl_Opcoes_Grid;
    private _Componente.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
    private GridControl gridControl_Sintetico;
    private GridView gridView_Sintetico;
    private GridColumn gridColumn1;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;

    /// <summary>
    /// Becomes true only after the first successful refresh in Carregar; if setup or refresh
    /// throws, the next Carregar call runs the setup again.
    /// </summary>
    private bool myCarregado = false;


    public uscManutencao_Woo_Pedido_Sintetico(){
        InitializeComponent();

        caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => {
                                                                               Atualizar_Grid();
                                                                           };

        caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => {
                                                                                Limpar_Filtros();
                                                                            };

        // The event args are passed as null, so ObjBotao_Detalhes_ItemClick must not read its e
        // parameter.
        gridView_Sintetico.DoubleClick += (s, ee) => {
                                              ObjBotao_Detalhes_ItemClick(s, null);
                                          };


        // Focus, selection and filter changes all go to Gerenciar_Ribbon, so the enabled state of
        // the buttons follows what the user currently has selected.
        gridView_Sintetico.FocusedRowChanged += (s, e) => {
                                                    Gerenciar_Ribbon();
                                                };


        gridView_Sintetico.SelectionChanged += (s, e) => {
                                                   Gerenciar_Ribbon();
                                               };

        gridView_Sintetico.ColumnFilterChanged += (s, e) => {
                                                      Gerenciar_Ribbon();
                                                  };
    }


    /// <summary>
    /// Reached both from the filter panel's clear event and from the last step of
    /// Inicializar_Componentes.
    /// </summary>
    private void Limpar_Filtros(){ }


    /// <summary>
    /// Binds the options bar to the grid and picks which of its buttons show, links the filter
    /// panel, loads layouts for this grid and the logged-in user, applies appearance attributes,
    /// then syncs the ribbon.
    /// </summary>
    private void Inicializar_Componentes(){
        caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado                  = gridView_Sintetico;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas                 = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar               = false;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar                  = false;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir                = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar                = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir                = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar                  = false;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar               = false;
        caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher                = true;
        caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
        // Layouts are looked up by the pair of layout GUID and current user, so each user gets
        // their own saved layouts for this grid.
        caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), _Util.Logon.Usuario_Logado);


        var objGrid_Atributos = new _Componente.Extensoes.ExtGridView.GridView_Atributos{
                                                                                            Editavel = DefaultBoolean.True,
                                                                                            Quebrar_Linha_Header = DefaultBoolean.False,
                                                                                            Quebrar_Linha_Row = false,
                                                                                            Exibir_Auto_Filtro =DefaultBoolean.False,
                                                                                            Exibir_Indicador_Registro = DefaultBoolean.True,
                                                                                            Exibir_Linhas_Horizontais = DefaultBoolean.False,
                                                                                            Exibir_Linhas_Verticais= DefaultBoolean.True,
                                                                                            Exibir_Linhas_Zebradas = DefaultBoolean.False,
                                                                                            Exibir_Rodape = DefaultBoolean.True,
                                                                                            Exibir_Painel_Agrupamento =DefaultBoolean.True,
                                                                                            Exibir_Checkbox_Selecao =false,
                                                                                            Exibir_Foco_Na_Selecao =true,
                                                                                            Exibir_Painel_Busca=true
                                                                                        };

        // Applies every attribute of objGrid_Atributos to the grid in a single call.
        _Componente.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGrid_Atributos);

        // Reads myRibbonControl, so Criar_Ribbon has to run before the first Carregar.
        Gerenciar_Ribbon();

        Limpar_Filtros();
    }


    /// <summary>
    /// Entry point for the host: it sets up the control on the first call only, but refreshes the
    /// grid on every call.
    /// </summary>
    public void Carregar(){
        if(!myCarregado) Inicializar_Componentes();

        Atualizar_Grid();

        myCarregado = true;
    }

    /// <summary>
    /// Delegates to the overload with an empty string.
    /// </summary>
    private void Atualizar_Grid(){ Atualizar_Grid(string.Empty); }

    private void Atualizar_Grid(string sID_Item_Selecionado){
        // The refresh is bracketed by these two extension calls, and only the ribbon state is
        // recomputed between them.
        gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

        Gerenciar_Ribbon();

        gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
    }


    /// <summary>
    /// Collects the "campo_id" keys of the selected rows. Example: with three rows selected, Count
    /// is 3, so Detalhes is enabled and Qualquer is disabled; with exactly one row both are
    /// enabled. If the lookup throws, both buttons fall back to disabled.
    /// </summary>
    private void Gerenciar_Ribbon(){
        try{
                var aChaves_Selecionadas = gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled   = aChaves_Selecionadas.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer").Enabled  = aChaves_Selecionadas.Count == 1;
        }
        catch{
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled   = false;
            myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer").Enabled  = false;
        }
    }

    /// <summary>
    /// Stores the page's ribbon for later button lookups, then builds a main group with three
    /// buttons and a close group.
    /// </summary>
    public void Criar_Ribbon(RibbonPage objRibbonPage){
        myRibbonControl = objRibbonPage.Ribbon;

        #region GRUPO PRINCIPAL
        var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
        // Both groups get the same "##" tag, as CALTARIX_Criar_Grupo and Criar_Grupo both produce
        // groups tagged this way.
        ribbonPageGroup_Principal.Tag = "##";

        var oRibbonButton_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
        oRibbonButton_Novo.ItemClick += ObjBotao_Novo_ItemClick;

        var oRibbonButton_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
        oRibbonButton_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

        // "barButtonItem_Qualquer" must stay identical to the name Gerenciar_Ribbon searches for,
        // or the enable logic cannot find the button.
        var ribbonButton_Qualquer = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Botão Qualquer", "barButtonItem_Qualquer", CALTARIX.Resources.Icones_16.Atmos_1, CALTARIX.Resources.Icones_32.Atmos_1);
        ribbonButton_Qualquer.ItemClick += ObjBotao_Qualquer_ItemClick;
        #endregion

        #region GRUPO FECHAR
        // Built through the static helper, not the extension method, with the same "##" tag as the
        // main group.
        var ribbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
        ribbonPageGroup_Fechar.Tag = "##";

        var ribbonButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
        // Closes the whole form that hosts this control, not just the control.
        ribbonButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        #endregion
    }

    private void ObjBotao_Qualquer_ItemClick(object sender, ItemClickEventArgs e){ }

    /// <summary>
    /// Also invoked from the grid's double-click handler with a null event argument.
    /// </summary>
    private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e){ }

    private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e){ }
}
