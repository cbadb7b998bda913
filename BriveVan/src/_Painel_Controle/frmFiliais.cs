/*
 * Shows one branch's registration data, lets the user replace its logo, and maintains the branch's
 * per-state IE list in the Site_IE_ST table. Load attaches the handlers, and
 * Inicializar_Componentes fills the lookups and keeps Salvar and Abrir disabled. Picking a branch
 * runs Carregar_Cadastro, which fills the Geral tab, enables those buttons and loads the IE grid.
 * Adicionar and Remover write to Site_IE_ST and then reload the grid through Carregar_Grid_IE_ST.
 * Every handler takes its key from the branch lookup's Filial.ID, and each operation opens its own
 * connection and closes it when it finishes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Objetos;
using CALTARIX;

namespace BriveVan._Painel_Controle
{
  /// <summary>
  /// A fixed-size dialog whose state on screen always belongs to the branch currently chosen in the
  /// top lookup; nothing is cached between branch changes.
  /// </summary>
  public class frmFiliais : DevExpress.XtraEditors.XtraForm
  {
    /// <summary>
    /// The branch selector shared by every handler; its Filial property is null until a branch is
    /// picked, and Filial.ID is the site key used in each query.
    /// </summary>
    BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
    private DevExpress.XtraEditors.PictureEdit pictureEdit_Logotipo;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Abrir;
    private OpenFileDialog openFileDialog_Logotipo;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.TextEdit textEdit_CNPJ;
    private DevExpress.XtraEditors.TextEdit textEdit_IM;
    private DevExpress.XtraEditors.LabelControl labelControl6;
    private DevExpress.XtraEditors.TextEdit textEdit_IE;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.TextEdit textEdit_Numero;
    private DevExpress.XtraEditors.LabelControl labelControl10;
    private DevExpress.XtraEditors.TextEdit textEdit_Bairro;
    private DevExpress.XtraEditors.LabelControl labelControl12;
    private DevExpress.XtraEditors.TextEdit textEdit_Complemento;
    private DevExpress.XtraEditors.LabelControl labelControl11;
    private DevExpress.XtraEditors.TextEdit textEdit_Endereco;
    private DevExpress.XtraEditors.LabelControl labelControl9;
    private DevExpress.XtraEditors.TextEdit textEdit_Fantasia;
    private DevExpress.XtraEditors.LabelControl labelControl8;
    private DevExpress.XtraEditors.TextEdit textEdit_Razao_Social;
    private DevExpress.XtraEditors.LabelControl labelControl7;
    private DevExpress.XtraEditors.TextEdit textEdit_CNAE;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    /// <summary>
    /// Address state on the Geral tab, filled from the loaded branch's city; it is separate from
    /// uscFiltro_IE_UF, which only feeds Adicionar.
    /// </summary>
    BriveVan.Consultas.Filtros.uscFiltro_UF uscFiltro_UF_searchLookUpEdit_UF;
    private DevExpress.XtraEditors.LabelControl labelControl13;
    private DevExpress.XtraEditors.TextEdit textEdit_CEP;
    private DevExpress.XtraEditors.LabelControl labelControl15;
    private DevExpress.XtraEditors.TextEdit textEdit_FAX;
    private DevExpress.XtraEditors.TextEdit textEdit_Telefone;
    private DevExpress.XtraEditors.LabelControl labelControl19;
    private DevExpress.XtraEditors.LabelControl labelControl17;
    private DevExpress.XtraEditors.TextEdit textEdit_Cidade;
    private DevExpress.XtraEditors.TextEdit textEdit_Email;
    private DevExpress.XtraEditors.LabelControl labelControl14;
    private DevExpress.XtraEditors.LabelControl labelControl18;
    private DevExpress.XtraEditors.TextEdit textEdit_Internet;
    private DevExpress.XtraEditors.LabelControl labelControl16;
    /// <summary>
    /// Holds four tabs: Geral, an empty tax panel, an empty accountant page, and the Filial x IE
    /// page with the grid and its buttons.
    /// </summary>
    private DevExpress.XtraTab.XtraTabControl Filail;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl20;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage4;
    /// <summary>
    /// IE value for the state chosen in uscFiltro_IE_UF; the designer limits it to 20 characters,
    /// and Adicionar rejects it when blank after trimming.
    /// </summary>
    private DevExpress.XtraEditors.TextEdit textEdit_IE_UF;
    private DevExpress.XtraEditors.LabelControl labelControl21;
    private DevExpress.XtraEditors.LabelControl labelControl23;
    /// <summary>
    /// State picker for the Filial x IE pair; its UF property drives the site plus UF key that
    /// Adicionar checks and inserts.
    /// </summary>
    BriveVan.Consultas.Filtros.uscFiltro_UF uscFiltro_IE_UF;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
    private DevExpress.XtraEditors.GroupControl groupControl2;
    /// <summary>
    /// The grid's columns are bound by the field names siest_site, siest_uf and siest_ie_st, which
    /// Remover also reads by name, so the procedure's result must keep those column names.
    /// </summary>
    private DevExpress.XtraGrid.GridControl gridControl_Consulta;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
    private DevExpress.XtraGrid.Columns.GridColumn siest_site;
    private DevExpress.XtraGrid.Columns.GridColumn siest_uf;
    private DevExpress.XtraGrid.Columns.GridColumn siest_ie_st;
    /// <summary>
    /// InitializeComponent never assigns this container, so it stays null and Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Only builds the controls; handlers and data loading wait for the Load event.
    /// </summary>
    public frmFiliais()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Handlers are attached before Inicializar_Componentes fills the lookups, so the branch
    /// lookup's change handler is already live when its list is loaded.
    /// </summary>
    private void frmFiliais_Load(object sender, EventArgs e)
    {
      // ------------------------------------------------------------------------
      // Eventos
      // ------------------------------------------------------------------------
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Controle_SearchLookUpEdit.EditValueChanged += new System.EventHandler(this.Controle_SearchLookUpEdit_EditValueChanged);
      this.simpleButton_Fechar.Click += new System.EventHandler(this.simpleButton_Fechar_Click);
      this.simpleButton_Abrir.Click += new System.EventHandler(this.simpleButton_Abrir_Click);
      this.simpleButton_Salvar.Click += new System.EventHandler(this.simpleButton_Salvar_Click);
      this.simpleButton_Adicionar.Click += new System.EventHandler(this.SimpleButton_Adicionar_Click);
      this.simpleButton_Remover.Click += new System.EventHandler(this.SimpleButton_Remover_Click);
      // ------------------------------------------------------------------------
      this.Inicializar_Componentes();
    }

    /// <summary>
    /// Deletes the Site_IE_ST row matching the focused grid row's site and UF, then refreshes the
    /// grid; for example a focused row with site 01 and UF SP deletes where siest_site='01' and
    /// siest_uf='SP'.
    /// </summary>
    private void SimpleButton_Remover_Click(object sender, EventArgs e)
    {
        // These start empty, so an empty site after the read means no usable key and the delete is
        // skipped.
        string _Site = string.Empty;
        string _UF = string.Empty;

        try
        {
            // Reading a cell of FocusedRowHandle throws when no row is focused or a cell is
            // DBNull-free null, and the catch turns either case into a prompt to select a row,
            // returning before any delete.
            _Site = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "siest_site").ToString();
            _UF = gridView_Consulta.GetRowCellValue(gridView_Consulta.FocusedRowHandle, "siest_uf").ToString();
        }
        catch
        {
            Util.Mensagem.Exibir_Aviso("Selecione o registro primeiro no Grid!");
            return;
        }

        // An empty site value means the focused row carries no branch key, so the delete is
        // skipped and the grid is only reloaded.
        if (_Site != string.Empty)
        {
            // A connection is opened only when there is something to delete and is closed right
            // after the statement.
            CALTARIX.ConexaoSqlClient _Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

            StringBuilder _Sql = new StringBuilder();

            // Single quotes are doubled so values holding an apostrophe stay inside their SQL
            // string literals; the pair site plus UF picks one row, since Adicionar never inserts
            // a second row for the same pair.
            _Sql.Append("delete from Site_IE_ST where siest_site ='" + _Site.Replace("'", "''") + "' and siest_uf = '" + _UF.Replace("'", "''") + "'");

            _Conexao.Executar_Sql(_Sql.ToString());
            _Conexao.Fechar();
        }
        // The grid is reloaded even when nothing was deleted, so it always mirrors the table after
        // the click.
        Carregar_Grid_IE_ST();
    }

    /// <summary>
    /// Validates in this order: branch, state, then IE text. It then looks up the site plus UF pair
    /// and inserts a row only when none exists, so the grid gains at most one IE per state.
    /// </summary>
    private void SimpleButton_Adicionar_Click(object sender, EventArgs e)
    {
        // Adicionar is only meaningful after a branch was chosen, which also loads the grid.
        if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
        {
            Util.Mensagem.Exibir_Aviso("Selecione a filial!");
            return;
        }
        // The ID may be null here; the duplicate query below turns a null into an empty string,
        // while the insert passes it as is.
        string _Site = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
        // UF is null until a state is picked, so the null-conditional yields null and the check
        // below stops the insert.
        string _UF = uscFiltro_IE_UF.UF?.Sigla.ToString();


        if (_UF == null)
        {
            Util.Mensagem.Exibir_Aviso("Preencha o estado!");
            return;
        }

        if (textEdit_IE_UF.Text.Trim() == string.Empty)
        {
            Util.Mensagem.Exibir_Aviso("Preencha a Inscrição Estadual!");
            return;
        }

        // One connection serves both the duplicate lookup and the insert, and is closed at the end
        // of the method.
        CALTARIX.ConexaoSqlClient _Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

        StringBuilder _Sql = new StringBuilder();

        DataSet _Dados = new DataSet();

        // This lookup enforces one IE per branch and state: an existing site plus UF row blocks
        // the insert instead of adding a duplicate.
        _Sql.Append("select * from Site_IE_ST where siest_site ='" + (_Site ?? string.Empty).Replace("'", "''") + "' and siest_uf = '" + _UF.Replace("'", "''") + "'");

        // Example: if site 01 already has an MG row and MG is chosen again, Tables[0] has one row
        // and the warning is shown instead of an insert.
        _Dados = _Conexao.Carregar_DataSet(_Sql.ToString());

        // Zero rows for the pair is the only case that inserts; any count above zero shows the
        // duplicate warning.
        if (_Dados.Tables[0].Rows.Count <= 0)
        {
            SQLEdit _Editor = new SQLEdit();

            _Editor = new CALTARIX.SQLEdit();
            // AddNew names the table and the operation; each Fd call adds one string column, and
            // CreateSQL must run after all of them to build the text read from _Editor.SQL.
            _Editor.AddNew("Site_IE_ST", SQLEdit.eType.INSERT);
            _Editor.Fd("siest_site", _Site, SQLEdit.eSQLEdit_DataType.DT_STRING, 0, false);
            _Editor.Fd("siest_uf", _UF, SQLEdit.eSQLEdit_DataType.DT_STRING, 0, false);
            // The IE is stored as typed, untrimmed; only the emptiness check above uses the
            // trimmed text.
            _Editor.Fd("siest_ie_st", textEdit_IE_UF.Text, SQLEdit.eSQLEdit_DataType.DT_STRING, 0, false);
            _Editor.CreateSQL();
            _Conexao.Executar_Sql(_Editor.SQL);

            // The grid is refreshed only when a row was inserted; the duplicate branch leaves it
            // as it was.
            Carregar_Grid_IE_ST();
        }
        else
        {
            Util.Mensagem.Exibir_Aviso("Registro já existente!");
        }

        // The connection is closed on both the insert and the duplicate branch, but not if a query
        // throws first.
        _Conexao.Fechar();
    }

    /// <summary>
    /// Reloads the IE grid for the branch in the filter, replacing the grid's data source with the
    /// first table the procedure returns.
    /// </summary>
    private void Carregar_Grid_IE_ST()
    {
        // Reads Filial.ID directly, so a branch must already be selected when this runs.
        CALTARIX.ConexaoSqlClient _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        CALTARIX.Stored_Procedure _SP = new CALTARIX.Stored_Procedure("sp_EVRANO_frmFilial_Carregar_Grid");

        // The branch ID is the procedure's only parameter; the result is the IE rows for that
        // site.
        _SP.Adicionar_Parametro("@siest_site", SqlDbType.VarChar, uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID, false);

        // With SP_RETURN_DATASET, the result is read from _SP.Retorno_DataSet on the next line.
        _Conexao.Carregar_Stored_Procedure(_SP, ConexaoSqlClient.eTipo_Retorno_SP.SP_RETURN_DATASET);
        // Assigning a new table replaces the previous branch's rows rather than merging them.
        gridControl_Consulta.DataSource = _SP.Retorno_DataSet.Tables[0];

        _Conexao.Fechar();
    }

    /// <summary>
    /// Saves the displayed logo for the selected branch after a yes/no confirmation.
    /// </summary>
    private void simpleButton_Salvar_Click(object sender, EventArgs e)
    {
      // Answering No leaves everything unchanged; any other answer continues with the save.
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja salvar as alterações?") == DialogResult.No) return;

      // A fresh clsFilial is created for this save; it is not loaded, only given the ID below, and
      // its own Conexao is closed afterwards.
      clsFilial _Filial = new clsFilial(Util.Sessao.Sessao_Atual,Util.Logon.String_Conexao);

      _Filial.ID = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
      
      // Only the logo is written here; the text fields on the Geral tab are shown but not saved by
      // this handler. The image goes out in BMP format whatever format the file was loaded from.
      _Filial.Atualizar_Logotipo(System.Drawing.Imaging.ImageFormat.Bmp,pictureEdit_Logotipo.Image);

      // Closes the connection that the clsFilial instance holds, then drops the reference.
      _Filial.Conexao.Fechar();
      _Filial = null;

      // Shown only when Atualizar_Logotipo returns; an exception skips this message.
      Util.Mensagem.Exibir_Informacao("Alterações salvas com sucesso.");
    }

    /// <summary>
    /// Loads an image file into the logo picture without saving it; Salvar persists it later.
    /// </summary>
    private void simpleButton_Abrir_Click(object sender, EventArgs e)
    {
      // The title and the label under the picture give 150 x 80 as the logo size, matching the
      // resize below.
      openFileDialog_Logotipo.Filter = "Arquivos de Imagem|*.bmp;*.png;*.jpg;*.tif";
      openFileDialog_Logotipo.Title = "Selecione uma Imagem (150px x 80px)";

      // If the dialog is cancelled, the current picture stays as it was.
      if (openFileDialog_Logotipo.ShowDialog() == DialogResult.OK)
      {
        // The chosen file is scaled to 150 x 80 before display, so what Salvar writes is the
        // resized image, not the original file.
        pictureEdit_Logotipo.Image = CALTARIX.Funcoes.Imagens.Redimensionar( System.Drawing.Image.FromStream(openFileDialog_Logotipo.OpenFile()) , 150, 80);
      }
    }

    /// <summary>
    /// The designer sets ControlBox to false, so the title bar has no close box and this button is
    /// how the form is closed.
    /// </summary>
    private void simpleButton_Fechar_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Runs on every change of the branch lookup; a cleared lookup or a branch without ID leaves
    /// the previous data on screen.
    /// </summary>
    private void Controle_SearchLookUpEdit_EditValueChanged(object sender, EventArgs e)
    {
    // Verifica se o Filial foi informado. 
    // Exibe os dados do mesmo caso a resposta da consulta seja um Filial valido.
    // -------------------------------------------------------------------------------------------

      if (uscFiltro_Filial_searchLookUpEdit_Filial.Filial != null)
      {
        // A branch object with an empty ID is treated like no selection, so Carregar_Cadastro is
        // never reached without a key.
        if (!string.IsNullOrEmpty(uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID))
        {
          Carregar_Cadastro();
        }
      }
    }

    // ========================================================================
    // Métodos auxiliares
    // ========================================================================

    private void Inicializar_Componentes()
    {
      // This connection is used only by the branch lookup; the two UF lookups load without one.
      CALTARIX.ConexaoSqlClient _Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

      // The designer sets Permitir_Opcao_Todos to true for the branch lookup; setting it false
      // here before Carregar keeps an "all" entry out, since this form needs exactly one branch.
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = false;
      // The branch lookup needs the open connection, so Carregar must run before Fechar below.
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Carregar(_Conexao);

      // Address UF picker, later set from the loaded branch's city.
      this.uscFiltro_UF_searchLookUpEdit_UF.Permitir_Opcao_Todos = false;
      this.uscFiltro_UF_searchLookUpEdit_UF.Carregar();

      // State picker for new IE rows; with no "all" entry, its UF is either null or one real
      // state.
      this.uscFiltro_IE_UF.Permitir_Opcao_Todos = false;
      this.uscFiltro_IE_UF.Carregar();

      // Closed once the lookups are filled; later operations open their own connections.
      _Conexao.Fechar();
      _Conexao = null;

      // Botões
      // ------------------------------------------------------------------------
      this.simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
      // Salvar starts disabled together with Abrir, as set just below.
      this.simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
      // Salvar and Abrir stay disabled until Carregar_Cadastro has loaded a branch, so the logo
      // can't be saved without a branch ID.
      this.simpleButton_Salvar.Enabled = false;
      this.simpleButton_Abrir.Image = CALTARIX.Resources.Icones_16.Pasta_Aberta;
      this.simpleButton_Abrir.Enabled = false;

      // Replaces the designer's grid options (auto-filter row, footer) with a read-only,
      // unfiltered layout.
      this.Aplicar_Propriedades_Grid_IE_ST();

    }

    /// <summary>
    /// Fills the Geral tab from a freshly loaded clsFilial, enables logo editing, then reloads the
    /// IE grid; it runs again on every valid branch change and overwrites the previous branch's
    /// values.
    /// </summary>
    private void Carregar_Cadastro()
    {
      // Built with the session and connection string, and loaded by ID below.
      clsFilial _Filial = new clsFilial(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

      _Filial.ID = uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
      // Properties of Endereco and Endereco.Cidade are read below without null checks, so Carregar
      // is expected to fill them.
      _Filial.Carregar();

      // A null logo clears the picture, so the previous branch's image does not remain on screen.
      if (_Filial.Logotipo != null)
        pictureEdit_Logotipo.Image = _Filial.Logotipo;
      else
        pictureEdit_Logotipo.Image = null;

      // Text fields receive the loaded values as they are; the CNPJ and CEP editors apply their
      // display masks to them.
      textEdit_CNPJ.Text = _Filial.CNPJ;
      textEdit_IE.Text = _Filial.IE;
      textEdit_CNAE.Text = _Filial.CNAE;
      textEdit_IM.Text         = _Filial.IM;
      textEdit_Razao_Social.Text = _Filial.Razao_Social;
      textEdit_Fantasia.Text = _Filial.Fantasia;

      textEdit_Endereco.Text = _Filial.Endereco.Logradouro;
      textEdit_Numero.Text = _Filial.Endereco.Numero;
      textEdit_Complemento.Text = _Filial.Endereco.Complemento;
      textEdit_Bairro.Text = _Filial.Endereco.Bairro;
      textEdit_Cidade.Text = _Filial.Endereco.Cidade.Nome;
      textEdit_CEP.Text = _Filial.Endereco.CEP;
      // The address state is set through the UF filter control rather than a text field.
      this.uscFiltro_UF_searchLookUpEdit_UF.UF = _Filial.Endereco.Cidade.UF;
      textEdit_Telefone.Text = _Filial.Telefone;
      textEdit_FAX.Text = _Filial.FAX;
      textEdit_Email.Text = _Filial.Email;

      // The clsFilial's connection is closed before the grid query, which opens its own.
      _Filial.Conexao.Fechar();
      _Filial = null;

      // Enabling happens only after a successful load, so a failure above leaves saving blocked.
      this.simpleButton_Salvar.Enabled = true;
      simpleButton_Abrir.Enabled = true;

      // The IE grid is refreshed last so it always follows the branch just loaded.
      this.Carregar_Grid_IE_ST();

    }

    /// <summary>
    /// Builds one attributes object and applies it to gridView_Consulta, replacing the designer's
    /// view options.
    /// </summary>
    private void Aplicar_Propriedades_Grid_IE_ST()
    {
      // All grid display settings go through CALTARIX_Ajustar_UI; editing is turned off so grid
      // rows change only through Adicionar and Remover.
      BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos _GridView_Atributos = new Componentes.Extensoes.ExtGridView.GridView_Atributos();

      _GridView_Atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
      _GridView_Atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
      _GridView_Atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
      _GridView_Atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
      _GridView_Atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
      _GridView_Atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
      _GridView_Atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
      _GridView_Atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
      _GridView_Atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;


      // Every setting above takes effect only through this call; changing a property without
      // reaching it has no effect.
      BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Consulta, _GridView_Atributos);
    }

    /// <summary>
    /// Because components is never assigned, this only calls the base Dispose, which disposes the
    /// child controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. It sets the input masks (CNPJ, CEP, e-mail) and the maximum lengths, starts
    /// the branch lookup with Permitir_Opcao_Todos true (Inicializar_Componentes turns it off), and
    /// ends by attaching frmFiliais_Load, which wires up everything else.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
      this.simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
      this.pictureEdit_Logotipo = new DevExpress.XtraEditors.PictureEdit();
      this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
      this.simpleButton_Abrir = new DevExpress.XtraEditors.SimpleButton();
      this.textEdit_IM = new DevExpress.XtraEditors.TextEdit();
      this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_IE = new DevExpress.XtraEditors.TextEdit();
      this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
      this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Bairro = new DevExpress.XtraEditors.TextEdit();
      this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Complemento = new DevExpress.XtraEditors.TextEdit();
      this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Endereco = new DevExpress.XtraEditors.TextEdit();
      this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Fantasia = new DevExpress.XtraEditors.TextEdit();
      this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Razao_Social = new DevExpress.XtraEditors.TextEdit();
      this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_CNAE = new DevExpress.XtraEditors.TextEdit();
      this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
      this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_CNPJ = new DevExpress.XtraEditors.TextEdit();
      this.openFileDialog_Logotipo = new System.Windows.Forms.OpenFileDialog();
      this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
      this.uscFiltro_UF_searchLookUpEdit_UF = new BriveVan.Consultas.Filtros.uscFiltro_UF();
      this.uscFiltro_Filial_searchLookUpEdit_Filial = new BriveVan.Consultas.Filtros.uscFiltro_Filial_searchLookUpEdit();
      this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Cidade = new DevExpress.XtraEditors.TextEdit();
      this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_CEP = new DevExpress.XtraEditors.TextEdit();
      this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Internet = new DevExpress.XtraEditors.TextEdit();
      this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Telefone = new DevExpress.XtraEditors.TextEdit();
      this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_Email = new DevExpress.XtraEditors.TextEdit();
      this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_FAX = new DevExpress.XtraEditors.TextEdit();
      this.Filail = new DevExpress.XtraTab.XtraTabControl();
      this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
      this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
      this.xtraTabPage4 = new DevExpress.XtraTab.XtraTabPage();
      this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
      this.textEdit_IE_UF = new DevExpress.XtraEditors.TextEdit();
      this.uscFiltro_IE_UF = new BriveVan.Consultas.Filtros.uscFiltro_UF();
      this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
      this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
      this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
      this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.siest_site = new DevExpress.XtraGrid.Columns.GridColumn();
      this.siest_uf = new DevExpress.XtraGrid.Columns.GridColumn();
      this.siest_ie_st = new DevExpress.XtraGrid.Columns.GridColumn();
      this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
      this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Logotipo.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNAE.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Internet.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.Filail)).BeginInit();
      this.Filail.SuspendLayout();
      this.xtraTabPage1.SuspendLayout();
      this.xtraTabPage2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.xtraTabPage4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_UF.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
      this.groupControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
      this.SuspendLayout();
      // 
      // labelControl1
      // 
      this.labelControl1.Location = new System.Drawing.Point(13, 10);
      this.labelControl1.Name = "labelControl1";
      this.labelControl1.Size = new System.Drawing.Size(24, 13);
      this.labelControl1.TabIndex = 1;
      this.labelControl1.Text = "Filial:";
      // 
      // simpleButton_Fechar
      // 
      this.simpleButton_Fechar.Location = new System.Drawing.Point(732, 318);
      this.simpleButton_Fechar.Name = "simpleButton_Fechar";
      this.simpleButton_Fechar.Size = new System.Drawing.Size(86, 32);
      this.simpleButton_Fechar.TabIndex = 2;
      this.simpleButton_Fechar.Text = "&Fechar";
      // 
      // simpleButton_Salvar
      // 
      this.simpleButton_Salvar.Location = new System.Drawing.Point(640, 318);
      this.simpleButton_Salvar.Name = "simpleButton_Salvar";
      this.simpleButton_Salvar.Size = new System.Drawing.Size(86, 32);
      this.simpleButton_Salvar.TabIndex = 2;
      this.simpleButton_Salvar.Text = "&Salvar";
      // 
      // pictureEdit_Logotipo
      // 
      this.pictureEdit_Logotipo.Cursor = System.Windows.Forms.Cursors.Default;
      this.pictureEdit_Logotipo.Location = new System.Drawing.Point(15, 40);
      this.pictureEdit_Logotipo.Name = "pictureEdit_Logotipo";
      this.pictureEdit_Logotipo.Properties.ZoomAccelerationFactor = 1D;
      this.pictureEdit_Logotipo.Size = new System.Drawing.Size(158, 95);
      this.pictureEdit_Logotipo.TabIndex = 3;
      // 
      // labelControl2
      // 
      this.labelControl2.Location = new System.Drawing.Point(15, 22);
      this.labelControl2.Name = "labelControl2";
      this.labelControl2.Size = new System.Drawing.Size(39, 13);
      this.labelControl2.TabIndex = 1;
      this.labelControl2.Text = "Logotio:";
      // 
      // simpleButton_Abrir
      // 
      this.simpleButton_Abrir.Location = new System.Drawing.Point(106, 12);
      this.simpleButton_Abrir.Name = "simpleButton_Abrir";
      this.simpleButton_Abrir.Size = new System.Drawing.Size(67, 23);
      this.simpleButton_Abrir.TabIndex = 4;
      this.simpleButton_Abrir.Text = "Abrir";
      // 
      // textEdit_IM
      // 
      this.textEdit_IM.Location = new System.Drawing.Point(604, 37);
      this.textEdit_IM.Name = "textEdit_IM";
      this.textEdit_IM.Properties.MaxLength = 20;
      this.textEdit_IM.Size = new System.Drawing.Size(136, 20);
      this.textEdit_IM.TabIndex = 7;
      // 
      // labelControl6
      // 
      this.labelControl6.Location = new System.Drawing.Point(507, 40);
      this.labelControl6.Name = "labelControl6";
      this.labelControl6.Size = new System.Drawing.Size(93, 13);
      this.labelControl6.TabIndex = 6;
      this.labelControl6.Text = "Inscrição Municipal:";
      // 
      // textEdit_IE
      // 
      this.textEdit_IE.Location = new System.Drawing.Point(604, 11);
      this.textEdit_IE.Name = "textEdit_IE";
      this.textEdit_IE.Properties.MaxLength = 20;
      this.textEdit_IE.Size = new System.Drawing.Size(136, 20);
      this.textEdit_IE.TabIndex = 7;
      // 
      // labelControl5
      // 
      this.labelControl5.Location = new System.Drawing.Point(507, 14);
      this.labelControl5.Name = "labelControl5";
      this.labelControl5.Size = new System.Drawing.Size(91, 13);
      this.labelControl5.TabIndex = 6;
      this.labelControl5.Text = "Inscrição Estadual:";
      // 
      // textEdit_Numero
      // 
      this.textEdit_Numero.Location = new System.Drawing.Point(706, 114);
      this.textEdit_Numero.Name = "textEdit_Numero";
      this.textEdit_Numero.Properties.MaxLength = 10;
      this.textEdit_Numero.Size = new System.Drawing.Size(90, 20);
      this.textEdit_Numero.TabIndex = 7;
      // 
      // labelControl10
      // 
      this.labelControl10.Location = new System.Drawing.Point(684, 117);
      this.labelControl10.Name = "labelControl10";
      this.labelControl10.Size = new System.Drawing.Size(16, 13);
      this.labelControl10.TabIndex = 6;
      this.labelControl10.Text = "Nº:";
      // 
      // textEdit_Bairro
      // 
      this.textEdit_Bairro.Location = new System.Drawing.Point(563, 140);
      this.textEdit_Bairro.Name = "textEdit_Bairro";
      this.textEdit_Bairro.Properties.MaxLength = 60;
      this.textEdit_Bairro.Size = new System.Drawing.Size(233, 20);
      this.textEdit_Bairro.TabIndex = 7;
      // 
      // labelControl12
      // 
      this.labelControl12.Location = new System.Drawing.Point(525, 143);
      this.labelControl12.Name = "labelControl12";
      this.labelControl12.Size = new System.Drawing.Size(32, 13);
      this.labelControl12.TabIndex = 6;
      this.labelControl12.Text = "Bairro:";
      // 
      // textEdit_Complemento
      // 
      this.textEdit_Complemento.Location = new System.Drawing.Point(290, 140);
      this.textEdit_Complemento.Name = "textEdit_Complemento";
      this.textEdit_Complemento.Properties.MaxLength = 30;
      this.textEdit_Complemento.Size = new System.Drawing.Size(226, 20);
      this.textEdit_Complemento.TabIndex = 7;
      // 
      // labelControl11
      // 
      this.labelControl11.Location = new System.Drawing.Point(215, 143);
      this.labelControl11.Name = "labelControl11";
      this.labelControl11.Size = new System.Drawing.Size(69, 13);
      this.labelControl11.TabIndex = 6;
      this.labelControl11.Text = "Complemento:";
      // 
      // textEdit_Endereco
      // 
      this.textEdit_Endereco.Location = new System.Drawing.Point(290, 114);
      this.textEdit_Endereco.Name = "textEdit_Endereco";
      this.textEdit_Endereco.Properties.MaxLength = 120;
      this.textEdit_Endereco.Size = new System.Drawing.Size(381, 20);
      this.textEdit_Endereco.TabIndex = 7;
      // 
      // labelControl9
      // 
      this.labelControl9.Location = new System.Drawing.Point(215, 117);
      this.labelControl9.Name = "labelControl9";
      this.labelControl9.Size = new System.Drawing.Size(49, 13);
      this.labelControl9.TabIndex = 6;
      this.labelControl9.Text = "Endereço:";
      // 
      // textEdit_Fantasia
      // 
      this.textEdit_Fantasia.Location = new System.Drawing.Point(290, 88);
      this.textEdit_Fantasia.Name = "textEdit_Fantasia";
      this.textEdit_Fantasia.Properties.MaxLength = 40;
      this.textEdit_Fantasia.Size = new System.Drawing.Size(506, 20);
      this.textEdit_Fantasia.TabIndex = 7;
      // 
      // labelControl8
      // 
      this.labelControl8.Location = new System.Drawing.Point(215, 91);
      this.labelControl8.Name = "labelControl8";
      this.labelControl8.Size = new System.Drawing.Size(45, 13);
      this.labelControl8.TabIndex = 6;
      this.labelControl8.Text = "Fantasia:";
      // 
      // textEdit_Razao_Social
      // 
      this.textEdit_Razao_Social.Location = new System.Drawing.Point(290, 63);
      this.textEdit_Razao_Social.Name = "textEdit_Razao_Social";
      this.textEdit_Razao_Social.Properties.MaxLength = 60;
      this.textEdit_Razao_Social.Size = new System.Drawing.Size(506, 20);
      this.textEdit_Razao_Social.TabIndex = 7;
      // 
      // labelControl7
      // 
      this.labelControl7.Location = new System.Drawing.Point(215, 66);
      this.labelControl7.Name = "labelControl7";
      this.labelControl7.Size = new System.Drawing.Size(64, 13);
      this.labelControl7.TabIndex = 6;
      this.labelControl7.Text = "Razão Social:";
      // 
      // textEdit_CNAE
      // 
      this.textEdit_CNAE.Location = new System.Drawing.Point(290, 37);
      this.textEdit_CNAE.Name = "textEdit_CNAE";
      this.textEdit_CNAE.Properties.MaxLength = 7;
      this.textEdit_CNAE.Size = new System.Drawing.Size(136, 20);
      this.textEdit_CNAE.TabIndex = 7;
      // 
      // labelControl4
      // 
      this.labelControl4.Location = new System.Drawing.Point(215, 40);
      this.labelControl4.Name = "labelControl4";
      this.labelControl4.Size = new System.Drawing.Size(31, 13);
      this.labelControl4.TabIndex = 6;
      this.labelControl4.Text = "CNAE:";
      // 
      // labelControl3
      // 
      this.labelControl3.Location = new System.Drawing.Point(215, 14);
      this.labelControl3.Name = "labelControl3";
      this.labelControl3.Size = new System.Drawing.Size(29, 13);
      this.labelControl3.TabIndex = 6;
      this.labelControl3.Text = "CNPJ:";
      // 
      // textEdit_CNPJ
      // 
      this.textEdit_CNPJ.Location = new System.Drawing.Point(290, 11);
      this.textEdit_CNPJ.Name = "textEdit_CNPJ";
      this.textEdit_CNPJ.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Strong;
      this.textEdit_CNPJ.Properties.Mask.EditMask = "([0-9]{2}[\\.][0-9]{3}[\\.][0-9]{3}[\\/][0-9]{4}[-][0-9]{2})";
      this.textEdit_CNPJ.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.textEdit_CNPJ.Properties.Mask.UseMaskAsDisplayFormat = true;
      this.textEdit_CNPJ.Size = new System.Drawing.Size(136, 20);
      this.textEdit_CNPJ.TabIndex = 5;
      // 
      // openFileDialog_Logotipo
      // 
      this.openFileDialog_Logotipo.FileName = "openFileDialog1";
      // 
      // labelControl13
      // 
      this.labelControl13.Location = new System.Drawing.Point(640, 169);
      this.labelControl13.Name = "labelControl13";
      this.labelControl13.Size = new System.Drawing.Size(17, 13);
      this.labelControl13.TabIndex = 6;
      this.labelControl13.Text = "UF:";
      // 
      // uscFiltro_UF_searchLookUpEdit_UF
      // 
      this.uscFiltro_UF_searchLookUpEdit_UF.Location = new System.Drawing.Point(662, 166);
      this.uscFiltro_UF_searchLookUpEdit_UF.Margin = new System.Windows.Forms.Padding(2);
      this.uscFiltro_UF_searchLookUpEdit_UF.Name = "uscFiltro_UF_searchLookUpEdit_UF";
      this.uscFiltro_UF_searchLookUpEdit_UF.Permitir_Opcao_Todos = false;
      this.uscFiltro_UF_searchLookUpEdit_UF.Size = new System.Drawing.Size(134, 20);
      this.uscFiltro_UF_searchLookUpEdit_UF.TabIndex = 8;
      this.uscFiltro_UF_searchLookUpEdit_UF.UF = null;
      // 
      // uscFiltro_Filial_searchLookUpEdit_Filial
      // 
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial = null;
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Location = new System.Drawing.Point(63, 10);
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Margin = new System.Windows.Forms.Padding(2);
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Name = "uscFiltro_Filial_searchLookUpEdit_Filial";
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Permitir_Opcao_Todos = true;
      this.uscFiltro_Filial_searchLookUpEdit_Filial.Size = new System.Drawing.Size(750, 20);
      this.uscFiltro_Filial_searchLookUpEdit_Filial.TabIndex = 0;
      // 
      // labelControl14
      // 
      this.labelControl14.Location = new System.Drawing.Point(215, 169);
      this.labelControl14.Name = "labelControl14";
      this.labelControl14.Size = new System.Drawing.Size(37, 13);
      this.labelControl14.TabIndex = 6;
      this.labelControl14.Text = "Cidade:";
      // 
      // textEdit_Cidade
      // 
      this.textEdit_Cidade.Location = new System.Drawing.Point(290, 166);
      this.textEdit_Cidade.Name = "textEdit_Cidade";
      this.textEdit_Cidade.Properties.MaxLength = 40;
      this.textEdit_Cidade.Size = new System.Drawing.Size(226, 20);
      this.textEdit_Cidade.TabIndex = 7;
      // 
      // labelControl15
      // 
      this.labelControl15.Location = new System.Drawing.Point(525, 169);
      this.labelControl15.Name = "labelControl15";
      this.labelControl15.Size = new System.Drawing.Size(23, 13);
      this.labelControl15.TabIndex = 6;
      this.labelControl15.Text = "CEP:";
      // 
      // textEdit_CEP
      // 
      this.textEdit_CEP.EditValue = "";
      this.textEdit_CEP.Location = new System.Drawing.Point(563, 166);
      this.textEdit_CEP.Name = "textEdit_CEP";
      this.textEdit_CEP.Properties.Mask.EditMask = "([0-9]{5}[\\-][0-9]{3})";
      this.textEdit_CEP.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.textEdit_CEP.Size = new System.Drawing.Size(70, 20);
      this.textEdit_CEP.TabIndex = 7;
      // 
      // labelControl16
      // 
      this.labelControl16.Location = new System.Drawing.Point(215, 221);
      this.labelControl16.Name = "labelControl16";
      this.labelControl16.Size = new System.Drawing.Size(44, 13);
      this.labelControl16.TabIndex = 6;
      this.labelControl16.Text = "Internet:";
      // 
      // textEdit_Internet
      // 
      this.textEdit_Internet.Location = new System.Drawing.Point(290, 218);
      this.textEdit_Internet.Name = "textEdit_Internet";
      this.textEdit_Internet.Properties.MaxLength = 50;
      this.textEdit_Internet.Size = new System.Drawing.Size(226, 20);
      this.textEdit_Internet.TabIndex = 7;
      // 
      // labelControl17
      // 
      this.labelControl17.Location = new System.Drawing.Point(215, 195);
      this.labelControl17.Name = "labelControl17";
      this.labelControl17.Size = new System.Drawing.Size(46, 13);
      this.labelControl17.TabIndex = 6;
      this.labelControl17.Text = "Telefone:";
      // 
      // textEdit_Telefone
      // 
      this.textEdit_Telefone.Location = new System.Drawing.Point(290, 192);
      this.textEdit_Telefone.Name = "textEdit_Telefone";
      this.textEdit_Telefone.Properties.MaxLength = 20;
      this.textEdit_Telefone.Size = new System.Drawing.Size(226, 20);
      this.textEdit_Telefone.TabIndex = 7;
      // 
      // labelControl18
      // 
      this.labelControl18.Location = new System.Drawing.Point(525, 221);
      this.labelControl18.Name = "labelControl18";
      this.labelControl18.Size = new System.Drawing.Size(32, 13);
      this.labelControl18.TabIndex = 6;
      this.labelControl18.Text = "E-Mail:";
      // 
      // textEdit_Email
      // 
      this.textEdit_Email.Location = new System.Drawing.Point(563, 218);
      this.textEdit_Email.Name = "textEdit_Email";
      this.textEdit_Email.Properties.Mask.EditMask = "\\w+([-+.']\\w+)*@\\w+([-.]\\w+)*\\.\\w+([-.]\\w+)*";
      this.textEdit_Email.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
      this.textEdit_Email.Size = new System.Drawing.Size(233, 20);
      this.textEdit_Email.TabIndex = 7;
      // 
      // labelControl19
      // 
      this.labelControl19.Location = new System.Drawing.Point(525, 195);
      this.labelControl19.Name = "labelControl19";
      this.labelControl19.Size = new System.Drawing.Size(23, 13);
      this.labelControl19.TabIndex = 6;
      this.labelControl19.Text = "FAX:";
      // 
      // textEdit_FAX
      // 
      this.textEdit_FAX.Location = new System.Drawing.Point(563, 192);
      this.textEdit_FAX.Name = "textEdit_FAX";
      this.textEdit_FAX.Size = new System.Drawing.Size(233, 20);
      this.textEdit_FAX.TabIndex = 7;
      // 
      // Filail
      // 
      this.Filail.Location = new System.Drawing.Point(12, 35);
      this.Filail.Name = "Filail";
      this.Filail.SelectedTabPage = this.xtraTabPage1;
      this.Filail.Size = new System.Drawing.Size(811, 277);
      this.Filail.TabIndex = 6;
      this.Filail.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3,
            this.xtraTabPage4});
      // 
      // xtraTabPage1
      // 
      this.xtraTabPage1.Controls.Add(this.uscFiltro_UF_searchLookUpEdit_UF);
      this.xtraTabPage1.Controls.Add(this.labelControl3);
      this.xtraTabPage1.Controls.Add(this.textEdit_IM);
      this.xtraTabPage1.Controls.Add(this.labelControl20);
      this.xtraTabPage1.Controls.Add(this.labelControl2);
      this.xtraTabPage1.Controls.Add(this.labelControl6);
      this.xtraTabPage1.Controls.Add(this.simpleButton_Abrir);
      this.xtraTabPage1.Controls.Add(this.textEdit_IE);
      this.xtraTabPage1.Controls.Add(this.pictureEdit_Logotipo);
      this.xtraTabPage1.Controls.Add(this.labelControl5);
      this.xtraTabPage1.Controls.Add(this.textEdit_CNPJ);
      this.xtraTabPage1.Controls.Add(this.textEdit_CEP);
      this.xtraTabPage1.Controls.Add(this.labelControl4);
      this.xtraTabPage1.Controls.Add(this.textEdit_Numero);
      this.xtraTabPage1.Controls.Add(this.textEdit_CNAE);
      this.xtraTabPage1.Controls.Add(this.labelControl15);
      this.xtraTabPage1.Controls.Add(this.labelControl7);
      this.xtraTabPage1.Controls.Add(this.labelControl13);
      this.xtraTabPage1.Controls.Add(this.textEdit_Razao_Social);
      this.xtraTabPage1.Controls.Add(this.labelControl10);
      this.xtraTabPage1.Controls.Add(this.labelControl8);
      this.xtraTabPage1.Controls.Add(this.textEdit_FAX);
      this.xtraTabPage1.Controls.Add(this.textEdit_Fantasia);
      this.xtraTabPage1.Controls.Add(this.textEdit_Telefone);
      this.xtraTabPage1.Controls.Add(this.labelControl9);
      this.xtraTabPage1.Controls.Add(this.labelControl19);
      this.xtraTabPage1.Controls.Add(this.textEdit_Endereco);
      this.xtraTabPage1.Controls.Add(this.textEdit_Bairro);
      this.xtraTabPage1.Controls.Add(this.labelControl11);
      this.xtraTabPage1.Controls.Add(this.labelControl17);
      this.xtraTabPage1.Controls.Add(this.textEdit_Complemento);
      this.xtraTabPage1.Controls.Add(this.labelControl12);
      this.xtraTabPage1.Controls.Add(this.labelControl16);
      this.xtraTabPage1.Controls.Add(this.textEdit_Cidade);
      this.xtraTabPage1.Controls.Add(this.textEdit_Internet);
      this.xtraTabPage1.Controls.Add(this.textEdit_Email);
      this.xtraTabPage1.Controls.Add(this.labelControl18);
      this.xtraTabPage1.Controls.Add(this.labelControl14);
      this.xtraTabPage1.Name = "xtraTabPage1";
      this.xtraTabPage1.Size = new System.Drawing.Size(805, 249);
      this.xtraTabPage1.Text = "&Geral";
      // 
      // labelControl20
      // 
      this.labelControl20.Location = new System.Drawing.Point(15, 141);
      this.labelControl20.Name = "labelControl20";
      this.labelControl20.Size = new System.Drawing.Size(66, 13);
      this.labelControl20.TabIndex = 1;
      this.labelControl20.Text = "150px x 80px";
      // 
      // xtraTabPage2
      // 
      this.xtraTabPage2.Controls.Add(this.panelControl1);
      this.xtraTabPage2.Name = "xtraTabPage2";
      this.xtraTabPage2.Size = new System.Drawing.Size(805, 249);
      this.xtraTabPage2.Text = "Informações Tributárias";
      // 
      // panelControl1
      // 
      this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelControl1.Location = new System.Drawing.Point(0, 0);
      this.panelControl1.Name = "panelControl1";
      this.panelControl1.Size = new System.Drawing.Size(805, 249);
      this.panelControl1.TabIndex = 0;
      // 
      // xtraTabPage3
      // 
      this.xtraTabPage3.Name = "xtraTabPage3";
      this.xtraTabPage3.Size = new System.Drawing.Size(805, 249);
      this.xtraTabPage3.Text = "&Dados do Contabilista (SPED 0100)";
      // 
      // xtraTabPage4
      // 
      this.xtraTabPage4.Controls.Add(this.labelControl23);
      this.xtraTabPage4.Controls.Add(this.textEdit_IE_UF);
      this.xtraTabPage4.Controls.Add(this.uscFiltro_IE_UF);
      this.xtraTabPage4.Controls.Add(this.labelControl21);
      this.xtraTabPage4.Controls.Add(this.groupControl2);
      this.xtraTabPage4.Controls.Add(this.simpleButton_Remover);
      this.xtraTabPage4.Controls.Add(this.simpleButton_Adicionar);
      this.xtraTabPage4.Name = "xtraTabPage4";
      this.xtraTabPage4.Size = new System.Drawing.Size(805, 249);
      this.xtraTabPage4.Text = "Filial x IE";
      // 
      // labelControl23
      // 
      this.labelControl23.Location = new System.Drawing.Point(295, 12);
      this.labelControl23.Name = "labelControl23";
      this.labelControl23.Size = new System.Drawing.Size(17, 13);
      this.labelControl23.TabIndex = 12;
      this.labelControl23.Text = "UF:";
      // 
      // textEdit_IE_UF
      // 
      this.textEdit_IE_UF.Location = new System.Drawing.Point(112, 9);
      this.textEdit_IE_UF.Name = "textEdit_IE_UF";
      this.textEdit_IE_UF.Properties.MaxLength = 20;
      this.textEdit_IE_UF.Size = new System.Drawing.Size(170, 20);
      this.textEdit_IE_UF.TabIndex = 9;
      // 
      // uscFiltro_IE_UF
      // 
      this.uscFiltro_IE_UF.Location = new System.Drawing.Point(317, 9);
      this.uscFiltro_IE_UF.Margin = new System.Windows.Forms.Padding(2);
      this.uscFiltro_IE_UF.Name = "uscFiltro_IE_UF";
      this.uscFiltro_IE_UF.Permitir_Opcao_Todos = false;
      this.uscFiltro_IE_UF.Size = new System.Drawing.Size(168, 20);
      this.uscFiltro_IE_UF.TabIndex = 13;
      this.uscFiltro_IE_UF.UF = null;
      // 
      // labelControl21
      // 
      this.labelControl21.Location = new System.Drawing.Point(15, 12);
      this.labelControl21.Name = "labelControl21";
      this.labelControl21.Size = new System.Drawing.Size(91, 13);
      this.labelControl21.TabIndex = 8;
      this.labelControl21.Text = "Inscrição Estadual:";
      // 
      // groupControl2
      // 
      this.groupControl2.Controls.Add(this.gridControl_Consulta);
      this.groupControl2.Location = new System.Drawing.Point(15, 34);
      this.groupControl2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.groupControl2.Name = "groupControl2";
      this.groupControl2.Size = new System.Drawing.Size(684, 201);
      this.groupControl2.TabIndex = 150;
      this.groupControl2.Text = "Filial x IE";
      // 
      // gridControl_Consulta
      // 
      this.gridControl_Consulta.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridControl_Consulta.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gridControl_Consulta.Location = new System.Drawing.Point(2, 20);
      this.gridControl_Consulta.MainView = this.gridView_Consulta;
      this.gridControl_Consulta.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
      this.gridControl_Consulta.Name = "gridControl_Consulta";
      this.gridControl_Consulta.Size = new System.Drawing.Size(680, 179);
      this.gridControl_Consulta.TabIndex = 5;
      this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
      // 
      // gridView_Consulta
      // 
      this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.siest_site,
            this.siest_uf,
            this.siest_ie_st});
      this.gridView_Consulta.GridControl = this.gridControl_Consulta;
      this.gridView_Consulta.Name = "gridView_Consulta";
      this.gridView_Consulta.OptionsView.ShowAutoFilterRow = true;
      this.gridView_Consulta.OptionsView.ShowFooter = true;
      // 
      // siest_site
      // 
      this.siest_site.Caption = "ID";
      this.siest_site.FieldName = "siest_site";
      this.siest_site.Name = "siest_site";
      this.siest_site.Visible = true;
      this.siest_site.VisibleIndex = 0;
      this.siest_site.Width = 49;
      // 
      // siest_uf
      // 
      this.siest_uf.Caption = "Estado";
      this.siest_uf.FieldName = "siest_uf";
      this.siest_uf.Name = "siest_uf";
      this.siest_uf.Visible = true;
      this.siest_uf.VisibleIndex = 1;
      this.siest_uf.Width = 76;
      // 
      // siest_ie_st
      // 
      this.siest_ie_st.Caption = "Inscrição Estadual";
      this.siest_ie_st.FieldName = "siest_ie_st";
      this.siest_ie_st.Name = "siest_ie_st";
      this.siest_ie_st.Visible = true;
      this.siest_ie_st.VisibleIndex = 2;
      this.siest_ie_st.Width = 73;
      // 
      // simpleButton_Remover
      // 
      this.simpleButton_Remover.Location = new System.Drawing.Point(705, 70);
      this.simpleButton_Remover.Name = "simpleButton_Remover";
      this.simpleButton_Remover.Size = new System.Drawing.Size(88, 29);
      this.simpleButton_Remover.TabIndex = 15;
      this.simpleButton_Remover.Text = "&Remover";
      // 
      // simpleButton_Adicionar
      // 
      this.simpleButton_Adicionar.Location = new System.Drawing.Point(705, 34);
      this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
      this.simpleButton_Adicionar.Size = new System.Drawing.Size(88, 29);
      this.simpleButton_Adicionar.TabIndex = 14;
      this.simpleButton_Adicionar.Text = "&Adicionar";
      // 
      // frmFiliais
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(830, 360);
      this.ControlBox = false;
      this.Controls.Add(this.Filail);
      this.Controls.Add(this.simpleButton_Salvar);
      this.Controls.Add(this.simpleButton_Fechar);
      this.Controls.Add(this.labelControl1);
      this.Controls.Add(this.uscFiltro_Filial_searchLookUpEdit_Filial);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Name = "frmFiliais";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Cadastro de Filiais";
      this.Load += new System.EventHandler(this.frmFiliais_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureEdit_Logotipo.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_IM.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Bairro.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Complemento.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Endereco.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Fantasia.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Razao_Social.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNAE.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_CNPJ.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cidade.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_CEP.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Internet.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Telefone.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_Email.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_FAX.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.Filail)).EndInit();
      this.Filail.ResumeLayout(false);
      this.xtraTabPage1.ResumeLayout(false);
      this.xtraTabPage1.PerformLayout();
      this.xtraTabPage2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.xtraTabPage4.ResumeLayout(false);
      this.xtraTabPage4.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEdit_IE_UF.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
      this.groupControl2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
