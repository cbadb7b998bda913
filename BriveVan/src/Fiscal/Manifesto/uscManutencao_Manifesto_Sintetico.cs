/*
 * Lists received fiscal documents for one branch in a grid and runs actions on them from a ribbon.
 * The host calls Carregar to set up the grid, filters and branch list, and calls Criar_Ribbon to
 * build the buttons. Gerenciar_Ribbon then finds those buttons by name and enables them from the
 * grid selection whenever focus, selection or data changes. Atualizar_Grid reloads the rows from a
 * stored procedure filtered by emission period and branch, and most actions call it again when
 * they finish. The verification buttons and the NSU search run business objects on a short-lived
 * database connection and turn known rejections into messages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using BriveVan.Componentes.Extensoes;
using CALTARIX.Resources;
using BriveVan.Componentes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using BriveVan.Objetos.Fiscal.Manifesto_Documentos;
using DevExpress.XtraEditors.Controls;
using BriveVan.Componentes.CALTARIXFormularios.Genericos;
using CALTARIX.Exceptions.DFe;

namespace BriveVan.Fiscal.Manifesto
{
  /// <summary>
  /// ToolboxItem(false) hides the control from the designer toolbox. Carregar does not call
  /// Atualizar_Grid itself, so rows appear only when the branch editor's value changes or the
  /// filter panel asks for a refresh.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  public class uscManutencao_Manifesto_Sintetico : UserControl
  {
    #region Attributes
    private const string sCnt_Chave_Caminho = "CAT_Caminho";

    DataSet dataSet_Todos = new DataSet();
    /// <summary>
    /// Set only by Criar_Ribbon and read only by Gerenciar_Ribbon.
    /// </summary>
    RibbonControl myRibbonControl;

    /// <summary>
    /// Guards Carregar so that the handlers attached in Inicializar_Componentes are subscribed
    /// once. A second subscription would reload the grid twice for each change of branch.
    /// </summary>
    bool myCarregado = false;

    /// <summary>
    /// Saved grid layouts are loaded by this GUID together with the logged-in user.
    /// </summary>
    private const string myGrid_Layout_ID = "FE576DE6-A9C6-422A-A61B-718EE039D7F5";
    #endregion

    #region Constructor
    /// <summary>
    /// Only handlers that must exist from construction are attached here. The rest wait for
    /// Inicializar_Componentes.
    /// </summary>
    public uscManutencao_Manifesto_Sintetico()
    {
      // Must run first, because the subscriptions below reach into controls that
      // InitializeComponent creates.
      InitializeComponent();
      // The filter panel's refresh and clear actions are routed to this control. Any change to
      // focus or selection re-evaluates which ribbon buttons are enabled.
      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
      caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
      this.gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
      this.gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
    }
    #endregion

    #region Filtragem
    /// <summary>
    /// DateTime.Now carries the time of day, so the range runs from the same clock time 30 days ago
    /// up to now, not from midnight. The branch is not reset here and the grid is not reloaded.
    /// </summary>
    private void Limpar_Filtros()
    {
      // The default period is the last 30 days, counted back from the current time.
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-30);
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now; 
    }
    #endregion

    #region Inicializar_Componentes
    /// <summary>
    /// Called only from Carregar, which limits it to one successful run. It configures the options
    /// panel, the grid's look and the branch list, then sets the ribbon state and the default
    /// period.
    /// </summary>
    private void Inicializar_Componentes()
    {
      this.repositoryItemButtonEdit_Copia_Chave_Acesso.ButtonClick += RepositoryItemButtonEdit_Copia_Chave_Acesso_ButtonClick;
      // The branch editor is what reloads the rows: every change of branch runs Atualizar_Grid
      // with the new branch ID.
      this.caltarixFiltro_Filial_searchLookUpEdit1.CALTARIX_Controle_SearchLookUpEdit.EditValueChanged += CALTARIX_Controle_SearchLookUpEdit_EditValueChanged;

      // The options panel acts on this grid. Columns, expand, collapse, export and print are
      // shown, while mark, unmark, edit and process are hidden.
      this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
      this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

      // Linking the filter panel ties the options panel to the same container whose refresh and
      // clear events the constructor routes to this control.
      this.caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
      this.caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(System.Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

      ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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
        Exibir_Checkbox_Selecao = true,
        Exibir_Foco_Na_Selecao = true,
        Exibir_Painel_Busca = true
      };
      // Applies the settings above, including the auto-filter row, zebra rows, checkbox selection
      // and the search panel. The footer enabled here is where the Total column's currency sum
      // appears.
      ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Sintetico, objAtributos);

      // The grid is marked editable, but only the copy-key column takes input, so its button can
      // be clicked while the data stays read-only.
      ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Sintetico, new string[] { "Copiar_Chave" });

      CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      this.caltarixFiltro_Filial_searchLookUpEdit1.CALTARIX_Carregar(objCon);
      // The filter starts on the user's current branch, so the first load covers only that branch.
      this.caltarixFiltro_Filial_searchLookUpEdit1.Filial = Util.Logon.Filial_Atual;
      this.caltarixFiltro_Filial_searchLookUpEdit1.CALTARIX_Permitir_Opcao_Todos = false;
      // The connection is needed only to fill the branch list and is closed straight after.
      objCon.Fechar();

      // Both calls run before any rows are loaded. If the ribbon already exists, every
      // selection-dependent button therefore ends up disabled.
      Gerenciar_Ribbon();
      Limpar_Filtros();
    }

    /// <summary>
    /// Reloads with no row to focus again afterwards.
    /// </summary>
    private void CALTARIX_Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
      Atualizar_Grid();
    }

    /// <summary>
    /// Copies the access key (manif_chNFe, the "Chave de Acesso" column) of the focused row to the
    /// Windows clipboard as plain text.
    /// </summary>
    private void RepositoryItemButtonEdit_Copia_Chave_Acesso_ButtonClick(object sender, ButtonPressedEventArgs e)
    {
      // A click on the cell button focuses that row first, so the key comes from the row the user
      // clicked.
      var strValue = this.gridView_Sintetico.GetRowCellValue(this.gridView_Sintetico.FocusedRowHandle,"manif_chNFe").ToString();

      Clipboard.SetText(strValue);
    }
    #endregion

    #region Carregar
    /// <summary>
    /// Setup runs only once, however often the screen is loaded. The flag is set after setup, so if
    /// setup throws, the next call tries again.
    /// </summary>
    public void Carregar()
    {
      if (!myCarregado) Inicializar_Componentes();
      myCarregado = true;
    }
    #endregion

    #region Atualizar_Grid
    /// <summary>
    /// Reloads without restoring focus. The empty ID makes the overload skip its matching loop.
    /// </summary>
    private void Atualizar_Grid()
    {
      Atualizar_Grid(string.Empty);
    }

    /// <summary>
    /// Runs the grid procedure with the period and branch filters and replaces the grid's data
    /// source with the first returned table. It can then focus the row whose manif_id matches
    /// sID_Item_Selecionado, and finally updates the ribbon. The connection and busy indicator are
    /// released in finally, even if the query throws.
    /// </summary>
    private void Atualizar_Grid(string sID_Item_Selecionado)
    {
      Util.Trabalho.Iniciar(true);
      CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
      try
      {
      CALTARIX.Stored_Procedure objQuery = new CALTARIX.Stored_Procedure("sp_uscManutencao_Manifesto_Documentos_Sintetico_Atualizar_Grid");

      // When the period is not filled in, both dates are sent as DBNull, so the procedure receives
      // no date limits.
      if (this.caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
      {
        objQuery.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial);
        objQuery.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, this.caltarixPeriodo_Emissao.CALTARIX_Data_Final);
      }
      else
      {
        objQuery.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
        objQuery.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
      }

      // The branch filter always has a value, because the "all" option is turned off when the
      // filter is set up.
      objQuery.Adicionar_Parametro("@manif_site", SqlDbType.VarChar, this.caltarixFiltro_Filial_searchLookUpEdit1.Filial.ID);

      objCon.Carregar_Stored_Procedure(objQuery);
      // Only the first result table is shown. A new DataTable rebuilds the rows, so row handles
      // taken before the reload no longer point to the same records.
      this.gridControl_Sintetico.DataSource = objQuery.Retorno_DataSet.Tables[0];

      //Corrigir seleção registro
      if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
      {
        // Focus is restored by matching manif_id without regard to case. If the ID is not found,
        // the grid keeps its default focus.
        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
        {
          // Both sides are converted to text and upper-cased. For example, a stored ID of "ab12"
          // matches a requested "AB12".
          if (this.gridView_Sintetico.GetRowCellValue(i, "manif_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
          {
            this.gridView_Sintetico.FocusedRowHandle = i;
            // The first match wins, and later rows are not checked.
            break;
          }
        }
      }

      // A new data source changes the selection, so the ribbon state is recomputed.
      Gerenciar_Ribbon();
      }
      finally
      {
        // The connection is closed only if it is still open, so no assumption is made about its
        // state after a failed call.
        if (objCon.Estado_Conexao == System.Data.ConnectionState.Open) objCon.Fechar();
        Util.Trabalho.Descansar();
      }
    }
    #endregion

    #region Gerenciar_Ribbon
    /// <summary>
    /// Recomputes the Enabled state of four ribbon items from the selected rows: the send button,
    /// the Editar submenu, Abrir Local and Detalhar. Verificar, Novo Registro and the other buttons
    /// are never touched here.
    /// </summary>
    private void Gerenciar_Ribbon()
    {
      try
      {
        // Buttons are found by the names given in Criar_Ribbon, so renaming one there means
        // changing it here too. Until Criar_Ribbon has set myRibbonControl, or if any button is
        // missing, the catch leaves the buttons as they were.
        List<string> lstIDSel = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "manif_id", false);
        // Works out once whether the selection is NF-e only, and both the send rule and the edit
        // rule below use that result.
        bool blnSelectionSoNfe = this._Selecao_Somente_Tipo(eTipo_Documento.NFe);
        BarButtonItem objBotao_Gerar_XML_Envio_De_Manisfesto = ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Gerar_XML_Envio_De_Manisfesto", false);
        BarSubItem objItem_Editar = ExtRibbonControl.CALTARIX_FindBarSubItemByName(myRibbonControl, "barSubItem_Editar", false);
        BarButtonItem objBotao_Abrir_Local = ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Abrir_Local", false);
        BarButtonItem objBotao_Manifestacao_Detalhe = ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Manifestacao_Detalhe", false);

        // Sending a manifestation needs at least one selected row, and every selected row must be
        // an NF-e. Editing needs exactly one NF-e row. Open location and details need exactly one
        // row of any type.
        objBotao_Gerar_XML_Envio_De_Manisfesto.Enabled = (lstIDSel.Count >= 1 && blnSelectionSoNfe);
        // For example, with two NF-e rows selected the count is 2, so sending is enabled while
        // Editar, Abrir Local and Detalhar are disabled. With one CT-e row selected, only Abrir
        // Local and Detalhar are enabled.
        objItem_Editar.Enabled = (lstIDSel.Count == 1 && blnSelectionSoNfe);
        objBotao_Abrir_Local.Enabled = (lstIDSel.Count == 1);
        objBotao_Manifestacao_Detalhe.Enabled = (lstIDSel.Count == 1);
      }
      catch { }
    }

    /// <summary>
    /// Returns false when nothing is selected, so an empty selection never counts as "only NF-e".
    /// The comparison uses the database code of the type, not its display text.
    /// </summary>
    private bool _Selecao_Somente_Tipo(eTipo_Documento eTipo)
    {
      // Collects the type code of each selected row. Para_Banco gives the code that the grid holds
      // for the requested type.
      var tipos = ExtGridView.CALTARIX_Pegar_Chaves(this.gridView_Sintetico, "manif_tipo_documento", false);
      var sTipo = clsManifesto_Documentos_Tipo.Para_Banco(eTipo);
      // The Count check is needed because Enumerable.All returns true for an empty sequence.
      // Selected codes NFe, NFe, NFe give true, and adding one CT-e row gives false.
      return tipos.Count > 0 && tipos.All(s => s == sTipo);
    }
    #endregion

    #region Criar_Ribbon
    /// <summary>
    /// Builds five groups on the given page (NF-e, CT-e, NFS-e, Documento and Fechar) and wires
    /// each button's click. The button names passed here are the keys that Gerenciar_Ribbon
    /// searches for.
    /// </summary>
    public void Criar_Ribbon(RibbonPage objRibbonPage)
    {
      // The ribbon is kept so that Gerenciar_Ribbon can find buttons by name later.
      myRibbonControl = objRibbonPage.Ribbon;

      RibbonPageGroup objRibbonPageGroup_NFe = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "NF-e", "ribbonPageGroup_NFe");
      objRibbonPageGroup_NFe.Tag = "##";

      // The three Verificar buttons share _Verificar_ItemClick and differ only in the document
      // type they pass.
      BarButtonItem objBotao_Verificar_NFe = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Verificar NF-e", "barButtonItem_Verificar_NFe", Icones_16.Processar_2, Icones_32.Processar_2, null, true, false);
      objBotao_Verificar_NFe.ItemClick += (s, ev) => _Verificar_ItemClick(eTipo_Documento.NFe);

      BarButtonItem objBotao_Gerar_XML_Envio_De_Manisfesto = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Enviar Manifestação", "barButtonItem_Gerar_XML_Envio_De_Manisfesto", Icones_16.Invoice_1, Icones_32.Invoice_1, null, true, false);
      objBotao_Gerar_XML_Envio_De_Manisfesto.ItemClick += ObjBotao_Gerar_XML_Envio_De_Manisfesto_ItemClick;

      BarButtonItem objBotao_Manifestacao_Registro_Novo = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Novo Registro", "barButtonItem_Manifestacao_Registro_Novo", Icones_16.Detalhar, Icones_32.Novo, null, true, false);
      objBotao_Manifestacao_Registro_Novo.ItemClick += ObjBotao_Manifestacao_Registro_Novo_ItemClick;

      BarButtonItem objBotao_Manifestacao_Inlcuir_Registro_NFe = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Incluir Registro para Retirada da NF-e da Pré-Entrada", "barButtonItem_Manifestacao_Inlcuir_Registro_NFe", Icones_16.Adicionar, Icones_32.Adicionar, null, true, false);
      objBotao_Manifestacao_Inlcuir_Registro_NFe.ItemClick += ObjBotao_Manifestacao_Inlcuir_Registro_NFe_ItemClick;

      BarButtonItem objBotao_Manifestacao_Pesquisa_NSU_Especifico = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Pesquisar NSU Especifico", "barButtonItem_Manifestacao_Pesquisar_NSU_Especifico", Icones_16.Processar_2, Icones_32.Processar_2, null, true, false);
      objBotao_Manifestacao_Pesquisa_NSU_Especifico.ItemClick += ObjBotao_Manifestacao_Pesquisa_NSU_Especifico_ItemClick;

      // Disabling this submenu in Gerenciar_Ribbon blocks both manual situation changes at once,
      // so they need exactly one NF-e row.
      BarSubItem objBotao_Editar = ExtRibbonPageGroup.CALTARIX_Criar_BarSubItem(objRibbonPageGroup_NFe, "Editar", "barSubItem_Editar", Icones_16.Editar, Icones_32.Editar);

      BarButtonItem objBotao_Manifestacao_Alterar_Situacao = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Alterar Manualmente Situação do Evento", "barButtonItem_Manifestacao_Alterar_Situacao", Icones_16.Vazio, Icones_32.Vazio, null, false, false);
      objBotao_Manifestacao_Alterar_Situacao.ItemClick += ObjBotao_Manifestacao_Alterar_Situacao_ItemClick;

      BarButtonItem objBotao_Manifestacao_Alterar_Situacao_NFe = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFe, "Alterar Manualmente Situação da NF-e", "barButtonItem_Manifestacao_Alterar_Situacao_NFe", Icones_16.Vazio, Icones_32.Vazio, null, false, false);
      objBotao_Manifestacao_Alterar_Situacao_NFe.ItemClick += ObjBotao_Manifestacao_Alterar_Situacao_NFe_ItemClick;

      objBotao_Editar.AddItem(objBotao_Manifestacao_Alterar_Situacao);
      objBotao_Editar.AddItem(objBotao_Manifestacao_Alterar_Situacao_NFe);

      RibbonPageGroup objRibbonPageGroup_CTe = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "CT-e", "ribbonPageGroup_CTe");
      objRibbonPageGroup_CTe.Tag = "##";

      BarButtonItem objBotao_Verificar_CTe = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_CTe, "Verificar CT-e", "barButtonItem_Verificar_CTe", Icones_16.Processar_2, Icones_32.Processar_2, null, true, false);
      objBotao_Verificar_CTe.ItemClick += (s, ev) => _Verificar_ItemClick(eTipo_Documento.CTe);

      RibbonPageGroup objRibbonPageGroup_NFSe = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "NFS-e", "ribbonPageGroup_NFSe");
      objRibbonPageGroup_NFSe.Tag = "##";

      BarButtonItem objBotao_Verificar_NFSe = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_NFSe, "Verificar NFS-e", "barButtonItem_Verificar_NFSe", Icones_16.Processar_2, Icones_32.Processar_2, null, true, false);
      objBotao_Verificar_NFSe.ItemClick += (s, ev) => _Verificar_ItemClick(eTipo_Documento.NFSe);

      RibbonPageGroup objRibbonPageGroup_Documento = ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Documento", "ribbonPageGroup_Documento");
      objRibbonPageGroup_Documento.Tag = "##";

      BarButtonItem objBotao_Manifestacao_Detalhe = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Documento, "Detalhar", "barButtonItem_Manifestacao_Detalhe", Icones_16.Detalhar, Icones_32.Detalhar, null, true, false);
      objBotao_Manifestacao_Detalhe.ItemClick += ObjBotao_Manifestacao_Detalhe_ItemClick;

      BarButtonItem objBotao_Abrir_Local = ExtRibbonPageGroup.CALTARIX_Criar_Botao(objRibbonPageGroup_Documento, "Abrir Local", "barButtonItem_Abrir_Local", Icones_16.Pasta_1, Icones_32.Pasta_1, null, true, false);
      objBotao_Abrir_Local.ItemClick += ObjBotao_Abrir_Local_ItemClick;

      RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
      objRibbonPageGroup_Fechar.Tag = "##";

      BarButtonItem objBotao_Fechar = ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objRibbonPageGroup_Fechar, null, true, false);
      // The close button closes the form that hosts this control, not just the control.
      objBotao_Fechar.ItemClick += (e, s) => ParentForm.Close();
    }

    /// <summary>
    /// Opens the new-record dialog for the selected branch. The grid reloads only when the dialog
    /// returns OK; Cancel leaves the grid as it was.
    /// </summary>
    private void ObjBotao_Manifestacao_Registro_Novo_ItemClick(object sender, ItemClickEventArgs e)
    {
      frmManifesto_Registro_Novo frm = new frmManifesto_Registro_Novo();
      frm.ID_Filial = this.caltarixFiltro_Filial_searchLookUpEdit1.Filial.ID;
      if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
    }

    /// <summary>
    /// Asks for NSU numbers, queries each one for the selected branch, then reloads the grid and
    /// reports success. Cancelling the input dialog does nothing.
    /// </summary>
    private void ObjBotao_Manifestacao_Pesquisa_NSU_Especifico_ItemClick(object sender, ItemClickEventArgs e)
    {
      frmGenerico_TextEdit frm = new frmGenerico_TextEdit();
      if (frm.ShowDialog() == DialogResult.OK)
      {
        string strValue = frm.CALTARIX_Texto;
        // The "@NSU" missing-number search is refused here. Only explicit numbers are accepted.
        if (strValue.IndexOf("@NSU") != -1)
        {
          Util.Mensagem.Exibir_Aviso("A busca de NSU faltante (@NSU) está indisponível nesta tela, porque ainda não separa NF-e de CT-e e NFS-e. Informe os NSU de NF-e separados por \";\".");
        }
        else
        {
          // Input is split on ';'. Parts that are not whole numbers are skipped without a message.
          // For example, "12;abc;15" queries 12 and 15. Surrounding spaces on each part are also
          // tolerated by Int32.TryParse.
          string[] strValores = strValue.Trim().Split(new char[] { ';' });

          // Created before the try, so both the success path and the catch can close it.
          CALTARIX.ConexaoSqlClient objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

          try
          {
            // The busy indicator starts inside the try, so the catch is where it stops on failure.
            Util.Trabalho.Iniciar(true);
            BriveVan.Negocios.DFe.Manifesto.Manifesto_Documentos_NFe objNegocio = new BriveVan.Negocios.DFe.Manifesto.Manifesto_Documentos_NFe(Util.Sessao.Sessao_Atual, objCon);

            // The branch is loaded from the database once and reused for every NSU.
            Objetos.clsFilial objFilial = new Objetos.clsFilial(Util.Sessao.Sessao_Atual, objCon);
            objFilial.ID = this.caltarixFiltro_Filial_searchLookUpEdit1.Filial.ID;
            objFilial.Carregar();

            // Each NSU is queried in turn. An exception on one stops the rest, and the grid is not
            // refreshed for those already fetched.
            foreach (string strNSU in strValores)
            {
              int intNSU;
              if (Int32.TryParse(strNSU, out intNSU))
              {
                objNegocio.Verificar(objFilial, intNSU);
              }
            }

            // The reload runs only after every NSU has been queried without an exception, and
            // before the busy indicator stops.
            Atualizar_Grid();

            Util.Trabalho.Descansar();

            Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00045);
            objCon.Fechar();
          }
          catch (Exception ex)
          {
            // Cleanup comes first, so each branch below, including the early returns, leaves the
            // connection closed and the indicator stopped.
            objCon.Fechar();
            Util.Trabalho.Descansar();

            // These two rejections get a friendly message. Any other error goes to the general
            // handler.
            if (ex is RejeicaoNenhumDocumentoLocalizado_Exception)
            {
              Util.Mensagem.Exibir_Aviso("Nenhum documento localizado. Por favor, tente novamente em 1 hora.");
              return;
            }

            if (ex is RejeicaoConsumoIndevido_Exception)
            {
              Util.Mensagem.Exibir_Aviso("A SEFAZ bloqueou momentaneamente o acesso a esse serviço devido às muitas tentativas num curto período. Por favor, tente novamente em 1 hora. \r\n " + ex.Message.ToString());
              return;
            }

            Util.Erros.Processar_Erro(ex);
          }
        }
      }
    }

    /// <summary>
    /// Opens the dialog that adds a record, passing the selected branch. OK reloads the grid.
    /// </summary>
    private void ObjBotao_Manifestacao_Inlcuir_Registro_NFe_ItemClick(object sender, ItemClickEventArgs e)
    {
      frmManifesto_Registro frm = new frmManifesto_Registro();
      frm.ID_Filial = this.caltarixFiltro_Filial_searchLookUpEdit1.Filial.ID;
      if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
    }

    private void ObjBotao_Manifestacao_Alterar_Situacao_NFe_ItemClick(object sender, ItemClickEventArgs e)
    {
      // A negative handle means no data row is focused, for example in an empty grid, so the
      // dialog is not opened.
      if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
      
      frmManifesto_Situacao_NFe frm = new frmManifesto_Situacao_NFe();
      // The dialog is keyed by the focused row's manif_id, not by the checkbox selection.
      frm.ID = this.gridView_Sintetico.GetFocusedRowCellValue("manif_id").ToString();
      if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
    }

    /// <summary>
    /// Same flow as the NF-e situation change, but opens the event situation dialog.
    /// </summary>
    private void ObjBotao_Manifestacao_Alterar_Situacao_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

      frmManifesto_Situacao frm = new frmManifesto_Situacao();
      frm.ID = this.gridView_Sintetico.GetFocusedRowCellValue("manif_id").ToString();
      if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
    }

    /// <summary>
    /// Opens the detail view for the focused row. Gerenciar_Ribbon enables this button only when
    /// exactly one row is selected.
    /// </summary>
    private void ObjBotao_Manifestacao_Detalhe_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
      frmManifesto_Detalhe frm = new frmManifesto_Detalhe();
      frm.ID = this.gridView_Sintetico.GetFocusedRowCellValue("manif_id").ToString();
      // The stored type code is turned back into the enum so the detail form knows which document
      // kind it shows.
      frm.Tipo_Documento = clsManifesto_Documentos_Tipo.Do_Banco(this.gridView_Sintetico.GetFocusedRowCellValue("manif_tipo_documento").ToString());
      if (frm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
    }

    /// <summary>
    /// Passes the focused row's stored XML path to Abrir_Arquivo_Selecionado, which handles both
    /// local and repository paths.
    /// </summary>
    private void ObjBotao_Abrir_Local_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle < 0) return;
      var path = this.gridView_Sintetico.GetFocusedRowCellValue("manif_caminho_xml").ToString();
      Abrir_Arquivo_Selecionado(path);
    }

    /// <summary>
    /// Checks that every selected row is an NF-e and that all share the focused row's event type,
    /// then opens a send dialog. The dialogs do the sending, and OK reloads the grid.
    /// </summary>
    private void ObjBotao_Gerar_XML_Envio_De_Manisfesto_ItemClick(object sender, ItemClickEventArgs e)
    {
      if (this.gridView_Sintetico.FocusedRowHandle < 0) return;

      // This repeats the ribbon rule, because the button's enabled state is only refreshed on
      // focus and selection events.
      if (!_Selecao_Somente_Tipo(eTipo_Documento.NFe))
      {
        Util.Mensagem.Exibir_Aviso("A manifestação só pode ser enviada para NF-e. Selecione somente registros de NF-e.");
        return;
      }

      // Handles of the selected rows. Each one is read below by field name.
      int[] arrTotalSelecao = this.gridView_Sintetico.GetSelectedRows();

      string strTpEvento = string.Empty;
      // The focused row's event type is the reference. Every selected row must match it, and one
      // mismatch cancels the whole send before the form opens.
      string strTpEvento_Oficial = this.gridView_Sintetico.GetFocusedRowCellValue("tpEvento_Manifestacao").ToString();

      // With a selection, all rows go to the multi-record form. With no selection, only the
      // focused row is sent through the single-record form.
      if (arrTotalSelecao.Length > 0)
      {
        frmManifesto_Varios objForm = new frmManifesto_Varios();

        for (int i = 0; i < arrTotalSelecao.Length; i++)
        {
          // Tp_Evento is overwritten on each pass, so after a full loop it equals the focused
          // row's type. For example, with focused type X and rows X, X, Y, all three IDs are
          // added, the third row triggers the warning, and the form is never shown.
          strTpEvento = this.gridView_Sintetico.GetRowCellValue(arrTotalSelecao[i], "tpEvento_Manifestacao").ToString();
          objForm.ListID.Add(this.gridView_Sintetico.GetRowCellValue(arrTotalSelecao[i], "manif_id").ToString());
          objForm.Tp_Evento = strTpEvento;
          if (strTpEvento != strTpEvento_Oficial)
          {
            Util.Mensagem.Exibir_Aviso("Existem tipos de evento diferentes nos registros selecionados. Selecione somente tipos iguais!");
            return;
          }
        }
        // Shown only after every selected row has passed the event-type check.
        if (objForm.ShowDialog() == DialogResult.OK) Atualizar_Grid();
      }
      else
      {
        frmManifesto objForm = new frmManifesto();

        objForm.ID = this.gridView_Sintetico.GetFocusedRowCellValue("manif_id").ToString();
        objForm.Tp_Evento = this.gridView_Sintetico.GetFocusedRowCellValue("tpEvento_Manifestacao").ToString();

        if (objForm.ShowDialog() == DialogResult.OK)  Atualizar_Grid();
      }
    }
    #endregion
    #region Verificar

    // O evento trata a chamada da verificação NFE/CTe/NFSe e seus métodos.
    private void _Verificar_ItemClick(eTipo_Documento eTipo)
    {
      // The query is sent only after the user confirms. Answering anything other than No carries
      // on.
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00039) == DialogResult.No) return;

      // Display name of the type, used as the prefix of each message below.
      string str_Modelo = clsManifesto_Documentos_Tipo.Para_Exibicao(eTipo);
      // Stays false if an exception is caught. ex_Erro then decides the path, so a failed query
      // still reaches the grid refresh.
      bool bln_Consultado = false;
      DateTime dtmLiberado = DateTime.MinValue;
      Exception ex_Erro = null;
      // Null until it is created inside the try, so the finally block can tell whether there is a
      // connection to close.
      CALTARIX.ConexaoSqlClient objCon = null;

      Util.Trabalho.Iniciar(true);
      // Any exception is stored rather than shown. The connection is closed and the busy indicator
      // stopped in the finally block before any message box appears, so the database is never held
      // open while the user reads a message.
      try
      {
        objCon = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

        var _filial = new Objetos.clsFilial(Util.Sessao.Sessao_Atual, objCon);
        _filial.ID = this.caltarixFiltro_Filial_searchLookUpEdit1.Filial.ID;
        _filial.Carregar();

        var _verificacao = new BriveVan.Negocios.DFe.Manifesto.Manifesto_Documentos_Verificacao(Util.Sessao.Sessao_Atual, objCon);
        // A false result with no error means the service did not run the query. dtmLiberado then
        // holds the earliest time a new query is allowed.
        bln_Consultado = _verificacao.Verificar(_filial, eTipo, out dtmLiberado);
      }
      catch (Exception ex)
      {
        // Kept for the checks after finally; it is not rethrown.
        ex_Erro = ex;
      }
      finally
      {
        if (objCon != null && objCon.Estado_Conexao == System.Data.ConnectionState.Open) objCon.Fechar();
        Util.Trabalho.Descansar();
      }

      // This is the only path that returns without refreshing the grid, because nothing new could
      // have been stored.
      if (ex_Erro == null && !bln_Consultado)
      {
        // dtmLiberado is shown as day/month/year hour:minute.
        Util.Mensagem.Exibir_Aviso(string.Format("{0}: novas consultas liberadas a partir de {1:dd/MM/yyyy HH:mm}, por bloqueio anterior da SEFAZ ou por não haver documento novo.", str_Modelo, dtmLiberado));
        return;
      }

      // The grid is refreshed even when an error was caught, because documents downloaded before
      // the failure are already saved. The timeout message below relies on this.
      Atualizar_Grid();

      // The message is chosen after the refresh, in this order: success, the two known rejections,
      // a timeout, and the general error handler for anything else.
      if (ex_Erro == null)
      {
        Util.Mensagem.Exibir_Aviso(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00045);
      }
      else if (ex_Erro is CALTARIX.Exceptions.DFe.RejeicaoNenhumDocumentoLocalizado_Exception)
      {
        Util.Mensagem.Exibir_Aviso(str_Modelo + ": nenhum documento localizado. Por favor, tente novamente em 1 hora.");
      }
      else if (ex_Erro is CALTARIX.Exceptions.DFe.RejeicaoConsumoIndevido_Exception)
      {
        Util.Mensagem.Exibir_Aviso(str_Modelo + ": a SEFAZ bloqueou momentaneamente o acesso a esse serviço devido às muitas tentativas num curto período. Por favor, tente novamente em 1 hora. \r\n " + ex_Erro.Message);
      }
      else if (ex_Erro is TimeoutException)
      {
        Util.Mensagem.Exibir_Aviso(str_Modelo + ": a consulta não terminou porque a resposta demorou. Os documentos já baixados foram salvos. Tente novamente mais tarde para completar.");
      }
      else
      {
        Util.Erros.Processar_Erro(ex_Erro);
      }
    }

    /// <summary>
    /// Highlights a document's XML file in Windows Explorer. A path that starts with "#" and also
    /// contains ":\\" is first downloaded into its own temp folder, and the downloaded copy is
    /// shown instead.
    /// </summary>
    public void Abrir_Arquivo_Selecionado(string path)
    {
      // DFe terceiros: caminho no banco pode ser #NOME_EMPRESA\\ano\\1\\arquivo.xml (repositorio centralizado na rede)
      if (!string.IsNullOrWhiteSpace(path)
        && path.StartsWith("#")
        && path.Contains(":\\"))
      {
        // baixa pro temp do cliente e deixa o resto do metodo abrir como se fosse caminho local
        string strTemp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "BriveVan_DFe", Guid.NewGuid().ToString("N"));
        // The remote copy goes into a fresh folder named by a new GUID under the temp path, so
        // files from earlier openings are never overwritten.
        System.IO.Directory.CreateDirectory(strTemp);

        Util.Trabalho.Iniciar(true);
        string strBaixado;
        Exception ex_Erro;
        // Used only for the download and closed in the finally block.
        CALTARIX.ConexaoSqlClient con = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        try
        {
          // The download reports failure by returning an exception rather than throwing. The
          // finally block still closes the connection if the call throws.
          ex_Erro = BriveVan.Negocios.DFe.Repositorio_DFe_Terceiros.Baixar_Do_Repositorio(con, path, strTemp, out strBaixado);
        }
        finally
        {
          if (con.Estado_Conexao == System.Data.ConnectionState.Open) con.Fechar();
        }
        // On the normal path, the indicator stops after the connection is closed.
        Util.Trabalho.Descansar();

        // On a failed download the method stops here, before path is replaced, so the repository
        // path is never handed to Explorer.
        if (ex_Erro != null)
        {
          Util.Erros.Processar_Erro(ex_Erro);
          return;
        }

        // From here on, the downloaded file is treated as a local path.
        path = strBaixado;
      }

      // Explorer is started with "/select," so it opens the containing folder with the item
      // highlighted. A path that is neither an existing file nor an existing folder, including an
      // empty one, does nothing.
      bool isFile = System.IO.File.Exists(path);
      if (isFile)
      {
        // The path is wrapped in quotes so that spaces in folder names do not split the argument.
        String args = "/select, \"" + path + "\"";
        System.Diagnostics.Process.Start("explorer.exe", args);
      }
      else
      {
        // For an existing folder, /select highlights that folder inside its parent.
        bool isDirectory = System.IO.Directory.Exists(path);
        if (isDirectory)
        {
          String args = "/select, \"" + path + "\"";
          System.Diagnostics.Process.Start("explorer.exe", args);
        }
      }
    }
    #endregion

    #region Component Designer generated code
    private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
    private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
    private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
    /// <summary>
    /// Shows the procedure's first result table, which is replaced on each reload.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
    /// <summary>
    /// Every action reads its selection, focus and row values from this view.
    /// </summary>
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraEditors.GroupControl groupControl3;
    private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit1;
    private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
    /// <summary>
    /// Editor of the Copiar_Chave column. Clicking its button copies the row's access key.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit_Copia_Chave_Acesso;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;

    /// <summary>
    /// Designer component container, disposed together with the control.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the filter panel sits on top, the branch editor and grid options below it,
    /// and the grid fills the rest. Columns bind by FieldName to the procedure's result. The
    /// manif_id, tpEvento_Manifestacao, event date and observations columns are not made visible,
    /// yet the code still reads manif_id and tpEvento_Manifestacao by field name.
    /// </summary>
    private void InitializeComponent()
    {
      DevExpress.XtraEditors.Controls.EditorButtonImageOptions editorButtonImageOptions1 = new DevExpress.XtraEditors.Controls.EditorButtonImageOptions();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
      DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
      this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
      this.caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
      this.caltarixFiltro_Filial_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
      this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
      this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
      this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemButtonEdit_Copia_Chave_Acesso = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
      this.gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.folderBrowserDialog_Local = new System.Windows.Forms.FolderBrowserDialog();
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
      this.groupControl3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
      this.panelControl_Opcoes_Grid.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Copia_Chave_Acesso)).BeginInit();
      this.SuspendLayout();
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.groupControl3);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Margin = new System.Windows.Forms.Padding(4);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 92);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Margin = new System.Windows.Forms.Padding(4);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 96);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
      // 
      // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
      // 
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Margin = new System.Windows.Forms.Padding(4);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 92);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Margin = new System.Windows.Forms.Padding(4);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 96);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
      // 
      // groupControl3
      // 
      this.groupControl3.AppearanceCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupControl3.AppearanceCaption.Options.UseFont = true;
      this.groupControl3.Controls.Add(this.caltarixPeriodo_Emissao);
      this.groupControl3.Location = new System.Drawing.Point(1, 1);
      this.groupControl3.Name = "groupControl3";
      this.groupControl3.Size = new System.Drawing.Size(280, 78);
      this.groupControl3.TabIndex = 28;
      this.groupControl3.Text = "Emissão";
      // 
      // caltarixPeriodo_Emissao
      // 
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
      this.caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
      this.caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
      this.caltarixPeriodo_Emissao.Location = new System.Drawing.Point(5, 29);
      this.caltarixPeriodo_Emissao.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
      this.caltarixPeriodo_Emissao.Size = new System.Drawing.Size(268, 43);
      this.caltarixPeriodo_Emissao.TabIndex = 0;
      // 
      // caltarixFiltro_Filial_searchLookUpEdit1
      // 
      this.caltarixFiltro_Filial_searchLookUpEdit1.CALTARIX_Permitir_Opcao_Todos = false;
      this.caltarixFiltro_Filial_searchLookUpEdit1.Filial = null;
      this.caltarixFiltro_Filial_searchLookUpEdit1.Location = new System.Drawing.Point(38, 7);
      this.caltarixFiltro_Filial_searchLookUpEdit1.Margin = new System.Windows.Forms.Padding(2);
      this.caltarixFiltro_Filial_searchLookUpEdit1.Name = "caltarixFiltro_Filial_searchLookUpEdit1";
      this.caltarixFiltro_Filial_searchLookUpEdit1.Size = new System.Drawing.Size(465, 20);
      this.caltarixFiltro_Filial_searchLookUpEdit1.TabIndex = 10;
      // 
      // panelControl_Opcoes_Grid
      // 
      this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit1);
      this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl1);
      this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
      this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 96);
      this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
      this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
      this.panelControl_Opcoes_Grid.TabIndex = 5;
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(7, 11);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(24, 13);
      this.labelControl1.TabIndex = 1;
      this.labelControl1.Text = "Filial:";
      // 
      // caltarixOpcoesGridView_Principal
      // 
      this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
      this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
      this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
      this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
      this.caltarixOpcoesGridView_Principal.Margin = new System.Windows.Forms.Padding(4);
      this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
      this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
      this.caltarixOpcoesGridView_Principal.TabIndex = 0;
      // 
      // gridControl_Sintetico
      // 
      this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 132);
      this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
      this.gridControl_Sintetico.Name = "gridControl_Sintetico";
      this.gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
      this.repositoryItemButtonEdit_Copia_Chave_Acesso});
      this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 356);
      this.gridControl_Sintetico.TabIndex = 6;
      this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
      this.gridView_Sintetico});
      // 
      // gridView_Sintetico
      // 
      this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
      this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
      this.gridColumn11,
      this.gridColumn4,
      this.gridColumn1,
      this.gridColumn3,
      this.gridColumn8,
      this.gridColumn9,
      this.gridColumn5,
      this.gridColumn12,
      this.gridColumn10,
      this.gridColumn7,
      this.gridColumn2,
      this.gridColumn6,
      this.gridColumn16,
      this.gridColumn13,
      this.gridColumn14,
      this.gridColumn15,
      this.gridColumn17,
      this.gridColumn18});
      this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
      this.gridView_Sintetico.Name = "gridView_Sintetico";
      this.gridView_Sintetico.OptionsView.ShowFooter = true;
      // 
      // gridColumn11
      // 
      this.gridColumn11.Caption = "ID";
      this.gridColumn11.FieldName = "manif_id";
      this.gridColumn11.Name = "gridColumn11";
      this.gridColumn11.OptionsColumn.FixedWidth = true;
      // 
      // gridColumn4
      // 
      this.gridColumn4.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn4.Caption = "Emissão";
      this.gridColumn4.DisplayFormat.FormatString = "dd/MM/yyyy";
      this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn4.FieldName = "manif_dhEmi";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.OptionsColumn.FixedWidth = true;
      this.gridColumn4.Visible = true;
      this.gridColumn4.VisibleIndex = 0;
      this.gridColumn4.Width = 90;
      // 
      // gridColumn1
      // 
      this.gridColumn1.Caption = "Chave de Acesso";
      this.gridColumn1.FieldName = "manif_chNFe";
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.OptionsColumn.FixedWidth = true;
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 1;
      this.gridColumn1.Width = 250;
      // 
      // gridColumn3
      // 
      this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn3.Caption = "Número";
      this.gridColumn3.FieldName = "manif_nNF";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.OptionsColumn.FixedWidth = true;
      this.gridColumn3.Visible = true;
      this.gridColumn3.VisibleIndex = 4;
      this.gridColumn3.Width = 100;
      // 
      // gridColumn8
      // 
      this.gridColumn8.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn8.Caption = "Tipo Documento";
      this.gridColumn8.FieldName = "Serie";
      this.gridColumn8.Name = "gridColumn8";
      this.gridColumn8.OptionsColumn.FixedWidth = true;
      this.gridColumn8.Visible = true;
      this.gridColumn8.VisibleIndex = 2;
      this.gridColumn8.Width = 90;
      // 
      // gridColumn9
      // 
      this.gridColumn9.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn9.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn9.Caption = "Tipo";
      this.gridColumn9.FieldName = "Tipo_Nota";
      this.gridColumn9.Name = "gridColumn9";
      this.gridColumn9.OptionsColumn.FixedWidth = true;
      this.gridColumn9.Visible = true;
      this.gridColumn9.VisibleIndex = 5;
      this.gridColumn9.Width = 60;
      // 
      // gridColumn5
      // 
      this.gridColumn5.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn5.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
      this.gridColumn5.Caption = "Total";
      this.gridColumn5.DisplayFormat.FormatString = "{0:C2}";
      this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
      this.gridColumn5.FieldName = "manif_vNF";
      this.gridColumn5.Name = "gridColumn5";
      this.gridColumn5.OptionsColumn.FixedWidth = true;
      this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
      new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "manif_vNF", "{0:C2}")});
      this.gridColumn5.Visible = true;
      this.gridColumn5.VisibleIndex = 6;
      this.gridColumn5.Width = 100;
      // 
      // gridColumn12
      // 
      this.gridColumn12.Caption = "tpEvento";
      this.gridColumn12.FieldName = "tpEvento_Manifestacao";
      this.gridColumn12.Name = "gridColumn12";
      this.gridColumn12.OptionsColumn.FixedWidth = true;
      // 
      // gridColumn10
      // 
      this.gridColumn10.Caption = "Evento Registrado";
      this.gridColumn10.FieldName = "xEvento_Manifestacao";
      this.gridColumn10.Name = "gridColumn10";
      this.gridColumn10.OptionsColumn.FixedWidth = true;
      this.gridColumn10.Visible = true;
      this.gridColumn10.VisibleIndex = 7;
      this.gridColumn10.Width = 150;
      // 
      // gridColumn7
      // 
      this.gridColumn7.Caption = "Emitente";
      this.gridColumn7.FieldName = "manif_xNome";
      this.gridColumn7.MinWidth = 100;
      this.gridColumn7.Name = "gridColumn7";
      this.gridColumn7.Visible = true;
      this.gridColumn7.VisibleIndex = 8;
      this.gridColumn7.Width = 150;
      // 
      // gridColumn2
      // 
      this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn2.Caption = "CNPJ";
      this.gridColumn2.FieldName = "manif_CNPJ";
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.OptionsColumn.FixedWidth = true;
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 9;
      this.gridColumn2.Width = 101;
      // 
      // gridColumn6
      // 
      this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
      this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
      this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridColumn6.Caption = "IE";
      this.gridColumn6.FieldName = "manif_IE";
      this.gridColumn6.Name = "gridColumn6";
      this.gridColumn6.OptionsColumn.FixedWidth = true;
      this.gridColumn6.Visible = true;
      this.gridColumn6.VisibleIndex = 10;
      this.gridColumn6.Width = 100;
      // 
      // gridColumn16
      // 
      this.gridColumn16.Caption = "Motivo";
      this.gridColumn16.FieldName = "manif_xMotivo_Manifestacao";
      this.gridColumn16.Name = "gridColumn16";
      this.gridColumn16.OptionsColumn.FixedWidth = true;
      this.gridColumn16.Visible = true;
      this.gridColumn16.VisibleIndex = 12;
      this.gridColumn16.Width = 200;
      // 
      // gridColumn13
      // 
      this.gridColumn13.Caption = "Local do Arquivo XML";
      this.gridColumn13.FieldName = "manif_caminho_xml";
      this.gridColumn13.Name = "gridColumn13";
      this.gridColumn13.OptionsColumn.FixedWidth = true;
      this.gridColumn13.Visible = true;
      this.gridColumn13.VisibleIndex = 11;
      this.gridColumn13.Width = 100;
      // 
      // gridColumn14
      // 
      this.gridColumn14.Caption = "Data Evento";
      this.gridColumn14.FieldName = "dhRegEvento_Manifestacao";
      this.gridColumn14.Name = "gridColumn14";
      this.gridColumn14.OptionsColumn.FixedWidth = true;
      this.gridColumn14.UnboundType = DevExpress.Data.UnboundColumnType.DateTime;
      this.gridColumn14.Width = 100;
      // 
      // gridColumn15
      // 
      this.gridColumn15.Caption = "Copiar Chave";
      this.gridColumn15.ColumnEdit = this.repositoryItemButtonEdit_Copia_Chave_Acesso;
      this.gridColumn15.FieldName = "Copiar_Chave";
      this.gridColumn15.Name = "gridColumn15";
      this.gridColumn15.OptionsColumn.FixedWidth = true;
      this.gridColumn15.Visible = true;
      this.gridColumn15.VisibleIndex = 3;
      // 
      // repositoryItemButtonEdit_Copia_Chave_Acesso
      // 
      this.repositoryItemButtonEdit_Copia_Chave_Acesso.AutoHeight = false;
      this.repositoryItemButtonEdit_Copia_Chave_Acesso.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
      new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "Copiar", -1, true, true, false, editorButtonImageOptions1, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, serializableAppearanceObject2, serializableAppearanceObject3, serializableAppearanceObject4, "Copiar chave de acesso", null, null, DevExpress.Utils.ToolTipAnchor.Default)});
      this.repositoryItemButtonEdit_Copia_Chave_Acesso.ButtonsStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
      this.repositoryItemButtonEdit_Copia_Chave_Acesso.Name = "repositoryItemButtonEdit_Copia_Chave_Acesso";
      this.repositoryItemButtonEdit_Copia_Chave_Acesso.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
      // 
      // gridColumn17
      // 
      this.gridColumn17.Caption = "Situação NF-e";
      this.gridColumn17.FieldName = "situacao_nfe";
      this.gridColumn17.Name = "gridColumn17";
      this.gridColumn17.OptionsColumn.FixedWidth = true;
      this.gridColumn17.Visible = true;
      this.gridColumn17.VisibleIndex = 13;
      this.gridColumn17.Width = 100;
      // 
      // gridColumn18
      // 
      this.gridColumn18.Caption = "Observações";
      this.gridColumn18.FieldName = "manif_observacoes";
      this.gridColumn18.MinWidth = 19;
      this.gridColumn18.Name = "gridColumn18";
      this.gridColumn18.OptionsColumn.FixedWidth = true;
      this.gridColumn18.Width = 150;
      // 
      // uscManutencao_Manifesto_Sintetico
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.gridControl_Sintetico);
      this.Controls.Add(this.panelControl_Opcoes_Grid);
      this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
      this.Name = "uscManutencao_Manifesto_Sintetico";
      this.Size = new System.Drawing.Size(909, 488);
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
      this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
      this.groupControl3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
      this.panelControl_Opcoes_Grid.ResumeLayout(false);
      this.panelControl_Opcoes_Grid.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemButtonEdit_Copia_Chave_Acesso)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
}
