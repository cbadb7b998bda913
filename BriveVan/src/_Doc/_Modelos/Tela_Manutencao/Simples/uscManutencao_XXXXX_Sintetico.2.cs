/*
 * Shows the rows returned by a stored procedure in a grid and drives the ribbon buttons that act
 * on them. The host calls Criar_Ribbon to add groups and buttons to its page and store the ribbon,
 * then Carregar, which configures grid options, layouts and appearance once. Atualizar_Grid runs
 * on Load and whenever the filter container requests it: it runs the procedure on a worker thread,
 * binds the first table and refocuses the row with the previously focused ID. Gerenciar_Ribbon
 * sets button states after each refresh and on focus, selection and filter changes.
 */
#region Usings
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan._Doc;
using CALTARIX.Constantes;
using BriveVan._Doc._Modelos.Tela_Alreraa;
using static BriveVan.Util;
using CALTARIX.Exceptions;
using BriveVan._Doc._Operador.Tela;
using BriveVan.Componentes.Extensoes;
#endregion

namespace BriveVan._Doc._Modelos.Tela_Manutencao.Simples
  {
  [ToolboxItem(false)]
  public partial class uscManutencao_XXXXX_Sintetico : UserControl
    {
    #region Constructors
    public uscManutencao_XXXXX_Sintetico()
      {
      InitializeComponent();

      // Load and the filter container's refresh both use the parameterless overload, so each
      // refresh tries to keep the row that was focused.
      this.Load += async (s, e) => await Atualizar_Grid();

      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += async (s, e) => await Atualizar_Grid();
      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();

      // The detail handler does not read its event args, so passing null from a double-click has
      // the same effect as clicking the ribbon button.
      gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);

      // Focus, selection and filter changes all alter which keys the grid reports, so each of them
      // recomputes the button states.
      gridView_Sintetico.FocusedRowChanged     += (s, e) => Gerenciar_Ribbon();
      gridView_Sintetico.SelectionChanged      += (s, e) => Gerenciar_Ribbon();
      gridView_Sintetico.ColumnFilterChanged   += (s, e) => Gerenciar_Ribbon();
      }
    #endregion

    #region Variáveis de Escopo
    private const string myGrid_Layout_ID = "";

    /// <summary>
    /// Stays null until Criar_Ribbon runs; until then Gerenciar_Ribbon returns immediately.
    /// </summary>
    private RibbonControl myRibbonControl = null;

    /// <summary>
    /// Set by Carregar so that Inicializar_Componentes runs only on the first call.
    /// </summary>
    private bool myCarregado = false;
    #endregion

    #region Propriedades Visuais
    /// <summary>
    /// Reads and toggles the progress panel on the grid control; Atualizar_Grid also uses it as a
    /// busy flag to refuse overlapping refreshes.
    /// </summary>
    public bool CALTARIX_Trabalhando
      {
      get { return                     this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();                             }
      set { if (value == true) this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(  ); 
            else               this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel(  ); }
      }
    #endregion

    #region Métodos Privados
    private void Inicializar_Componentes()
      {
      // ---------------------------------------------------------
      // OPÇÕES DE GRID
      caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

      // Only the columns, expand, collapse, export and print buttons are shown; the mark, unmark,
      // edit and process buttons are hidden.
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas   = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar    = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir  = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar  = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir  = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar    = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher  = true;

      // Links the options bar to the filter container created in the designer.
      caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);

      // ---------------------------------------------------------
      // LAYOUTS
      caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(new Guid(myGrid_Layout_ID), Logon.Usuario_Logado);

      // ---------------------------------------------------------
      // Ajustar Exibição da Grid
      gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
        {
        Editavel                           = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Header               = DevExpress.Utils.DefaultBoolean.False,
        Quebrar_Linha_Row                  = false,
        Exibir_Auto_Filtro                 = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro          = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Horizontais          = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Verticais            = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Zebradas             = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Rodape                      = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento          = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Checkbox_Selecao            = false,
        Exibir_Foco_Na_Selecao             = true,
        Exibir_Painel_Busca                = true,
        Permitir_Filtrar_Coluna            = true
        });

      // Called here so the button states match the grid once setup ends, since the host creates
      // the ribbon before calling Carregar.
      Gerenciar_Ribbon();
      // ---------------------------------------------------------

      Limpar_Filtros();
      }
    #endregion

    #region API Pública
    /// <summary>
    /// Repeated calls are harmless: only the first one runs the setup.
    /// </summary>
    public void Carregar()
      {
      if (!myCarregado) Inicializar_Componentes();
      myCarregado = true;
      }
    #endregion

    #region Ações dos Controles
    private async Task Atualizar_Grid()
      {
      // An empty ID makes the other overload fall back to the currently focused row.
      await Atualizar_Grid(string.Empty);
      }

    private async Task Atualizar_Grid(string sID_Item_Selecionado)
      {
      // A refresh requested while one is running is dropped, not queued.
      if (CALTARIX_Trabalhando) return;

      // Criar SP
      Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_XXXXX_Sintetico_Atualizar_Grid");
      objSP.Adicionar_Parametro("@filtro"     , SqlDbType.VarChar , "xpto");

      // Jogar em Thread
      CALTARIX_Trabalhando = true;
      try
        {
        // The worker reports failure as a returned exception instead of throwing, so the error is
        // handled after the await, back on the UI thread.
        Exception erro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

        // Carregar grid
        if (erro == null)
          {
          // Item a auto selecionar
          if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
            // The focused ID is read before the data source is replaced, because the new table
            // resets the rows. A missing or null cell leaves the ID empty.
            if (gridView_Sintetico.FocusedRowHandle >= 0)
              {
              try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("ID").ToString(); } catch { sID_Item_Selecionado = string.Empty; }
              }
            }

          // Gridcontrol
          gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

          // Selecionar Item
          if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
            this.gridView_Sintetico.CheckLoaded();
            // Linear scan that ignores letter case: a stored "ab12" matches a row holding "AB12".
            // The first match wins; with no match, focus stays where the grid put it.
            for (int i = 0; i < gridView_Sintetico.RowCount; i++)
              {
              if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                {
                this.gridView_Sintetico.FocusedRowHandle = i;
                break;
                }
              }
            }
          }
        else
          {
          Erros.Processar_Erro(erro);
          }
        }
      catch(Exception erro)
        {
        Erros.Processar_Erro(erro);
        }
      finally
        {
        // Runs on success and on failure; the button states are updated before the busy flag is
        // cleared.
        Gerenciar_Ribbon();
        CALTARIX_Trabalhando = false;
        }
      }

    /// <summary>
    /// Runs off the UI thread, so it touches no controls. The connection is opened only for this
    /// call and closed in finally if it is still open.
    /// </summary>
    private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
    {
        ConexaoSqlClient obj_LocalConexao = null;
        try
        {
            obj_LocalConexao = new ConexaoSqlClient(Logon.String_Conexao);
            obj_LocalConexao.Carregar_Stored_Procedure(objSP);
            return null;
        }
        catch (Exception erro)
        {
            return erro;
        }
        finally
        {
            if ((obj_LocalConexao != null) && (obj_LocalConexao.Estado_Conexao == ConnectionState.Open)) obj_LocalConexao.Fechar();
        }
    }


  /// <summary>
  /// Enables Detalhes when the grid reports at least one key and Qualquer when it reports exactly
  /// one. With 0 keys both are disabled, with 1 both are enabled, with 3 only Detalhes. If reading
  /// the keys or finding a button throws, the exception is swallowed and the buttons keep their
  /// current state.
  /// </summary>
  private void Gerenciar_Ribbon()
      {
      // ---------------------------------------------------------
      // Ribbon é disparada pelo usercontrol pai, qq ação só gerencia se estiver setado!
      if (myRibbonControl == null) return;

      // ---------------------------------------------------------
      try
        {
        List<string> lstStr_CampoID = gridView_Sintetico.CALTARIX_Pegar_Chaves("campo_id",false);

        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = lstStr_CampoID.Count > 0;
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Qualquer", false).Enabled = lstStr_CampoID.Count == 1;
        }
      catch { }
      }
    #endregion

    #region Ribbon
    /// <summary>
    /// Stores the page's ribbon for Gerenciar_Ribbon, adds the Principal group (new, details,
    /// custom button) and the Fechar group, then updates the button states.
    /// </summary>
    public void Criar_Ribbon(RibbonPage objRibbonPage)
      {
      // Salvar Ribbon atual
      myRibbonControl = objRibbonPage.Ribbon;

      // ---------------------------------------------------------
      // GRUPO
      RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
      ribbonPageGroup_Principal.Tag = "##";
      // ---------------------------------------------------------
      // BOTÕES
      BarButtonItem objBotao_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
      objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;
      // ____________________
      BarButtonItem objBotao_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
      objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
      // ____________________
      BarButtonItem objBotao_Qualquer = ribbonPageGroup_Principal.CALTARIX_Criar_Botao("Botão Qualquer", "barButtonItem_Qualquer", CALTARIX.Resources.Icones_16.Atmos_1, CALTARIX.Resources.Icones_32.Atmos_1);
      objBotao_Qualquer.ItemClick += ObjBotao_Qualquer_ItemClick;
      // ---------------------------------------------------------

      // ---------------------------------------------------------
      // GRUPO
      RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
      ribbonPageGroup_Fechar.Tag = "##";

      // BOTÕES
      BarButtonItem objBotao_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
      // Closes the form that hosts this control, not only the control.
      objBotao_Fechar.ItemClick += (e, s) => this.ParentForm.Close();

      // ---------------------------------------------------------

      // Atualizar seção de ribbon completa.
      Gerenciar_Ribbon();
      }

    /// <summary>
    /// Returns when no row is focused. The detail form is built and loaded while the busy indicator
    /// is on; if that fails, the error is reported and nothing is shown. The indicator is turned
    /// off before the modal dialog opens, and the grid is refreshed only when the dialog returns
    /// OK.
    /// </summary>
    private async void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
      {
      if (gridView_Sintetico.FocusedRowHandle < 0) return;

      Trabalho.Iniciar(true);
      frmXXXXX objForm = new frmXXXXX();
      try
        {
        objForm.ID       = gridView_Sintetico.GetFocusedRowCellValue("campo_ID").ToString();
        objForm.Carregar();
        }
      catch(Exception erro)
        {
        Erros.Processar_Erro(erro);
        return;
        }
      finally
        {
        Trabalho.Descansar();
        }

      if (objForm.ShowDialog() == DialogResult.OK) await Atualizar_Grid();
      }

      /// <summary>
      /// No busy indicator here, since nothing is loaded before the dialog opens. On OK the grid is
      /// refreshed and the previously focused row is kept.
      /// </summary>
      private async void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
      {
      frmXXXXX objForm = new frmXXXXX();
      if (objForm.ShowDialog() == DialogResult.OK) await Atualizar_Grid();
      }
    #endregion
    }
  }
