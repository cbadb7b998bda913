/*
 * Edits the card details of one receipt entry and lists its instalment due dates. Inicializar runs
 * first with the entry collection and fills the administradora and bandeira lists from its Formas.
 * Carregar then binds one entry, or clears the view when the entry is null or not a card. Edits
 * flow back into the bound entry through Gravar_Identificacao, while an instalment change goes
 * through the collection's Alterar_Parcelas before the grid is rebuilt. The myCarregando flag
 * stops these handlers while code sets editor values, and Alterado is raised after each accepted
 * change.
 */
using CALTARIX;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraDialogs;
using DevExpress.XtraBars.Alerter;
using System.Data.SqlClient;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Faturamento
{
  public partial class uscCaixa_Recebimento_Cartao : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Key of the "&lt;NÃO DEFINIDO&gt;" item that both lists start with, so an unset
    /// administradora or bandeira still has an item to select.
    /// </summary>
    private const string cntVazio = "";

    private BriveVan.Negocios.Faturamento.Caixa.Lancamentos_Recebimento myLancamentos = null;
    /// <summary>
    /// Entry being edited; it stays null after Carregar gets null or a non-card entry, so the edit
    /// handlers and Atualizar then do nothing.
    /// </summary>
    private BriveVan.Negocios.Faturamento.Caixa.Lancamento_Recebimento myLancamento = null;
    /// <summary>
    /// True while code fills or positions editors, so the change handlers don't write those values
    /// back into the entry.
    /// </summary>
    private bool myCarregando = false;

    /// <summary>
    /// Raised after the identification fields are written or an instalment change is accepted, and
    /// not raised when that change fails.
    /// </summary>
    public event EventHandler Alterado;

    public uscCaixa_Recebimento_Cartao()
    {
      InitializeComponent();

      textEdit_Autorizacao.Properties.MaxLength = 20;

      foreach (var Edit in new ComboBoxEdit[] { comboBoxEdit_Administradora, comboBoxEdit_Bandeira, comboBoxEdit_Parcelas })
      {
        Edit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
      }

      // Choices from 1 to 36 are keyed by the number as text, the same form used when positioning
      // by myLancamento.Parcelas.ToString().
      for (int i = 1; i <= 36; i++)
      {
        comboBoxEdit_Parcelas.CALTARIX_Adicionar_Item(i.ToString(), (i == 1) ? "1 parcela" : string.Format("{0} parcelas", i));
      }

      ExtGridView.GridView_Atributos gridView_Atributos = new ExtGridView.GridView_Atributos
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = false,
        Exibir_Painel_Busca = false,
        Permitir_Filtrar_Coluna = false
      };
      gridView_Vencimentos.CALTARIX_Ajustar_UI(gridView_Atributos);
      // Sorting is turned off so the rows keep the order of Desdobramentos.
      gridView_Vencimentos.OptionsCustomization.AllowSort = false;
      gridControl_Vencimentos.TabStop = false;

      // All three identification editors share one handler that rewrites every field, so a change
      // in any of them stores the whole set.
      comboBoxEdit_Administradora.SelectedIndexChanged += (s, e) => this.Gravar_Identificacao();
      comboBoxEdit_Bandeira.SelectedIndexChanged += (s, e) => this.Gravar_Identificacao();
      textEdit_Autorizacao.EditValueChanged += (s, e) => this.Gravar_Identificacao();
      comboBoxEdit_Parcelas.SelectedIndexChanged += (s, e) => this.Alterar_Parcelas();
    }

    public void Inicializar(Negocios.Faturamento.Caixa.Lancamentos_Recebimento objLancamentos)
    {
      myLancamentos = objLancamentos;
      // Clearing and refilling the lists can fire SelectedIndexChanged, and the flag keeps that
      // from writing into a previously loaded entry.
      myCarregando = true;
      try
      {
        comboBoxEdit_Administradora.Properties.Items.Clear();
        comboBoxEdit_Bandeira.Properties.Items.Clear();
        comboBoxEdit_Administradora.CALTARIX_Adicionar_Item(cntVazio, "<NÃO DEFINIDO>");
        comboBoxEdit_Bandeira.CALTARIX_Adicionar_Item(cntVazio, "<NÃO DEFINIDO>");

        foreach (var Item in myLancamentos.Formas.Administradoras)
          comboBoxEdit_Administradora.CALTARIX_Adicionar_Item(Item.ID, Item.Nome);

        foreach (var Item in myLancamentos.Formas.Bandeiras)
          comboBoxEdit_Bandeira.CALTARIX_Adicionar_Item(Item.ID, Item.Nome);
      }
      finally
      {
        myCarregando = false;
      }
    }

    public void Carregar(Negocios.Faturamento.Caixa.Lancamento_Recebimento objLancamento)
    {
      myLancamento = (objLancamento != null) && objLancamento.Cartao ? objLancamento : null;
      myCarregando = true;
 
      try
      {
        if (myLancamento == null)
        {
          layoutControlGroup_Cartao.Text = "Cartão";
          gridControl_Vencimentos.DataSource = null;
        }
        else
        {
          layoutControlGroup_Cartao.Text = "Cartão: " + myLancamento.Tipo.Nome;

          // An Administradora_ID of int.MinValue means unset and maps to the empty key, which
          // selects "<NÃO DEFINIDO>".
          comboBoxEdit_Administradora.CALTARIX_Posicionar_Item((myLancamento.Administradora_ID != int.MinValue) ? myLancamento.Administradora_ID.ToString() : "", 0);
          comboBoxEdit_Bandeira.CALTARIX_Posicionar_Item(myLancamento.Bandeira_ID, 0);
          textEdit_Autorizacao.Text = myLancamento.Numero_Autorizacao;
          comboBoxEdit_Parcelas.CALTARIX_Posicionar_Item(myLancamento.Parcelas.ToString(), 0);

          // A fixed bandeira makes the combo read-only and removes it from the tab order, and
          // Gravar_Identificacao then leaves Bandeira_ID as it is.
          comboBoxEdit_Bandeira.ReadOnly = myLancamento.Tipo.Bandeira_Fixa;
          comboBoxEdit_Bandeira.TabStop = !myLancamento.Tipo.Bandeira_Fixa;

          comboBoxEdit_Parcelas.ReadOnly = myLancamento.Tipo.Parcelamento_Fixo;
          comboBoxEdit_Parcelas.TabStop = !myLancamento.Tipo.Parcelamento_Fixo;

          this.Exibir_Vencimentos();
        }
      }
      finally
      {
        myCarregando = false;
      }
    }

    /// <summary>
    /// Rebuilds the grid from the entry's current Desdobramentos, for changes made outside this
    /// control.
    /// </summary>
    public void Atualizar()
    {
      if (myLancamento != null)
      {
        Exibir_Vencimentos();
      }
    }

    /// <summary>
    /// The column names match the grid columns' FieldName values. Due dates are counted from today,
    /// so an item with Dias 30 shows today plus 30 days. This needs myLancamento to be set.
    /// </summary>
    private void Exibir_Vencimentos()
    {
      var Tabela = new System.Data.DataTable();

      Tabela.Columns.Add("GridCol_Parcela", typeof(int));
      Tabela.Columns.Add("GridCol_Vencimento", typeof(DateTime));
      Tabela.Columns.Add("GridCol_Percentual", typeof(decimal));
      Tabela.Columns.Add("GridCol_Valor", typeof(decimal));

      foreach(var Item in myLancamento.Desdobramentos)
        Tabela.Rows.Add(Item.Ordem, DateTime.Today.AddDays(Item.Dias), Item.Percentual, Item.Valor);

      gridControl_Vencimentos.DataSource = Tabela;
    }

    private void Gravar_Identificacao()
    {
      if (myCarregando || (myLancamento == null)) return;

      int ID;
      CALTARIX.Dicionario Item;

      Item = comboBoxEdit_Administradora.CALTARIX_Pegar_Item();
        // A missing item or a non-numeric key, including the empty one, stores int.MinValue.
        myLancamento.Administradora_ID = (Item != null) && int.TryParse(Item.Chave, out ID) ? ID : int.MinValue;

      if (!myLancamento.Tipo.Bandeira_Fixa)
      {
        Item = comboBoxEdit_Bandeira.CALTARIX_Pegar_Item();
        myLancamento.Bandeira_ID = (Item != null) ? Item.Chave : string.Empty;
      }
      
      myLancamento.Numero_Autorizacao = textEdit_Autorizacao.Text.Trim();

      this.Alterado?.Invoke(this, EventArgs.Empty);
    }

    private void Alterar_Parcelas()
    {
      if (myCarregando || (myLancamento == null)) return;

      Dicionario Item;
      int Parcelas;
      Exception Erro;

      // With no selection or a non-numeric key, the entry is left unchanged.
      if ((Item = comboBoxEdit_Parcelas.CALTARIX_Pegar_Item()) == null) return;

      if (!int.TryParse(Item.Chave, out Parcelas)) return;

      // The collection returns the failure as an Exception instead of throwing it.
      if ((Erro = myLancamentos.Alterar_Parcelas(myLancamento, Parcelas)) != null)
      {
        Util.Erros.Processar_Erro(Erro);
        // The combo goes back to the entry's current count while myCarregando is set, so the reset
        // doesn't call this method again.
        myCarregando = true;
        comboBoxEdit_Parcelas.CALTARIX_Posicionar_Item(myLancamento.Parcelas.ToString(), 0);
        myCarregando = false;
        return;
      }
      else
      {
        Exibir_Vencimentos();
        this.Alterado?.Invoke(this, EventArgs.Empty);
      }
    }
  }
}
