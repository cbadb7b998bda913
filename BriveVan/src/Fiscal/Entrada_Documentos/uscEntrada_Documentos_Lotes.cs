/*
 * Edits the lots of each line of an incoming document. The left grid lists the items with their
 * quantity, the part already in lots and the part still without a lot. The right grid is bound
 * straight to the focused item's own Lotes list, so typing in it changes that item. Carregar must
 * run first, to bind the items and the automatic-lot settings; the buttons then add, remove or
 * generate lots and refresh the item grid so its quantity columns are redrawn. Before saving, the
 * caller runs Conferir and, only if it returns an empty string, Descarregar copies the lots back
 * into the document items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using static BriveVan.Util;


/* Lotes do documento de entrada.
 * Cada item que controla lote recebe uma ou mais corridas com suas quantidades. */
namespace BriveVan.Fiscal.Entrada_Documentos
{
  public partial class uscEntrada_Documentos_Lotes : XtraUserControl
  {
    /// <summary>
    /// Stays null until Carregar; every path that reads it first checks for null or for the
    /// Desligado mode.
    /// </summary>
    private BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Lote_Automatico myLote_Automatico;
    /// <summary>
    /// Starts empty, so Conferir and Descarregar called before Carregar loop over nothing.
    /// </summary>
    private List<Entrada_Documentos_Lote_Item_Linha> myItens = new List<Entrada_Documentos_Lote_Item_Linha>();


    public uscEntrada_Documentos_Lotes()
    {
      InitializeComponent();
      // Must follow InitializeComponent, because it hooks events on the grids and buttons that
      // call creates.
      Inicializar_Componentes();
    } // uscEntrada_Documentos_Lotes

    private void Inicializar_Componentes()
    {
      gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
      {
        Editavel = DefaultBoolean.False,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.False
      });

      gridView_Lotes.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
      {
        Editavel = DefaultBoolean.True,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.False
      });

      // Only the lot number and quantity can be typed in; every item column stays read-only.
      gridView_Lotes.CALTARIX_Definir_Campos_Editaveis(nameof(Entrada_Documentos_Lote_Linha.Numero), nameof(Entrada_Documentos_Lote_Linha.Quantidade));

      // Blocks only the Numero cell of a lot marked Automatico; its quantity can still be changed
      // by hand.
      gridView_Lotes.ShowingEditor += (s, e) =>
      {
        // O lote automático sai com o número segundo a regra da configuração.
        Entrada_Documentos_Lote_Linha objLote = gridView_Lotes.GetFocusedRow() as Entrada_Documentos_Lote_Linha;
        if (objLote != null && objLote.Automatico && gridView_Lotes.FocusedColumn == gridColumn_Lote_Numero)
        {
          e.Cancel = true;
        }
      };

      // Redraws the item grid after a lot edit so its Em lotes and Sem lote columns are read
      // again.
      gridView_Lotes.CellValueChanged += (s, e) => { gridView_Itens.RefreshData(); };

      // Moving to another item rebinds the lot grid to that item's list.
      gridView_Itens.FocusedRowChanged += (s, e) => { Mostrar_Lotes(); };

