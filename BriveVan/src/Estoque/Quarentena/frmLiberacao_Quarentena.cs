/*
 * Runs a ribbon form that loads the quarantined lots of either an incoming invoice or an OP, lets
 * the user type quantities to release, reverses one earlier release and clears an inspection
 * requirement on an invoice. The search buttons lead to Carregar_Nota or Carregar_OP, which set
 * one of the two document keys and call Atualizar_Grid. Atualizar_Grid fetches the lots from the
 * business layer into myLotes and binds a DataTable whose Indice column links each grid row back
 * to its position in that list. Moving the focus between lots fills the movement and history
 * grids. Each action checks a permission directive, shows the busy state around the business call,
 * reports errors through the shared handler and then reloads the grid.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

namespace BriveVan.Estoque.Quarentena
{
  /// <summary>
  /// Tela única de conferência, liberação da quarentena e estorno.
  /// </summary>
  public class frmLiberacao_Quarentena : RibbonForm
  {
    /// <summary>
    /// Permission directive checked before releasing and before clearing the inspection
    /// requirement.
    /// </summary>
    private const string cntDiretiva_Liberar = "DRTV_QUARENTENA_LIBERAR";
    /// <summary>
    /// Permission directive checked before reversing a release.
    /// </summary>
    private const string cntDiretiva_Estornar = "DRTV_QUARENTENA_ESTORNAR";
    /// <summary>
    /// Name of the hidden DataTable column that holds each row's position in myLotes; Lote_Em_Foco,
    /// Liberar and Estornar read it back to find the lot.
    /// </summary>
    private const string cntColuna_Indice = "Indice";
    /// <summary>
    /// Name of the editable quantity column; Liberar sends every row whose value in it is greater
    /// than zero.
    /// </summary>
    private const string cntColuna_Liberar = "Liberar";

    /// <summary>
    /// Key of the loaded invoice; empty while an OP is loaded or nothing is loaded, and
    /// Baixar_Inspecao does nothing while it is empty.
    /// </summary>
    private string myNota_Pkey = string.Empty;
    /// <summary>
    /// Key of the loaded OP; when it is set, Atualizar_Grid loads by OP and keeps the inspection
    /// button disabled.
    /// </summary>
    private string myOP_Pkey = string.Empty;
    /// <summary>
    /// Lots from the last successful load, in the same order as the Indice values of the bound
    /// table; only Atualizar_Grid replaces it.
    /// </summary>
    private List<BriveVan.Negocios.Estoque.Quarentena.Lote_Quarentena> myLotes =
      new List<BriveVan.Negocios.Estoque.Quarentena.Lote_Quarentena>();

    /// <summary>
    /// The grids stay empty after construction until a search button or a public Carregar_ method
    /// loads a document.
    /// </summary>
    public frmLiberacao_Quarentena()
    {
      // Creates the controls first, because the handlers below and Inicializar_Componentes both
      // use them.
      this.InitializeComponent();

      // Each ribbon button runs one action method; the lambdas ignore the sender and event
      // arguments.
      this.barButtonItem_Buscar_Nota.ItemClick += (s, e) => this.Buscar_Nota();
      this.barButtonItem_Buscar_OP.ItemClick += (s, e) => this.Buscar_OP();
      this.barButtonItem_Liberar.ItemClick += (s, e) => this.Liberar();
      this.barButtonItem_Estornar.ItemClick += (s, e) => this.Estornar();
      this.barButtonItem_Baixar_Inspecao.ItemClick += (s, e) => this.Baixar_Inspecao();
      // Each change of the focused lot reloads its movements and history.
      this.gridView_Lotes.FocusedRowChanged += (s, e) => this.Atualizar_Detalhe();

      // Runs after InitializeComponent because it configures the views that method created.
      this.Inicializar_Componentes();
    }

    #region setup

    /// <summary>
    /// Applies the shared grid settings through the extension helpers: the lots grid gets editing
    /// with focus shown on selection, and the two detail grids get one read-only set.
    /// </summary>
    private void Inicializar_Componentes()
    {
      // Editable is enabled here so that the Liberar cell can take input; the next calls then
      // narrow editing to that one column.
      var oAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
      {
        Editavel = DevExpress.Utils.DefaultBoolean.True,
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
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = false,
        Permitir_Filtrar_Coluna = false,
      };

      BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Lotes, oAtributos);
      // Only the Liberar column accepts input in the lots grid.
      BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Lotes,
        new string[] { cntColuna_Liberar });

      // Differs from the lots settings only in Editable and Exibir_Foco_Na_Selecao, both turned
      // off.
      var oComplementares = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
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
        Permitir_Filtrar_Coluna = false,
      };
      BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Movimentos, oComplementares);
      // Both detail grids share the same read-only settings.
      BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Historico, oComplementares);

      // Stays disabled until a loaded invoice has a lot with the inspection requirement.
      this.barButtonItem_Baixar_Inspecao.Enabled = false;
    }

    #endregion

    #region carga

    /// <summary>
    /// Public entry point that opens the form on a known invoice without the search window.
    /// </summary>
    public void Carregar_Nota(string sNota_Pkey)
    {
      this.myNota_Pkey = sNota_Pkey;
      // Clears the OP key so that Atualizar_Grid loads lots by invoice.
      this.myOP_Pkey = string.Empty;
      this.Atualizar_Grid();
    }

    /// <summary>
    /// Public entry point that opens the form on a known OP without the search window.
    /// </summary>
    public void Carregar_OP(string sOP_Pkey)
    {
      this.myOP_Pkey = sOP_Pkey;
      // Clears the invoice key so that Atualizar_Grid loads lots by OP.
      this.myNota_Pkey = string.Empty;
      this.Atualizar_Grid();
    }

    /// <summary>
    /// Opens the invoice search; cancelling it keeps whatever document is already loaded.
    /// </summary>
    private void Buscar_Nota()
    {
      string sPKEY;
      // A new helper instance is created for each search.
      var oFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
      if (!oFormularios.CALTARIX_Exibir_Buscar_Nota_Fiscal_Entrada(out sPKEY, "", "", false))
        return;
      // An empty key is treated as if the search had been cancelled.
      if (string.IsNullOrWhiteSpace(sPKEY))
        return;
      this.Carregar_Nota(sPKEY);
    }

    private void Buscar_OP()
    {
      // Starts empty and is filled through ref by the text window.
      string sNumero = string.Empty;
      var oFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
      if (!oFormularios.CALTARIX_Exibir_Janela_TextEdit(Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Titulo_Buscar_OP,
        Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Informe_OP, true, ref sNumero, false))
        return;

      string sOP_Pkey;
      // Turns the typed number into an OP key; like the other business calls here, it reports
      // failure through the returned Exception, which is null on success.
      Exception oEx = BriveVan.Negocios.Estoque.Quarentena.Pegar_OP_Pkey(sNumero, out sOP_Pkey);
      if (oEx != null)
      {
        Util.Erros.Processar_Erro(oEx);
        return;
      }
      // A lookup that runs without error but finds no OP only shows a warning, and the current
      // document stays loaded.
      if (string.IsNullOrWhiteSpace(sOP_Pkey))
      {
        Util.Mensagem.Exibir_Aviso(string.Format(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__OP_Nao_Encontrada, sNumero.Trim()), this);
        return;
      }
      this.Carregar_OP(sOP_Pkey);
    }

    /// <summary>
    /// Reloads the lots for the current key, rebuilds the grid table, the header label and the
    /// inspection button, and then refreshes the detail grids.
    /// </summary>
    private void Atualizar_Grid()
    {
      // If both keys are set, the OP key takes precedence. Carregar_Nota and Carregar_OP each
      // clear the other key, so in practice only one is ever set.
      bool bPorOP = !string.IsNullOrWhiteSpace(this.myOP_Pkey);
      // With neither key set, it returns without touching the grid, the label or the button.
      if (!bPorOP && string.IsNullOrWhiteSpace(this.myNota_Pkey))
        return;

      Exception oEx = null;
      List<BriveVan.Negocios.Estoque.Quarentena.Lote_Quarentena> lotes = null;

      // Started before the load and ended in finally, so the busy state is always cleared, even if
      // the load throws.
      BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
      try
      {
        // The chosen business call fills lotes through out and returns its error instead of
        // throwing.
        oEx = bPorOP
          ? BriveVan.Negocios.Estoque.Quarentena.Pegar_Lotes_OP(this.myOP_Pkey, out lotes)
          : BriveVan.Negocios.Estoque.Quarentena.Pegar_Lotes_Nota(this.myNota_Pkey, out lotes);
      }
      catch (Exception ex) { oEx = ex; }
      finally { BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this); }

      // On error, myLotes, the grid, the label and the button keep what the previous load put
      // there.
      if (oEx != null)
      {
        Util.Erros.Processar_Erro(oEx);
        return;
      }

      // myLotes is replaced in the same step as the DataSource, so each Indice value in the new
      // table points to the lot at that position.
      this.myLotes = lotes;
      this.gridControl_Lotes.DataSource = this.Montar_Tabela(lotes);

      // The label shows the document of the first lot, the number of lots and how many still have
      // a pending quantity. For example, 3 lots with Pendente 5, 0 and 2 give counts 3 and 2.
      if (lotes.Count == 0)
        this.labelControl_Nota.Text = bPorOP
          ? Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Sem_Lotes_OP
          : Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Sem_Lotes;
      else
        this.labelControl_Nota.Text = string.Format(
          bPorOP ? Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__OP
                  : Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Nota,
          lotes[0].Documento, lotes.Count, lotes.Count(l => l.Pendente > 0));

      // Requisito de inspeção — só para nota
      bool bRequisito = !bPorOP && lotes.Any(l => l.Requisito_Inspecao);
      // Enabled only for an invoice where at least one lot carries the requirement. An OP always
      // leaves the button disabled.
      this.barButtonItem_Baixar_Inspecao.Enabled = bRequisito;
      // The requirement note is appended after the document and count text, separated by one
      // space.
      if (bRequisito)
        this.labelControl_Nota.Text += " " +
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Requisito_Inspecao;

      // Refreshes the detail grids for whichever row has focus after the reload.
      this.Atualizar_Detalhe();
    }

    /// <summary>
    /// Loads the movements and the release history of the focused lot into the two detail grids.
    /// </summary>
    private void Atualizar_Detalhe()
    {
      BriveVan.Negocios.Estoque.Quarentena.Lote_Quarentena oLote = this.Lote_Em_Foco();
      // With no usable lot in focus, both detail grids are cleared so they do not keep showing the
      // previous lot.
      if (oLote == null)
      {
        this.gridControl_Movimentos.DataSource = null;
        this.gridControl_Historico.DataSource = null;
        return;
      }

      // Both tables start null and are only assigned to the grids when both calls succeed.
      DataTable oMovimentos = null;
      DataTable oHistorico = null;
      Exception oEx;
      try
      {
        oEx = BriveVan.Negocios.Estoque.Quarentena.Pegar_Movimentos(oLote, out oMovimentos);
        // History is fetched only if movements loaded without error. On any error, both detail
        // grids keep their current data source.
        if (oEx == null)
          oEx = BriveVan.Negocios.Estoque.Quarentena.Pegar_Historico(oLote, out oHistorico);
      }
      catch (Exception ex) { oEx = ex; }
      if (oEx != null)
      {
        Util.Erros.Processar_Erro(oEx);
        return;
      }
      this.gridControl_Movimentos.DataSource = oMovimentos;
      this.gridControl_Historico.DataSource = oHistorico;
    }

    /// <summary>
    /// Maps the focused grid row to its lot through the Indice cell and returns null instead of
    /// throwing. For example, if sorting puts the lot with Indice 2 in the first visible row and
    /// that row has focus, this returns myLotes[2].
    /// </summary>
    private BriveVan.Negocios.Estoque.Quarentena.Lote_Quarentena Lote_Em_Foco()
    {
      int iLinha = this.gridView_Lotes.FocusedRowHandle;
      // A negative handle means no data row has focus.
      if (iLinha < 0)
        return null;
      object oIndice = this.gridView_Lotes.GetFocusedRowCellValue(cntColuna_Indice);
      // A null or DBNull cell yields no lot.
      if (oIndice == null || oIndice == DBNull.Value)
        return null;
      // The cell holds an int written by Montar_Tabela, so the conversion only changes the boxed
      // type.
      int iIndice = Convert.ToInt32(oIndice);
      // Out-of-range indexes return null instead of throwing.
      if (iIndice < 0 || iIndice >= this.myLotes.Count)
        return null;
      return this.myLotes[iIndice];
    }

    /// <summary>
    /// Clears the inspection requirement of the loaded invoice after permission, a confirmation and
    /// an observations text.
    /// </summary>
    private void Baixar_Inspecao()
    {
      // Returns silently while an OP or nothing is loaded, since the requirement only applies to
      // an invoice.
      if (string.IsNullOrWhiteSpace(this.myNota_Pkey))
        return;
      // Clearing the inspection requirement uses the same directive as releasing; it has no
      // directive of its own.
      if (!this.Validar_Diretiva(cntDiretiva_Liberar, "Baixar_Inspecao"))
        return;
      // Answering No ends the action before the observations window opens.
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Confirma_Baixa_Inspecao) == DialogResult.No)
        return;

      // Starts empty and receives the text typed in the memo window through ref.
      string sObservacoes = string.Empty;
      var oFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
      // Cancelling the observations window ends the action before anything is sent.
      if (!oFormularios.CALTARIX_Exibir_Janela_MemoEdit(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Titulo_Baixa_Inspecao,
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Observacao_Baixa_Inspecao, false, ref sObservacoes))
        return;

      // The busy state covers only the business call, not the dialogs before it.
      BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
      Exception oEx;
      try
      {
        // Sends the current session, the invoice key, an empty string and the observations.
        oEx = BriveVan.Negocios.Estoque.Quarentena.Baixar_Requisito_Inspecao(
          Util.Sessao.Sessao_Atual, this.myNota_Pkey, string.Empty, sObservacoes);
      }
      catch (Exception ex) { oEx = ex; }
      finally { BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this); }

      // The error is shown first and the reload follows it.
      if (oEx != null)
        Util.Erros.Processar_Erro(oEx);

      // Reloads whether or not the call failed, so the label and button reflect the requirement as
      // it is now stored.
      this.Atualizar_Grid();
    }

    /// <summary>
    /// Builds the table bound to the lots grid, one row per lot in list order. The column names
    /// other than Indice match the FieldName values set in InitializeComponent, so renaming one
    /// here breaks its binding; none of the designer's grid columns is bound to Indice.
    /// </summary>
    private DataTable Montar_Tabela(List<BriveVan.Negocios.Estoque.Quarentena.Lote_Quarentena> lotes)
    {
      var oTable = new DataTable();
      oTable.Columns.Add(cntColuna_Indice, typeof(int));
      oTable.Columns.Add("Produto_Codigo", typeof(string));
      oTable.Columns.Add("Produto_Descricao", typeof(string));
      oTable.Columns.Add("Unidade", typeof(string));
      oTable.Columns.Add("Lote", typeof(string));
      oTable.Columns.Add("Quantidade_Lote", typeof(decimal));
      oTable.Columns.Add("Pendente", typeof(decimal));
      // Every row starts with 0 to release. This is the only column made editable in
      // Inicializar_Componentes.
      oTable.Columns.Add(cntColuna_Liberar, typeof(decimal));
      oTable.Columns.Add("Almoxarifado_Destino_Descricao", typeof(string));
      oTable.Columns.Add("Data_Entrada", typeof(DateTime));

      // The index i is the same value later read back through cntColuna_Indice.
      for (int i = 0; i < lotes.Count; i++)
      {
        var oLote = lotes[i];
        // Values follow the column order above, with 0m placed in the Liberar column.
        oTable.Rows.Add(i, oLote.Produto_Codigo, oLote.Produto_Descricao, oLote.Unidade, oLote.Lote,
          oLote.Quantidade_Lote, oLote.Pendente, 0m, oLote.Almoxarifado_Destino_Descricao, oLote.Data_Entrada);
      }
      return oTable;
    }

    /// <summary>
    /// Checks edit permission for the given directive. The method label is built from the form
    /// type, for example "BriveVan.Estoque.Quarentena.frmLiberacao_Quarentena.Liberar()".
    /// </summary>
    private bool Validar_Diretiva(string sDiretiva, string sMetodo)
    {
      // Builds one restriction of kind Permissao_Para_Edicao for the directive and returns what
      // Validar returns; each caller stops at once on false, before any confirmation or business
      // call.
      var oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
      oRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, sDiretiva);
      return oRestricoes.Validar(string.Empty, string.Empty,
        this.GetType().FullName + "." + sMetodo + "()", "", null);
    }

    #endregion

    #region ações

    /// <summary>
    /// Sends one release for each lot whose Liberar cell is above zero, collects informative
    /// rejections, and reloads the grid at the end.
    /// </summary>
    private void Liberar()
    {
      // Commits the value still being typed in the Liberar cell to the DataTable. Without this,
      // the last edited quantity would be missing from the rows read below.
      this.gridView_Lotes.CloseEditor();
      this.gridView_Lotes.UpdateCurrentRow();

      var oTabela = this.gridControl_Lotes.DataSource as DataTable;
      // Keeps only rows with a positive Liberar value. For example, cells holding 0, 3.5 and a
      // cleared DBNull keep only the 3.5 row; a missing table gives an empty list.
      var linhas = oTabela == null
        ? new List<DataRow>()
        : oTabela.AsEnumerable()
            .Where(r => r[cntColuna_Liberar] != DBNull.Value
                      && Convert.ToDecimal(r[cntColuna_Liberar]) > 0m)
            .ToList();

      // Reached both when no quantity was typed and when no table is bound.
      if (linhas.Count == 0)
      {
        Util.Mensagem.Exibir_Aviso(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Informe_Quantidade, this);
        return;
      }

      // The permission check comes after the quantity check and before the confirmation, so the
      // user is never asked to confirm an operation they cannot run.
      if (!this.Validar_Diretiva(cntDiretiva_Liberar, "Liberar"))
        return;
      // The confirmation shows how many rows will be sent, which is linhas.Count.
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Confirma_Liberacao, linhas.Count))
        == DialogResult.No)
        return;

      var oRecusas = new List<string>();
      Exception oEx = null;
      // The same variable is passed as out to every Liberar call, so each call overwrites it and
      // none reads what the call before it wrote.
      Guid gLote_Estoque_Pkey = Guid.Empty;

      BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
      try
      {
        foreach (var linha in linhas)
        {
          // The Indice cell holds the row's position in myLotes, written by Montar_Tabela. Lots
          // are found through it rather than the grid row handle, so sorting the grid does not
          // change which lot a row points to. myLotes and the grid's DataSource are replaced
          // together in Atualizar_Grid and must stay in step.
          var oLote = this.myLotes[Convert.ToInt32(linha[cntColuna_Indice])];
          // Built from the lot's identity fields plus the typed quantity; this form sends the
          // quantity without comparing it with Pendente.
          var oLiberacao = new BriveVan.Negocios.Estoque.Quarentena.Liberacao()
          {
            Origem = oLote.Origem,
            Item_Nota_Pkey = oLote.Item_Nota_Pkey,
            Programacao_OP_Pkey = oLote.Programacao_OP_Pkey,
            Lote = oLote.Lote,
            Quantidade = Convert.ToDecimal(linha[cntColuna_Liberar]),
          };

          Exception oExLote = BriveVan.Negocios.Estoque.Quarentena.Liberar(
            Util.Sessao.Sessao_Atual, oLiberacao, out gLote_Estoque_Pkey);

          // An informative exception only rejects this lot and the loop moves on to the next one.
          // Any other exception stops the loop, and lots already processed in this run are not
          // undone here.
          if (oExLote is CALTARIX.Exceptions.MensagemInformativa_Exception)
          {
            // Each rejection line is the product code, the lot and the message; for example,
            // product 100 with lot A1 gives "100 / A1: " followed by the message.
            oRecusas.Add(oLote.Produto_Codigo + " / " + oLote.Lote + ": " + oExLote.Message);
          }
          else if (oExLote != null)
          {
            oEx = oExLote;
            break;
          }
        }
      }
      catch (Exception ex) { oEx = ex; }
      finally { BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this); }

      // If an error stopped the loop, only the error is shown and the rejections collected before
      // it are not listed.
      if (oEx != null)
        Util.Erros.Processar_Erro(oEx);
      else if (oRecusas.Count > 0)
        Util.Mensagem.Exibir_Aviso_Longo(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Recusas
          + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, oRecusas));

      // Reloads even after an error or a rejection, because some lots may already have been
      // released. This also resets every Liberar cell to 0.
      this.Atualizar_Grid();
    }

    /// <summary>
    /// Reverses one release of the focused lot after the user picks the release, passes the
    /// permission check and types a reason.
    /// </summary>
    private void Estornar()
    {
      // A negative handle means no data row has focus, so the user is asked to select a lot.
      int iLinha = this.gridView_Lotes.FocusedRowHandle;
      if (iLinha < 0)
      {
        Util.Mensagem.Exibir_Aviso(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Selecione_Lote, this);
        return;
      }
      // Reads the same Indice cell as Lote_Em_Foco to find the lot in myLotes.
      var oLote = this.myLotes[Convert.ToInt32(this.gridView_Lotes.GetFocusedRowCellValue(cntColuna_Indice))];

      List<BriveVan.Negocios.Estoque.Quarentena.Liberacao_Feita> liberacoes;
      // Lists the releases already made for this lot.
      Exception oEx = BriveVan.Negocios.Estoque.Quarentena.Pegar_Liberacoes(oLote, out liberacoes);
      if (oEx != null)
      {
        Util.Erros.Processar_Erro(oEx);
        return;
      }
      // A lot with no release gets a warning naming its Lote value.
      if (liberacoes.Count == 0)
      {
        Util.Mensagem.Exibir_Aviso(string.Format(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Sem_Liberacao, oLote.Lote), this);
        return;
      }

      // lote pode ter mais de uma liberação — escolhe qual estornar
      var oFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
      // When there is exactly one release, it is used without asking the user to choose.
      var oLiberacaoEscolhida = liberacoes[0];
      if (liberacoes.Count > 1)
      {
        // Receives the entry picked in the combo window.
        CALTARIX.Dicionario oEscolhida;
        // The key of each entry is the release Chave as a string, and it is matched back the same
        // way at the First call below. The quantity format "#,##0.######" shows up to six decimals
        // without trailing zeros; for example, 1250.5 is displayed as 1,250.5, with separators
        // that depend on the culture.
        var oDicionarios = liberacoes.Select(l => new CALTARIX.Dicionario(
          l.Chave.ToString(),
          string.Format("{0:dd/MM/yyyy HH:mm} - {1:#,##0.######} {2} - {3}",
            l.Data, l.Quantidade, oLote.Unidade, l.Almoxarifado_Destino_Descricao)))
          .ToList();
        if (!oFormularios.CALTARIX_Exibir_Janela_ComboBoxEdit(
            Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Titulo_Estorno,
            Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Escolha_Liberacao, true, oDicionarios,
            out oEscolhida, true))
          return;
        // Finds the release again by comparing the string form of Chave with the picked key.
        oLiberacaoEscolhida = liberacoes.First(l => l.Chave.ToString() == oEscolhida.Chave);
      }

      // The permission check comes after the release is chosen and before the reason is asked for.
      if (!this.Validar_Diretiva(cntDiretiva_Estornar, "Estornar"))
        return;

      // Starts empty and receives the reason through ref.
      string sMotivo = string.Empty;
      // Cancelling the reason window aborts the reversal before anything is sent.
      if (!oFormularios.CALTARIX_Exibir_Janela_MemoEdit(
          Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Titulo_Estorno,
          string.Format(Idiomas.Mensagens_Telas.frmLiberacao_Quarentena__Motivo_Estorno,
            oLiberacaoEscolhida.Quantidade.ToString("#,##0.######"), oLote.Lote,
            oLiberacaoEscolhida.Almoxarifado_Destino_Descricao),
          true, ref sMotivo))
        return;

      // The busy state covers only the business call, after all dialogs are closed.
      BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);
      try
      {
        // Sends the session, the chosen release key, the reason and an empty string.
        oEx = BriveVan.Negocios.Estoque.Quarentena.Estornar(
          Util.Sessao.Sessao_Atual, oLiberacaoEscolhida.Chave, sMotivo, string.Empty);
      }
      catch (Exception ex) { oEx = ex; }
      finally { BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this); }

      // The error is shown first and the reload follows it.
      if (oEx != null)
        Util.Erros.Processar_Erro(oEx);

      // Reloads even after a failure, so the pending quantities and the history match what was
      // stored.
      this.Atualizar_Grid();
    }

    /// <summary>
    /// Limpa os recursos usados.
    /// </summary>
    /// <param name="disposing">true se for necessário descartar os recursos gerenciados; caso contrário, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Disposes the designer component container when one exists and managed resources are being
      // released.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // The base call disposes the form and its child controls, such as the ribbon and the grids.
      base.Dispose(disposing);
    }

    #region Código gerado pelo Designer de Windows Form

    /// <summary>
    /// Component container used by Dispose; the fields below are created and laid out by
    /// InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_Principal;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Buscar_Nota;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Buscar_OP;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Liberar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Estornar;
    private DevExpress.XtraBars.BarButtonItem barButtonItem_Baixar_Inspecao;
    private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Nota;
    private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Quarentena;
    private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
    private DevExpress.XtraEditors.LabelControl labelControl_Nota;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Principal;
    /// <summary>
    /// Its DataSource is the table from Montar_Tabela, set on each successful load.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_Lotes;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Lotes;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Codigo;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Produto_Descricao;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Unidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Lote;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade_Lote;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pendente;
    /// <summary>
    /// Bound to the Liberar field; Inicializar_Componentes makes it the only editable column by
    /// that field name.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Liberar;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Destino;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data_Entrada;
    private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Detalhe;
    private DevExpress.XtraEditors.GroupControl groupControl_Movimentos;
    /// <summary>
    /// Bound to the table returned by Pegar_Movimentos; the column FieldName values must match that
    /// table's column names.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_Movimentos;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Movimentos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Data;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Movimento;
    /// <summary>
    /// Shown with the caption Estorno but bound to the Cancelamento field.
    /// </summary>
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Estorno;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Almoxarifado;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Quantidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Documento;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Usuario;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mov_Observacoes;
    private DevExpress.XtraEditors.GroupControl groupControl_Historico;
    /// <summary>
    /// Bound to the table returned by Pegar_Historico, which is set only when the movements also
    /// loaded without error.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_Historico;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Historico;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Hist_Data;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Hist_Quantidade;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Hist_Usuario;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Hist_Autorizador;

    /// <summary>
    /// Método necessário para o suporte ao Designer - não modifique 
    /// o conteúdo deste método com o editor de código.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLiberacao_Quarentena));
      this.ribbon_Principal = new DevExpress.XtraBars.Ribbon.RibbonControl();
      this.barButtonItem_Buscar_Nota = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Liberar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Estornar = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Buscar_OP = new DevExpress.XtraBars.BarButtonItem();
      this.barButtonItem_Baixar_Inspecao = new DevExpress.XtraBars.BarButtonItem();
      this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
      this.ribbonPageGroup_Nota = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonPageGroup_Quarentena = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
      this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
      this.labelControl_Nota = new DevExpress.XtraEditors.LabelControl();
      this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
      this.gridControl_Lotes = new DevExpress.XtraGrid.GridControl();
      this.gridView_Lotes = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Produto_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Produto_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Quantidade_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Pendente = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Liberar = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Destino = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Data_Entrada = new DevExpress.XtraGrid.Columns.GridColumn();
      this.splitContainerControl_Detalhe = new DevExpress.XtraEditors.SplitContainerControl();
      this.groupControl_Movimentos = new DevExpress.XtraEditors.GroupControl();
      this.gridControl_Movimentos = new DevExpress.XtraGrid.GridControl();
      this.gridView_Movimentos = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Mov_Data = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Movimento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Estorno = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Almoxarifado = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Mov_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
      this.groupControl_Historico = new DevExpress.XtraEditors.GroupControl();
      this.gridControl_Historico = new DevExpress.XtraGrid.GridControl();
      this.gridView_Historico = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn_Hist_Data = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Hist_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Hist_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn_Hist_Autorizador = new DevExpress.XtraGrid.Columns.GridColumn();
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
      this.splitContainerControl_Principal.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
      this.splitContainerControl_Principal.Panel2.SuspendLayout();
      this.splitContainerControl_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe.Panel1)).BeginInit();
      this.splitContainerControl_Detalhe.Panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe.Panel2)).BeginInit();
      this.splitContainerControl_Detalhe.Panel2.SuspendLayout();
      this.splitContainerControl_Detalhe.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Movimentos)).BeginInit();
      this.groupControl_Movimentos.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Movimentos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Movimentos)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Historico)).BeginInit();
      this.groupControl_Historico.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).BeginInit();
      this.SuspendLayout();
      // 
      // ribbon_Principal
      // 
      this.ribbon_Principal.ApplicationButtonImageOptions.Image = global::BriveVan.Properties.Resources.Atmos_1_24x24;
      this.ribbon_Principal.ExpandCollapseItem.Id = 0;
      this.ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon_Principal.ExpandCollapseItem,
            this.barButtonItem_Buscar_Nota,
            this.barButtonItem_Liberar,
            this.barButtonItem_Estornar,
            this.barButtonItem_Buscar_OP,
            this.barButtonItem_Baixar_Inspecao});
      this.ribbon_Principal.Location = new System.Drawing.Point(0, 0);
      this.ribbon_Principal.MaxItemId = 6;
      this.ribbon_Principal.Name = "ribbon_Principal";
      this.ribbon_Principal.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
      this.ribbon_Principal.Size = new System.Drawing.Size(1100, 158);
      this.ribbon_Principal.StatusBar = this.ribbonStatusBar;
      // 
      // barButtonItem_Buscar_Nota
      // 
      this.barButtonItem_Buscar_Nota.Caption = "Buscar Nota";
      this.barButtonItem_Buscar_Nota.Id = 1;
      this.barButtonItem_Buscar_Nota.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Buscar_Nota.ImageOptions.SvgImage")));
      this.barButtonItem_Buscar_Nota.Name = "barButtonItem_Buscar_Nota";
      // 
      // barButtonItem_Liberar
      // 
      this.barButtonItem_Liberar.Caption = "Liberar";
      this.barButtonItem_Liberar.Id = 2;
      this.barButtonItem_Liberar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Liberar.ImageOptions.SvgImage")));
      this.barButtonItem_Liberar.Name = "barButtonItem_Liberar";
      // 
      // barButtonItem_Estornar
      // 
      this.barButtonItem_Estornar.Caption = "Estornar Liberação";
      this.barButtonItem_Estornar.Id = 3;
      this.barButtonItem_Estornar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Estornar.ImageOptions.SvgImage")));
      this.barButtonItem_Estornar.Name = "barButtonItem_Estornar";
      // 
      // barButtonItem_Buscar_OP
      // 
      this.barButtonItem_Buscar_OP.Caption = "Buscar OP";
      this.barButtonItem_Buscar_OP.Id = 4;
      this.barButtonItem_Buscar_OP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Buscar_OP.ImageOptions.SvgImage")));
      this.barButtonItem_Buscar_OP.Name = "barButtonItem_Buscar_OP";
      // 
      // barButtonItem_Baixar_Inspecao
      // 
      this.barButtonItem_Baixar_Inspecao.Caption = "Baixar Requisito\r\nde Inspeção";
      this.barButtonItem_Baixar_Inspecao.Id = 5;
      this.barButtonItem_Baixar_Inspecao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Baixar_Inspecao.ImageOptions.SvgImage")));
      this.barButtonItem_Baixar_Inspecao.Name = "barButtonItem_Baixar_Inspecao";
      // 
      // ribbonPage_Principal
      // 
      this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Nota,
            this.ribbonPageGroup_Quarentena});
      this.ribbonPage_Principal.Name = "ribbonPage_Principal";
      this.ribbonPage_Principal.Text = "Principal";
      // 
      // ribbonPageGroup_Nota
      // 
      this.ribbonPageGroup_Nota.ItemLinks.Add(this.barButtonItem_Buscar_Nota);
      this.ribbonPageGroup_Nota.ItemLinks.Add(this.barButtonItem_Buscar_OP);
      this.ribbonPageGroup_Nota.Name = "ribbonPageGroup_Nota";
      this.ribbonPageGroup_Nota.Text = "Documento";
      // 
      // ribbonPageGroup_Quarentena
      // 
      this.ribbonPageGroup_Quarentena.ItemLinks.Add(this.barButtonItem_Liberar);
      this.ribbonPageGroup_Quarentena.ItemLinks.Add(this.barButtonItem_Estornar);
      this.ribbonPageGroup_Quarentena.ItemLinks.Add(this.barButtonItem_Baixar_Inspecao);
      this.ribbonPageGroup_Quarentena.Name = "ribbonPageGroup_Quarentena";
      this.ribbonPageGroup_Quarentena.Text = "Quarentena";
      // 
      // ribbonStatusBar
      // 
      this.ribbonStatusBar.Location = new System.Drawing.Point(0, 676);
      this.ribbonStatusBar.Name = "ribbonStatusBar";
      this.ribbonStatusBar.Ribbon = this.ribbon_Principal;
      this.ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
      // 
      // labelControl_Nota
      // 
      this.labelControl_Nota.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.labelControl_Nota.Dock = System.Windows.Forms.DockStyle.Top;
      this.labelControl_Nota.Location = new System.Drawing.Point(0, 158);
      this.labelControl_Nota.Name = "labelControl_Nota";
      this.labelControl_Nota.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
      this.labelControl_Nota.Size = new System.Drawing.Size(1100, 28);
      this.labelControl_Nota.TabIndex = 1;
      this.labelControl_Nota.Text = "Nenhum documento escolhido. Clique em Buscar Nota ou Buscar OP.";
      // 
      // splitContainerControl_Principal
      // 
      this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl_Principal.Horizontal = false;
      this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 186);
      this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
      // 
      // splitContainerControl_Principal.Panel1
      // 
      this.splitContainerControl_Principal.Panel1.Controls.Add(this.gridControl_Lotes);
      this.splitContainerControl_Principal.Panel1.Text = "Panel1";
      // 
      // splitContainerControl_Principal.Panel2
      // 
      this.splitContainerControl_Principal.Panel2.Controls.Add(this.splitContainerControl_Detalhe);
      this.splitContainerControl_Principal.Panel2.Text = "Panel2";
      this.splitContainerControl_Principal.Size = new System.Drawing.Size(1100, 490);
      this.splitContainerControl_Principal.SplitterPosition = 260;
      this.splitContainerControl_Principal.TabIndex = 0;
      // 
      // gridControl_Lotes
      // 
      this.gridControl_Lotes.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Lotes.Location = new System.Drawing.Point(0, 0);
      this.gridControl_Lotes.MainView = this.gridView_Lotes;
      this.gridControl_Lotes.Name = "gridControl_Lotes";
      this.gridControl_Lotes.Size = new System.Drawing.Size(1100, 260);
      this.gridControl_Lotes.TabIndex = 0;
      this.gridControl_Lotes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Lotes});
      // 
      // gridView_Lotes
      // 
      this.gridView_Lotes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Produto_Codigo,
            this.gridColumn_Produto_Descricao,
            this.gridColumn_Unidade,
            this.gridColumn_Lote,
            this.gridColumn_Quantidade_Lote,
            this.gridColumn_Pendente,
            this.gridColumn_Liberar,
            this.gridColumn_Destino,
            this.gridColumn_Data_Entrada});
      this.gridView_Lotes.GridControl = this.gridControl_Lotes;
      this.gridView_Lotes.Name = "gridView_Lotes";
      // 
      // gridColumn_Produto_Codigo
      // 
      this.gridColumn_Produto_Codigo.Caption = "Produto";
      this.gridColumn_Produto_Codigo.FieldName = "Produto_Codigo";
      this.gridColumn_Produto_Codigo.Name = "gridColumn_Produto_Codigo";
      this.gridColumn_Produto_Codigo.Visible = true;
      this.gridColumn_Produto_Codigo.VisibleIndex = 0;
      this.gridColumn_Produto_Codigo.Width = 120;
      // 
      // gridColumn_Produto_Descricao
      // 
      this.gridColumn_Produto_Descricao.Caption = "Descrição";
      this.gridColumn_Produto_Descricao.FieldName = "Produto_Descricao";
      this.gridColumn_Produto_Descricao.Name = "gridColumn_Produto_Descricao";
      this.gridColumn_Produto_Descricao.Visible = true;
      this.gridColumn_Produto_Descricao.VisibleIndex = 1;
      this.gridColumn_Produto_Descricao.Width = 320;
      // 
      // gridColumn_Unidade
      // 
      this.gridColumn_Unidade.Caption = "Unid.";
      this.gridColumn_Unidade.FieldName = "Unidade";
      this.gridColumn_Unidade.Name = "gridColumn_Unidade";
      this.gridColumn_Unidade.Visible = true;
      this.gridColumn_Unidade.VisibleIndex = 2;
      this.gridColumn_Unidade.Width = 50;
      // 
      // gridColumn_Lote
      // 
      this.gridColumn_Lote.Caption = "Lote";
      this.gridColumn_Lote.FieldName = "Lote";
      this.gridColumn_Lote.Name = "gridColumn_Lote";
      this.gridColumn_Lote.Visible = true;
      this.gridColumn_Lote.VisibleIndex = 3;
      this.gridColumn_Lote.Width = 110;
      // 
      // gridColumn_Quantidade_Lote
      // 
      this.gridColumn_Quantidade_Lote.Caption = "Qtde do Lote";
      this.gridColumn_Quantidade_Lote.FieldName = "Quantidade_Lote";
      this.gridColumn_Quantidade_Lote.Name = "gridColumn_Quantidade_Lote";
      this.gridColumn_Quantidade_Lote.Visible = true;
      this.gridColumn_Quantidade_Lote.VisibleIndex = 4;
      this.gridColumn_Quantidade_Lote.Width = 90;
      // 
      // gridColumn_Pendente
      // 
      this.gridColumn_Pendente.Caption = "Pendente na Quarentena";
      this.gridColumn_Pendente.FieldName = "Pendente";
      this.gridColumn_Pendente.Name = "gridColumn_Pendente";
      this.gridColumn_Pendente.Visible = true;
      this.gridColumn_Pendente.VisibleIndex = 5;
      this.gridColumn_Pendente.Width = 100;
      // 
      // gridColumn_Liberar
      // 
      this.gridColumn_Liberar.Caption = "Liberar";
      this.gridColumn_Liberar.FieldName = "Liberar";
      this.gridColumn_Liberar.Name = "gridColumn_Liberar";
      this.gridColumn_Liberar.Visible = true;
      this.gridColumn_Liberar.VisibleIndex = 6;
      this.gridColumn_Liberar.Width = 90;
      // 
      // gridColumn_Destino
      // 
      this.gridColumn_Destino.Caption = "Destino";
      this.gridColumn_Destino.FieldName = "Almoxarifado_Destino_Descricao";
      this.gridColumn_Destino.Name = "gridColumn_Destino";
      this.gridColumn_Destino.Visible = true;
      this.gridColumn_Destino.VisibleIndex = 7;
      this.gridColumn_Destino.Width = 160;
      // 
      // gridColumn_Data_Entrada
      // 
      this.gridColumn_Data_Entrada.Caption = "Entrada";
      this.gridColumn_Data_Entrada.FieldName = "Data_Entrada";
      this.gridColumn_Data_Entrada.Name = "gridColumn_Data_Entrada";
      this.gridColumn_Data_Entrada.Visible = true;
      this.gridColumn_Data_Entrada.VisibleIndex = 8;
      this.gridColumn_Data_Entrada.Width = 110;
      // 
      // splitContainerControl_Detalhe
      // 
      this.splitContainerControl_Detalhe.Dock = System.Windows.Forms.DockStyle.Fill;
      this.splitContainerControl_Detalhe.Location = new System.Drawing.Point(0, 0);
      this.splitContainerControl_Detalhe.Name = "splitContainerControl_Detalhe";
      // 
      // splitContainerControl_Detalhe.Panel1
      // 
      this.splitContainerControl_Detalhe.Panel1.Controls.Add(this.groupControl_Movimentos);
      this.splitContainerControl_Detalhe.Panel1.Text = "Panel1";
      // 
      // splitContainerControl_Detalhe.Panel2
      // 
      this.splitContainerControl_Detalhe.Panel2.Controls.Add(this.groupControl_Historico);
      this.splitContainerControl_Detalhe.Panel2.Text = "Panel2";
      this.splitContainerControl_Detalhe.Size = new System.Drawing.Size(1100, 220);
      this.splitContainerControl_Detalhe.SplitterPosition = 720;
      this.splitContainerControl_Detalhe.TabIndex = 0;
      // 
      // groupControl_Movimentos
      // 
      this.groupControl_Movimentos.Controls.Add(this.gridControl_Movimentos);
      this.groupControl_Movimentos.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl_Movimentos.Location = new System.Drawing.Point(0, 0);
      this.groupControl_Movimentos.Name = "groupControl_Movimentos";
      this.groupControl_Movimentos.Size = new System.Drawing.Size(720, 220);
      this.groupControl_Movimentos.TabIndex = 0;
      this.groupControl_Movimentos.Text = "Movimentos do lote";
      // 
      // gridControl_Movimentos
      // 
      this.gridControl_Movimentos.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Movimentos.Location = new System.Drawing.Point(2, 23);
      this.gridControl_Movimentos.MainView = this.gridView_Movimentos;
      this.gridControl_Movimentos.Name = "gridControl_Movimentos";
      this.gridControl_Movimentos.Size = new System.Drawing.Size(716, 195);
      this.gridControl_Movimentos.TabIndex = 0;
      this.gridControl_Movimentos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Movimentos});
      // 
      // gridView_Movimentos
      // 
      this.gridView_Movimentos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Mov_Data,
            this.gridColumn_Mov_Movimento,
            this.gridColumn_Mov_Estorno,
            this.gridColumn_Mov_Almoxarifado,
            this.gridColumn_Mov_Quantidade,
            this.gridColumn_Mov_Documento,
            this.gridColumn_Mov_Usuario,
            this.gridColumn_Mov_Observacoes});
      this.gridView_Movimentos.GridControl = this.gridControl_Movimentos;
      this.gridView_Movimentos.Name = "gridView_Movimentos";
      // 
      // gridColumn_Mov_Data
      // 
      this.gridColumn_Mov_Data.Caption = "Data";
      this.gridColumn_Mov_Data.FieldName = "Data";
      this.gridColumn_Mov_Data.Name = "gridColumn_Mov_Data";
      this.gridColumn_Mov_Data.Visible = true;
      this.gridColumn_Mov_Data.VisibleIndex = 0;
      this.gridColumn_Mov_Data.Width = 110;
      // 
      // gridColumn_Mov_Movimento
      // 
      this.gridColumn_Mov_Movimento.Caption = "Movimento";
      this.gridColumn_Mov_Movimento.FieldName = "Movimento";
      this.gridColumn_Mov_Movimento.Name = "gridColumn_Mov_Movimento";
      this.gridColumn_Mov_Movimento.Visible = true;
      this.gridColumn_Mov_Movimento.VisibleIndex = 1;
      this.gridColumn_Mov_Movimento.Width = 200;
      // 
      // gridColumn_Mov_Estorno
      // 
      this.gridColumn_Mov_Estorno.Caption = "Estorno";
      this.gridColumn_Mov_Estorno.FieldName = "Cancelamento";
      this.gridColumn_Mov_Estorno.Name = "gridColumn_Mov_Estorno";
      this.gridColumn_Mov_Estorno.Visible = true;
      this.gridColumn_Mov_Estorno.VisibleIndex = 2;
      this.gridColumn_Mov_Estorno.Width = 55;
      // 
      // gridColumn_Mov_Almoxarifado
      // 
      this.gridColumn_Mov_Almoxarifado.Caption = "Almoxarifado";
      this.gridColumn_Mov_Almoxarifado.FieldName = "Almoxarifado";
      this.gridColumn_Mov_Almoxarifado.Name = "gridColumn_Mov_Almoxarifado";
      this.gridColumn_Mov_Almoxarifado.Visible = true;
      this.gridColumn_Mov_Almoxarifado.VisibleIndex = 3;
      this.gridColumn_Mov_Almoxarifado.Width = 140;
      // 
      // gridColumn_Mov_Quantidade
      // 
      this.gridColumn_Mov_Quantidade.Caption = "Quantidade";
      this.gridColumn_Mov_Quantidade.FieldName = "Quantidade";
      this.gridColumn_Mov_Quantidade.Name = "gridColumn_Mov_Quantidade";
      this.gridColumn_Mov_Quantidade.Visible = true;
      this.gridColumn_Mov_Quantidade.VisibleIndex = 4;
      this.gridColumn_Mov_Quantidade.Width = 80;
      // 
      // gridColumn_Mov_Documento
      // 
      this.gridColumn_Mov_Documento.Caption = "Documento";
      this.gridColumn_Mov_Documento.FieldName = "Documento";
      this.gridColumn_Mov_Documento.Name = "gridColumn_Mov_Documento";
      this.gridColumn_Mov_Documento.Visible = true;
      this.gridColumn_Mov_Documento.VisibleIndex = 5;
      this.gridColumn_Mov_Documento.Width = 85;
      // 
      // gridColumn_Mov_Usuario
      // 
      this.gridColumn_Mov_Usuario.Caption = "Usuário";
      this.gridColumn_Mov_Usuario.FieldName = "Usuario";
      this.gridColumn_Mov_Usuario.Name = "gridColumn_Mov_Usuario";
      this.gridColumn_Mov_Usuario.Visible = true;
      this.gridColumn_Mov_Usuario.VisibleIndex = 6;
      this.gridColumn_Mov_Usuario.Width = 100;
      // 
      // gridColumn_Mov_Observacoes
      // 
      this.gridColumn_Mov_Observacoes.Caption = "Observações";
      this.gridColumn_Mov_Observacoes.FieldName = "Observacoes";
      this.gridColumn_Mov_Observacoes.Name = "gridColumn_Mov_Observacoes";
      this.gridColumn_Mov_Observacoes.Visible = true;
      this.gridColumn_Mov_Observacoes.VisibleIndex = 7;
      this.gridColumn_Mov_Observacoes.Width = 220;
      // 
      // groupControl_Historico
      // 
      this.groupControl_Historico.Controls.Add(this.gridControl_Historico);
      this.groupControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupControl_Historico.Location = new System.Drawing.Point(0, 0);
      this.groupControl_Historico.Name = "groupControl_Historico";
      this.groupControl_Historico.Size = new System.Drawing.Size(370, 220);
      this.groupControl_Historico.TabIndex = 0;
      this.groupControl_Historico.Text = "Histórico de liberações";
      // 
      // gridControl_Historico
      // 
      this.gridControl_Historico.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Historico.Location = new System.Drawing.Point(2, 23);
      this.gridControl_Historico.MainView = this.gridView_Historico;
      this.gridControl_Historico.Name = "gridControl_Historico";
      this.gridControl_Historico.Size = new System.Drawing.Size(366, 195);
      this.gridControl_Historico.TabIndex = 0;
      this.gridControl_Historico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Historico});
      // 
      // gridView_Historico
      // 
      this.gridView_Historico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Hist_Data,
            this.gridColumn_Hist_Quantidade,
            this.gridColumn_Hist_Usuario,
            this.gridColumn_Hist_Autorizador});
      this.gridView_Historico.GridControl = this.gridControl_Historico;
      this.gridView_Historico.Name = "gridView_Historico";
      // 
      // gridColumn_Hist_Data
      // 
      this.gridColumn_Hist_Data.Caption = "Data";
      this.gridColumn_Hist_Data.FieldName = "Data";
      this.gridColumn_Hist_Data.Name = "gridColumn_Hist_Data";
      this.gridColumn_Hist_Data.Visible = true;
      this.gridColumn_Hist_Data.VisibleIndex = 0;
      this.gridColumn_Hist_Data.Width = 110;
      // 
      // gridColumn_Hist_Quantidade
      // 
      this.gridColumn_Hist_Quantidade.Caption = "Quantidade";
      this.gridColumn_Hist_Quantidade.FieldName = "Quantidade";
      this.gridColumn_Hist_Quantidade.Name = "gridColumn_Hist_Quantidade";
      this.gridColumn_Hist_Quantidade.Visible = true;
      this.gridColumn_Hist_Quantidade.VisibleIndex = 1;
      // 
      // gridColumn_Hist_Usuario
      // 
      this.gridColumn_Hist_Usuario.Caption = "Usuário";
      this.gridColumn_Hist_Usuario.FieldName = "Usuario";
      this.gridColumn_Hist_Usuario.Name = "gridColumn_Hist_Usuario";
      this.gridColumn_Hist_Usuario.Visible = true;
      this.gridColumn_Hist_Usuario.VisibleIndex = 2;
      this.gridColumn_Hist_Usuario.Width = 90;
      // 
      // gridColumn_Hist_Autorizador
      // 
      this.gridColumn_Hist_Autorizador.Caption = "Autorizado por";
      this.gridColumn_Hist_Autorizador.FieldName = "Autorizador";
      this.gridColumn_Hist_Autorizador.Name = "gridColumn_Hist_Autorizador";
      this.gridColumn_Hist_Autorizador.Visible = true;
      this.gridColumn_Hist_Autorizador.VisibleIndex = 3;
      this.gridColumn_Hist_Autorizador.Width = 90;
      // 
      // frmLiberacao_Quarentena
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(1100, 700);
      this.Controls.Add(this.splitContainerControl_Principal);
      this.Controls.Add(this.labelControl_Nota);
      this.Controls.Add(this.ribbon_Principal);
      this.Controls.Add(this.ribbonStatusBar);
      this.Name = "frmLiberacao_Quarentena";
      this.Ribbon = this.ribbon_Principal;
      this.StatusBar = this.ribbonStatusBar;
      this.Text = "Liberação da Quarentena";
      ((System.ComponentModel.ISupportInitialize)(this.ribbon_Principal)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
      this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
      this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
      this.splitContainerControl_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Lotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Lotes)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe.Panel1)).EndInit();
      this.splitContainerControl_Detalhe.Panel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe.Panel2)).EndInit();
      this.splitContainerControl_Detalhe.Panel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Detalhe)).EndInit();
      this.splitContainerControl_Detalhe.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Movimentos)).EndInit();
      this.groupControl_Movimentos.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Movimentos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Movimentos)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl_Historico)).EndInit();
      this.groupControl_Historico.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Historico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Historico)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #endregion
  }
}
