/*
 * Loads the data for reversing one bank entry of a cheque through an Estorno_Lancamento_Cheque,
 * shows what the reversal undoes, and, once the user confirms, validates and carries it out.
 * myEstorno is the shared state: Carregar fills it, the date and movement editors write the user's
 * choices back into it, and Validar and Estornar then read it. Every database step opens its own
 * ConexaoSqlClient, sets it on myEstorno.Conexao and, in finally, closes it if it is open and
 * clears Conexao. Order of calls: the keyed constructor builds myEstorno, OnLoad runs Carregar,
 * and the confirmation button runs Estornar, which runs Conferir before asking the user.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using CALTARIX;

using BriveVan.Negocios.Financeiro.Cheques;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Cheques
{
  public partial class frmEstorno_Lancamento_Cheque : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// Stays null when the parameterless constructor is used, so OnLoad loads nothing.
    /// </summary>
    private Estorno_Lancamento_Cheque myEstorno;
    private string myCheque_Pkey = string.Empty;
    private string myBamo_Pkey = string.Empty;

    public frmEstorno_Lancamento_Cheque(
    )
    {
      InitializeComponent();
    }

    /// <param name="sCheque_Pkey">Chave do cheque</param>
    /// <param name="sBamo_Pkey">Chave do lançamento bancário a ser estornado</param>
    public frmEstorno_Lancamento_Cheque(
      string sCheque_Pkey,
      string sBamo_Pkey
    )
      : this()
    {
      // These keys are kept for Carregar, which runs at load time rather than here.
      myCheque_Pkey = sCheque_Pkey;
      myBamo_Pkey = sBamo_Pkey;
      myEstorno = new Estorno_Lancamento_Cheque(Util.Sessao.Sessao_Atual);
      Inicializar_Componentes();
    }

    protected override void OnLoad(
      EventArgs e
    )
    {
      base.OnLoad(e);
      // Skips loading in the designer and when myEstorno was never created.
      if (Program.IsInDesignMode(this))
        return;
      if (myEstorno == null)
        return;
      Carregar();
    }

    /// <summary>
    /// Inicializar_Componentes
    /// </summary>
    private void Inicializar_Componentes(
    )
    {
      // Wires the confirmation button to Estornar.
      this.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(ExtXtraForm.eTP_Conf.Ok,
        Estornar, true);
      gridView_Operacoes.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False
      });
    }

    /// <summary>
    /// Carregar
    /// </summary>
    private void Carregar(
    )
    {
      ConexaoSqlClient myConexao = null;
      Exception myError = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        myEstorno.Conexao = myConexao;
        myError = myEstorno.Carregar(myCheque_Pkey, myBamo_Pkey);
      }
      catch (Exception myExcept)
      {
        myError = myExcept;
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (myConexao != null)
          if (myConexao.Estado_Conexao == ConnectionState.Open)
            myConexao.Fechar();
        myEstorno.Conexao = null;
      }
      // A load failure is reported and then closes the form, so it never shows partial data.
      if (myError != null)
      {
        Util.Erros.Processar_Erro(myError);
        Close();
        return;
      }
      Text = $"Estornar Lançamento do Cheque {myEstorno.Numero}";
      // The batch note is appended only when Em_Lote is true.
      labelControl_Cheque.Text = $"Cheque {myEstorno.Numero}, banco {myEstorno.Banco_Codigo}, agência {myEstorno.Agencia}, {myEstorno.Emitente}, {myEstorno.Valor:C2}"
        + (myEstorno.Em_Lote
          ? Environment.NewLine + "A baixa foi feita em lote: os títulos do lote são estornados juntos, até o valor do cheque."
          : string.Empty);
      gridControl_Operacoes.DataSource = myEstorno.Operacoes;
      dateEdit_Data.DateTime = myEstorno.Data.Date;
      // The movement editor is shown only when the entry involves titles (Com_Titulo).
      layoutControlItem_Movimento.Visibility = myEstorno.Com_Titulo
        ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
        : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      comboBoxEdit_Movimento.Properties.Items.Clear();
      foreach (var mov in myEstorno.Movimentos_Estorno)
        comboBoxEdit_Movimento.Properties.Items.Add(mov);
      // Selects the item whose ID equals Movimento_Estorno_ID; if none matches, FirstOrDefault
      // returns null and the combo is left with no selection.
      comboBoxEdit_Movimento.SelectedItem = myEstorno.Movimentos_Estorno.FirstOrDefault(x => x.ID == myEstorno.Movimento_Estorno_ID);
      var sImpedimento = myEstorno.Impedimento;
      labelControl_Aviso.Text = sImpedimento;
      layoutControlItem_Aviso.Visibility = string.IsNullOrWhiteSpace(sImpedimento)
        ? DevExpress.XtraLayout.Utils.LayoutVisibility.Never
        : DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
      // A non-empty Impedimento locks both editors and disables confirmation, with the warning
      // shown above; when it is blank the warning row is hidden and editing is allowed.
      dateEdit_Data.Properties.ReadOnly = !string.IsNullOrWhiteSpace(sImpedimento);
      comboBoxEdit_Movimento.Properties.ReadOnly = !string.IsNullOrWhiteSpace(sImpedimento);
      var myBtn = this.CALTARIX_Pegar_Botao_Confirmacao();
      if (myBtn != null)
        myBtn.Enabled = string.IsNullOrWhiteSpace(sImpedimento);
    }

    /// <summary>
    /// Confirmacao
    /// </summary>
    private void Estornar(
    )
    {
      // The user's choices go into myEstorno before Conferir so that Validar checks them: an empty
      // date becomes DateTime.MinValue with the time part dropped, and no selected movement
      // becomes an empty ID.
      myEstorno.Data = dateEdit_Data.EditValue == null ? DateTime.MinValue : dateEdit_Data.DateTime.Date;
      var selMov = comboBoxEdit_Movimento.SelectedItem as Estorno_Lancamento_Cheque.Movimento_Estorno;
      myEstorno.Movimento_Estorno_ID = selMov == null ? string.Empty : selMov.ID;
      if (!Conferir())
        return;
      // Only rows with a positive Valor_Estorno are counted; rows of 50, 0 and 20 give "Estornar
      // 2".
      var qtd = myEstorno.Operacoes.Count(x => x.Valor_Estorno > 0);
      var sMsg = $"Estornar {qtd} lançamento(s) do cheque {myEstorno.Numero}, de {myEstorno.Emitente}, em {myEstorno.Data:dd/MM/yyyy}?"
        + (myEstorno.Com_Titulo ? Environment.NewLine + "Os títulos voltam a ficar em aberto no valor estornado." : string.Empty);
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMsg) != DialogResult.Yes)
        return;
      ConexaoSqlClient myConexao = null;
      Exception myError = null;
      try
      {
        Util.Trabalho.Iniciar(true);
        myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        myEstorno.Conexao = myConexao;
        myError = myEstorno.Estornar();
      }
      catch (Exception myExcept)
      {
        myError = myExcept;
      }
      finally
      {
        Util.Trabalho.Descansar();
        if (myConexao != null)
          if (myConexao.Estado_Conexao == ConnectionState.Open)
            myConexao.Fechar();
        myEstorno.Conexao = null;
      }
      // After an error the form stays open, so the user can change the inputs and try again.
      if (myError != null)
      {
        Util.Erros.Processar_Erro(myError);
        return;
      }
      Util.Mensagem.Exibir_Informacao("Lançamento estornado." + (myEstorno.Cheque_Devolvido ? " Todos os usos do cheque ficaram estornados: ele passou a Devolvido." : string.Empty));
      // OK tells the caller that the reversal went through.
      DialogResult = DialogResult.OK;
      Close();
    }

    /// <summary>
    /// Conferir
    /// </summary>
    private bool Conferir(
    )
    {
      // Unlike Carregar and Estornar, this does not call Util.Trabalho; a validation error is
      // reported and false stops Estornar before its question.
      ConexaoSqlClient myConexao = null;
      Exception myError = null;
      try
      {
        myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        myEstorno.Conexao = myConexao;
        myError = myEstorno.Validar();
      }
      catch (Exception myExcept)
      {
        myError = myExcept;
      }
      finally
      {
        if (myConexao != null)
          if (myConexao.Estado_Conexao == ConnectionState.Open)
            myConexao.Fechar();
        myEstorno.Conexao = null;
      }
      if (myError != null)
      {
        Util.Erros.Processar_Erro(myError);
        return false;
      }
      return true;
    }
  }
}
