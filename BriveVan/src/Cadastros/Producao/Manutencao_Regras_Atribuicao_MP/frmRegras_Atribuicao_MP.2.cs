/*
 * Shows the raw-material assignment rules in a grid and lets the user create, open, delete and
 * reorder them, or open the simulation and comparison dialogs from the ribbon. Data comes from
 * NegRegras, which returns an Exception instead of throwing, and every action turns a failure into
 * Processar_Erro and a success into a grid reload. Int32.MinValue stands for "no rule" everywhere:
 * for the selection, and as the reload argument that means "keep no particular row focused". The
 * first load runs on Shown, not in the constructor, and myUltimo_Aviso holds warning text across
 * reloads.
 */
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using Util;

using Exception = System.Exception;
using GridView_Atributos = BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos;
using NegRegras = BriveVan.Negocios.Producao.Atribuicao_MP.Regras_Atribuicao_MP;

namespace BriveVan.Cadastros.Producao.Manutencao_Regras_Atribuicao_MP
{
  public partial class frmRegras_Atribuicao_MP : RibbonForm
  {
    /// <summary>
    /// Last warning text shown, joined exactly as in Exibir_Avisos; starts empty so the first
    /// non-empty warning set always appears.
    /// </summary>
    string
      myUltimo_Aviso = string.Empty;

    public frmRegras_Atribuicao_MP()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because it uses the ribbon page and grid view that the
      // designer creates.
      Inicializar_Componentes();
      Shown += (s, e) => Atualizar_Grid(Int32.MinValue);
    }

    void Inicializar_Componentes()
      {
        Criar_Ribbon();

        GridView_Atributos cConfig = new GridView_Atributos
        {
          Editavel = DevExpress.Utils.DefaultBoolean.True,
          Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
          Quebrar_Linha_Row = false,
          Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
          Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
          Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
          Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
          Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
          Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
          Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
          Exibir_Checkbox_Selecao = false,
          Exibir_Foco_Na_Selecao = true,
          Exibir_Painel_Busca = false,
          Permitir_Filtrar_Coluna = false
        };

        gridView_Regras.CALTARIX_Ajustar_UI(cConfig);

        foreach (GridColumn c in gridView_Regras.Columns)
          c.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;

        // Double-clicking a row does the same as the Detalhes button.
        gridView_Regras.DoubleClick += (s, e) => Detalhar();
      }

    void Criar_Ribbon()
      {
        var g = ribbonPage_Principal.CALTARIX_Criar_Grupo("Regras", "ribbonPageGroup_Regras");

        g.CALTARIX_Criar_Botao_Novo()
          .ItemClick += (s, e) => Novo();

        g.CALTARIX_Criar_Botao_Detalhes()
          .ItemClick += (s, e) => Detalhar();

        g.CALTARIX_Criar_Botao_Excluir()
          .ItemClick += (s, e) => Excluir();

        var go = ribbonPage_Principal.CALTARIX_Criar_Grupo("Ordem", "ribbonPageGroup_Ordem");

        // Subir passes -1 and Descer passes +1 as the direction to NegRegras.Mover.
        go.CALTARIX_Criar_Botao("Subir", "barButtonItem_Subir"
            , CALTARIX.Resources.Icones_16.Seta_Cima_5
            , CALTARIX.Resources.Icones_32.Seta_Cima_5)
          .ItemClick += (s, e) => Mover(-1);

        go.CALTARIX_Criar_Botao("Descer", "barButtonItem_Descer"
            , CALTARIX.Resources.Icones_16.Seta_Baixo_5
            , CALTARIX.Resources.Icones_32.Seta_Baixo_5)
          .ItemClick += (s, e) => Mover(1);

        var gc = ribbonPage_Principal.CALTARIX_Criar_Grupo("Conferir", "ribbonPageGroup_Conferir");

        gc.CALTARIX_Criar_Botao("Simular numa OP", "barButtonItem_Simular"
            , CALTARIX.Resources.Icones_16.Processar
            , CALTARIX.Resources.Icones_32.Processar)
          .ItemClick += (s, e) =>
          {
            using (frmRegras_Atribuicao_MP_Simular f = new frmRegras_Atribuicao_MP_Simular())
              f.ShowDialog(this);
          };

        gc.CALTARIX_Criar_Botao("Comparação com o legado", "barButtonItem_Comparacao"
            , CALTARIX.Resources.Icones_16.Buscar
            , CALTARIX.Resources.Icones_32.Buscar)
          .ItemClick += (s, e) =>
          {
            using (frmRegras_Atribuicao_MP_Comparacao f = new frmRegras_Atribuicao_MP_Comparacao())
              f.ShowDialog(this);
          };
      }

