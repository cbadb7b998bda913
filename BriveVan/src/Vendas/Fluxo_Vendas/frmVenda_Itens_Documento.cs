/*
 * A modal dialog that lets the user pick an origin, locate a source document through an
 * origin-specific child control, tick items and adjust quantities, then include them in the
 * caller's document. Exibir creates the form, captures the target document in the myIncluir
 * closure, shows it modally and, on OK, reports the outcome. Picking an origin rebuilds the child
 * control, whose Localizou event feeds Carregar_Documento to rebind the grid and summary. Incluir
 * builds the lines, asks for confirmation, calls myIncluir and stores the count and alerts that
 * Exibir_Resultado reads after the dialog closes.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using System;
using BriveVan.Componentes.Extensoes;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

// Processar importa itens de um documento de origem para o documento aberto. Monta as linhas da
// Venda_Importacao a partir dos itens de origem e entrega ao Venda_Documento.Importar_Itens.
namespace BriveVan.Vendas.Fluxo_Vendas {
  public partial class frmVenda_Itens_Documento : XtraForm {
    /// <summary>
    /// Target document identifier, used in the window title and in the confirmation question.
    /// </summary>
    private string myDocumento = string.Empty;
    /// <summary>
    /// Same list instance that the grid is bound to, so ticks and quantity edits made in the grid
    /// reach the items that Marcar, Atualizar_Resumo and Incluir read.
    /// </summary>
    private List<Negocios.Vendas.Venda_Importacao_Documento.Item> myItens = new List<Negocios.Vendas.Venda_Importacao_Documento.Item>();
    private List<string> myAlertas = new List<string>();
    /// <summary>
    /// Set only by Exibir; receives the built lines and returns the error, the count of included
    /// items and the alerts.
    /// </summary>
    private Func<List<Negocios.Vendas.Venda_Importacao.Linha>, Tuple<Exception, int, List<string>>> myIncluir;
    /// <summary>
    /// Filled by Incluir on success and read by Exibir_Resultado after the dialog has closed.
    /// </summary>
    private int myIncluidos;

    public frmVenda_Itens_Documento() {
      InitializeComponent();
      Inicializar_Componentes();
    }

    private void Inicializar_Componentes() {
      Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Icone(this, CALTARIX.Resources.Icones_SVG.Importar_1);
      // Hands Incluir to the form extension as the Ok action.
      Componentes.Extensoes.ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, Componentes.Extensoes.ExtXtraForm.eTP_Conf.Ok, Incluir, true);
      Montar_Grade();
      simpleButton_Marcar.Click += (s, e) => Marcar(true);
      simpleButton_Desmarcar.Click += (s, e) => Marcar(false);
      // Hiding the text editor means an origin can only be chosen from the list, not typed.
      comboBoxEdit_Origem.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      foreach (KeyValuePair<string, string> par in Negocios.Vendas.Venda_Importacao_Documento.Origens()) {
        comboBoxEdit_Origem.CALTARIX_Adicionar_Item(par.Key, par.Value);
      }
      // Subscribed before the default item is positioned, so that selection already builds the
      // origin control.
      comboBoxEdit_Origem.EditValueChanged += (s, e) => Exibir_Origem();
      comboBoxEdit_Origem.CALTARIX_Posicionar_Item("NOTA_PROPRIA", -1);
      // With no items yet, this shows the introductory hint instead of counts.
      Atualizar_Resumo();
    }

    /// <summary>
    /// Returns false for a null document or when the dialog is cancelled, and true only after
    /// Incluir closed it with OK and the result was shown.
    /// </summary>
    public static bool Exibir<TItem>(IWin32Window owner, Negocios.Vendas.Venda_Documento<TItem> documento, string sDocumento) where TItem : class {
      if (documento == null) {
        return false;
      }
      using (frmVenda_Itens_Documento tela = new frmVenda_Itens_Documento()) {
        tela.myDocumento = sDocumento;
        tela.Text = "Importar Itens de Outro Documento - " + sDocumento;
        // A restriction note is added only when the import succeeded; a null item list counts as 0
        // included.
        tela.myIncluir = (linhas) => {
          Exception xErro = documento.Importar_Itens(linhas, out List<TItem> xItens, out List<Objetos.clsRestricoes_Item> xRestricoes, out List<string> xAlertas, null);
          if (xErro == null && xRestricoes.Count > 0) {
            xAlertas.Add(string.Format("{0} restrição(ões) dos itens incluídos vão pedir autorização ao salvar.", xRestricoes.Count));
          }
          return Tuple.Create(xErro, (xItens == null ? 0 : xItens.Count), xAlertas);
        };
        if (tela.ShowDialog(owner) != DialogResult.OK) {
          return false;
        }
        // Still inside the using block, so the fields set by Incluir are readable before the form
        // is disposed.
        tela.Exibir_Resultado();
        return true;
      }
    }

    private void Exibir_Origem() {
      // Iterates over a copy because removing from Controls while enumerating it would break the
      // loop; each old child is disposed to release it.
      foreach (Control xControlFilho in xtraUserControl_Origem.Controls.Cast<Control>().ToList()) {
        xtraUserControl_Origem.Controls.Remove(xControlFilho);
        xControlFilho.Dispose();
      }
      // Clears the grid first, so switching origin never leaves items from the previous document.
      Carregar_Documento(null);
      if (comboBoxEdit_Origem.SelectedIndex < 0) {
        return;
      }
      Control xControl = null;
      // Only the NOTA_PROPRIA key maps to a control; any other key leaves the panel empty.
      if (comboBoxEdit_Origem.CALTARIX_Pegar_Item().Chave == "NOTA_PROPRIA") {
        xControl = new uscVenda_Origem_Nota_Propria();
      }
      if (xControl == null) {
        return;
      }
      ((IVenda_Origem_Itens) xControl).Localizou += Carregar_Documento;
      xControl.Dock = DockStyle.Fill;
      xtraUserControl_Origem.Controls.Add(xControl);
    }

    private void Carregar_Documento(Negocios.Vendas.Venda_Importacao_Documento.Documento documento) {
      // A null document resets to an empty list, which Atualizar_Resumo treats as "nothing
      // located".
      myItens = (documento == null ? new List<Negocios.Vendas.Venda_Importacao_Documento.Item>() : documento.Itens);
      labelControl_Documento.Text = (documento == null ? "Nenhum documento localizado." : documento.Descricao);
      gridControl_Itens.DataSource = myItens;
      gridView_Itens.RefreshData();
      Atualizar_Resumo();
    }

    private void Montar_Grade() {
      // The rounding settings supply the display masks for the quantity and unit-price columns.
      Negocios.Vendas.Venda_Arredondamento xArr = Negocios.Vendas.Venda_Arredondamento.Carregar(null);
      gridView_Itens.CALTARIX_Ajustar_UI(new Componentes.Extensoes.ExtGridView.GridView_Atributos() {
        Editavel = DefaultBoolean.True,
        Exibir_Auto_Filtro = DefaultBoolean.False,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DefaultBoolean.False
      });
      gridView_Itens.OptionsCustomization.AllowSort = false;
      gridView_Itens.OptionsView.ShowFooter = true;
      // A linha inteira muda estilo: o que está fora do Processar aparece esmaecido.
      DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit xRepositoryCheck = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      // Posts a checkbox click at once, so CellValueChanged fires and the summary updates without
      // leaving the cell.
      xRepositoryCheck.InplaceModeImmediatePostChanges = DefaultBoolean.True;
      gridControl_Itens.RepositoryItems.Add(xRepositoryCheck);
      Adicionar_Coluna("Importar", "Importar", null, 60).ColumnEdit = xRepositoryCheck;
      Adicionar_Coluna("Sequencia", "Item", null, 45);
      Adicionar_Coluna("Codigo", "Código", null, 110);
      Adicionar_Coluna("Descricao", "Descrição", null, 320);
      Adicionar_Coluna("Unidade", "UN", null, 45);
      Adicionar_Coluna("Quantidade", "Qtde", xArr.Mascara_Quantidade, 80);
      Adicionar_Coluna("Unitario", "Unitário", xArr.Mascara_Unitario, 100);
      // The footer sums Total over every row, unticked ones included, whereas the summary label
      // sums only the rows that will enter.
      Adicionar_Coluna("Total", "Total", "#,##0.00", 110).Summary.Add(DevExpress.Data.SummaryItemType.Sum, "Total", "{0:n2}");
      // Only the tick and the quantity can be edited; every other column is read-only.
      gridView_Itens.CALTARIX_Definir_Campos_Editaveis(new string[] { "Importar", "Quantidade" });
      gridView_Itens.ValidatingEditor += GridView_Itens_ValidatingEditor;
      gridView_Itens.CellValueChanged += (s, e) => {
        // Refreshing the row reapplies RowStyle, so a row greys out or returns to normal as soon
        // as its tick changes.
        gridView_Itens.RefreshRow(e.RowHandle);
        gridView_Itens.UpdateTotalSummary();
        Atualizar_Resumo();
      };
      gridView_Itens.RowStyle += (s, e) => {
        // Negative handles are not data rows, so GetRow has no item to style.
        if (e.RowHandle < 0) {
          return;
        }
        object xRow = gridView_Itens.GetRow(e.RowHandle);
        if (xRow is Negocios.Vendas.Venda_Importacao_Documento.Item && !((Negocios.Vendas.Venda_Importacao_Documento.Item) xRow).Importar) {
          e.Appearance.ForeColor = System.Drawing.SystemColors.GrayText;
        }
      };
    }

    /// <summary>
    /// A format is applied only when one is given, as numeric; the column is returned so callers
    /// can attach an editor or summary.
    /// </summary>
    private GridColumn Adicionar_Coluna(string sCampo, string sTitulo, string sFormato, int iLargura) {
      GridColumn xColumn = gridView_Itens.Columns.AddField(sCampo);
      xColumn.Caption = sTitulo;
      xColumn.Width = iLargura;
      xColumn.Visible = true;
      if (sFormato != null) {
        xColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
        xColumn.DisplayFormat.FormatString = sFormato;
      }
      return xColumn;
    }

    private void GridView_Itens_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e) {
      GridColumn xColumn = gridView_Itens.FocusedColumn;
      // Only Quantidade is validated; the tick column passes straight through.
      if (xColumn == null || xColumn.FieldName != "Quantidade") {
        return;
      }
      decimal dValor;
      if (e.Value is decimal) {
        dValor = (decimal) e.Value;
      } else if (!decimal.TryParse(Convert.ToString(e.Value), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.CurrentCulture, out dValor)) {
        e.ErrorText = "Valor inválido.";
        e.Valid = false;
        return;
      }
      // Zero is accepted and simply leaves the item out of the summary count.
      if (dValor < decimal.Zero) {
        e.ErrorText = "A quantidade não pode ser negativa.";
        e.Valid = false;
      }
    }

    private void Marcar(bool bImportar) {
      // Closes any open editor first so a pending cell value does not overwrite the bulk change.
      gridView_Itens.CloseEditor();
      foreach (Negocios.Vendas.Venda_Importacao_Documento.Item xItem in myItens) {
        xItem.Importar = bImportar;
      }
      // The items were changed outside the grid, so the view must be refreshed to show the new
      // ticks.
      gridView_Itens.RefreshData();
      Atualizar_Resumo();
    }

    // O resumo conta só o que está marcado e tem quantidade, para o usuário ver exatamente
    // o que vai entrar.
    private void Atualizar_Resumo() {
      // Example: 5 items, 3 ticked, one of those with quantity 0, gives "2 de 5" and the sum of
      // the 2 remaining totals.
      List<Negocios.Vendas.Venda_Importacao_Documento.Item> xValidos = myItens
        .Where(i => i.Importar && i.Quantidade > decimal.Zero)
        .ToList();
      if (myItens.Count == 0) {
        labelControl_Resumo.Text = "Escolha a origem e localize o documento. Nada entra até o <b>Processar</b>.";
        return;
      }
      labelControl_Resumo.Text = string.Format("<b>{0} de {1} item(ns)</b> vão entrar, total de <b>{2:N2}</b> pelo unitário da origem."
        + " Item sem quantidade fica de fora. O Processar inclui com as regras da digitação.",
        xValidos.Count, myItens.Count, xValidos.Sum(i => i.Total));
    }

    private void Incluir() {
      // Commits the cell being edited to its item before the lines are built, so the last
      // keystroke is not lost.
      gridView_Itens.CloseEditor();
      gridView_Itens.UpdateCurrentRow();
      List<Negocios.Vendas.Venda_Importacao.Linha> xLinhas = Negocios.Vendas.Venda_Importacao_Documento.Montar_Linhas(myItens, null);
      if (xLinhas.Count == 0) {
        // The message tells apart "no document located" from "document located but nothing
        // selected".
        Util.Mensagem.Exibir_Aviso(myItens.Count == 0 ? "Localize o documento de origem primeiro." : "Marque ao menos um item com quantidade.");
        return;
      }
      string sQtde = (xLinhas.Count == 1 ? "1 item" : string.Format("{0} itens", xLinhas.Count));
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a inclusão de " + sQtde + " em " + myDocumento + "?") != DialogResult.Yes) {
        return;
      }
      Util.Trabalho.Iniciar(true);
      Tuple<Exception, int, List<string>> xRetorno = myIncluir(xLinhas);
      Util.Trabalho.Descansar();
      // On any error the dialog stays open so the user can adjust and retry; informative
      // exceptions are only shown as a warning.
      if (xRetorno.Item1 != null) {
        if (xRetorno.Item1 is CALTARIX.Exceptions.MensagemInformativa_Exception) {
          Util.Mensagem.Exibir_Aviso_Longo(xRetorno.Item1.Message);
          return;
        }
        Util.Erros.Processar_Erro(xRetorno.Item1, null);
        return;
      }
      myIncluidos = xRetorno.Item2;
      myAlertas = (xRetorno.Item3 == null ? new List<string>() : xRetorno.Item3);
      // Setting OK here is what makes Exibir show the result and return true.
      DialogResult = DialogResult.OK;
      Close();
    }

    private void Exibir_Resultado() {
      string sResumo = (myIncluidos == 1 ? "1 item incluído." : string.Format("{0} itens incluídos.", myIncluidos));
      // Alerts follow the count after a blank line, in the long warning box; without alerts only
      // the count is shown.
      if (myAlertas.Count > 0) {
        Util.Mensagem.Exibir_Aviso_Longo(sResumo + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, myAlertas));
        return;
      }
      Util.Mensagem.Exibir_Informacao(sResumo);
    }
  }
}