      simpleButton_Adicionar.Click += (s, e) => Adicionar();
      simpleButton_Remover.Click += (s, e) => Remover();
      simpleButton_Automatico.Click += (s, e) => Gerar_Automaticos();
    } // Inicializar_Componentes

    public void Carregar(List<Entrada_Documentos_Lote_Item_Linha> listItens,
      BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Lote_Automatico objLote_Automatico)
    {
      // A null list is treated as a document with no items, so later loops need no null checks.
      myItens = listItens ?? new List<Entrada_Documentos_Lote_Item_Linha>();
      myLote_Automatico = objLote_Automatico;

      // Mostra o último lote automático, para que ninguém tenha de decorá-lo.
      if (myLote_Automatico == null || myLote_Automatico.Modo == BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Lote_Automatico.eModo.Desligado)
      {
        labelControl_Ultimo_Lote.Text = "Lote automático: não habilitado nas configurações do sistema.";
      }
      else if (myLote_Automatico.Ultimo_Lote == string.Empty)
      {
        labelControl_Ultimo_Lote.Text = "Último lote automático: não existe.";
      }
      else
      {
        labelControl_Ultimo_Lote.Text = "Último lote automático: " + myLote_Automatico.Ultimo_Lote + " (" + myLote_Automatico.Ultimo_Lote_Origem + ")";
      }

      gridControl_Itens.DataSource = myItens;
      Mostrar_Lotes();
    } // Carregar

    private Entrada_Documentos_Lote_Item_Linha Item_Focado
    {
      get { return gridView_Itens.GetFocusedRow() as Entrada_Documentos_Lote_Item_Linha; }
    } // Item_Focado

    private void Mostrar_Lotes()
    {
      // Binds the item's own list rather than a copy, so adds and edits in this grid land directly
      // on the item.
      gridControl_Lotes.DataSource = Item_Focado == null ? null : Item_Focado.Lotes;
    } // Mostrar_Lotes

    private void Adicionar()
    {
      Entrada_Documentos_Lote_Item_Linha objItem = Item_Focado;
      if (objItem == null)
      {
        Trabalho.Descansar();
        Mensagem.Exibir_Aviso("Escolha o item à esquerda.");
        return;
      }

      // Commits any half-typed cell first, so the pending quantity used below reflects it.
      gridView_Lotes.CloseEditor();

      // Já vem com a quantidade que falta lotear.
      objItem.Lotes.Add(new Entrada_Documentos_Lote_Linha { Quantidade = Math.Max(0, objItem.Pendente) });
      gridView_Itens.RefreshData();

      // Focuses the row just appended and opens its number cell, so the user can type the lot
      // number at once.
      gridView_Lotes.FocusedRowHandle = gridView_Lotes.GetRowHandle(objItem.Lotes.Count - 1);
      gridView_Lotes.FocusedColumn = gridColumn_Lote_Numero;
      gridView_Lotes.ShowEditor();
    } // Adicionar

    private void Remover()
    {
      Entrada_Documentos_Lote_Item_Linha objItem = Item_Focado;
      Entrada_Documentos_Lote_Linha objLote = gridView_Lotes.GetFocusedRow() as Entrada_Documentos_Lote_Linha;
      if (objItem == null || objLote == null)
      {
        Trabalho.Descansar();
        Mensagem.Exibir_Aviso("Escolha o lote a remover.");
        return;
      }

      // Removes this exact object from the focused item's list; the lot grid shares that list.
      objItem.Lotes.Remove(objLote);
      gridView_Itens.RefreshData();
    } // Remover

    private void Gerar_Automaticos()
    {
      if (myLote_Automatico == null || myLote_Automatico.Modo == BriveVan.Negocios.Fiscal.Nota_Fiscal_Terceiros.Motor.Entrada_Documento_Lote_Automatico.eModo.Desligado)
      {
        Trabalho.Descansar();
        Mensagem.Exibir_Aviso("A geração automática de lotes não está habilitada nas configurações do sistema.");
        return;
      }

      gridView_Lotes.CloseEditor();

      // Só os que têm quantidade pendente para lote automático.
      List<Entrada_Documentos_Lote_Item_Linha> listAlvo = myItens.Where(i => Quantidade_Automatica(i.Pendente) > 0).ToList();

      if (listAlvo.Count == 0)
      {
        Trabalho.Descansar();
        Mensagem.Exibir_Aviso("Todos os itens já têm lotes para a quantidade inteira.");
        return;
      }

      Trabalho.Descansar();
      string vResumo = myLote_Automatico.Um_Por_Unidade ? " Será um lote para cada unidade inteira." : string.Empty;
      if (Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a geração de lotes automáticos para " + listAlvo.Count + " item(ns)?" + vResumo) != DialogResult.Yes)
      {
        return;
      }

      foreach (Entrada_Documentos_Lote_Item_Linha objItem in listAlvo)
      {
        // Each target item gets one lot with a placeholder number; Descarregar later sends it with
        // an empty number and the Automatico flag.
        objItem.Lotes.Add(new Entrada_Documentos_Lote_Linha
        {
          Numero = "(automático)",
          Quantidade = Quantidade_Automatica(objItem.Pendente),
          Automatico = true
        });
      }

      gridView_Itens.RefreshData();
      // Rebinds the lot grid so a lot just added to the focused item shows up.
      Mostrar_Lotes();
    } // Gerar_Automaticos

    /// <summary>Quantidade de um lote automático: o pendente todo ou só a parte inteira (Um_Por_Unidade).</summary>
    private decimal Quantidade_Automatica(decimal dPendente)
    {
      // Example: a pending 3.75 gives 3.75, or 3 when Um_Por_Unidade is set, leaving 0.75 without
      // a lot. Only callable after myLote_Automatico is set.
      if (dPendente <= 0) { return 0; }
      if (!myLote_Automatico.Um_Por_Unidade) { return dPendente; }

      // A parte fracionária fica sem lote.
      return Math.Floor(dPendente);
    } // Quantidade_Automatica

    /// <summary>
    /// Confere antes de salvar. Retorna a lista de problemas em texto (vazio = tudo certo).
    /// Não mostra mensagem: quem chama decide como avisa.
    /// </summary>
    public string Conferir()
    {
      // Commits and posts the row being edited, so the checks below see what is on screen.
      gridView_Lotes.CloseEditor();
      gridView_Lotes.UpdateCurrentRow();

      List<string> list = new List<string>();

      foreach (Entrada_Documentos_Lote_Item_Linha objItem in myItens)
      {
        // Automatic lots are exempt, since their number is left empty on purpose.
        if (objItem.Lotes.Any(l => !l.Automatico && string.IsNullOrWhiteSpace(l.Numero)))
        {
          list.Add("Item " + objItem.Sequencia + ": há lote sem número.");
        }

        // Also catches negative quantities.
        if (objItem.Lotes.Any(l => l.Quantidade <= 0))
        {
          list.Add("Item " + objItem.Sequencia + ": há lote com quantidade zerada.");
        }

        // Compares trimmed numbers ignoring case, so "L1" and " l1 " count as a repeat; blank
        // numbers are left to the first check.
        List<string> listRepetido = objItem.Lotes
          .Where(l => !l.Automatico)
          .GroupBy(l => (l.Numero ?? string.Empty).Trim(), StringComparer.OrdinalIgnoreCase)
          .Where(g => g.Key != string.Empty && g.Count() > 1)
          .Select(g => g.Key)
          .ToList();
        if (listRepetido.Count > 0)
        {
          list.Add("Item " + objItem.Sequencia + ": lote repetido (" + string.Join(", ", listRepetido) + ").");
        }

        // A total below the item quantity is allowed; only an excess is reported.
        if (objItem.Lancado > objItem.Quantidade)
        {
          list.Add("Item " + objItem.Sequencia + ": a soma dos lotes (" + objItem.Lancado.ToString("N4") + ") passa da quantidade do item (" + objItem.Quantidade.ToString("N4") + ").");
        }
      }

      // One problem per line; an empty string means every item passed.
      return string.Join(Environment.NewLine, list);
    } // Conferir

    /// <summary>Passa os lotes de volta para os itens do documento. Chamar só depois de Conferir sem problemas.</summary>
    public void Descarregar()
    {
      foreach (Entrada_Documentos_Lote_Item_Linha objItem in myItens)
      {
        // Replaces the document item's lot list with new objects: manual numbers are trimmed,
        // automatic ones go out empty.
        objItem.Linha.Item.Lotes = objItem.Lotes
          .Select(l => new Entrada_Documento_Item_Lote
          {
            Numero = l.Automatico ? string.Empty : (l.Numero ?? string.Empty).Trim(),
            Quantidade = l.Quantidade,
            Automatico = l.Automatico
          })
          .ToList();
      }
    } // Descarregar
  }
}
