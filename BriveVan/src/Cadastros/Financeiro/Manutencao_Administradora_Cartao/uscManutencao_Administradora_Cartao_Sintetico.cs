/*
 * Lists card administrators in a grid filled by a stored procedure and drives ribbon buttons to
 * create, view and delete them. The host calls Criar_Ribbon to attach the buttons to a ribbon page
 * and Carregar to configure the grid once and fill it. Grid focus, selection and filter changes
 * re-evaluate which buttons are enabled. Reloads run the stored procedure on a worker thread, bind
 * its first table on the UI thread and refocus a row by crdmg_id. The CALTARIX_Trabalhando flag,
 * backed by the grid's progress panel, blocks overlapping reloads.
 */
using BriveVan.Componentes.Extensoes;
namespace BriveVan.Cadastros.Financeiro.Manutencao_Administradora_Cartao
{
  [System.ComponentModel.ToolboxItem(false)]
  public partial class uscManutencao_Administradora_Cartao_Sintetico : System.Windows.Forms.UserControl
  {
    public uscManutencao_Administradora_Cartao_Sintetico()
    {
      InitializeComponent();

      // Double-clicking a row opens the same details flow as the ribbon button; the null event
      // args are never read by that handler.
      gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
      // These three events keep the Detalhes and Excluir buttons in step with whatever rows are
      // currently focused, selected or filtered.
      gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
      gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
      gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
    }

    // Métodos privados
    #region Métodos privados
    private void Inicializar_Componentes()
    {
      // Binds the options bar to this grid view and enables only the column, expand, collapse,
      // export and print buttons.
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

      gridView_Sintetico.CALTARIX_Ajustar_UI(new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = true,
        Permitir_Filtrar_Coluna = true
      });

      // Does nothing if Criar_Ribbon has not run yet, since myRibbonControl is still null then.
      Gerenciar_Ribbon();
    }

    /// <summary>
    /// Returns int.MinValue as a "no record" value when no data row is focused (negative handle) or
    /// the focused row's crdmg_id is null or DBNull.
    /// </summary>
    private int ID_Focado()
    {
      if (gridView_Sintetico.FocusedRowHandle < 0) { return int.MinValue; }
      else
      {
        object objID = gridView_Sintetico.GetFocusedRowCellValue("crdmg_id");
        if ((objID == null) || (objID == System.DBNull.Value)) { return int.MinValue; }
        else { return System.Convert.ToInt32(objID); }
      }
    }

    /// <summary>
    /// Returns early until Criar_Ribbon has stored the ribbon. Any exception while finding the
    /// buttons is swallowed, leaving their enabled state unchanged.
    /// </summary>
    private void Gerenciar_Ribbon()
    {
      if (myRibbonControl == null) { return; }

      try
      {
        System.Collections.Generic.List<string> objLista_Selecao = gridView_Sintetico.CALTARIX_Pegar_Chaves("crdmg_id");

        // Both buttons are enabled only for exactly one key; zero or two or more keys disable
        // them.
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (objLista_Selecao.Count == 1);
        myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (objLista_Selecao.Count == 1);
      }
      catch { }
    }
    #endregion

    // Métodos públicos
    #region Métodos públicos
    public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
    {
      // Kept so Gerenciar_Ribbon can later look up the buttons by name.
      myRibbonControl = objRibbonPage.Ribbon;

      DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
      objRibbonPageGroup_Principal.Tag = "##";
      objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
      objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
      objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

      DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
      objRibbonPageGroup_Fechar.Tag = "##";
      // Closes the whole hosting form, not just this control.
      objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { ParentForm.Close(); };

      Gerenciar_Ribbon();
    }

    public void Carregar()
    {
      // The grid setup runs only on the first call; later calls just reload.
      if (myCarregado == false) { Inicializar_Componentes(); }

      Atualizar_Grid();
      // Atualizar_Grid is async void, so this flag is set as soon as the reload reaches its first
      // await, not when the data arrives.
      myCarregado = true;
    }

    private void Atualizar_Grid()
    {
      // int.MinValue tells the reload to keep whichever row is focused now.
      Atualizar_Grid(int.MinValue);
    }

