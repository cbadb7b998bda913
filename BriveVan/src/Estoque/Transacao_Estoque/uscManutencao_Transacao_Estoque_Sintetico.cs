/*
 * A WinForms user control that lists stock transactions in a DevExpress grid, showing either the
 * pending ones or those in a date period, and that wires ribbon buttons to create, open, audit or
 * import into them. The host calls Criar_Ribbon to store the page's ribbon, then Carregar, which
 * sets up the components once and then refreshes the grid on every call. Atualizar_Grid runs a
 * stored procedure whose parameters depend on the two mode buttons, binds the first result table,
 * puts focus back on the same trest_id and then recomputes the ribbon. Gerenciar_Ribbon is the one
 * rule for button enablement; it runs after each refresh and on grid focus, selection and filter
 * changes. The action handlers read trest_id from the focused row, pass it to forms or business
 * objects, and refresh the grid after a create or a successful audit.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Estoque.Transacao_Estoque;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Estoque.Transacao_Estoque
{
  /// <summary>
  /// Kept out of the designer toolbox; the control is created in code and sits inside a parent
  /// form, which the Close button shuts.
  /// </summary>
  [ToolboxItem(false)]
  public class uscManutencao_Transacao_Estoque_Sintetico : UserControl
  {
    /// <summary>
    /// Stays false until the first Carregar finishes its refresh, so Inicializar_Componentes runs
    /// once per instance.
    /// </summary>
    private bool myCarregado = false;
    /// <summary>
    /// Guid.Parse reads this value in Inicializar_Componentes, so it must stay a valid GUID string
    /// or setup throws.
    /// </summary>
    private const string myGrid_Layout_ID = "636D9011-A68E-4050-AFEE-2B5373CFE7AF";
    /// <summary>
    /// Assigned only in Criar_Ribbon. Gerenciar_Ribbon finds buttons in it by name, and while it is
    /// still null that lookup throws inside a catch that swallows the error.
    /// </summary>
    private RibbonControl myRibbonControl;

    #region Componentes
    /// <summary>
    /// Owns svgImageCollection; Dispose releases it.
    /// </summary>
    private IContainer components = null;
    private CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    private PanelControl panelControl_Opcoes_Grid;
    private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
    private GridControl gridControl_Sintetico;
    private GridView gridView_Sintetico;
    private SvgImageCollection svgImageCollection;
    private GroupControl groupControl1;
    /// <summary>
    /// Enabled only while checkButton_Periodo is checked. Its dates are read only in period mode.
    /// </summary>
    private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
    /// <summary>
    /// The designer marks this button checked and puts it in GroupIndex 0 with checkButton_Periodo,
    /// so exactly one of the two modes is active.
    /// </summary>
    private CheckButton checkButton_Pendente;
    private CheckButton checkButton_Periodo;
    private GridColumn gridColumn1;
    private GridColumn gridColumn5;
    private GridColumn gridColumn2;
    private GridColumn gridColumn3;
    private GridColumn gridColumn4;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn8;
    private GridColumn gridColumn9;
    private GridColumn gridColumn10;
    #endregion

    /// <summary>
    /// Filter-panel refresh and clear requests are routed to this control; grid focus, selection
    /// and filter changes all re-evaluate which ribbon buttons are enabled.
    /// </summary>
    public uscManutencao_Transacao_Estoque_Sintetico()
    {
      InitializeComponent();

      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
      {
        Atualizar_Grid();
      };

      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
      {
        Limpar_Filtros();
      };

      // Double-click reuses the Details handler. That handler returns at once when the focused
      // handle is negative, so a double-click with no focused data row does nothing.
      gridView_Sintetico.DoubleClick += (s, ee) =>
      {
        ObjBotao_Detalhes_ItemClick(s, null);
      };

      gridView_Sintetico.FocusedRowChanged += (s, e) =>
      {
        Gerenciar_Ribbon();
      };

      gridView_Sintetico.SelectionChanged += (s, e) =>
      {
        Gerenciar_Ribbon();
      };

      gridView_Sintetico.ColumnFilterChanged += (s, e) =>
      {
        Gerenciar_Ribbon();
      };

      // The handler is attached after InitializeComponent has already checked the pending button,
      // so the designer setting raises no call here. The first enablement comes from
      // Limpar_Filtros calling Verificar_Periodo directly.
      checkButton_Pendente.CheckedChanged += (s, e) => Verificar_Periodo();
    }

    #region Limpar Filtros
    /// <summary>
    /// Resets to pending mode with a default 30-day window ending now; the window only applies once
    /// the user switches to the period button.
    /// </summary>
    private void Limpar_Filtros()
    {
      checkButton_Pendente.Checked = true;

      // The inner date editors are set directly and keep the current time of day. If it is 14:00
      // now, the window runs from 14:00 thirty days ago to 14:00 today. Atualizar_Grid later reads
      // the same control's CALTARIX_Data_Inicial and CALTARIX_Data_Final.
      caltarixPeriodo.dateEdit_Inicial.DateTime = System.DateTime.Now.AddDays(-30);
      caltarixPeriodo.dateEdit_Final.DateTime = System.DateTime.Now;

      // The direct call keeps the period control's enabled state correct whether or not setting
      // Checked raised CheckedChanged.
      Verificar_Periodo();
    }
    /// <summary>
    /// Only the pending button's change is hooked; both buttons share GroupIndex 0, so checking
    /// either toggles the other and this single handler still sees every switch.
    /// </summary>
    private void Verificar_Periodo()
    {
      caltarixPeriodo.Enabled = checkButton_Periodo.Checked;
    }
    #endregion

    #region Inicializar
    /// <summary>
    /// One-time setup, called from Carregar. It connects the options toolbar to the grid, loads the
    /// logged user's saved layouts, applies the display attributes, installs the type lookup, and
    /// then sets the ribbon and the default filters.
    /// </summary>
    private void Inicializar_Componentes()
    {
      #region Opcoes Grid

      // The toolbar shows columns, expand, collapse, export and print for this grid. Mark, unmark,
      // edit and process are hidden because the grid is made non-editable below.
      caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
      caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
      caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);

      // The fixed GUID identifies this grid's saved layouts per user; changing it orphans layouts
      // already saved.
      caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

      // These attributes make the grid read-only, with wrapped headers, single-line rows, an
      // auto-filter row, a search panel, zebra rows and no grouping panel. One CALTARIX_Ajustar_UI
      // call applies all of them.
      ExtGridView.GridView_Atributos objAtt = new ExtGridView.GridView_Atributos();
      objAtt.Editavel = DefaultBoolean.False;
      objAtt.Quebrar_Linha_Header = DefaultBoolean.True;
      objAtt.Quebrar_Linha_Row = false;
      objAtt.Exibir_Auto_Filtro = DefaultBoolean.True;
      objAtt.Exibir_Indicador_Registro = DefaultBoolean.True;
      objAtt.Exibir_Linhas_Horizontais = DefaultBoolean.True;
      objAtt.Exibir_Linhas_Verticais = DefaultBoolean.False;
      objAtt.Exibir_Linhas_Zebradas = DefaultBoolean.True;
      objAtt.Exibir_Rodape = DefaultBoolean.False;
      objAtt.Exibir_Painel_Agrupamento = DefaultBoolean.False;
      objAtt.Exibir_Checkbox_Selecao = false;
      objAtt.Exibir_Foco_Na_Selecao = true;
      objAtt.Exibir_Painel_Busca = true;

      ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtt);

      // Maps trest_tipo codes 0, 1 and 2 to localized captions; any other value, including null,
      // shows the NullText caption.
      var objRepostItemLookUpEdit = new RepositoryItemLookUpEdit
      {
        DataSource = new List<KeyValuePair<int, string>>()
          {
            new KeyValuePair<int, string>(0, BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Transacao_Estoque_Sintetico_MSG01),
            new KeyValuePair<int, string>(1, BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Transacao_Estoque_Sintetico_MSG02),
            new KeyValuePair<int, string>(2, BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Transacao_Estoque_Sintetico_MSG04)
          },
        ValueMember = "Key",
        DisplayMember = "Value",
        NullText = BriveVan.Idiomas.Mensagens_Telas.uscManutencao_Transacao_Estoque_Sintetico_MSG03
      };

      // The column is looked up by field name, so this fails if trest_tipo is ever removed from
      // the grid columns.
      gridView_Sintetico.Columns["trest_tipo"].ColumnEdit = objRepostItemLookUpEdit;

      #endregion

      // This runs before any data is bound. Atualizar_Grid, which Carregar calls right after
      // setup, runs it again once rows exist.
      Gerenciar_Ribbon();
      // Leaves the control in pending mode, so the first refresh from Carregar sends NULL dates
      // and the ceiling of 100.
      Limpar_Filtros();
    }

    #endregion

    #region Carregar
    /// <summary>
    /// Component setup (layouts, grid attributes, type lookup, default filters) runs only on the
    /// first call; later calls just refresh the grid. Criar_Ribbon must run before this, since
    /// Gerenciar_Ribbon reads myRibbonControl.
    /// </summary>
    public void Carregar()
    {
      if (!myCarregado)
        Inicializar_Componentes();

      // Each call goes back to the database, the first one included, so Carregar also works as a
      // reload.
      Atualizar_Grid();

      // The flag is set only after a successful first refresh, so if it throws, the next call
      // repeats initialization.
      myCarregado = true;
    }
    #endregion

    #region Atualizar Grid
    /// <summary>
    /// The overload used by events and handlers. An empty ID makes the refresh keep whatever row is
    /// focused now, matched by its trest_id.
    /// </summary>
    private void Atualizar_Grid()
    {
      Atualizar_Grid(string.Empty);
    }
    /// <summary>
    /// A non-blank sID_Item_Selecionado names the trest_id to focus after the data is rebound. A
    /// blank value falls back to the row focused before the refresh.
    /// </summary>
    private void Atualizar_Grid(string sID_Item_Selecionado)
    {
      // Marks the grid as busy. CALTARIX_Trabalho_Descansar at the end of the method clears the
      // mark.
      gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

      ConexaoSqlClient objConexao;
      Stored_Procedure objStored;
      // Each refresh creates its own connection from the logon connection string and releases it
      // with Fechar further down.
      objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
      objStored = new Stored_Procedure("sp_uscManutencao_Transacao_Estoque_Sintetico_Atualizar_Grid");

      // In pending mode both dates go as NULL and the ceiling for executed percentage is 100, so
      // the procedure decides pendency from the percentage alone; in period mode the ceiling is
      // 999, which is above any percentage shown, so only the dates filter.
      if (checkButton_Pendente.Checked)
      {
        objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value);
        objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value);
        objStored.Adicionar_Parametro("@Perc_Executado_Maximo", System.Data.SqlDbType.Decimal, 100);
      }
      else
      {
        // When the period control has no dates filled, both dates are sent as NULL even in period
        // mode, so the procedure receives no date bounds.
        if (caltarixPeriodo.CALTARIX_Data_Preenchida)
        {
          objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial);
          objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final);
        }
        else
        {
          objStored.Adicionar_Parametro("@Data_Inicial", System.Data.SqlDbType.DateTime, System.DBNull.Value);
          objStored.Adicionar_Parametro("@Data_Final", System.Data.SqlDbType.DateTime, System.DBNull.Value);
        }

        objStored.Adicionar_Parametro("@Perc_Executado_Maximo", System.Data.SqlDbType.Decimal, 999);
      }

      // Runs the procedure. Its result set is then read from objStored.Retorno_DataSet below.
      objConexao.Carregar_Stored_Procedure(objStored);

      // Capture the focused transaction ID before the data source is replaced, because assigning a
      // new table resets focus and the old row handle no longer refers to the same record.
      if (sID_Item_Selecionado.IsNullOrWhiteSpace())
        if(gridView_Sintetico.FocusedRowHandle >= 0)
          try { sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("trest_id").ToString(); } catch { sID_Item_Selecionado = string.Empty; }

      // Only the first table of the result set is bound; any other tables are ignored.
      gridControl_Sintetico.DataSource = objStored.Retorno_DataSet.Tables[0];

      // Worked example: if trest_id 57 was focused and is the row at visible handle 3 after the
      // rebind, the loop stops at 3 and focuses it. The loop checks only handles below RowCount.
      if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
      {
        // Restore focus by matching trest_id as text, case-insensitively, across visible rows; if
        // the record is no longer returned by the current filter, focus stays wherever the grid
        // put it.
        for (int iRowHandle = 0; iRowHandle < gridView_Sintetico.RowCount; iRowHandle++)
          if ((gridView_Sintetico.GetRowCellValue(iRowHandle, "trest_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper()))
          {
            gridView_Sintetico.FocusedRowHandle = iRowHandle;
            break;
          }
      }

      // The connection is closed only after the result table has been bound and focus restored; an
      // exception earlier in this method skips both the close and the busy-indicator reset.
      objConexao.Fechar();
      // Rows and focus have just changed, so the ribbon is recomputed before the grid is marked
      // idle.
      Gerenciar_Ribbon();

      gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
    }
    #endregion

    #region Gerenciar Ribbon
    /// <summary>
    /// Any exception, such as a null ribbon or a null focused trest_tipo value, is swallowed.
    /// Buttons not yet reached keep their earlier state.
    /// </summary>
    private void Gerenciar_Ribbon()
    {
      try
      {
        List<string> lstChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("trest_id");

        // Details, Audit and Import need exactly one key; with zero or several selected rows they
        // are disabled.
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstChaves.Count == 1);
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Auditar").Enabled = (lstChaves.Count == 1);
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar").Enabled = (lstChaves.Count == 1);

        // Import is further limited to rows whose trest_tipo is 1, the only type the Import
        // handler opens a form for.
        if (myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar").Enabled)
        {
          // Uses the focused row, not the key list. A trest_tipo of 1 gives "1" and keeps Import
          // enabled; 0, 2 or DBNull (which gives "") disable it.
          myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Importar").Enabled = gridView_Sintetico.GetFocusedRowCellValue("trest_tipo").ToString() == "1";
        }

      }
      catch
      { }
    }
    #endregion

    #region Barra Ribbon
    /// <summary>
    /// Builds three groups on the given page: Principal, with three create buttons and Details;
    /// Ferramentas, with Audit and Import; and Fechar. Gerenciar_Ribbon looks up the Audit and
    /// Import buttons by the names given here. Its catch hides any mismatch, so renaming one side
    /// leaves those buttons unmanaged without an error.
    /// </summary>
    public void Criar_Ribbon(RibbonPage objRibbonPage)
    {
      // Stored for Gerenciar_Ribbon, which runs later on grid events rather than during this call.
      myRibbonControl = objRibbonPage.Ribbon;


      #region "Principal"
      RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
      objRibbonPageGroup_Principal.Tag = "##";

      BarButtonItem objBotao_Ajuste = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Novo Ajuste Manual", "barButtonItem_Ajuste", svgImageCollection["business_target"]);
      objBotao_Ajuste.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_Ajuste_ItemClick);

      // The embedded line break splits the caption over two lines on the button.
      BarButtonItem objBotao_Transferencia = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Nova\r\nTransferência", "barButtonItem_Transferencia", svgImageCollection["productquickcomparisons"]);
      objBotao_Transferencia.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_Transferencia_ItemClick);

      BarButtonItem objBotao_Rotativo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao("Nova Contagem Rotativa", "barButtonItem_Rotativo", svgImageCollection["bo_statemachine"]);
      objBotao_Rotativo.ItemClick += new ItemClickEventHandler(ObjBotao_Novo_Rotativo_ItemClick);

      BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
      objBotao_Detalhes.ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);

      #endregion

      #region Ferramentas
      RibbonPageGroup objRibbonPageGroup_Ferramentas = objRibbonPage.CALTARIX_Criar_Grupo("Ferramentas", "ribbonPageGroup_Ferramentas");
      objRibbonPageGroup_Ferramentas.Tag = "##";

      BarButtonItem objBotao_Auditar = objRibbonPageGroup_Ferramentas.CALTARIX_Criar_Botao("Auditar", "barButtonItem_Auditar", svgImageCollection["security_unlock"]);
      objBotao_Auditar.ItemClick += new ItemClickEventHandler(ObjBotao_Auditar_ItemClick);

      BarButtonItem objBotao_Importar_Excel = objRibbonPageGroup_Ferramentas.CALTARIX_Criar_Botao("Importar do Excel", "barButtonItem_Importar", svgImageCollection["exporttoxlsx"]);
      objBotao_Importar_Excel.ItemClick += new ItemClickEventHandler(ObjBotao_Importar_ItemClick);
      #endregion

      #region "Fechar"
      RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
      objRibbonPageGroup_Fechar.Tag = "##";

      BarButtonItem objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
      // Closing the parent form disposes this control along with it.
      objBotao_Fechar.ItemClick += (e, s) =>
      {
        this.ParentForm.Close();
      };
      #endregion
    }
    #endregion

    #region Eventos

    #region Novo Rotativo
    /// <summary>
    /// Cycle counts need a warehouse chosen first; cancelling the search leaves the object null and
    /// nothing is created.
    /// </summary>
    private void ObjBotao_Novo_Rotativo_ItemClick(object sender, ItemClickEventArgs e)
    {
      BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objCALTARIXForms = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
      objCALTARIXForms.CALTARIX_Exibir_Buscar_Almoxarifado(out clsAlmoxarifado objAlmoxarifado);

      if (objAlmoxarifado == null)
        return;

      // The busy indicator starts only after the warehouse search returns, so it is not shown
      // while the user is choosing.
      Util.Trabalho.Iniciar(true);
      frmTransacao_Estoque objForm_Transacao_Estoque = new frmTransacao_Estoque();
      // Novo returns an exception instead of throwing. Null means the form has prepared a new
      // cycle-count transaction for the chosen warehouse.
      Exception objError = objForm_Transacao_Estoque.Novo(clsTransacao_Estoque.eTipo.Rotativo, objAlmoxarifado);

      if (objError == null)
      {
        objForm_Transacao_Estoque.MdiParent = Util.FormularioMDI;
        objForm_Transacao_Estoque.Show();
        // The grid refreshes right after the new form opens, so the new transaction appears in the
        // list if the current filter includes it.
        Atualizar_Grid();
        Util.Trabalho.Descansar();
      }
      else
      {
        // The busy indicator is cleared before reporting the error so the message is not shown
        // under a wait cursor.
        Util.Trabalho.Descansar();
        BriveVan.Util.Erros.Processar_Erro(objError, null);
      }
    }
    #endregion

    #region Importar
    /// <summary>
    /// The transaction is loaded fully before the form opens; a load failure is reported and
    /// nothing opens.
    /// </summary>
    private void ObjBotao_Importar_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (gridView_Sintetico.FocusedRowHandle < 0)
        return;

      clsTransacao_Estoque objTransacao_Estoque = null;

      ConexaoSqlClient objConexao = null;

      try
      {
        objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        objTransacao_Estoque = new clsTransacao_Estoque(Util.Sessao.Sessao_Atual, objConexao);
        // Convert.ToInt32 throws on DBNull or on a non-numeric value. The catch below reports that
        // error, and no form opens.
        objTransacao_Estoque.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("trest_id"));
        objTransacao_Estoque.Carregar();
      }
      catch (Exception objError)
      {
        // The return skips the type checks below; the finally block still runs before the method
        // exits.
        Util.Erros.Processar_Erro(objError);
        return;
      }
      finally
      {
        // Closes only if the connection actually reached the open state, so a failure during
        // construction does not cause a second error here.
        if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
          objConexao.Fechar();
      }


      // Type 0 intentionally opens nothing; only type 1 has an import form.
      if (gridView_Sintetico.GetFocusedRowCellValue("trest_tipo").ToString() == "0")
      {
      }
      else if (gridView_Sintetico.GetFocusedRowCellValue("trest_tipo").ToString() == "1")
      {
        // ShowDialog is modal, so this handler waits until the import form closes. The grid is not
        // refreshed afterwards.
        frmImportacao_Excel_Ajuste_Saldo objFormulario = new frmImportacao_Excel_Ajuste_Saldo();
        objFormulario.Transacao_Estoque = objTransacao_Estoque;
        objFormulario.ShowDialog();
      }
    }
    #endregion

    #region Auditar
    /// <summary>
    /// The audit runs only if clsRestricoes confirms the generic access permission for auditing.
    /// When validation fails, this handler does nothing more.
    /// </summary>
    private void ObjBotao_Auditar_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (gridView_Sintetico.FocusedRowHandle < 0)
        return;


      BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
      objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, "DRTV_ESTQ_TRSMN_AJUSTE_AUDITAR");
      // The caller identifier passed to validation is this type's full name plus the method name,
      // used when the permission check reports or records the attempt.
      if (objRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
      {
        // The busy indicator covers the audit and the refresh that follows it, and is cleared
        // whether the audit succeeds or returns an error.
        Util.Trabalho.Iniciar(true);

        // Only the ID is set; the business object receives this unloaded shell and performs the
        // audit from the ID.
        clsTransacao_Estoque objTransacao_Estoque_Carregar = new clsTransacao_Estoque(null);
        objTransacao_Estoque_Carregar.ID =  Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("trest_id"));

        BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque objTransacao_Estoque = new BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque(objTransacao_Estoque_Carregar);

        Exception objError = objTransacao_Estoque.Auditar();

        // The grid is refreshed only after a successful audit so the audited-by columns reflect
        // it.
        if (objError == null)
          Atualizar_Grid();
        else
          Util.Erros.Processar_Erro(objError);
        
        Util.Trabalho.Descansar();
      }
      objRestricoes = null;
    }
    #endregion

    #region Novo Transferencia
    /// <summary>
    /// Same flow as the manual-adjustment handler, with the Transferencia type. Unlike the
    /// cycle-count handler, it asks for no warehouse first.
    /// </summary>
    private void ObjBotao_Novo_Transferencia_ItemClick(object sender, ItemClickEventArgs e)
    {
      Util.Trabalho.Iniciar(true);
      frmTransacao_Estoque objForm_Transacao_Estoque = new frmTransacao_Estoque();
      Exception objError = objForm_Transacao_Estoque.Novo(clsTransacao_Estoque.eTipo.Transferencia, null);

      if (objError == null)
      {
        objForm_Transacao_Estoque.MdiParent = Util.FormularioMDI;
        objForm_Transacao_Estoque.Show();
        Atualizar_Grid();
        Util.Trabalho.Descansar();
      }
      else
      {
        Util.Trabalho.Descansar();
        BriveVan.Util.Erros.Processar_Erro(objError, null);
      }
    }
    #endregion

    #region Detalhes
    private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (gridView_Sintetico.FocusedRowHandle < 0)
        return;

      // Details opens a non-modal MDI child loaded from the focused ID; double-clicking a row
      // routes here with a null event argument, which this handler never reads.
      Util.Trabalho.Iniciar(true);

      try
      {
        // Only the ID is set. The form's Carregar gets this shell and loads the rest of the
        // transaction.
        clsTransacao_Estoque objTransacao_Estoque = new clsTransacao_Estoque(null);
        objTransacao_Estoque.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("trest_id"));

        BriveVan.Estoque.Transacao_Estoque.frmTransacao_Estoque objForm_Transacao_Estoque = new BriveVan.Estoque.Transacao_Estoque.frmTransacao_Estoque();
        objForm_Transacao_Estoque.Carregar(objTransacao_Estoque);
        objForm_Transacao_Estoque.MdiParent = Util.FormularioMDI;
        objForm_Transacao_Estoque.Show();
        Util.Trabalho.Descansar();
      }
      catch (Exception objError)
      {
        // The busy indicator is cleared before the error is reported, matching the create
        // handlers.
        Util.Trabalho.Descansar();
        Util.Erros.Processar_Erro(objError, null);
      }
    }
    #endregion

    #region Novo Ajuste
    /// <summary>
    /// Opens a blank manual-adjustment form as an MDI child. The refresh after Show runs while the
    /// busy indicator is still up, and the indicator is cleared when it ends.
    /// </summary>
    private void ObjBotao_Novo_Ajuste_ItemClick(object sender, ItemClickEventArgs e)
    {
      Util.Trabalho.Iniciar(true);
      frmTransacao_Estoque objForm_Transacao_Estoque = new frmTransacao_Estoque();
      Exception objError = objForm_Transacao_Estoque.Novo(clsTransacao_Estoque.eTipo.Ajuste, null);

      if (objError == null)
      {
        objForm_Transacao_Estoque.MdiParent = Util.FormularioMDI;
        objForm_Transacao_Estoque.Show();
        Atualizar_Grid();
        Util.Trabalho.Descansar();
      }
      else
      {
        Util.Trabalho.Descansar();
        BriveVan.Util.Erros.Processar_Erro(objError, null);
      }
    }
    #endregion

    #endregion

    #region Designer
    /// <summary>
    /// Disposes the components container, which owns svgImageCollection, and then the base control
    /// along with its child controls.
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
    /// Designer layout: the filter panel is docked at the top and holds the two mode buttons and
    /// the period picker, the options toolbar sits below it, and the grid fills the rest. Column
    /// FieldName values such as trest_id and trest_tipo must match the stored procedure's result
    /// columns, because the code reads cells by those names.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new Container();
      ComponentResourceManager resources = new ComponentResourceManager(typeof(uscManutencao_Transacao_Estoque_Sintetico));
      this.caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
      this.groupControl1 = new GroupControl();
      this.checkButton_Periodo = new CheckButton();
      this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
      this.checkButton_Pendente = new CheckButton();
      this.panelControl_Opcoes_Grid = new PanelControl();
      this.caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
      this.gridControl_Sintetico = new GridControl();
      this.gridView_Sintetico = new GridView();
      this.gridColumn1 = new GridColumn();
      this.gridColumn5 = new GridColumn();
      this.gridColumn2 = new GridColumn();
      this.gridColumn3 = new GridColumn();
      this.gridColumn4 = new GridColumn();
      this.gridColumn6 = new GridColumn();
      this.gridColumn7 = new GridColumn();
      this.gridColumn8 = new GridColumn();
      this.gridColumn9 = new GridColumn();
      this.gridColumn10 = new GridColumn();
      this.svgImageCollection = new SvgImageCollection(this.components);
      ((ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
      ((ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
      ((ISupportInitialize)(this.groupControl1)).BeginInit();
      this.groupControl1.SuspendLayout();
      ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
      this.panelControl_Opcoes_Grid.SuspendLayout();
      ((ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
      ((ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
      ((ISupportInitialize)(this.svgImageCollection)).BeginInit();
      this.SuspendLayout();
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl1);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
      // 
      // groupControl1
      // 
      this.groupControl1.Controls.Add(this.checkButton_Periodo);
      this.groupControl1.Controls.Add(this.caltarixPeriodo);
      this.groupControl1.Controls.Add(this.checkButton_Pendente);
      this.groupControl1.Location = new System.Drawing.Point(3, 3);
      this.groupControl1.Name = "groupControl1";
      this.groupControl1.Size = new System.Drawing.Size(458, 72);
      this.groupControl1.TabIndex = 0;
      this.groupControl1.Text = "Exibir as Transações";
      // 
      // checkButton_Periodo
      // 
      this.checkButton_Periodo.GroupIndex = 0;
      this.checkButton_Periodo.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
      this.checkButton_Periodo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Periodo.ImageOptions.SvgImage")));
      this.checkButton_Periodo.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
      this.checkButton_Periodo.Location = new System.Drawing.Point(124, 27);
      this.checkButton_Periodo.Name = "checkButton_Periodo";
      this.checkButton_Periodo.Size = new System.Drawing.Size(113, 40);
      this.checkButton_Periodo.TabIndex = 14;
      this.checkButton_Periodo.TabStop = false;
      this.checkButton_Periodo.Text = "Do Período";
      // 
      // caltarixPeriodo
      // 
      this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
      this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
      this.caltarixPeriodo.Location = new System.Drawing.Point(246, 37);
      this.caltarixPeriodo.Margin = new Padding(2);
      this.caltarixPeriodo.Name = "caltarixPeriodo";
      this.caltarixPeriodo.Size = new System.Drawing.Size(200, 20);
      this.caltarixPeriodo.TabIndex = 13;
      // 
      // checkButton_Pendente
      // 
      this.checkButton_Pendente.Checked = true;
      this.checkButton_Pendente.GroupIndex = 0;
      this.checkButton_Pendente.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
      this.checkButton_Pendente.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("checkButton_Pendente.ImageOptions.SvgImage")));
      this.checkButton_Pendente.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
      this.checkButton_Pendente.Location = new System.Drawing.Point(5, 27);
      this.checkButton_Pendente.Name = "checkButton_Pendente";
      this.checkButton_Pendente.Size = new System.Drawing.Size(113, 40);
      this.checkButton_Pendente.TabIndex = 0;
      this.checkButton_Pendente.Text = "Pendentes";
      // 
      // panelControl_Opcoes_Grid
      // 
      this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
      this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
      this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
      this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
      this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
      this.panelControl_Opcoes_Grid.TabIndex = 5;
      // 
      // caltarixOpcoesGridView_Principal
      // 
      this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
      this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
      this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
      this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
      this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
      this.caltarixOpcoesGridView_Principal.TabIndex = 0;
      // 
      // gridControl_Sintetico
      // 
      this.gridControl_Sintetico.Dock = DockStyle.Fill;
      this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
      this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
      this.gridControl_Sintetico.Name = "gridControl_Sintetico";
      this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
      this.gridControl_Sintetico.TabIndex = 6;
      this.gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] {
            this.gridView_Sintetico});
      // 
      // gridView_Sintetico
      // 
      this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
      this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = HorzAlignment.Near;
      this.gridView_Sintetico.Columns.AddRange(new GridColumn[] {
            this.gridColumn1,
            this.gridColumn5,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10});
      this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
      this.gridView_Sintetico.Name = "gridView_Sintetico";
      this.gridView_Sintetico.OptionsView.ShowFooter = true;
      // 
      // gridColumn1
      // 
      this.gridColumn1.Caption = "ID";
      this.gridColumn1.FieldName = "trest_id";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.OptionsColumn.FixedWidth = true;
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 0;
      this.gridColumn1.Width = 60;
      // 
      // gridColumn5
      // 
      this.gridColumn5.Caption = "Tipo";
      this.gridColumn5.FieldName = "trest_tipo";
      this.gridColumn5.Name = "gridColumn5";
      this.gridColumn5.OptionsColumn.FixedWidth = true;
      this.gridColumn5.Visible = true;
      this.gridColumn5.VisibleIndex = 1;
      this.gridColumn5.Width = 130;
      // 
      // gridColumn2
      // 
      this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn2.Caption = "Emissão";
      this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
      this.gridColumn2.DisplayFormat.FormatType = FormatType.DateTime;
      this.gridColumn2.FieldName = "trest_data_emissao";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.OptionsColumn.FixedWidth = true;
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 2;
      this.gridColumn2.Width = 110;
      // 
      // gridColumn3
      // 
      this.gridColumn3.Caption = "Usuário";
      this.gridColumn3.FieldName = "cuse_desc";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 3;
      this.gridColumn3.Width = 62;
      // 
      // gridColumn4
      // 
      this.gridColumn4.Caption = "Movimento de Entrada";
      this.gridColumn4.FieldName = "Moty_Entrada";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 4;
      this.gridColumn4.Width = 82;
      // 
      // gridColumn6
      // 
      this.gridColumn6.Caption = "Movimento de Saída";
      this.gridColumn6.FieldName = "Moty_Saida";
      this.gridColumn6.Name = "gridColumn6";
      this.gridColumn6.Visible = true;
      this.gridColumn6.VisibleIndex = 5;
      this.gridColumn6.Width = 90;
      // 
      // gridColumn7
      // 
      this.gridColumn7.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn7.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn7.Caption = "N° de Itens";
      this.gridColumn7.DisplayFormat.FormatString = "{0:N0}";
      this.gridColumn7.DisplayFormat.FormatType = FormatType.Numeric;
      this.gridColumn7.FieldName = "Qtde_Itens";
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.OptionsColumn.FixedWidth = true;
      this.gridColumn7.Visible = true;
      this.gridColumn7.VisibleIndex = 6;
      this.gridColumn7.Width = 77;
      // 
      // gridColumn8
      // 
      this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn8.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn8.Caption = "Executado";
      this.gridColumn8.DisplayFormat.FormatString = "{0:N2}%";
      this.gridColumn8.DisplayFormat.FormatType = FormatType.Numeric;
      this.gridColumn8.FieldName = "Perc_Executado";
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.OptionsColumn.FixedWidth = true;
      this.gridColumn8.Visible = true;
      this.gridColumn8.VisibleIndex = 7;
      // 
      // gridColumn9
      // 
      this.gridColumn9.Caption = "Auditado Por";
      this.gridColumn9.FieldName = "Cuse_Audit";
      this.gridColumn9.Name = "gridColumn9";
      this.gridColumn9.OptionsColumn.FixedWidth = true;
      this.gridColumn9.Visible = true;
      this.gridColumn9.VisibleIndex = 8;
      this.gridColumn9.Width = 100;
      // 
      // gridColumn10
      // 
      this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn10.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
      this.gridColumn10.Caption = "Auditado Em";
      this.gridColumn10.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
      this.gridColumn10.DisplayFormat.FormatType = FormatType.DateTime;
      this.gridColumn10.FieldName = "trest_supervisao_data";
      this.gridColumn10.Name = "gridColumn10";
      this.gridColumn10.OptionsColumn.FixedWidth = true;
      this.gridColumn10.Visible = true;
      this.gridColumn10.VisibleIndex = 9;
      this.gridColumn10.Width = 95;
      // 
      // svgImageCollection
      // 
      this.svgImageCollection.Add("business_target", "image://svgimages/icon builder/business_target.svg");
      this.svgImageCollection.Add("productquickcomparisons", "image://svgimages/outlook inspired/productquickcomparisons.svg");
      this.svgImageCollection.Add("security_unlock", "image://svgimages/icon builder/security_unlock.svg");
      this.svgImageCollection.Add("exporttoxlsx", "image://svgimages/export/exporttoxlsx.svg");
      this.svgImageCollection.Add("bo_statemachine", "image://svgimages/business objects/bo_statemachine.svg");
      // 
      // uscManutencao_Transacao_Estoque_Sintetico
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Controls.Add(this.gridControl_Sintetico);
      this.Controls.Add(this.panelControl_Opcoes_Grid);
      this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
      this.Name = "uscManutencao_Transacao_Estoque_Sintetico";
      this.Size = new System.Drawing.Size(909, 488);
      ((ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
      ((ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
      ((ISupportInitialize)(this.groupControl1)).EndInit();
      this.groupControl1.ResumeLayout(false);
      ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
      this.panelControl_Opcoes_Grid.ResumeLayout(false);
      ((ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
      ((ISupportInitialize)(this.gridView_Sintetico)).EndInit();
      ((ISupportInitialize)(this.svgImageCollection)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion

  }
}