    /// <summary>
    /// Reloads all rules, then refocuses the row whose rarm_id equals iRegra_ID_Selecao; with
    /// Int32.MinValue, or an id not found, the focus is left as the grid sets it.
    /// </summary>
    void Atualizar_Grid(int iRegra_ID_Selecao)
      {
        Exception e = null;

        DataTable dados = null;

        this.CALTARIX_Trabalho_Iniciar();

        // The catch also routes thrown exceptions into e, and finally ends the busy state on every
        // path, so the error handling below covers both kinds of failure.
        try { e = NegRegras.Atualizar_Grid(out dados); }
        catch (Exception ex) { e = ex; }
        finally { this.CALTARIX_Trabalho_Descansar(); }

        if (e != null)
          e.Processar_Erro();
        else
        {
          gridControl_Regras.DataSource = dados;

          if (iRegra_ID_Selecao != Int32.MinValue)
            for (int i = 0; i < gridView_Regras.RowCount; i++)
              if (Convert.ToInt32(gridView_Regras.GetRowCellValue(i, "rarm_id")) == iRegra_ID_Selecao)
              {
                gridView_Regras.FocusedRowHandle = i;
                break;
              }

          // Warnings are checked only after a successful load.
          Exibir_Avisos(dados);
        }
      }

    void Exibir_Avisos(DataTable dados)
      {
        List<string> lista = NegRegras.Pegar_Avisos(dados);
        string sMensagem = string.Join(Environment.NewLine + Environment.NewLine, lista);

        // Skips the popup when the warnings match the last ones, so reloads after each action
        // don't repeat them. Example: load with warning A shows A; a reload still giving A shows
        // nothing; a reload with no warnings stores ""; a later reload giving A again shows it.
        if (sMensagem == myUltimo_Aviso)
          return;

        myUltimo_Aviso = sMensagem;

        // An empty list is still stored above, so that case resets the repeat check without a
        // popup.
        if (lista.Count > 0)
          sMensagem.Exibir_Aviso();
      }

    /// <summary>
    /// Returns Int32.MinValue when no data row is focused (negative handle) or the row's rarm_id is
    /// null or DBNull.
    /// </summary>
    int Regra_Selecionada()
      {
        if (gridView_Regras.FocusedRowHandle < 0)
          return Int32.MinValue;

        object o = gridView_Regras.GetFocusedRowCellValue("rarm_id");

        if (o == null || o == DBNull.Value)
          return Int32.MinValue;

        return Convert.ToInt32(o);
      }

    void Novo()
      {
        using (frmRegra_Atribuicao_MP f = new frmRegra_Atribuicao_MP())
          if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            Atualizar_Grid(f.ID);
      }

    void Detalhar()
      {
        int id = Regra_Selecionada();

        if (id == Int32.MinValue)
        {
          "Selecione uma regra da lista primeiro!"
            .Exibir_Aviso(this);

          return;
        }

        using (frmRegra_Atribuicao_MP f = new frmRegra_Atribuicao_MP())
        {
          // ID must be set before Carregar, which runs before the dialog is shown.
          f.ID = id;
          f.Carregar();

          if (f.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            Atualizar_Grid(f.ID);
        }
      }

    void Excluir()
      {
        int id = Regra_Selecionada();

        if (id == Int32.MinValue)
        {
          "Selecione uma regra da lista primeiro!"
            .Exibir_Aviso(this);

          return;
        }

        // Asks using the focused row's description; only an explicit No cancels.
        if
        (
          string.Format("Confirma a exclusão da regra {0}?"
              , gridView_Regras.GetFocusedRowCellValue("GridCol_Descricao")
            )
            .Exibir_Pergunta_Sim_Nao() == System.Windows.Forms.DialogResult.No
        )
          return;

        Exception ex = null;

        this.CALTARIX_Trabalho_Iniciar();

        try { ex = NegRegras.Excluir(id); }
        catch (Exception e) { ex = e; }
        finally { this.CALTARIX_Trabalho_Descansar(); }

        if (ex != null)
          ex.Processar_Erro();
        else
          Atualizar_Grid(Int32.MinValue);
      }

    void Mover(int iDirecao)
      {
        int id = Regra_Selecionada();

        if (id == Int32.MinValue)
        {
          "Selecione uma regra da lista primeiro!"
            .Exibir_Aviso(this);

          return;
        }

        Exception e = null;

        this.CALTARIX_Trabalho_Iniciar();

        try { e = NegRegras.Mover(id, iDirecao); }
        catch (Exception ex) { e = ex; }
        finally { this.CALTARIX_Trabalho_Descansar(); }

        if (e != null)
          e.Processar_Erro();
        else
          Atualizar_Grid(id);
      }
  }
}
