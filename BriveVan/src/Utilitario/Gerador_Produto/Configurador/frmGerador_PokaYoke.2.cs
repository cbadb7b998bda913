/*
 * Lists the poka-yoke rules of one generator, whose id comes into the constructor, and lets the
 * user create rules, edit their conditions, delete them, inactivate or reactivate them, and open
 * the two interception stored procedures in an editor. Every read and write opens its own CALTARIX
 * connection and closes it in a finally block. Each write runs its stored procedure and a
 * Registrar_Evento audit record in one transaction, so the change and its event are committed or
 * rolled back together. After a write the grid is reloaded through Atualizar_Grid, which can
 * refocus the affected rule by its (regra_tipo, regra_id) pair. Gerenciar_Ribbon then matches the
 * ribbon buttons to the focused row. The conditions of a rule arrive as one string joined by a
 * separator token, which the display code replaces with E or OU according to regra_exigir_todas.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BriveVan._Util.Seguranca;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos.Eventos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Utilitario.Gerador_Produto.Configurador
{
  // Poka-Yoke do gerador de produtos: regras no formato "no atributo X, [Só permite][Não permite] o valor Y"
  // ou que impõem um número, e as condições em que elas valem (uma, ou várias combinadas com E/OU).
  public partial class frmGerador_PokaYoke : XtraForm
  {
    /// <summary>
    /// Offered as the two choices in the "Nova Regra - Ação" dialog. Adicionar compares the chosen
    /// key with myAcao_Bloquear only, so any other choice becomes Valor_Permitido. The same text,
    /// lowercased, goes into the audit description.
    /// </summary>
    private const string myAcao_Permitir = "Só permite";
    private const string myAcao_Bloquear = "Não permite";
    /// <summary>
    /// Token that joins the conditions inside regra_condicoes. Only this exact string is replaced
    /// by E or OU, both in the grid display and in Montar_Descricao_Regra. The replacement adds no
    /// spaces of its own.
    /// </summary>
    private const string mySeparador_Condicoes = "%SEPARADOR%";
    /// <summary>
    /// Shown in place of the conditions when regra_condicoes is null or whitespace, both in the
    /// grid and in the audit description.
    /// </summary>
    private const string myTexto_Sem_Condicao = "(sem condição — esta regra nunca é aplicada)";

    /// <summary>
    /// Names of the two procedures that the T-SQL ribbon buttons pass to Editar_Procedure.
    /// </summary>
    private const string mySP_Interceptacao_Opcoes = "SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_POKA_YOKE";
    private const string mySP_Interceptacao_Numero = "SP_INTERCEPTACAO_FLUXO_GERADOR_PRODUTO_ATRIBUTOS_VALORES_POKA_YOKE";
    /// <summary>
    /// The one grid field that is left editable. The same list decides which cells get the grey
    /// background in RowCellStyle, so adding a field here also changes its styling.
    /// </summary>
    private static readonly string[] myCampos_Editaveis = new[] { "regra_exigir_todas" };

    private int myGerad_id = int.MinValue;

    private enum eRegra_Tipo : int
    {
      Valor_Permitido = 1,
      Valor_Bloqueado = 2,
      Numero_Imposto = 3,
    }

    /// <summary>
    /// InitializeComponent must run before Inicializar_Componentes, because the latter configures
    /// the controls the designer creates. Event handlers are attached only after both calls.
    /// </summary>
    public frmGerador_PokaYoke(int gerad_id)
    {
      this.myGerad_id = gerad_id;

      InitializeComponent();
      this.Inicializar_Componentes();

      // The first grid load waits for the Shown event, so the constructor itself does no database
      // work.
      this.Shown += (s, e) => this.Atualizar_Grid();
      this.barButtonItem_Atualizar.ItemClick += (s, e) => this.Atualizar_Grid();
      this.barButtonItem_Add.ItemClick += (s, e) => this.Adicionar();
      this.barButtonItem_Condicoes.ItemClick += (s, e) => this.Editar_Condicoes();
      this.barButtonItem_Excluir.ItemClick += (s, e) => this.Excluir();
      this.barButtonItem_Inativar.ItemClick += (s, e) => this.Alternar_Inativacao();
      this.barButtonItem_SP_Opcoes.ItemClick += (s, e) => this.Editar_Procedure(mySP_Interceptacao_Opcoes);
      this.barButtonItem_SP_Numero.ItemClick += (s, e) => this.Editar_Procedure(mySP_Interceptacao_Numero);
      this.gridView_Regras.ShowingEditor += this.GridView_Regras_ShowingEditor;
      this.gridView_Regras.CellValueChanged += this.GridView_Regras_CellValueChanged;
      this.gridView_Regras.DoubleClick += this.GridView_Regras_DoubleClick;
      // Keeps the enabled state and the Inativar/Reativar caption in step with whichever row gains
      // focus.
      this.gridView_Regras.FocusedRowChanged += (s, e) => this.Gerenciar_Ribbon();
    }

    /// <summary>
    /// Applies the shared form and grid styling, restricts editing to myCampos_Editaveis, hooks the
    /// styling and display-text events, sets the icons and installs the checkbox editor. It ends
    /// with Gerenciar_Ribbon so the buttons start out disabled while the grid is still empty.
    /// </summary>
    private void Inicializar_Componentes()
    {
      ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(this, false);

      ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos()
      {
        Editavel = DefaultBoolean.True,
        Quebrar_Linha_Header = DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DefaultBoolean.True,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DefaultBoolean.True,
        Exibir_Linhas_Verticais = DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DefaultBoolean.True,
        Exibir_Rodape = DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DefaultBoolean.False,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = true,
        Permitir_Filtrar_Coluna = true
      };

      ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Regras, atributos);
      ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Regras, false, myCampos_Editaveis);

      this.gridView_Regras.RowCellStyle += this.GridView_Regras_RowCellStyle;
      this.gridView_Regras.CustomColumnDisplayText += this.GridView_Regras_CustomColumnDisplayText;

      // Starting icon only. Gerenciar_Ribbon swaps between "vermelho" and "verde" as the focused
      // rule changes state.
      this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["vermelho"];
      this.barButtonItem_SP_Opcoes.ImageOptions.SvgImage = this.svgImageCollection["editdatasource"];
      this.barButtonItem_SP_Numero.ImageOptions.SvgImage = this.svgImageCollection["functionsinformation"];

      this.Criar_Editor_Exigir_Todas();
      this.Gerenciar_Ribbon();
    }

    /// <summary>
    /// Maps the column to true and false and shows null as unchecked.
    /// InplaceModeImmediatePostChanges posts the value as soon as the box is clicked, so
    /// CellValueChanged, and with it the database write, fires at once instead of when the cell
    /// loses focus.
    /// </summary>
    private void Criar_Editor_Exigir_Todas()
    {
      RepositoryItemCheckEdit editor = new RepositoryItemCheckEdit();
      editor.ValueChecked = true;
      editor.ValueUnchecked = false;
      editor.NullStyle = StyleIndeterminate.Unchecked;
      editor.InplaceModeImmediatePostChanges = DefaultBoolean.True;

      this.gridControl_Regras.RepositoryItems.Add(editor);
      // The column is looked up by its field name, which the designer sets to regra_exigir_todas.
      this.gridView_Regras.Columns["regra_exigir_todas"].ColumnEdit = editor;
    }

    /// <summary>
    /// A negative FocusedRowHandle means no data row is focused, as with an empty grid. In that
    /// case the three row actions are disabled and the toggle shows "Inativar". When the focused
    /// rule has an inactivation date, the toggle turns into "Reativar" with the green icon.
    /// </summary>
    private void Gerenciar_Ribbon()
    {
      bool tem_regra = this.gridView_Regras.FocusedRowHandle >= 0;

      this.barButtonItem_Condicoes.Enabled = tem_regra;
      this.barButtonItem_Excluir.Enabled = tem_regra;
      this.barButtonItem_Inativar.Enabled = tem_regra;

      if (tem_regra && this.Esta_Inativada(this.gridView_Regras.FocusedRowHandle))
      {
        this.barButtonItem_Inativar.Caption = "Reativar";
        this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["verde"];
      }
      else
      {
        this.barButtonItem_Inativar.Caption = "Inativar";
        this.barButtonItem_Inativar.ImageOptions.SvgImage = this.svgImageCollection["vermelho"];
      }
    }

    /// <summary>
    /// int.MinValue as the rule id tells the overload not to refocus any row.
    /// </summary>
    private void Atualizar_Grid()
    {
      this.Atualizar_Grid(int.MinValue, int.MinValue);
    }

    /// <summary>
    /// Replaces the grid's DataSource with the first table returned for this generator. If
    /// iRegra_ID is given, it scans row handles 0 to RowCount-1 and focuses the first row whose
    /// regra_tipo and regra_id both match. For example, after rule 12 of type 3 is created, the row
    /// with regra_tipo 3 and regra_id 12 gains focus. When nothing matches, the focus stays where
    /// the grid left it.
    /// </summary>
    private void Atualizar_Grid(int iRegra_Tipo, int iRegra_ID)
    {
      CALTARIX.ConexaoSqlClient conexao = null;

      try
      {
        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Atualizar_Grid");
        sp.Adicionar_Parametro("@gerad_id", System.Data.SqlDbType.Int, this.myGerad_id, false);

        conexao.Carregar_Stored_Procedure(sp);

        this.gridControl_Regras.DataSource = sp.Retorno_DataSet.Tables[0];

        // Re-seleciona a regra com que o usuario estava trabalhando.
        if (iRegra_ID != int.MinValue)
        {
          for (int i = 0; i < this.gridView_Regras.RowCount; i++)
          {
            if (Convert.ToInt32(this.gridView_Regras.GetRowCellValue(i, "regra_tipo")) != iRegra_Tipo) continue;
            if (Convert.ToInt32(this.gridView_Regras.GetRowCellValue(i, "regra_id")) != iRegra_ID) continue;

            this.gridView_Regras.FocusedRowHandle = i;
            break;
          }
        }
      }
      catch (Exception erro)
      {
        // Load failures go to the form-aware error handler instead of Util.Erros, and the method
        // still carries on to Gerenciar_Ribbon below.
        BriveVan.Componentes.CALTARIXErro.caltarixErro caltarixErro = new BriveVan.Componentes.CALTARIXErro.caltarixErro();
        caltarixErro.CALTARIX_Processar_Erro(erro, this);
      }
      finally
      {
        // The connection is closed only if it is still open, which covers failures that happen
        // before it opens.
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();
      }

      // Sits outside the try block so the buttons are refreshed after a failed load too.
      this.Gerenciar_Ribbon();
    }

    /// <summary>
    /// Changes only the text shown in the "Quando" column; the underlying value still holds the
    /// separator token. The event gives a data-source index rather than a row handle, so the E/OU
    /// choice is read straight from the DataTable through Exigir_Todas_Na_Origem.
    /// </summary>
    private void GridView_Regras_CustomColumnDisplayText(
      object sender,
      CustomColumnDisplayTextEventArgs e)
    {
      // int.MinValue means the event carries no data-source row, so there is no rule to read.
      if (e.ListSourceRowIndex == int.MinValue) return;

      if (e.Column.FieldName != "regra_condicoes") return;

      string condicoes = Convert.ToString(e.Value);
      if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(condicoes))
      {
        e.DisplayText = myTexto_Sem_Condicao;
        return;
      }

      // O separador vira o operador entre as condições: "E" quando a regra exige todas, "OU" quando basta uma.
      e.DisplayText = condicoes.Replace(
        mySeparador_Condicoes,
        this.Exigir_Todas_Na_Origem(e.ListSourceRowIndex) ? "E" : "OU");
    }

    // Regra sem nenhuma condição fica em vermelho; os campos editáveis ganham fundo cinza.
    private void GridView_Regras_RowCellStyle(
      object sender,
      RowCellStyleEventArgs e)
    {
      // The red text depends on the regra_qtde_condicoes count, not on the text of
      // regra_condicoes. The early return keeps an empty-condition cell from also getting the
      // editable background.
      if (e.Column.FieldName == "regra_condicoes" && this.Contar_Condicoes(e.RowHandle) == 0)
      {
        e.Appearance.ForeColor = Color.Firebrick;
        return;
      }

      // The grey background marks editable cells, so it is skipped whenever the whole view is
      // read-only.
      if (!this.gridView_Regras.OptionsBehavior.Editable) return;
      if (!myCampos_Editaveis.Contains(e.Column.FieldName)) return;

      e.Appearance.BackColor = Color.LightGray;
    }

    // Duplo clique na coluna de condições abre a edição da regra clicada.
    private void GridView_Regras_DoubleClick(object sender, EventArgs e)
    {
      if (this.gridView_Regras.FocusedRowHandle < 0) return;

      if (this.gridView_Regras.FocusedColumn == null ||
          this.gridView_Regras.FocusedColumn.FieldName != "regra_condicoes")
        return;

      this.Editar_Condicoes();
    }

    /// <summary>
    /// Checks the editing permission each time the checkbox editor is about to open. Cancelling
    /// stops the edit before the value changes, so CellValueChanged never runs without permission.
    /// Every other column returns early and its editor is left alone.
    /// </summary>
    private void GridView_Regras_ShowingEditor(object sender, CancelEventArgs e)
    {
      if (this.gridView_Regras.FocusedColumn == null ||
          this.gridView_Regras.FocusedColumn.FieldName != "regra_exigir_todas")
        return;

      clsRestricoes restricoes = new clsRestricoes();
      restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_POKAYOKE");

      if (!restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
        e.Cancel = true;
    }

    /// <summary>
    /// Saves a new regra_exigir_todas value in one transaction together with its audit event.
    /// </summary>
    private void GridView_Regras_CellValueChanged(
      object sender,
      CellValueChangedEventArgs e)
    {
      if (e.Column.FieldName != "regra_exigir_todas") return;

      // Null or DBNull is saved as false, matching the editor's unchecked display of null.
      bool valor_confirmado = e.Value != null && e.Value != DBNull.Value && Convert.ToBoolean(e.Value);

      int regra_tipo = Convert.ToInt32(this.gridView_Regras.GetRowCellValue(e.RowHandle, "regra_tipo"));
      int regra_id = Convert.ToInt32(this.gridView_Regras.GetRowCellValue(e.RowHandle, "regra_id"));

      // transacionou is true only between Begin and Commit, so a rollback is attempted only while
      // a transaction is open.
      CALTARIX.ConexaoSqlClient conexao = null;
      bool transacionou = false;

      try
      {
        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Alterar_Exigir_Todas");
        sp.Adicionar_Parametro("@regra_tipo", System.Data.SqlDbType.Int, regra_tipo, false);
        sp.Adicionar_Parametro("@regra_id", System.Data.SqlDbType.Int, regra_id, false);
        sp.Adicionar_Parametro("@exigir_todas", System.Data.SqlDbType.Bit, valor_confirmado, false);

        conexao.Transacao_Begin();
        transacionou = true;

        conexao.Executar_Stored_Procedure(sp);

        Util.Seguranca.Registrar_Evento(
          conexao,
          eEventos.Gerador_PokaYoke_Condicoes_Alteradas,
          this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
          Convert.ToString(this.gridView_Regras.GetRowCellValue(e.RowHandle, "gratr_apelido")).Trim(),
          Convert.ToString(regra_id),
          valor_confirmado
            ? "As condições da regra passaram a valer em conjunto (E)."
            : "As condições da regra passaram a valer isoladamente (OU).",
          null,
          new KeyValuePair<string, string>[]
          {
            new KeyValuePair<string, string>("gerad_id", Convert.ToString(this.myGerad_id)),
            new KeyValuePair<string, string>("regra_tipo", Convert.ToString(regra_tipo)),
            new KeyValuePair<string, string>("regra_id", Convert.ToString(regra_id)),
            new KeyValuePair<string, string>("exigir_todas_anterior", (!valor_confirmado).ToString()),
            new KeyValuePair<string, string>("exigir_todas_novo", valor_confirmado.ToString())
          });

        conexao.Transacao_Commit(false);
        transacionou = false;
      }
      catch (Exception erro)
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open && transacionou)
          conexao.Transacao_Rollback();

        // After an error is reported, the method returns without refreshing the row.
        Util.Erros.Processar_Erro(erro, null);
        return;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();
      }

      // Repaints the row so the "Quando" column shows the condition text again with the new E or
      // OU operator.
      this.gridView_Regras.RefreshRow(e.RowHandle);
    }

    /// <summary>
    /// Creates a rule step by step: checks the creation permission, picks an attribute, checks that
    /// an earlier attribute exists, then collects either a number or an action and a value. It
    /// inserts the rule with its audit event, opens the conditions dialog for the new rule and
    /// finally reloads the grid focused on it. Cancelling any dialog, or any failed load, ends the
    /// method before anything is written.
    /// </summary>
    private void Adicionar()
    {
      clsRestricoes restricoes = new clsRestricoes();
      restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_GERADOR_MANTER_POKAYOKE");
      if (!restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
        return;

      BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios formularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();

      DataTable atributos = this.Carregar_Atributos();
      // Null means the load failed and has already been reported. An empty table instead gets the
      // warning below.
      if (atributos == null) return;

      if (atributos.Rows.Count == 0)
      {
        Util.Mensagem.Exibir_Aviso("Este gerador não possui atributos configurados.", this);
        return;
      }

      CALTARIX.Dicionario atributo;
      if (!formularios.CALTARIX_Exibir_Janela_ComboBoxEdit(
        "Nova Regra - Atributo",
        "Escolha o atributo cuja lista de opções esta regra vai alterar.",
        true, atributos, "gratr_id", "gratr_descricao", out atributo, false))
        return;

      int gratr_id = Convert.ToInt32(atributo.Chave);
      // gratr_id is an int, so the filter expression is always a plain number comparison.
      DataRow[] linhas = atributos.Select(string.Format("gratr_id = {0}", gratr_id));
      if (linhas.Length == 0) return;

      int gratr_ordem = Convert.ToInt32(linhas[0]["gratr_ordem"]);
      int gratr_tipo_valor = Convert.ToInt32(linhas[0]["gratr_tipo_valor"]);

      // The conditions are tested against earlier answers, so a rule on an attribute with nothing
      // before it could never apply. It is refused here, before any value is asked for.
      if (!this.Existe_Atributo_Anterior(gratr_ordem))
      {
        Util.Mensagem.Exibir_Aviso(
          "Este é o primeiro atributo perguntado no gerador, ou não há atributo anterior de Lista de Opções ou Lista de Produtos.\r\n\r\n" +
          "Como a condição é testada contra o que o usuário já respondeu, uma regra neste atributo nunca seria aplicada.",
          this);
        return;
      }

      eRegra_Tipo regra_tipo;
      int gratv_id = int.MinValue;
      decimal valor_numerico = default(decimal);
      string atributo_descricao = atributo.Descricao;
      string valor_descricao = string.Empty;
      string acao = string.Empty;

      // A gratr_tipo_valor of 1 leads to a Numero_Imposto rule that asks only for a number. Every
      // other value takes the list path, which asks for an action and a value.
      if (gratr_tipo_valor == 1)
      {
        regra_tipo = eRegra_Tipo.Numero_Imposto;
        if (!formularios.CALTARIX_Exibir_Janela_Numero("Nova Regra - Valor Imposto", ref valor_numerico, true, true))
          return;
      }
      else
      {
        CALTARIX.Dicionario acao_escolhida;
        if (!formularios.CALTARIX_Exibir_Janela_ComboBoxEdit(
          "Nova Regra - Ação",
          "O que a regra faz com o valor escolhido, quando as condições forem atendidas?",
          true, new string[] { myAcao_Permitir, myAcao_Bloquear }, out acao_escolhida, false))
          return;

        // The chosen key is the action text itself, so it can be compared with the constants
        // directly.
        regra_tipo = acao_escolhida.Chave == myAcao_Bloquear ? eRegra_Tipo.Valor_Bloqueado : eRegra_Tipo.Valor_Permitido;
        acao = acao_escolhida.Chave;

        DataTable valores = this.Carregar_Valores(gratr_id);
        if (valores == null) return;

        if (valores.Rows.Count == 0)
        {
          Util.Mensagem.Exibir_Aviso("Este atributo não possui valores ativos cadastrados.", this);
          return;
        }

        CALTARIX.Dicionario valor;
        if (!formularios.CALTARIX_Exibir_Janela_ComboBoxEdit(
          "Nova Regra - Valor",
          "Escolha o valor ao qual a regra se aplica.",
          true, valores, "gratv_id", "gratv_descricao", out valor, false))
          return;

        gratv_id = Convert.ToInt32(valor.Chave);
        valor_descricao = valor.Descricao;
      }

      int regra_id = int.MinValue;
      CALTARIX.ConexaoSqlClient conexao = null;
      bool transacionou = false;

      try
      {
        Util.Trabalho.Iniciar(true);

        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Inserir_Regra");
        // The new rule's id comes back through the @chave return parameter and is read from
        // Retorno_Valor after the procedure runs.
        sp.Adicionar_Parametro_Retorno("@chave", System.Data.SqlDbType.Int);
        sp.Adicionar_Parametro("@regra_tipo", System.Data.SqlDbType.Int, (int)regra_tipo, false);

        // A number rule sends the attribute and the number, while a list rule sends only the
        // chosen value's id. So the parameters sent depend on regra_tipo.
        if (regra_tipo == eRegra_Tipo.Numero_Imposto)
        {
          sp.Adicionar_Parametro("@gratr_id", System.Data.SqlDbType.Int, gratr_id, false);
          sp.Adicionar_Parametro("@valor_numerico", System.Data.SqlDbType.Decimal, valor_numerico, false);
        }
        else
        {
          sp.Adicionar_Parametro("@gratv_id", System.Data.SqlDbType.Int, gratv_id, false);
        }

        conexao.Transacao_Begin();
        transacionou = true;

        conexao.Executar_Stored_Procedure(sp);
        regra_id = Convert.ToInt32(sp.Retorno_Valor);

        // The audit record is written on the same connection and inside the same transaction as
        // the insert, so the rule and its event commit or roll back as one unit.
        Util.Seguranca.Registrar_Evento(
          conexao,
          eEventos.Gerador_PokaYoke_Regra_Criada,
          this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
          atributo_descricao,
          Convert.ToString(regra_id),
          regra_tipo == eRegra_Tipo.Numero_Imposto
            ? string.Format("Criação de regra de Poka-Yoke: no atributo [{0}], impõe o valor {1}.", atributo_descricao, valor_numerico)
            : "Criação de regra de Poka-Yoke: no atributo [" + atributo_descricao + "], " + acao.ToLower() + " o valor [" + valor_descricao + "].",
          null,
          new KeyValuePair<string, string>[]
          {
            new KeyValuePair<string, string>("gerad_id", Convert.ToString(this.myGerad_id)),
            new KeyValuePair<string, string>("regra_tipo", Convert.ToString((int)regra_tipo)),
            new KeyValuePair<string, string>("regra_id", Convert.ToString(regra_id)),
            new KeyValuePair<string, string>("gratr_id", Convert.ToString(gratr_id)),
            new KeyValuePair<string, string>("atributo", atributo_descricao),
            new KeyValuePair<string, string>("acao", regra_tipo == eRegra_Tipo.Numero_Imposto ? "Impõe número" : acao),
            new KeyValuePair<string, string>("valor", regra_tipo == eRegra_Tipo.Numero_Imposto ? Convert.ToString(valor_numerico) : valor_descricao)
          });

        conexao.Transacao_Commit(false);
        transacionou = false;
      }
      catch (Exception erro)
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open && transacionou)
          conexao.Transacao_Rollback();

        Util.Erros.Processar_Erro(erro, null);
        return;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();

        // Descansar sits in finally, so the wait state begun by Iniciar always ends, even after an
        // error.
        Util.Trabalho.Descansar();
      }

      // Opens the conditions dialog on the rule just committed. Its result is ignored here, and
      // the grid is reloaded and focused on the new rule either way.
      this.Exibir_Condicoes(gratr_ordem, (int)regra_tipo, regra_id);
      this.Atualizar_Grid((int)regra_tipo, regra_id);
    }

    /// <summary>
    /// Opens the conditions dialog for the focused rule after checking the edit permission. The
    /// grid is reloaded and refocused only when the dialog returns OK.
    /// </summary>
    private void Editar_Condicoes()
    {
      if (this.gridView_Regras.FocusedRowHandle < 0) return;

      clsRestricoes restricoes = new clsRestricoes();
      restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_POKAYOKE");
      if (!restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
        return;

      int gratr_ordem = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("gratr_ordem"));
      int regra_tipo = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("regra_tipo"));
      int regra_id = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("regra_id"));

      if (!this.Exibir_Condicoes(gratr_ordem, regra_tipo, regra_id)) return;

      this.Atualizar_Grid(regra_tipo, regra_id);
    }

    /// <summary>
    /// Opens the conditions form as a modal dialog for the given generator, attribute order and
    /// rule. It returns true only for DialogResult.OK.
    /// </summary>
    private bool Exibir_Condicoes(int iGratr_ordem, int iRegra_Tipo, int iRegra_ID)
    {
      frmGerador_PokaYoke_Condicoes frm = new frmGerador_PokaYoke_Condicoes(this.myGerad_id, iGratr_ordem, iRegra_Tipo, iRegra_ID);
      return frm.ShowDialog() == DialogResult.OK;
    }

    /// <summary>
    /// Deletes the focused rule after the deletion permission and a yes/no confirmation. Because
    /// the rule is gone afterwards, the reload does not try to refocus it.
    /// </summary>
    private void Excluir()
    {
      if (this.gridView_Regras.FocusedRowHandle < 0) return;

      clsRestricoes restricoes = new clsRestricoes();
      restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Exclusao, "DRTV_GERADOR_MANTER_POKAYOKE");
      if (!restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
        return;

      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao(this) != DialogResult.Yes) return;

      int regra_tipo = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("regra_tipo"));
      int regra_id = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("regra_id"));
      // Built from the grid row before the procedure runs, so the audit text records the rule as
      // it was.
      string descricao = this.Montar_Descricao_Regra(this.gridView_Regras.FocusedRowHandle);

      CALTARIX.ConexaoSqlClient conexao = null;
      bool transacionou = false;

      try
      {
        Util.Trabalho.Iniciar(true);

        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Excluir_Regra");
        sp.Adicionar_Parametro("@regra_tipo", System.Data.SqlDbType.Int, regra_tipo, false);
        sp.Adicionar_Parametro("@regra_id", System.Data.SqlDbType.Int, regra_id, false);

        conexao.Transacao_Begin();
        transacionou = true;

        conexao.Executar_Stored_Procedure(sp);

        Util.Seguranca.Registrar_Evento(
          conexao,
          eEventos.Gerador_PokaYoke_Regra_Excluida,
          this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
          Convert.ToString(this.gridView_Regras.GetFocusedRowCellValue("gratr_apelido")).Trim(),
          Convert.ToString(regra_id),
          "Exclusão de regra de Poka-Yoke e das condições dela: " + descricao,
          null,
          new KeyValuePair<string, string>[]
          {
            new KeyValuePair<string, string>("gerad_id", Convert.ToString(this.myGerad_id)),
            new KeyValuePair<string, string>("regra_tipo", Convert.ToString(regra_tipo)),
            new KeyValuePair<string, string>("regra_id", Convert.ToString(regra_id)),
            new KeyValuePair<string, string>("regra", descricao)
          });

        conexao.Transacao_Commit(false);
        transacionou = false;
      }
      catch (Exception erro)
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open && transacionou)
          conexao.Transacao_Rollback();

        Util.Erros.Processar_Erro(erro, null);
        return;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();

        Util.Trabalho.Descansar();
      }

      this.Atualizar_Grid();
    }

    private void Alternar_Inativacao()
    {
      if (this.gridView_Regras.FocusedRowHandle < 0) return;

      clsRestricoes restricoes = new clsRestricoes();
      restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_MANTER_POKAYOKE");
      if (!restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
        return;

      int regra_tipo = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("regra_tipo"));
      int regra_id = Convert.ToInt32(this.gridView_Regras.GetFocusedRowCellValue("regra_id"));
      bool inativada = this.Esta_Inativada(this.gridView_Regras.FocusedRowHandle);
      string atributo = Convert.ToString(this.gridView_Regras.GetFocusedRowCellValue("gratr_apelido")).Trim();

      string pergunta;
      if (inativada)
        pergunta = "Deseja reativar esta regra do atributo \"" + atributo + "\", voltando a aplicá-la nas próximas gerações?";
      else
        pergunta = "Deseja inativar esta regra do atributo \"" + atributo + "\"? Ela deixa de ser aplicada nas próximas gerações, e a configuração dela é preservada.";

      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(pergunta, this) != DialogResult.Yes) return;

      // The description is built only after the user confirms, and before the write, so it
      // reflects the rule's state before the change.
      string descricao = this.Montar_Descricao_Regra(this.gridView_Regras.FocusedRowHandle);

      CALTARIX.ConexaoSqlClient conexao = null;
      bool transacionou = false;

      try
      {
        Util.Trabalho.Iniciar(true);

        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Alterar_Inativacao");
        sp.Adicionar_Parametro("@regra_tipo", System.Data.SqlDbType.Int, regra_tipo, false);
        sp.Adicionar_Parametro("@regra_id", System.Data.SqlDbType.Int, regra_id, false);
        // True asks to inactivate an active rule; false asks to reactivate an inactive one.
        sp.Adicionar_Parametro("@inativar", System.Data.SqlDbType.Bit, !inativada, false);

        conexao.Transacao_Begin();
        transacionou = true;

        conexao.Executar_Stored_Procedure(sp);

        Util.Seguranca.Registrar_Evento(
          conexao,
          !inativada ? eEventos.Gerador_PokaYoke_Regra_Inativada : eEventos.Gerador_PokaYoke_Regra_Reativada,
          this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
          atributo,
          Convert.ToString(regra_id),
          !inativada
            ? "Inativação de regra de Poka-Yoke: deixa de ser aplicada. Regra: " + descricao
            : "Reativação de regra de Poka-Yoke: volta a ser aplicada. Regra: " + descricao,
          null,
          new KeyValuePair<string, string>[]
          {
            new KeyValuePair<string, string>("gerad_id", Convert.ToString(this.myGerad_id)),
            new KeyValuePair<string, string>("regra_tipo", Convert.ToString(regra_tipo)),
            new KeyValuePair<string, string>("regra_id", Convert.ToString(regra_id)),
            new KeyValuePair<string, string>("regra", descricao)
          });

        conexao.Transacao_Commit(false);
        transacionou = false;
      }
      catch (Exception erro)
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open && transacionou)
          conexao.Transacao_Rollback();

        Util.Erros.Processar_Erro(erro, null);
        return;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();

        Util.Trabalho.Descansar();
      }

      this.Atualizar_Grid(regra_tipo, regra_id);
    }

    /// <summary>
    /// Uses a separate permission key from the rule actions. The wait state covers only building
    /// the editor object, and the editing call itself runs after Descansar.
    /// </summary>
    private void Editar_Procedure(string sStored_Procedure)
    {
      clsRestricoes restricoes = new clsRestricoes();
      restricoes.Adicionar(clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_GERADOR_ALTERAR_PROCEDURE_POKAYOKE");
      if (!restricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()", "", null))
        return;

      Util.Trabalho.Iniciar(true);
      BriveVan.Componentes.CALTARIXStoredProcedure.CALTARIXStoredProcedure editor = new BriveVan.Componentes.CALTARIXStoredProcedure.CALTARIXStoredProcedure();
      Util.Trabalho.Descansar();

      editor.CALTARIX_Editar_Stored_Procedure(sStored_Procedure);
    }

    /// <summary>
    /// Returns the first table of attributes for the generator, or null after reporting an error.
    /// Callers treat null as already reported and an empty table as a separate case.
    /// </summary>
    private DataTable Carregar_Atributos()
    {
      CALTARIX.ConexaoSqlClient conexao = null;

      try
      {
        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Carregar_Atributos");
        sp.Adicionar_Parametro("@gerad_id", System.Data.SqlDbType.Int, this.myGerad_id, false);

        conexao.Carregar_Stored_Procedure(sp);

        return sp.Retorno_DataSet.Tables[0];
      }
      catch (Exception erro)
      {
        Util.Erros.Processar_Erro(erro, null);
        return null;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();
      }
    }

    /// <summary>
    /// Returns the first table of values for one attribute, or null after reporting an error,
    /// following the same contract as Carregar_Atributos.
    /// </summary>
    private DataTable Carregar_Valores(int iGratr_id)
    {
      CALTARIX.ConexaoSqlClient conexao = null;

      try
      {
        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Carregar_Valores");
        sp.Adicionar_Parametro("@gratr_id", System.Data.SqlDbType.Int, iGratr_id, false);

        conexao.Carregar_Stored_Procedure(sp);

        return sp.Retorno_DataSet.Tables[0];
      }
      catch (Exception erro)
      {
        Util.Erros.Processar_Erro(erro, null);
        return null;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();
      }
    }

    /// <summary>
    /// Returns true when the available-conditions procedure returns at least one row for an
    /// attribute of the given order. Errors are reported and return false, which Adicionar treats
    /// the same as having no earlier attribute.
    /// </summary>
    private bool Existe_Atributo_Anterior(int iGratr_ordem)
    {
      CALTARIX.ConexaoSqlClient conexao = null;

      try
      {
        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        CALTARIX.Stored_Procedure sp = new CALTARIX.Stored_Procedure("sp_frmGerador_PokaYoke_Carregar_Condicoes_Disponiveis");
        sp.Adicionar_Parametro("@gerad_id", System.Data.SqlDbType.Int, this.myGerad_id, false);
        sp.Adicionar_Parametro("@gratr_ordem", System.Data.SqlDbType.Int, iGratr_ordem, false);

        conexao.Carregar_Stored_Procedure(sp);

        return sp.Retorno_DataSet.Tables[0].Rows.Count > 0;
      }
      catch (Exception erro)
      {
        Util.Erros.Processar_Erro(erro, null);
        return false;
      }
      finally
      {
        if (conexao != null && conexao.Estado_Conexao == System.Data.ConnectionState.Open)
          conexao.Fechar();
      }
    }

    /// <summary>
    /// A rule counts as inactive exactly when regra_data_inativacao holds a value. Negative handles
    /// count as active.
    /// </summary>
    private bool Esta_Inativada(int iRow_Handle)
    {
      if (iRow_Handle < 0) return false;

      object data_inativacao = this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_data_inativacao");
      return data_inativacao != null && data_inativacao != DBNull.Value;
    }

    /// <summary>
    /// Builds the readable rule text used in the audit records. For example, attribute "A", action
    /// "Só permite", target "V" and conditions "C1 %SEPARADOR% C2" with exigir_todas true give "no
    /// atributo [A], só permite [V] quando C1 E C2".
    /// </summary>
    private string Montar_Descricao_Regra(int iRow_Handle)
    {
      if (iRow_Handle < 0) return string.Empty;

      string atributo = Convert.ToString(this.gridView_Regras.GetRowCellValue(iRow_Handle, "gratr_apelido")).Trim();
      string acao = Convert.ToString(this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_acao")).Trim();
      string alvo = Convert.ToString(this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_alvo")).Trim();
      string condicoes = Convert.ToString(this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_condicoes"));

      object valor_exigir_todas = this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_exigir_todas");
      // Null or DBNull counts as false, so such rules join their conditions with OU, as the grid
      // does.
      bool exigir_todas = valor_exigir_todas != null && valor_exigir_todas != DBNull.Value && Convert.ToBoolean(valor_exigir_todas);

      if (CALTARIX.Extensions.Extensoes.IsNullOrWhiteSpace(condicoes))
        condicoes = myTexto_Sem_Condicao;
      else
        condicoes = condicoes.Replace(mySeparador_Condicoes, exigir_todas ? "E" : "OU");

      return "no atributo [" + atributo + "], " + acao.ToLower() + " [" + alvo + "] quando " + condicoes;
    }

    /// <summary>
    /// Reads regra_qtde_condicoes for a row handle. Negative handles, null and DBNull all give 0,
    /// which RowCellStyle shows as the red no-condition case.
    /// </summary>
    private int Contar_Condicoes(int iRow_Handle)
    {
      if (iRow_Handle < 0) return 0;

      object quantidade = this.gridView_Regras.GetRowCellValue(iRow_Handle, "regra_qtde_condicoes");
      if (quantidade == null || quantidade == DBNull.Value) return 0;

      return Convert.ToInt32(quantidade);
    }

    /// <summary>
    /// Reads straight from the bound DataTable, because the display-text event passes a data-source
    /// index rather than a row handle. A non-DataTable source, an index out of range, null or
    /// DBNull all give false, which displays as OU.
    /// </summary>
    private bool Exigir_Todas_Na_Origem(int iIndice_Origem)
    {
      DataTable tabela = this.gridControl_Regras.DataSource as DataTable;
      if (tabela == null || iIndice_Origem < 0 || iIndice_Origem >= tabela.Rows.Count) return false;

      object valor = tabela.Rows[iIndice_Origem]["regra_exigir_todas"];
      return valor != null && valor != DBNull.Value && Convert.ToBoolean(valor);
    }
  }
}
