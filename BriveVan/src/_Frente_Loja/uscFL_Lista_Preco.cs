/*
 * Lets the operator search products and services, filtered by text, nature and a row limit, and
 * shows the price, stock balances and photo of whichever row has focus. CALTARIX_Abrir must run
 * first: it prepares myLista for the current branch and client and fills the list and condition
 * combos. Until that succeeds, searches do nothing. Atualizar_Grid then fills the product grid
 * through myLista.Buscar. Focus changes go through a 150 ms timer to Atualizar_Produto_Foco, which
 * queries price, balances and photo. Enter on the grid raises CALTARIX_Produto_Escolhido after
 * validation, and Escape in the search box raises CALTARIX_Voltar. The myCarregando flag is shared
 * by every combo handler so that filling the combos from code triggers no queries or saves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Negocios.Vendas;
using BriveVan.Negocios.Vendas.Frente_Loja;
using static BriveVan.Util;
using U = BriveVan.Componentes.Util;

namespace BriveVan._Frente_Loja
{
  public partial class uscFL_Lista_Preco : UserControl
  {
    /// <summary>
    /// Holds the branch and client context and the lists, conditions and suggested list loaded by
    /// Preparar; every query on this screen goes through this one instance.
    /// </summary>
    private readonly Frente_Loja_Lista_Preco myLista = new Frente_Loja_Lista_Preco();
    /// <summary>
    /// A Windows Forms timer, so Tick runs on the UI thread and may touch the controls directly.
    /// </summary>
    private readonly Timer myTimer_Foco = new Timer() { Interval = 150 };
    /// <summary>
    /// Set only after Preparar succeeds and cleared when it fails; Atualizar_Grid returns early and
    /// Atualizar_Produto_Foco clears the panel while it is false.
    /// </summary>
    private bool myPreparada;
    private bool myCarregando;
    /// <summary>
    /// When false, Enter on the grid picks nothing; myEncomenda is only passed on to
    /// Validar_Escolha.
    /// </summary>
    private bool myTem_Documento;
    private bool myEncomenda;
    /// <summary>
    /// Registry key under which the chosen row limit persists between sessions, read in
    /// Inicializar_Componentes and written when the limit combo changes.
    /// </summary>
    private const string cntREGISTRO_LIMITE = "uscFL_Lista_Preco.Limite";

    public event EventHandler<Produto_Escolhido_EventArgs> CALTARIX_Produto_Escolhido;
    public event EventHandler CALTARIX_Voltar;

    public class Produto_Escolhido_EventArgs : EventArgs
    {
      public string Produto_ID { get; set; } = string.Empty;
    }

    public uscFL_Lista_Preco()
    {
      InitializeComponent();
      Inicializar_Componentes();

      // Eventos
      simpleButton_Buscar.Click += (s, e) => Atualizar_Grid();
      // All three buttons share GroupIndex 0, so checking one unchecks another and each switch
      // raises CheckedChanged twice; the handler searches only for the button that became checked.
      checkButton_Ambos.CheckedChanged += CheckButton_CheckedChanged;
      checkButton_Produtos.CheckedChanged += CheckButton_CheckedChanged;
      checkButton_Servicos.CheckedChanged += CheckButton_CheckedChanged;

      textEdit_Localizar.KeyDown += (s, e) =>
      {
        if (e.KeyCode == Keys.Return)
        {
          e.Handled = true;
          Atualizar_Grid();

          // Selecting the text lets the next typed search replace the previous one.
          textEdit_Localizar.SelectAll();
        }
        else if (e.KeyCode == Keys.Down)
        {
          e.Handled = true;
          gridControl_Produtos.Focus();
        }
        else if (e.KeyCode == Keys.Escape)
        {
          e.Handled = true;
          CALTARIX_Voltar?.Invoke(this, EventArgs.Empty);
        }
      };

      gridView_Produtos.KeyDown += (s, e) =>
      {
        if (e.KeyCode == Keys.Escape)
        {
          e.Handled = true;
          textEdit_Localizar.Focus();
          textEdit_Localizar.SelectAll();
        }
        else if (e.KeyCode == Keys.Return)
        {
          e.Handled = true;
          Escolher_Produto();
        }
      };

      // O foco do grid acompanha a busca na hora, mas os preços e os saldos batem no banco.
      // A demora acumula até um instante de espera em repouso, que descartado pelo próximo foco.
      gridView_Produtos.FocusedRowChanged += (s, e) =>
      {
        // Stopping and starting restarts the countdown: arrowing down five rows in quick
        // succession queries the database once, 150 ms after the last move.
        myTimer_Foco.Stop();
        myTimer_Foco.Start();
      };

      myTimer_Foco.Tick += (s, e) =>
      {
        // Stopping first makes the timer fire once per burst of focus changes instead of every 150
        // ms.
        myTimer_Foco.Stop();
        Atualizar_Produto_Foco();
      };

      comboBoxEdit_Lista.SelectedIndexChanged += (s, e) =>
      {
        // SelectedIndexChanged also fires while CALTARIX_Abrir and Inicializar_Componentes fill
        // the combos. This flag keeps those programmatic changes from querying or saving.
        if (myCarregando) return;

        // Grid prices depend on the chosen list, so an existing result is searched again, and that
        // search refreshes the focus panel itself; with no result yet, only the panel is
        // refreshed.
        if (gridControl_Produtos.DataSource != null) Atualizar_Grid();
        else Atualizar_Produto_Foco();
      };

      comboBoxEdit_Condicao.SelectedIndexChanged += (s, e) =>
      {
        if (myCarregando) return;
        Atualizar_Produto_Foco();
      };

      comboBoxEdit_Limite.SelectedIndexChanged += (s, e) =>
      {
        if (myCarregando) return;

        // Zero means no limit; an unreadable selection yields 500.
        int iLimite = Limite_Escolhido();

        // Guarda a escolha para a próxima consulta. Salvar nunca pode atrapalhar a busca.
        try
        {
          U.Registro.Setar(cntREGISTRO_LIMITE, iLimite.ToString());
        }
        catch
        {
        }

        // Only the no-limit choice warns; the choice has already been saved by then.
        if (iLimite == 0)
          Mensagem.Exibir_Aviso("Trazer todos os produtos, sem limite, pode deixar a busca lenta quando muitos produtos atendem ao texto. Use com cautela.");
      };

      // The timer is not in the components container, so it is disposed here along with the
      // control.
      Disposed += (s, e) => myTimer_Foco.Dispose();
    }

    private void Inicializar_Componentes()
    {
      // Product grid is read-only with a footer, which shows the count summary defined on the
      // description column.
      GridView_Atributos atGridProdutos = new GridView_Atributos
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = false
      };
      gridView_Produtos.CALTARIX_Ajustar_UI(atGridProdutos);

      GridView_Atributos atGridSaldos = new GridView_Atributos
      {
        Editavel = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Painel_Busca = false
      };
      gridView_Saldos.CALTARIX_Ajustar_UI(atGridSaldos);

      // Filling and selecting the limit combo raises SelectedIndexChanged; the flag keeps that
      // from saving the value back or showing the no-limit warning.
      myCarregando = true;
      try
      {
        foreach (int iLimite in Frente_Loja_Lista_Preco.Limites)
          comboBoxEdit_Limite.CALTARIX_Adicionar_Item(iLimite.ToString(), iLimite == 0 ? "Limitar Busca: Trazer TODOS" : string.Format("Limitar Busca: {0} Registros", iLimite));

        // Retoma o limite da última consulta. Conexão sem configuração, ou valor inválido, cai no padrão.
        int iLimite_Salvo = 0;
        string sLimite_Salvo = null;
        try
        {
          sLimite_Salvo = U.Registro.Pegar(cntREGISTRO_LIMITE);
        }
        catch
        {
        }

        // A missing, non-numeric or unknown saved value falls back to 500: for example "abc" or a
        // limit not in Limites both give 500.
        if (!int.TryParse(sLimite_Salvo, out iLimite_Salvo) || !Frente_Loja_Lista_Preco.Limites.Contains(iLimite_Salvo))
          iLimite_Salvo = 500;

        comboBoxEdit_Limite.SelectedIndex = Array.IndexOf(Frente_Loja_Lista_Preco.Limites, iLimite_Salvo);
      }
      finally
      {
        myCarregando = false;
      }

      textEdit_Localizar.Text = string.Empty;
      Limpar_Produto_Foco();
    }

    /// <summary>
    /// The client only counts when there is a document, so opening without one prepares for an
    /// empty client.
    /// </summary>
    public void CALTARIX_Abrir(bool bTem_Documento, string sCliente_ID, bool bEncomenda)
    {
      myTem_Documento = bTem_Documento;
      myEncomenda = bEncomenda;

      string sFilial_ID = Logon.Filial_Atual?.ID ?? string.Empty;
      string sCliente = bTem_Documento ? (sCliente_ID ?? string.Empty).Trim() : string.Empty;

      // Reopening for the same branch and client after a successful preparation keeps the combos,
      // grid and focus panel as they were, with no new query.
      if (myPreparada && myLista.Filial_ID == sFilial_ID && myLista.Cliente_ID == sCliente)
        return;

      myLista.Filial_ID = sFilial_ID;
      myLista.Cliente_ID = sCliente;

      Exception? erro = myLista.Preparar();
      if (erro != null)
      {
        // Leaving myPreparada false also means the next call with the same branch and client
        // retries Preparar instead of returning early.
        myPreparada = false;
        Erros.Processar_Erro(erro);
        return;
      }

      myPreparada = true;

      myCarregando = true;
      try
      {
        // Guarda, antes de limpar o combo, qual lista estava escolhida: sem cliente, reconsultar
        // continua na mesma lista de antes; nos demais casos vale a lista sugerida.
        int iLista_Atual = Lista_Escolhida();

        comboBoxEdit_Lista.Properties.Items.Clear();
        foreach (Venda_Lista_Preco lista in myLista.Listas)
          comboBoxEdit_Lista.CALTARIX_Adicionar_Item(lista.Numero.ToString(), lista.ToString());

        // The previous list is kept only when it still exists, is positive and there is no client:
        // previous list 3 with no client stays on 3, but with a client the suggested list wins.
        comboBoxEdit_Lista.CALTARIX_Posicionar_Item(myLista.Listas.Any(l => l.Numero == iLista_Atual) && iLista_Atual > 0 && sCliente == string.Empty ? iLista_Atual.ToString() : myLista.Lista_Sugerida.ToString());

        // Lista travada: o combo fica na lista sugerida, sem outra escolha.
        if (myLista.Lista_Travada)
          comboBoxEdit_Lista.CALTARIX_Posicionar_Item(myLista.Lista_Sugerida.ToString());

        // A locked list is read-only and skipped by Tab, so it cannot be changed by mouse or
        // keyboard.
        comboBoxEdit_Lista.Properties.ReadOnly = myLista.Lista_Travada;
        comboBoxEdit_Lista.TabStop = !myLista.Lista_Travada;

        comboBoxEdit_Condicao.Properties.Items.Clear();
        // The empty key is what Atualizar_Produto_Foco passes as the condition when this first
        // entry is chosen.
        comboBoxEdit_Condicao.CALTARIX_Adicionar_Item(string.Empty, "<INDEPENDENTE DA CONDIÇÃO>");
        foreach (Frente_Loja_Lista_Preco.Condicao cond in myLista.Condicoes)
          comboBoxEdit_Condicao.CALTARIX_Adicionar_Item(cond.ID, cond.Nome);

        comboBoxEdit_Condicao.SelectedIndex = 0;
      }
      finally
      {
        myCarregando = false;
      }

      // Clearing the result means a later change of list refreshes only the focus panel rather
      // than searching again.
      gridControl_Produtos.DataSource = null;
      layoutControlItem_Mais.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
      Limpar_Produto_Foco();
    }

    /// <summary>
    /// Hides Control.Focus with new, so callers holding only a Control reference get the base
    /// behaviour without the search box focus.
    /// </summary>
    public new void Focus()
    {
      base.Focus();
      textEdit_Localizar.Focus();
      textEdit_Localizar.SelectAll();
    }

    private void CheckButton_CheckedChanged(object sender, EventArgs e)
    {
      if (sender is not CheckButton check || !check.Checked) return;
      Atualizar_Grid();
      textEdit_Localizar.Focus();
      textEdit_Localizar.SelectAll();
    }

    // Dicionario do combo de listas: a chave é o número da lista, o valor é o nome.
    private int Lista_Escolhida()
    {
      Dicionario item = comboBoxEdit_Lista.CALTARIX_Pegar_Item();
      // Returns -1 when nothing is selected or the key is not a number; Atualizar_Grid treats any
      // negative value as no list and does not search.
      return (item != null && int.TryParse(item.Chave, out int iLista)) ? iLista : -1;
    }

    // Dicionario do combo de limites: a chave é o limite em linhas, 0 traz tudo.
    private int Limite_Escolhido()
    {
      Dicionario item = comboBoxEdit_Limite.CALTARIX_Pegar_Item();
      return (item != null && int.TryParse(item.Chave, out int iLimite)) ? iLimite : 500;
    }

    // Chave do produto com o foco na grade, vazia quando não há foco.
    private string Produto_Foco()
    {
      // A negative handle means no data row has focus, as happens with an empty result.
      if (gridView_Produtos.FocusedRowHandle < 0) return string.Empty;
      return (gridView_Produtos.GetFocusedRowCellValue("Produto_ID") ?? string.Empty).ToString().Trim();
    }

    private void Atualizar_Grid()
    {
      if (!myPreparada) return;

      int iLista = Lista_Escolhida();
      if (iLista < 0) return;

      // Ambos is the fallback whenever neither Produtos nor Servicos is checked.
      Frente_Loja_Lista_Preco.eNatureza nat = Frente_Loja_Lista_Preco.eNatureza.Ambos;
      if (checkButton_Produtos.Checked) nat = Frente_Loja_Lista_Preco.eNatureza.Produtos;
      else if (checkButton_Servicos.Checked) nat = Frente_Loja_Lista_Preco.eNatureza.Servicos;

      // Read before the DataSource is replaced, because binding new data moves the focus.
      string sFoco = Produto_Foco();

      try
      {
        // Paired with Trabalho_Descansar in the finally block, so the busy state ends on every
        // path out of the try.
        gridControl_Produtos.CALTARIX_Trabalho_Iniciar();

        Exception? erro = myLista.Buscar(textEdit_Localizar.Text, nat, iLista, Limite_Escolhido(), out DataTable? dt, out bool bHa_Mais);
        if (erro != null)
        {
          gridControl_Produtos.CALTARIX_Trabalho_Descansar();
          Erros.Processar_Erro(erro);
          return;
        }

        gridControl_Produtos.DataSource = dt;

        // Buscar reports whether more rows matched than the limit allowed; only then is the
        // warning label shown.
        layoutControlItem_Mais.Visibility = bHa_Mais
            ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
            : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

        // Preserva o foco no mesmo produto, se ele continua na lista.
        if (sFoco != string.Empty)
        {
          // If the product is not in the new result, the grid keeps the focus it received when the
          // data was bound.
          int iRow = gridView_Produtos.LocateByValue("Produto_ID", sFoco);
          if (iRow >= 0) gridView_Produtos.FocusedRowHandle = iRow;
        }
      }
      catch (Exception ex)
      {
        gridControl_Produtos.CALTARIX_Trabalho_Descansar();
        Erros.Processar_Erro(ex);
      }
      finally
      {
        gridControl_Produtos.CALTARIX_Trabalho_Descansar();
      }

      // Runs after the try even on error, so the panel matches whatever row now has focus, or
      // clears.
      Atualizar_Produto_Foco();
    }

    private void Limpar_Produto_Foco()
    {
      textEdit_Preco_Lista.Text = string.Empty;
      textEdit_Acrescimo.Text = string.Empty;
      textEdit_Preco_Final.Text = string.Empty;
      gridControl_Saldos.DataSource = null;
      // Passing null also disposes the image currently shown.
      Trocar_Foto(null);
    }

    // O preço, os saldos e a foto todos de uma vez.
    private void Atualizar_Produto_Foco()
    {
      string sProduto = Produto_Foco();

      // Clearing here keeps a previous product's figures from staying beside an empty grid.
      if (!myPreparada || sProduto == string.Empty)
      {
        Limpar_Produto_Foco();
        return;
      }

      try
      {
        Dicionario cond = comboBoxEdit_Condicao.CALTARIX_Pegar_Item();
        string sCondicao = cond?.Chave ?? string.Empty;

        // Cada método abre a própria conexão.
        Exception? erro = myLista.Formar_Preco(sProduto, Lista_Escolhida(), sCondicao, out Frente_Loja_Lista_Preco.Preco_Final preco);
        // A pricing failure clears the whole panel, while a later failure in balances or photo
        // returns with the price already filled in.
        if (erro != null)
        {
          Limpar_Produto_Foco();
          Erros.Processar_Erro(erro);
          return;
        }

        textEdit_Preco_Lista.Text = preco.Preco_Lista.ToString("C2");
        // The percentage uses the current culture: an increase of 2.5 shows as 2,50% under pt-BR.
        textEdit_Acrescimo.Text = string.Format("{0:N2}%", preco.Acrescimo);
        textEdit_Preco_Final.Text = preco.Preco.ToString("C2");

        erro = myLista.Carregar_Saldos(sProduto, out List<Frente_Loja_Lista_Preco.Saldo> saldos);
        if (erro != null)
        {
          Erros.Processar_Erro(erro);
          return;
        }

        gridControl_Saldos.DataSource = saldos;

        byte[]? foto = null;
        // The photo is fetched only when the focused row's Possui_Foto is true; a null cell counts
        // as false and the previous image is simply removed.
        if (Convert.ToBoolean(gridView_Produtos.GetFocusedRowCellValue("Possui_Foto") ?? false))
        {
          erro = myLista.Carregar_Foto(sProduto, out foto);
          if (erro != null)
          {
            Erros.Processar_Erro(erro);
            return;
          }
        }

        Trocar_Foto(foto);
      }
      catch (Exception ex)
      {
        Erros.Processar_Erro(ex);
      }
    }

    private void Trocar_Foto(byte[]? foto)
    {
      // The old image is detached before it is disposed, so the editor never paints a disposed
      // image.
      Image? antiga = pictureEdit_Foto.Image;
      pictureEdit_Foto.Image = null;
      antiga?.Dispose();

      // Null or empty bytes leave the box blank after the old image is released.
      if (foto == null || foto.Length == 0) return;
      try
      {
        pictureEdit_Foto.Image = BriveVan.Componentes.CALTARIXEditor_Imagem.CALTARIXEditor_Imagem_Operacoes.Carregar_Bytes(foto);
      }
      catch (ArgumentException)
      {
        // Bytes que não formam imagem são ignorados e a grade de foco fica a demonstrar o preço e os saldos. Erros.Processar_Erro mostraria aviso a cada arraste no grid.
      }
    }

    // Enter na grade: valida o produto em foco e avisa quem abriu a lista.
    private void Escolher_Produto()
    {
      // Without a document there is nothing to add the product to, so Enter is ignored.
      if (!myTem_Documento) return;

      string sProduto = Produto_Foco();
      Exception? erro = myLista.Validar_Escolha(sProduto, myEncomenda);
      if (erro != null)
      {
        Erros.Processar_Erro(erro);
        return;
      }

      // Raised only after Validar_Escolha returns no error, carrying the trimmed key of the
      // focused product.
      CALTARIX_Produto_Escolhido?.Invoke(this, new Produto_Escolhido_EventArgs { Produto_ID = sProduto });
    }
  }
}
