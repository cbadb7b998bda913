/*
 * Shows a product grid loaded from one stored procedure and saves each edit in six minimum and
 * maximum quantity columns straight back through another procedure, one call per changed cell. The
 * Load event wires the filter container's refresh event and fills the grid. The host must call
 * Carregar before edits are saved or the grid options apply, because that is where the options
 * bar, the editable columns and the save handler are set up, and only once. Criar_Ribbon adds a
 * ribbon page with a close button, and the file button keeps a chosen CSV path in a field.
 */
using static CALTARIX.Winforms.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using BriveVan.Objetos.Std;
using CALTARIX.Exceptions.Std;
using BriveVan.Componentes.Extensoes;
using DevExpress.Utils;

namespace BriveVan._Especifico.IXTEREL.Estoque {
  [ToolboxItem(false)]
  public class uscManutencao_Estoque : UserControl {

    #region Controles

    /// <summary>
    /// Docked at the top; its CALTARIX_Atualizar_Grid event is the only path, besides Load, that
    /// reloads the grid.
    /// </summary>
    private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    /// <summary>
    /// The designer leaves its controlled view null, so its buttons act on gridView_Produto only
    /// after Inicializar_Componentes links them.
    /// </summary>
    private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
    private GroupBox groupBox1;
    private XtraOpenFileDialog xtraOpenFileDialog1;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage_Produto;
    private DevExpress.XtraGrid.GridControl gridControl_Produto;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Produto;
    private GridColumn gridColumn5;
    private GridColumn gridColumn8;
    private GridColumn gridColumn13;
    private GridColumn gridColumn1;
    private GridColumn gridColumn3;
    private GridColumn gridColumn2;
    private GridColumn gridColumn6;
    private GridColumn gridColumn7;
    private GridColumn gridColumn4;

    #endregion

    #region Variáveis 

    /// <summary>
    /// Set by Carregar after the first setup, so later calls skip Inicializar_Componentes.
    /// </summary>
    private bool myCarregado = false;
    private string sCaminho_Pasta = string.Empty;
    /// <summary>
    /// Empty until a file is picked; a cancelled dialog leaves the previous path unchanged.
    /// </summary>
    private string sCaminho_Arquivo = string.Empty;
    private System.ComponentModel.IContainer components = null;

    #endregion

    #region Construtor

    /// <summary>
    /// Builds the controls only; no data is read until the Load event fires.
    /// </summary>
    public uscManutencao_Estoque() {
      InitializeComponent();
    }

    /// <summary>
    /// Loading the grid here does not depend on Carregar having run, so the grid can show data
    /// before the editable columns and options are set up.
    /// </summary>
    private void uscManutencao_OS_Interna_Load(object sender, EventArgs e) {
      // The handlers are attached in Load rather than in the constructor, so they exist once the
      // control is first shown.
      uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid;
      uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros;

      Atualizar_Grid();
    }

    private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e) {

    }