    private async void Atualizar_Grid(int iID_Selecionado)
    {
      // A call made while a reload is running is dropped, including any ID it wanted focused.
      if (CALTARIX_Trabalhando == true) { return; }

      CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Administradora_Cartao_Sintetico_Atualizar_Grid");
      // Set before the await so a second call made meanwhile sees the flag and returns.
      CALTARIX_Trabalhando = true;

      try
      {
        // The database call runs off the UI thread; execution then resumes on the UI thread's
        // synchronization context, where the grid is bound.
        System.Exception objErro = await System.Threading.Tasks.Task.Run(() => { return Carregar_Stored_Procedure(objSP); });

        if (objErro == null)
        {
          // Read before the DataSource is replaced, because rebinding loses the focus. Example:
          // row with crdmg_id 42 focused, reload, row 42 is focused again.
          if (iID_Selecionado == int.MinValue) { iID_Selecionado = ID_Focado(); }

          gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

          if (iID_Selecionado != int.MinValue)
          {
            // Scans visible row handles 0 to RowCount - 1, so a row hidden by a filter is not
            // refocused.
            for (int i = 0; i < gridView_Sintetico.RowCount; i++)
            {
              if (System.Convert.ToInt32(gridView_Sintetico.GetRowCellValue(i, "crdmg_id")) == iID_Selecionado)
              {
                gridView_Sintetico.FocusedRowHandle = i;
                break;
              }
            }
          }
        }
        else
        {
          CALTARIX_Trabalhando = false;
          Util.Erros.Processar_Erro(objErro, null);
        }
      }
      catch (System.Exception ex)
      {
        CALTARIX_Trabalhando = false;
        Util.Erros.Processar_Erro(ex, null);
      }
      finally
      {
        // Runs after success and after failure alike, so the buttons are re-evaluated and the
        // progress panel is always cleared.
        Gerenciar_Ribbon();
        CALTARIX_Trabalhando = false;
      }
    }

    /// <summary>
    /// Runs on the worker thread and returns any exception instead of throwing, so the caller
    /// reports it on the UI thread. The connection is closed only if it is still open.
    /// </summary>
    private System.Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
    {
      CALTARIX.ConexaoSqlClient objConexao = null;

      try
      {
        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        objConexao.Carregar_Stored_Procedure(objSP);
        return null;
      }
      catch (System.Exception ex) { return ex; }
      finally
      {
        if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) { objConexao.Fechar(); }
      }
    }

    private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      int iID = ID_Focado();

      if (iID == int.MinValue) { return; }
      else
      {
        frmAdministradora_Cartao objFormulario = new frmAdministradora_Cartao();
        objFormulario.ID = iID;

        try
        {
          Util.Trabalho.Iniciar(true);

          // A false result means the record was not found, so the user is warned and the list is
          // reloaded instead of opening the dialog.
          if (objFormulario.Carregar() == false)
          {
            Util.Trabalho.Descansar();
            Util.Mensagem.Exibir_Aviso("A administradora não foi localizada. A lista vai ser atualizada.");

            Atualizar_Grid();
            return;
          }
        }
        catch (System.Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); return; }
        finally
        {
          Util.Trabalho.Descansar();
        }

        // Shown after the finally block so the busy indicator is already off; on OK the list is
        // reloaded and the same ID refocused.
        if (objFormulario.ShowDialog() == System.Windows.Forms.DialogResult.OK) { Atualizar_Grid(iID); }
      }
    }

    private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      frmAdministradora_Cartao objFormulario = new frmAdministradora_Cartao();

      try
      {
        Util.Trabalho.Iniciar(true);
        objFormulario.Carregar();
      }
      catch (System.Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex, null); return; }
      finally
      {
        Util.Trabalho.Descansar();
      }

      // After OK, refocuses the row whose ID the form holds at that point.
      if (objFormulario.ShowDialog() == System.Windows.Forms.DialogResult.OK) { Atualizar_Grid(objFormulario.ID); }
    }

    private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
    {
      int iID = ID_Focado();

      if (iID == int.MinValue) { return; }

      // Answering No cancels the deletion before any connection is opened.
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == System.Windows.Forms.DialogResult.No) { return; }

      BriveVan.Negocios.Financeiro.Cartao.Cadastro_Administradora_Cartao objAdministradora = new BriveVan.Negocios.Financeiro.Cartao.Cadastro_Administradora_Cartao(Util.Sessao.Sessao_Atual);
      CALTARIX.ConexaoSqlClient objConexao = null;
      System.Exception objErro = null;

      try
      {
        Util.Trabalho.Iniciar(true);

        objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        objAdministradora.Conexao = objConexao;

        // The record is loaded on its own connection first, and Excluir runs only if loading
        // returned no error; the control's Name is passed to Excluir.
        objErro = objAdministradora.Carregar(iID);

        if (objErro == null)
        {
          objErro = objAdministradora.Excluir(Name);
        }
      }
      catch (System.Exception ex) { objErro = ex; }
      finally
      {
        Util.Trabalho.Descansar();

        if ((objConexao != null) && (objConexao.Estado_Conexao == System.Data.ConnectionState.Open)) { objConexao.Fechar(); }

        // Detaches the connection from the business object once it has been closed.
        objAdministradora.Conexao = null;
      }

      // The list is reloaded only when loading and deleting both succeeded.
      if (objErro != null) { Util.Erros.Processar_Erro(objErro, null); }
      else { Atualizar_Grid(); }
    }
    #endregion
  }
}