    /// <summary>
    /// Edits are saved cell by cell, so a reload shows the values as the procedure stored them
    /// rather than discarding pending changes.
    /// </summary>
    private void UscMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e) {
      Atualizar_Grid();
    }

    #endregion

    #region Inicializar_Componentes

    /// <summary>
    /// Reached only through Carregar, whose flag limits it to one run per control instance.
    /// </summary>
    private void Inicializar_Componentes() {
      // Links the options bar to this view; its buttons act on no view until this line runs.
      evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Produto;

      // Column chooser, expand, collapse, export and print are shown; mark, unmark, edit and
      // process are hidden.
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
      evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

      // The attributes below are applied to the view in the single CALTARIX_Ajustar_UI call that
      // follows.
      var myAtributos_GridView = new ExtGridView.GridView_Atributos() {
        Editavel = DefaultBoolean.True,
        Quebrar_Linha_Header = DefaultBoolean.True,
        Quebrar_Linha_Row = false,
        Exibir_Auto_Filtro = DefaultBoolean.True,
        Exibir_Indicador_Registro = DefaultBoolean.False,
        Exibir_Linhas_Horizontais = DefaultBoolean.True,
        Exibir_Linhas_Verticais = DefaultBoolean.False,
        Exibir_Linhas_Zebradas = DefaultBoolean.True,
        Exibir_Rodape = DefaultBoolean.True,
        Exibir_Painel_Agrupamento = DefaultBoolean.True,
        Exibir_Checkbox_Selecao = false,
        Exibir_Foco_Na_Selecao = true,
      };

      ExtGridView.CALTARIX_Ajustar_UI(gridView_Produto, myAtributos_GridView);
      // These field names are the only editable columns. Each one needs a matching branch in
      // GridView_Produto_CellValueChanged, or an edit would change the grid without being saved.
      ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Produto, new[] { "prod_max__qty", "prod_min__qty", "prext_numeric_01", "prext_numeric_02", "prext_numeric_03", "prext_numeric_04" });

      // The handler is attached once, here and not in the designer, because Carregar runs this
      // method only on its first call. Attaching it a second time would save every edit twice.
      gridView_Produto.CellValueChanged += GridView_Produto_CellValueChanged;
    }

    private void GridView_Produto_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e) {

      // This returns before any cell value or row lookup when the view field has not been created.
      if (gridView_Produto == null) return;

      // A cleared cell is skipped, so the stored value stays as it was instead of being set to
      // zero. e.Value itself is dereferenced here, so a null value throws rather than being
      // skipped.
      if (e.Value.ToString() == string.Empty) return;

      // The branches are separate ifs, but the six field names differ, so at most one runs per
      // change.
      if (e.Column.FieldName == "prod_min__qty") {
        // The row must carry "prod_pkey" even though no grid column shows it. The stored procedure
        // locates the product by this key.
        var myProd_Pkey = gridView_Produto.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
        // Convert.ToDecimal parses with the current culture, so under a comma-decimal culture
        // "1,5" becomes 1.5. Text that cannot be parsed throws a FormatException here, before any
        // connection is opened.
        var myEstoque_Minimo = Convert.ToDecimal(e.Value.ToString());
        // A new connection is built from the logged-on connection string on every save, with no
        // shared connection between edits.
        var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        var myParametro = new Stored_Procedure("sp_IXTEREL_uscEstoque_Update");
        myParametro.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey);
        myParametro.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, myEstoque_Minimo);
        myParametro.Adicionar_Parametro("@Campo", SqlDbType.VarChar, "Minimo");
        myParametro.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "001");
        // Every save opens its own connection and waits up to 240 seconds. The call runs on the UI
        // thread, so the grid is blocked until the procedure returns.
        myConexao.CommandTimeout = 240;
        myConexao.Executar_Stored_Procedure(myParametro);
        myConexao.Fechar();
      }
      // Same call as the branch above, with @Campo "Maximo" for "001".
      if (e.Column.FieldName == "prod_max__qty") {
        var myProd_Pkey = gridView_Produto.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
        var myEstoque_Maximo = Convert.ToDecimal(e.Value.ToString());
        var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        var myParametro = new Stored_Procedure("sp_IXTEREL_uscEstoque_Update");
        myParametro.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey);
        myParametro.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, myEstoque_Maximo);
        myParametro.Adicionar_Parametro("@Campo", SqlDbType.VarChar, "Maximo");
        myParametro.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "001");
        myConexao.CommandTimeout = 240;
        myConexao.Executar_Stored_Procedure(myParametro);
        myConexao.Fechar();
      }
      // Same procedure with @Campo "Minimo" and @Filial "002".
      if (e.Column.FieldName == "prext_numeric_01") {
        var myProd_Pkey = gridView_Produto.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
        var myEstoque_Minimo = Convert.ToDecimal(e.Value.ToString());
        var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        var myParametro = new Stored_Procedure("sp_IXTEREL_uscEstoque_Update");
        myParametro.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey);
        myParametro.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, myEstoque_Minimo);
        myParametro.Adicionar_Parametro("@Campo", SqlDbType.VarChar, "Minimo");
        myParametro.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "002");
        myConexao.CommandTimeout = 240;
        myConexao.Executar_Stored_Procedure(myParametro);
        myConexao.Fechar();
      }
      // @Campo "Maximo" with @Filial "002".
      if (e.Column.FieldName == "prext_numeric_02") {
        var myProd_Pkey = gridView_Produto.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
        var myEstoque_Maximo = Convert.ToDecimal(e.Value.ToString());
        var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        var myParametro = new Stored_Procedure("sp_IXTEREL_uscEstoque_Update");
        myParametro.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey);
        myParametro.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, myEstoque_Maximo);
        myParametro.Adicionar_Parametro("@Campo", SqlDbType.VarChar, "Maximo");
        myParametro.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "002");
        myConexao.CommandTimeout = 240;
        myConexao.Executar_Stored_Procedure(myParametro);
        myConexao.Fechar();
      }
      // @Campo "Minimo" with @Filial "004".
      if (e.Column.FieldName == "prext_numeric_03") {
        var myProd_Pkey = gridView_Produto.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
        var myEstoque_Minimo = Convert.ToDecimal(e.Value.ToString());
        var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        var myParametro = new Stored_Procedure("sp_IXTEREL_uscEstoque_Update");
        myParametro.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey);
        myParametro.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, myEstoque_Minimo);
        myParametro.Adicionar_Parametro("@Campo", SqlDbType.VarChar, "Minimo");
        myParametro.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "004");
        myConexao.CommandTimeout = 240;
        myConexao.Executar_Stored_Procedure(myParametro);
        myConexao.Fechar();
      }
      // @Campo "Maximo" with @Filial "004".
      if (e.Column.FieldName == "prext_numeric_04") {
        var myProd_Pkey = gridView_Produto.GetRowCellValue(e.RowHandle, "prod_pkey").ToString();
        var myEstoque_Maximo = Convert.ToDecimal(e.Value.ToString());
        var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
        var myParametro = new Stored_Procedure("sp_IXTEREL_uscEstoque_Update");
        myParametro.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey);
        myParametro.Adicionar_Parametro("@Quantidade", SqlDbType.Decimal, myEstoque_Maximo);
        myParametro.Adicionar_Parametro("@Campo", SqlDbType.VarChar, "Maximo");
        myParametro.Adicionar_Parametro("@Filial", SqlDbType.VarChar, "004");
        myConexao.CommandTimeout = 240;
        myConexao.Executar_Stored_Procedure(myParametro);
        myConexao.Fechar();
      }
    }
    #endregion

    #region Eventos

    /// <summary>
    /// The chosen path is only stored in sCaminho_Arquivo. CheckFileExists is false, so the path
    /// may point to a file that does not exist.
    /// </summary>
    private void SimpleButton_Busca_Arquivo_Click(object sender, EventArgs e) {

      // Only files ending in .CSV are listed, and the single filter entry is selected by index 1.
      this.xtraOpenFileDialog1.Filter = "Arquivo CSV|*.CSV";
      this.xtraOpenFileDialog1.FilterIndex = 1;
      // ExecutablePath is the path of the .exe file itself, not of its folder.
      this.xtraOpenFileDialog1.InitialDirectory = System.Windows.Forms.Application.ExecutablePath;
      this.xtraOpenFileDialog1.Title = "Abrir CSV";
      this.xtraOpenFileDialog1.CheckFileExists = false;

      // Only an OK result changes sCaminho_Arquivo; any other result keeps the previous path.
      if (this.xtraOpenFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {

        sCaminho_Arquivo = this.xtraOpenFileDialog1.FileName;
      }
    }

    #endregion

    #region Funcoes

    /// <summary>
    /// The host must call this before edits are saved or the grid options apply. The flag keeps
    /// repeated calls from setting up the grid again.
    /// </summary>
    public void Carregar() {
      // The flag is set only after this call returns, so if Inicializar_Componentes throws, the
      // next Carregar call tries the setup again.
      if (!myCarregado) Inicializar_Componentes();
      myCarregado = true;
    }

    /// <summary>
    /// Replaces the whole data source with the first table returned by the procedure. Filters typed
    /// in the grid stay in place, but the row focus resets.
    /// </summary>
    private void Atualizar_Grid() {
      // Iniciar and Descansar bracket the load. If the load throws, Descansar is not reached,
      // because there is no try/finally.
      Util.Trabalho.Iniciar(true);

      // Each reload opens its own connection, separate from the ones used to save edits.
      var myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

      var myParametro = new Stored_Procedure("sp_IxteRel_UcsManutencao_Estoque_Carregar");

      // The procedure takes no parameters, so the grid always shows the full result set; only the
      // first table of Retorno_DataSet is used below.
      myConexao.Carregar_Stored_Procedure(myParametro);

      // Column bindings go by FieldName, so the procedure's result must keep these column names
      // and also return prod_pkey.
      gridControl_Produto.DataSource = myParametro.Retorno_DataSet.Tables[0];

      myConexao.Fechar();
      myConexao = null;

      Util.Trabalho.Descansar();
    }

    #endregion

    #region Ribbon

    /// <summary>
    /// Adds a Principal group and a Fechar group to the host's ribbon page. The close button closes
    /// the form that contains this control.
    /// </summary>
    public void Criar_Ribbon(RibbonPage objRibbonPage) {
      // Criar_Grupo gets the caption shown on the ribbon and the name given to the group.
      var objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
      // The tag "##" is given to both groups. It is read by code outside this class.
      objRibbonPageGroup_Principal.Tag = "##";

      var objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
      objRibbonPageGroup_Fechar.Tag = "##";

      // The button has no image, with SEM_IMAGEM for both the 16 and 32 pixel icon.
      var objBarButtonItem_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.SEM_IMAGEM, eIcones_ImageIndex_16_32.SEM_IMAGEM, null, true, false);
      objBarButtonItem_Fechar.ItemClick += (object sender, ItemClickEventArgs e) => {
        // ParentForm is null when the control is not placed on a form, so the button needs a
        // hosting form to work.
        this.ParentForm.Close();
      };
    }

    #endregion

    #region Designer

    /// <summary>
    /// The components container owns the file dialog, which was created with it, so disposing it
    /// also releases the dialog.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The filter container is docked at the top, 96 pixels tall, the options panel 36 pixels below
    /// it, and the tab control fills the rest from y 132. By VisibleIndex, the columns run bar
    /// code, description, unit, then three minimum and maximum pairs, which are the fields the save
    /// handler recognises.
    /// </summary>
    private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            groupBox1 = new GroupBox();
            xtraOpenFileDialog1 = new XtraOpenFileDialog(components);
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            xtraTabPage_Produto = new DevExpress.XtraTab.XtraTabPage();
            gridControl_Produto = new DevExpress.XtraGrid.GridControl();
            gridView_Produto = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn5 = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn6 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
            panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
            xtraTabControl1.SuspendLayout();
            xtraTabPage_Produto.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Produto).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Produto).BeginInit();
            SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(657, 92);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            //
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(756, 96);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            //
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(657, 92);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            uscMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
            uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            uscMenu_Navegacao_Filtro_Container_Principal.Size = new Size(756, 96);
            uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 1;
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(evranoOpcoesGridView_Principal);
            panelControl1.Dock = DockStyle.Top;
            panelControl1.Location = new Point(0, 96);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new Size(756, 36);
            panelControl1.TabIndex = 4;
            //
            // evranoOpcoesGridView_Principal
            // 
            evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            evranoOpcoesGridView_Principal.Dock = DockStyle.Right;
            evranoOpcoesGridView_Principal.Location = new Point(387, 2);
            evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            evranoOpcoesGridView_Principal.Size = new Size(367, 32);
            evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // groupBox1
            // 
            groupBox1.Location = new Point(35, 16);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(200, 100);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            groupBox1.Text = "groupBox1";
            // 
            // xtraOpenFileDialog1
            // 
            xtraOpenFileDialog1.FileName = "xtraOpenFileDialog1";
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = DockStyle.Fill;
            xtraTabControl1.Location = new Point(0, 132);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = xtraTabPage_Produto;
            xtraTabControl1.Size = new Size(756, 286);
            xtraTabControl1.TabIndex = 5;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage_Produto });
            // 
            // xtraTabPage_Produto
            // 
            xtraTabPage_Produto.Controls.Add(gridControl_Produto);
            xtraTabPage_Produto.Name = "xtraTabPage_Produto";
            xtraTabPage_Produto.Size = new Size(754, 261);
            xtraTabPage_Produto.Text = "Produtos";
            // 
            // gridControl_Produto
            // 
            gridControl_Produto.Dock = DockStyle.Fill;
            gridControl_Produto.Location = new Point(0, 0);
            gridControl_Produto.MainView = gridView_Produto;
            gridControl_Produto.Name = "gridControl_Produto";
            gridControl_Produto.Size = new Size(754, 261);
            gridControl_Produto.TabIndex = 4;
            gridControl_Produto.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Produto });
            // 
            // gridView_Produto
            // 
            gridView_Produto.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Produto.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Produto.Columns.AddRange(new GridColumn[] { gridColumn5, gridColumn13, gridColumn4, gridColumn8, gridColumn1, gridColumn2, gridColumn3, gridColumn7, gridColumn6 });
            gridView_Produto.GridControl = gridControl_Produto;
            gridView_Produto.Name = "gridView_Produto";
            gridView_Produto.OptionsView.ShowFooter = true;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Produto";
            gridColumn5.FieldName = "prod_bar__code";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 0;
            gridColumn5.Width = 150;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Descrição";
            gridColumn13.FieldName = "prod_desc";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 1;
            gridColumn13.Width = 20;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn4.Caption = "UM";
            gridColumn4.FieldName = "prod_unit";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            // 
            // gridColumn8
            // 
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn8.Caption = "Águia  - Est. Mínimo ";
            gridColumn8.DisplayFormat.FormatString = "n2";
            gridColumn8.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn8.FieldName = "prod_min__qty";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.OptionsColumn.FixedWidth = true;
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 3;
            gridColumn8.Width = 150;
            // 
            // gridColumn1
            // 
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn1.Caption = "Águia  - Est. Máximo";
            gridColumn1.DisplayFormat.FormatString = "n2";
            gridColumn1.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn1.FieldName = "prod_max__qty";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 4;
            gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Cardeal  - Est. Mínimo ";
            gridColumn2.DisplayFormat.FormatString = "n2";
            gridColumn2.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn2.FieldName = "prext_numeric_01";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 5;
            gridColumn2.Width = 150;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Cardeal - Est. Máximo";
            gridColumn3.DisplayFormat.FormatString = "n2";
            gridColumn3.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn3.FieldName = "prext_numeric_02";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 6;
            gridColumn3.Width = 150;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "Andorinha - Est. Mínimo ";
            gridColumn7.DisplayFormat.FormatString = "n2";
            gridColumn7.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn7.FieldName = "prext_numeric_03";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 7;
            gridColumn7.Width = 150;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Andorinha- Est. Máximo";
            gridColumn6.DisplayFormat.FormatString = "n2";
            gridColumn6.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn6.FieldName = "prext_numeric_04";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 8;
            gridColumn6.Width = 150;
            // 
            // uscManutencao_Estoque
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(xtraTabControl1);
            Controls.Add(panelControl1);
            Controls.Add(uscMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Estoque";
            Size = new Size(756, 418);
            Load += uscManutencao_OS_Interna_Load;
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
            panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
            xtraTabControl1.ResumeLayout(false);
            xtraTabPage_Produto.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Produto).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Produto).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
