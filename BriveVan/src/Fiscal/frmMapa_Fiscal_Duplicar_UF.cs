/*
 * Shows a fixed dialog where the user ticks destinations (SEMPRE, inside the state, outside the
 * state, each of 27 states, and EXTERIOR) and can type an IVA percentage for each state, then
 * copies one fiscal exception record to every ticked destination. The caller sets ID to the source
 * record's ID before showing the dialog. On Salvar, after a Yes/No confirmation, the click handler
 * opens one connection and transaction and calls Duplicar once for each ticked box, in a fixed
 * order. Duplicar reloads the source and its related exception, retargets them, and saves them
 * with cleared IDs. A commit sets DialogResult to OK, and Fechar sets Cancel.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BriveVan.Fiscal
{
  /// <summary>
  /// Formulário de cópia de excessões fiscais
  /// </summary>
  public class frmMapa_Fiscal_Duplicar_UF : XtraForm
  {
    /// <summary>
    /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// One IVA box per state, masked as "#,###,###,##0.00" and starting at 0m. The Salvar handler
    /// reads a box's Valor only when the matching state checkbox is ticked, so a value typed beside
    /// an unticked state is ignored.
    /// </summary>
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AC;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AL;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AP;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_AM;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_BA;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_CE;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_DF;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_ES;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_GO;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MA;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MT;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MS;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PR;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PE;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PI;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RJ;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RN;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RS;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RO;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_RR;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_SC;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_SE;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_SP;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_TO;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PB;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_PA;
    private CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero evranoTextEditNumero_IVA_MG;
    /// <summary>
    /// Header "%IVA" over the right-hand column of IVA boxes, which starts with MG; labelControl1
    /// heads the left-hand column.
    /// </summary>
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    /// <summary>
    /// Sempre, Dentro and Fora fill the top three rows of the left column, where no IVA box is
    /// placed, because their copies never take a typed IVA.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit checkEdit_Sempre;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Dentro;
    private DevExpress.XtraEditors.CheckEdit checkEdit_Fora;
    /// <summary>
    /// The state checkboxes sit in two columns, at x 77 and 329, in rows 25 pixels apart. Each one
    /// lines up with the IVA box at x 11 or 263 on the same row, and that box supplies its Duplicar
    /// value.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit checkEdit_AC;
    private DevExpress.XtraEditors.CheckEdit checkEdit_AL;
    private DevExpress.XtraEditors.CheckEdit checkEdit_AP;
    private DevExpress.XtraEditors.CheckEdit checkEdit_AM;
    private DevExpress.XtraEditors.CheckEdit checkEdit_BA;
    private DevExpress.XtraEditors.CheckEdit checkEdit_CE;
    private DevExpress.XtraEditors.CheckEdit checkEdit_DF;
    private DevExpress.XtraEditors.CheckEdit checkEdit_ES;
    private DevExpress.XtraEditors.CheckEdit checkEdit_GO;
    private DevExpress.XtraEditors.CheckEdit checkEdit_MA;
    private DevExpress.XtraEditors.CheckEdit checkEdit_MT;
    private DevExpress.XtraEditors.CheckEdit checkEdit_MS;
    private DevExpress.XtraEditors.CheckEdit checkEdit_MG;
    private DevExpress.XtraEditors.CheckEdit checkEdit_PA;
    private DevExpress.XtraEditors.CheckEdit checkEdit_PB;
    private DevExpress.XtraEditors.CheckEdit checkEdit_PR;
    private DevExpress.XtraEditors.CheckEdit checkEdit_PE;
    private DevExpress.XtraEditors.CheckEdit checkEdit_PI;
    private DevExpress.XtraEditors.CheckEdit checkEdit_RJ;
    private DevExpress.XtraEditors.CheckEdit checkEdit_RN;
    private DevExpress.XtraEditors.CheckEdit checkEdit_RS;
    private DevExpress.XtraEditors.CheckEdit checkEdit_RO;
    private DevExpress.XtraEditors.CheckEdit checkEdit_RR;
    private DevExpress.XtraEditors.CheckEdit checkEdit_SC;
    private DevExpress.XtraEditors.CheckEdit checkEdit_SE;
    private DevExpress.XtraEditors.CheckEdit checkEdit_TO;
    private DevExpress.XtraEditors.CheckEdit checkEdit_SP;
    /// <summary>
    /// EXTERIOR is anchored bottom-left, apart from the state grid, and has no IVA box.
    /// </summary>
    private DevExpress.XtraEditors.CheckEdit checkEdit_EX;
    /// <summary>
    /// Its Click handler is attached in the Load handler, not in InitializeComponent.
    /// </summary>
    private DevExpress.XtraEditors.SimpleButton simpleButton_Salvar;
    private DevExpress.XtraEditors.SimpleButton simpleButton_Fechar;

    /// <summary>
    /// ID da exceção
    /// </summary>
    public string ID
    {
      // No check is made on the value: any string, including empty, is stored and then used by
      // every Duplicar call in the next save.
      get { return myID; }
      set { myID = value; }
    }
    /// <summary>
    /// Must hold the source exception ID before Save is clicked; Duplicar loads the record to copy
    /// from it.
    /// </summary>
    private string myID = string.Empty;

    /// <summary>
    /// Construtor
    /// </summary>
    public frmMapa_Fiscal_Duplicar_UF()
    {
      // Builds every control and attaches only the Load handler; the button handlers and icons are
      // set up once Load runs.
      this.InitializeComponent();
    }

    /// <summary>
    /// Attached to Load by InitializeComponent.
    /// </summary>
    private void frmMapa_Fiscal_Duplicar_UF_Load(object sender, EventArgs e)
    {
      // Save and Close are wired here rather than in InitializeComponent, so the buttons respond
      // only once the form has loaded. Showing the form more than once would attach the handlers
      // again.
      this.simpleButton_Fechar.Click += simpleButton_Fechar_Click;
      this.simpleButton_Salvar.Click += simpleButton_Salvar_Click;
      // Sets the button icons; it has no effect on saving.
      Inicializar_Componentes();
    }

    /// <summary>
    /// Asks for confirmation, then writes one copy per checked destination, all in a single
    /// transaction, so a failure in any copy rolls back every copy.
    /// </summary>
    private void simpleButton_Salvar_Click(object sender, EventArgs e)
    {
      // Cofirma o salvar
      if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma duplicação para as UF's selecionadas?") == DialogResult.No)
      {
        // Cancela
        return;
      }

      // Declared outside the try so the finally can tell whether the connection was ever created.
      // There is no catch: an exception from any Duplicar skips the commit and leaves DialogResult
      // unset. The finally rolls back whatever copies were already written in this transaction,
      // and the exception then propagates to the caller.
      CALTARIX.ConexaoSqlClient conexao = null;
      // The try begins after conexao is set to null, so if the ConexaoSqlClient constructor
      // throws, conexao stays null and the finally does nothing.
      try
      {
        // Cria a conexão
        conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
        // Inica a transação
        conexao.Transacao_Begin();

        // Executa as duplicações
        if (this.checkEdit_Sempre.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Sempre, 0);
        // Sempre, Dentro, Fora and EX have no IVA box and pass 0, so their copies always keep the
        // source IVA. If no box is checked, an empty transaction is committed and the dialog still
        // closes with OK.
        if (this.checkEdit_Dentro.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Dentro_Estado, 0);
        if (this.checkEdit_Fora.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.Fora_Estado, 0);
        // Each state passes the value typed in its own box. Adding a destination needs a checkbox,
        // an IVA box and a line here, matching the eUF_Destino member.
        if (this.checkEdit_AC.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AC_Acre, evranoTextEditNumero_IVA_AC.Valor);
        // Valor is read at click time, so whatever is in the box when Salvar is pressed is used,
        // even if it was typed after the box was ticked.
        if (this.checkEdit_AL.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AL_Alagoas, evranoTextEditNumero_IVA_AL.Valor);
        if (this.checkEdit_AP.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AP_Amapa, evranoTextEditNumero_IVA_AP.Valor);
        if (this.checkEdit_AM.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.AM_Amazonas, evranoTextEditNumero_IVA_AM.Valor);
        if (this.checkEdit_BA.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.BA_Bahia, evranoTextEditNumero_IVA_BA.Valor);
        if (this.checkEdit_CE.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.CE_Ceara, evranoTextEditNumero_IVA_CE.Valor);
        if (this.checkEdit_DF.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.DF_Distrito_Federal, evranoTextEditNumero_IVA_DF.Valor);
        if (this.checkEdit_ES.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.ES_Espirito_Santo, evranoTextEditNumero_IVA_ES.Valor);
        if (this.checkEdit_GO.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.GO_Goias, evranoTextEditNumero_IVA_GO.Valor);
        if (this.checkEdit_MA.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MA_Maranhao, evranoTextEditNumero_IVA_MA.Valor);
        if (this.checkEdit_MT.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MT_Mato_Grosso, evranoTextEditNumero_IVA_MT.Valor);
        if (this.checkEdit_MS.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MS_Mato_Grosso_do_Sul, evranoTextEditNumero_IVA_MS.Valor);
        if (this.checkEdit_MG.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.MG_Minas_Gerais, evranoTextEditNumero_IVA_MG.Valor);
        if (this.checkEdit_PA.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PA_Para, evranoTextEditNumero_IVA_PA.Valor);
        if (this.checkEdit_PB.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PB_Paraiba, evranoTextEditNumero_IVA_PB.Valor);
        if (this.checkEdit_PR.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PR_Parana, evranoTextEditNumero_IVA_PR.Valor);
        if (this.checkEdit_PE.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PE_Pernambuco, evranoTextEditNumero_IVA_PE.Valor);
        if (this.checkEdit_PI.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.PI_Piaui, evranoTextEditNumero_IVA_PI.Valor);
        if (this.checkEdit_RJ.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RJ_Rio_de_Janeiro, evranoTextEditNumero_IVA_RJ.Valor);
        if (this.checkEdit_RN.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RN_Rio_Grande_do_Norte, evranoTextEditNumero_IVA_RN.Valor);
        if (this.checkEdit_RS.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RS_Rio_Grande_do_Sul, evranoTextEditNumero_IVA_RS.Valor);
        if (this.checkEdit_RO.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RO_Rondonia, evranoTextEditNumero_IVA_RO.Valor);
        if (this.checkEdit_RR.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.RR_Roraima, evranoTextEditNumero_IVA_RR.Valor);
        if (this.checkEdit_SC.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.SC_Santa_Catarina, evranoTextEditNumero_IVA_SC.Valor);
        if (this.checkEdit_SE.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.SE_Sergipe, evranoTextEditNumero_IVA_SE.Valor);
        if (this.checkEdit_TO.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.TO_Tocantins, evranoTextEditNumero_IVA_TO.Valor);
        if (this.checkEdit_SP.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.SP_Sao_Paulo, evranoTextEditNumero_IVA_SP.Valor);
        // EXTERIOR is called last, after all states, inside the same transaction.
        if (this.checkEdit_EX.Checked == true) Duplicar(conexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino.EX_Exterior, 0);

        // Confirma a transação
        conexao.Transacao_Commit(false);

        // Fecha
        this.DialogResult = DialogResult.OK;
      }
      finally
      {
        // Rollback se necessário
        if ((conexao != null) && (conexao.Estado_Conexao == System.Data.ConnectionState.Open)) conexao.Fechar_e_Rollback();
      }
    }

    /// <summary>
    /// Realiza a duplicação
    /// </summary>
    /// <param name="objConexao"></param>
    /// <param name="eDestino"></param>
    /// <param name="dIVA"></param>
    private void Duplicar(CALTARIX.ConexaoSqlClient objConexao, BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal.eUF_Destino eDestino, decimal dIVA)
    {
      // Each call reloads the source record by myID through the shared connection, so every copy
      // starts from the source as stored, never from a previous copy. The order of the checkbox
      // calls does not affect the copies' content.
      BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal oIncluir = new BriveVan.Objetos.clsTipo_Movimento_Excecao_Fiscal(Util.Sessao.Sessao_Atual, objConexao);
      // The source ID comes from myID, which the caller sets through ID before Salvar is clicked.
      oIncluir.ID = this.myID;
      oIncluir.Carregar();

      // Altera o destino
      oIncluir.UF_Destino = eDestino;

      // Pega a exceção
      BriveVan.Objetos.clsExcecao_Fiscal oExcecao = oIncluir.Excecao_Fiscal;
      // The related exception must be loaded before its fields are changed, so that the copy
      // carries the source's other values.
      oExcecao.Carregar();

      // Altera a exceção
      oExcecao.ID = string.Empty;
      // Placeholder name only; it is replaced with the new type's ID once that ID is known, inside
      // the same transaction.
      oExcecao.Nome = "TEMP";
      // Zero means "keep the source IVA", so a state whose box is left at 0 copies the loaded
      // value unchanged. For example, source IVA 40 and SP box 55 gives a copy with 55; SP box 0
      // gives a copy with 40. A typed 0 can therefore never set a copy's IVA to zero.
      if (dIVA != 0.0M) oExcecao.IVA = dIVA;

      // Salva a exceção
      oExcecao.Salvar();

      // Salva o tipo
      oIncluir.Excecao_Fiscal = oExcecao;
      // The type's ID is cleared just like the exception's, so both objects go into their saves
      // with blank IDs, and the source is known only through myID.
      oIncluir.ID = string.Empty;
      // Order matters: the exception is saved first so the type can be saved pointing at it. The
      // type's ID is then read, and only after this save, to rename the exception from "TEMP".
      oIncluir.Salvar();

      // Ajusta o nome da exceçao para o mesmo do tipo de movimento
      oIncluir.Excecao_Fiscal.Nome = oIncluir.ID.ToUpper();
      // This second save stores the renamed exception through the same objects and connection, so
      // it belongs to the same transaction as the earlier saves. For example, a type saved with ID
      // "ab12" leaves its exception named "AB12".
      oIncluir.Excecao_Fiscal.Salvar();
    }

    /// <summary>
    /// Attached in the Load handler; it never touches the database.
    /// </summary>
    private void simpleButton_Fechar_Click(object sender, EventArgs e)
    {
      // ControlBox is false, so this button is the only way to close the dialog without saving.
      // The caller sees Cancel here and OK only after a successful commit.
      this.DialogResult = DialogResult.Cancel;
      // For a dialog opened with ShowDialog, setting DialogResult already ends it; Close also ends
      // the form when it was shown without ShowDialog.
      this.Close();
    }

    /// <summary>
    /// Inicializa os componentes no formulário
    /// </summary>
    private void Inicializar_Componentes()
    {
      // Icons come from a shared resource set and are assigned in the Load handler, so the
      // designer code holds no image data.
      this.simpleButton_Salvar.Image = CALTARIX.Resources.Icones_16.Salvar;
      this.simpleButton_Fechar.Image = CALTARIX.Resources.Icones_16.Fechar;
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      // Releases the components container only when disposing is called from managed code and the
      // container exists.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      // Always called, whether or not components was null, so the form's own resources are
      // released in both cases.
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Comportment of the interface
    /// </summary>
    private void InitializeComponent()
    {
            checkEdit_Sempre = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Dentro = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_Fora = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_AC = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_AL = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_AP = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_AM = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_BA = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_CE = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_DF = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_ES = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_GO = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_MA = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_MT = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_MS = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_MG = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_PA = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_PB = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_PR = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_PE = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_PI = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_RJ = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_RN = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_RS = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_RO = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_RR = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_SC = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_SE = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_TO = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_SP = new DevExpress.XtraEditors.CheckEdit();
            checkEdit_EX = new DevExpress.XtraEditors.CheckEdit();
            simpleButton_Salvar = new DevExpress.XtraEditors.SimpleButton();
            simpleButton_Fechar = new DevExpress.XtraEditors.SimpleButton();
            evranoTextEditNumero_IVA_AC = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_AL = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_AP = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_AM = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_BA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_CE = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_DF = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_ES = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_GO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_MA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_MT = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_MS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_PR = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_PE = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_PI = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_RJ = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_RN = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_RS = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_RO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_RR = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_SC = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_SE = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_SP = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_TO = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_PB = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_PA = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            evranoTextEditNumero_IVA_MG = new CALTARIX.Winforms.Componentes.CALTARIXTextEditNumero();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Sempre.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Dentro.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Fora.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AC.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AL.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AP.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AM.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_BA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_CE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_DF.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ES.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_GO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MT.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MS.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MG.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PA.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PB.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PR.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PI.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RJ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RN.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RS.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RR.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_SC.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_SE.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_TO.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_SP.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_EX.Properties).BeginInit();
            SuspendLayout();
            // 
            // checkEdit_Sempre
            // 
            checkEdit_Sempre.Location = new System.Drawing.Point(77, 29);
            checkEdit_Sempre.Name = "checkEdit_Sempre";
            checkEdit_Sempre.Properties.Caption = "SEMPRE";
            checkEdit_Sempre.Size = new System.Drawing.Size(202, 19);
            checkEdit_Sempre.TabIndex = 0;
            // 
            // checkEdit_Dentro
            // 
            checkEdit_Dentro.Location = new System.Drawing.Point(77, 54);
            checkEdit_Dentro.Name = "checkEdit_Dentro";
            checkEdit_Dentro.Properties.Caption = "DENTRO DO ESTADO";
            checkEdit_Dentro.Size = new System.Drawing.Size(202, 19);
            checkEdit_Dentro.TabIndex = 0;
            // 
            // checkEdit_Fora
            // 
            checkEdit_Fora.Location = new System.Drawing.Point(77, 79);
            checkEdit_Fora.Name = "checkEdit_Fora";
            checkEdit_Fora.Properties.Caption = "FORA DO ESTADO";
            checkEdit_Fora.Size = new System.Drawing.Size(202, 19);
            checkEdit_Fora.TabIndex = 0;
            // 
            // checkEdit_AC
            // 
            checkEdit_AC.Location = new System.Drawing.Point(77, 104);
            checkEdit_AC.Name = "checkEdit_AC";
            checkEdit_AC.Properties.Caption = "AC - ACRE";
            checkEdit_AC.Size = new System.Drawing.Size(202, 19);
            checkEdit_AC.TabIndex = 0;
            // 
            // checkEdit_AL
            // 
            checkEdit_AL.Location = new System.Drawing.Point(77, 129);
            checkEdit_AL.Name = "checkEdit_AL";
            checkEdit_AL.Properties.Caption = "AL - ALAGOAS";
            checkEdit_AL.Size = new System.Drawing.Size(202, 19);
            checkEdit_AL.TabIndex = 0;
            // 
            // checkEdit_AP
            // 
            checkEdit_AP.Location = new System.Drawing.Point(77, 154);
            checkEdit_AP.Name = "checkEdit_AP";
            checkEdit_AP.Properties.Caption = "AP - AMAPA";
            checkEdit_AP.Size = new System.Drawing.Size(202, 19);
            checkEdit_AP.TabIndex = 0;
            // 
            // checkEdit_AM
            // 
            checkEdit_AM.Location = new System.Drawing.Point(77, 179);
            checkEdit_AM.Name = "checkEdit_AM";
            checkEdit_AM.Properties.Caption = "AM - AMAZONAS";
            checkEdit_AM.Size = new System.Drawing.Size(202, 19);
            checkEdit_AM.TabIndex = 0;
            // 
            // checkEdit_BA
            // 
            checkEdit_BA.Location = new System.Drawing.Point(77, 204);
            checkEdit_BA.Name = "checkEdit_BA";
            checkEdit_BA.Properties.Caption = "BA - BAHIA";
            checkEdit_BA.Size = new System.Drawing.Size(202, 19);
            checkEdit_BA.TabIndex = 0;
            // 
            // checkEdit_CE
            // 
            checkEdit_CE.Location = new System.Drawing.Point(77, 229);
            checkEdit_CE.Name = "checkEdit_CE";
            checkEdit_CE.Properties.Caption = "CE - CEARA";
            checkEdit_CE.Size = new System.Drawing.Size(202, 19);
            checkEdit_CE.TabIndex = 0;
            // 
            // checkEdit_DF
            // 
            checkEdit_DF.Location = new System.Drawing.Point(77, 254);
            checkEdit_DF.Name = "checkEdit_DF";
            checkEdit_DF.Properties.Caption = "DF - DISTRITO FEDERAL";
            checkEdit_DF.Size = new System.Drawing.Size(202, 19);
            checkEdit_DF.TabIndex = 0;
            // 
            // checkEdit_ES
            // 
            checkEdit_ES.Location = new System.Drawing.Point(77, 279);
            checkEdit_ES.Name = "checkEdit_ES";
            checkEdit_ES.Properties.Caption = "ES - ESPIRITO SANTO";
            checkEdit_ES.Size = new System.Drawing.Size(202, 19);
            checkEdit_ES.TabIndex = 0;
            // 
            // checkEdit_GO
            // 
            checkEdit_GO.Location = new System.Drawing.Point(77, 304);
            checkEdit_GO.Name = "checkEdit_GO";
            checkEdit_GO.Properties.Caption = "GO - GOIAS";
            checkEdit_GO.Size = new System.Drawing.Size(202, 19);
            checkEdit_GO.TabIndex = 0;
            // 
            // checkEdit_MA
            // 
            checkEdit_MA.Location = new System.Drawing.Point(77, 329);
            checkEdit_MA.Name = "checkEdit_MA";
            checkEdit_MA.Properties.Caption = "MA - MARANHAO";
            checkEdit_MA.Size = new System.Drawing.Size(202, 19);
            checkEdit_MA.TabIndex = 0;
            // 
            // checkEdit_MT
            // 
            checkEdit_MT.Location = new System.Drawing.Point(77, 354);
            checkEdit_MT.Name = "checkEdit_MT";
            checkEdit_MT.Properties.Caption = "MT - MATO GROSSO";
            checkEdit_MT.Size = new System.Drawing.Size(202, 19);
            checkEdit_MT.TabIndex = 0;
            // 
            // checkEdit_MS
            // 
            checkEdit_MS.Location = new System.Drawing.Point(77, 379);
            checkEdit_MS.Name = "checkEdit_MS";
            checkEdit_MS.Properties.Caption = "MS - MATO GROSSO DO SUL";
            checkEdit_MS.Size = new System.Drawing.Size(202, 19);
            checkEdit_MS.TabIndex = 0;
            // 
            // checkEdit_MG
            // 
            checkEdit_MG.Location = new System.Drawing.Point(329, 29);
            checkEdit_MG.Name = "checkEdit_MG";
            checkEdit_MG.Properties.Caption = "MG - MINAS GERAIS";
            checkEdit_MG.Size = new System.Drawing.Size(202, 19);
            checkEdit_MG.TabIndex = 0;
            // 
            // checkEdit_PA
            // 
            checkEdit_PA.Location = new System.Drawing.Point(329, 54);
            checkEdit_PA.Name = "checkEdit_PA";
            checkEdit_PA.Properties.Caption = "PA - PARA";
            checkEdit_PA.Size = new System.Drawing.Size(202, 19);
            checkEdit_PA.TabIndex = 0;
            // 
            // checkEdit_PB
            // 
            checkEdit_PB.Location = new System.Drawing.Point(329, 79);
            checkEdit_PB.Name = "checkEdit_PB";
            checkEdit_PB.Properties.Caption = "PB - PARAIBA";
            checkEdit_PB.Size = new System.Drawing.Size(202, 19);
            checkEdit_PB.TabIndex = 0;
            // 
            // checkEdit_PR
            // 
            checkEdit_PR.Location = new System.Drawing.Point(329, 104);
            checkEdit_PR.Name = "checkEdit_PR";
            checkEdit_PR.Properties.Caption = "PR - PARANA";
            checkEdit_PR.Size = new System.Drawing.Size(202, 19);
            checkEdit_PR.TabIndex = 0;
            // 
            // checkEdit_PE
            // 
            checkEdit_PE.Location = new System.Drawing.Point(329, 129);
            checkEdit_PE.Name = "checkEdit_PE";
            checkEdit_PE.Properties.Caption = "PE - PERNAMBUCO";
            checkEdit_PE.Size = new System.Drawing.Size(202, 19);
            checkEdit_PE.TabIndex = 0;
            // 
            // checkEdit_PI
            // 
            checkEdit_PI.Location = new System.Drawing.Point(329, 154);
            checkEdit_PI.Name = "checkEdit_PI";
            checkEdit_PI.Properties.Caption = "PI - PIAUI";
            checkEdit_PI.Size = new System.Drawing.Size(202, 19);
            checkEdit_PI.TabIndex = 0;
            // 
            // checkEdit_RJ
            // 
            checkEdit_RJ.Location = new System.Drawing.Point(329, 179);
            checkEdit_RJ.Name = "checkEdit_RJ";
            checkEdit_RJ.Properties.Caption = "RJ - RIO DE JANEIRO";
            checkEdit_RJ.Size = new System.Drawing.Size(202, 19);
            checkEdit_RJ.TabIndex = 0;
            // 
            // checkEdit_RN
            // 
            checkEdit_RN.Location = new System.Drawing.Point(329, 204);
            checkEdit_RN.Name = "checkEdit_RN";
            checkEdit_RN.Properties.Caption = "RN - RIO GRANDE DO NORTE";
            checkEdit_RN.Size = new System.Drawing.Size(202, 19);
            checkEdit_RN.TabIndex = 0;
            // 
            // checkEdit_RS
            // 
            checkEdit_RS.Location = new System.Drawing.Point(329, 229);
            checkEdit_RS.Name = "checkEdit_RS";
            checkEdit_RS.Properties.Caption = "RS - RIO GRANDE DO SUL";
            checkEdit_RS.Size = new System.Drawing.Size(202, 19);
            checkEdit_RS.TabIndex = 0;
            // 
            // checkEdit_RO
            // 
            checkEdit_RO.Location = new System.Drawing.Point(329, 254);
            checkEdit_RO.Name = "checkEdit_RO";
            checkEdit_RO.Properties.Caption = "RO - RONDONIA";
            checkEdit_RO.Size = new System.Drawing.Size(202, 19);
            checkEdit_RO.TabIndex = 0;
            // 
            // checkEdit_RR
            // 
            checkEdit_RR.Location = new System.Drawing.Point(329, 279);
            checkEdit_RR.Name = "checkEdit_RR";
            checkEdit_RR.Properties.Caption = "RR - RORAIMA";
            checkEdit_RR.Size = new System.Drawing.Size(202, 19);
            checkEdit_RR.TabIndex = 0;
            // 
            // checkEdit_SC
            // 
            checkEdit_SC.Location = new System.Drawing.Point(329, 304);
            checkEdit_SC.Name = "checkEdit_SC";
            checkEdit_SC.Properties.Caption = "SC - SANTA CATARINA";
            checkEdit_SC.Size = new System.Drawing.Size(202, 19);
            checkEdit_SC.TabIndex = 0;
            // 
            // checkEdit_SE
            // 
            checkEdit_SE.Location = new System.Drawing.Point(329, 329);
            checkEdit_SE.Name = "checkEdit_SE";
            checkEdit_SE.Properties.Caption = "SE - SERGIPE";
            checkEdit_SE.Size = new System.Drawing.Size(202, 19);
            checkEdit_SE.TabIndex = 0;
            // 
            // checkEdit_TO
            // 
            checkEdit_TO.Location = new System.Drawing.Point(329, 379);
            checkEdit_TO.Name = "checkEdit_TO";
            checkEdit_TO.Properties.Caption = "TO - TOCANTINS";
            checkEdit_TO.Size = new System.Drawing.Size(202, 19);
            checkEdit_TO.TabIndex = 0;
            // 
            // checkEdit_SP
            // 
            checkEdit_SP.Location = new System.Drawing.Point(329, 354);
            checkEdit_SP.Name = "checkEdit_SP";
            checkEdit_SP.Properties.Caption = "SP - SÃO PAULO";
            checkEdit_SP.Size = new System.Drawing.Size(202, 19);
            checkEdit_SP.TabIndex = 0;
            // 
            // checkEdit_EX
            // 
            checkEdit_EX.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            checkEdit_EX.Location = new System.Drawing.Point(12, 431);
            checkEdit_EX.Name = "checkEdit_EX";
            checkEdit_EX.Properties.Caption = "EX - EXTERIOR";
            checkEdit_EX.Size = new System.Drawing.Size(118, 19);
            checkEdit_EX.TabIndex = 0;
            // 
            // simpleButton_Salvar
            // 
            simpleButton_Salvar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Salvar.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            simpleButton_Salvar.Appearance.Options.UseFont = true;
            simpleButton_Salvar.Location = new System.Drawing.Point(278, 415);
            simpleButton_Salvar.Name = "simpleButton_Salvar";
            simpleButton_Salvar.Size = new System.Drawing.Size(114, 34);
            simpleButton_Salvar.TabIndex = 20;
            simpleButton_Salvar.Text = "&Salvar";
            // 
            // simpleButton_Fechar
            // 
            simpleButton_Fechar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            simpleButton_Fechar.Location = new System.Drawing.Point(398, 415);
            simpleButton_Fechar.Name = "simpleButton_Fechar";
            simpleButton_Fechar.Size = new System.Drawing.Size(114, 34);
            simpleButton_Fechar.TabIndex = 21;
            simpleButton_Fechar.Text = "&Fechar";
            // 
            // evranoTextEditNumero_IVA_AC
            // 
            evranoTextEditNumero_IVA_AC.Location = new System.Drawing.Point(11, 103);
            evranoTextEditNumero_IVA_AC.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_AC.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_AC.Name = "evranoTextEditNumero_IVA_AC";
            evranoTextEditNumero_IVA_AC.ReadOnly = false;
            evranoTextEditNumero_IVA_AC.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_AC.TabIndex = 22;
            evranoTextEditNumero_IVA_AC.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_AL
            // 
            evranoTextEditNumero_IVA_AL.Location = new System.Drawing.Point(11, 128);
            evranoTextEditNumero_IVA_AL.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_AL.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_AL.Name = "evranoTextEditNumero_IVA_AL";
            evranoTextEditNumero_IVA_AL.ReadOnly = false;
            evranoTextEditNumero_IVA_AL.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_AL.TabIndex = 22;
            evranoTextEditNumero_IVA_AL.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_AP
            // 
            evranoTextEditNumero_IVA_AP.Location = new System.Drawing.Point(11, 153);
            evranoTextEditNumero_IVA_AP.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_AP.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_AP.Name = "evranoTextEditNumero_IVA_AP";
            evranoTextEditNumero_IVA_AP.ReadOnly = false;
            evranoTextEditNumero_IVA_AP.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_AP.TabIndex = 22;
            evranoTextEditNumero_IVA_AP.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_AM
            // 
            evranoTextEditNumero_IVA_AM.Location = new System.Drawing.Point(11, 178);
            evranoTextEditNumero_IVA_AM.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_AM.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_AM.Name = "evranoTextEditNumero_IVA_AM";
            evranoTextEditNumero_IVA_AM.ReadOnly = false;
            evranoTextEditNumero_IVA_AM.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_AM.TabIndex = 22;
            evranoTextEditNumero_IVA_AM.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_BA
            // 
            evranoTextEditNumero_IVA_BA.Location = new System.Drawing.Point(11, 203);
            evranoTextEditNumero_IVA_BA.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_BA.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_BA.Name = "evranoTextEditNumero_IVA_BA";
            evranoTextEditNumero_IVA_BA.ReadOnly = false;
            evranoTextEditNumero_IVA_BA.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_BA.TabIndex = 22;
            evranoTextEditNumero_IVA_BA.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_CE
            // 
            evranoTextEditNumero_IVA_CE.Location = new System.Drawing.Point(11, 228);
            evranoTextEditNumero_IVA_CE.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_CE.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_CE.Name = "evranoTextEditNumero_IVA_CE";
            evranoTextEditNumero_IVA_CE.ReadOnly = false;
            evranoTextEditNumero_IVA_CE.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_CE.TabIndex = 22;
            evranoTextEditNumero_IVA_CE.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_DF
            // 
            evranoTextEditNumero_IVA_DF.Location = new System.Drawing.Point(11, 253);
            evranoTextEditNumero_IVA_DF.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_DF.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_DF.Name = "evranoTextEditNumero_IVA_DF";
            evranoTextEditNumero_IVA_DF.ReadOnly = false;
            evranoTextEditNumero_IVA_DF.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_DF.TabIndex = 22;
            evranoTextEditNumero_IVA_DF.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_ES
            // 
            evranoTextEditNumero_IVA_ES.Location = new System.Drawing.Point(11, 278);
            evranoTextEditNumero_IVA_ES.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_ES.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_ES.Name = "evranoTextEditNumero_IVA_ES";
            evranoTextEditNumero_IVA_ES.ReadOnly = false;
            evranoTextEditNumero_IVA_ES.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_ES.TabIndex = 22;
            evranoTextEditNumero_IVA_ES.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_GO
            // 
            evranoTextEditNumero_IVA_GO.Location = new System.Drawing.Point(11, 303);
            evranoTextEditNumero_IVA_GO.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_GO.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_GO.Name = "evranoTextEditNumero_IVA_GO";
            evranoTextEditNumero_IVA_GO.ReadOnly = false;
            evranoTextEditNumero_IVA_GO.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_GO.TabIndex = 22;
            evranoTextEditNumero_IVA_GO.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_MA
            // 
            evranoTextEditNumero_IVA_MA.Location = new System.Drawing.Point(11, 328);
            evranoTextEditNumero_IVA_MA.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_MA.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_MA.Name = "evranoTextEditNumero_IVA_MA";
            evranoTextEditNumero_IVA_MA.ReadOnly = false;
            evranoTextEditNumero_IVA_MA.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_MA.TabIndex = 22;
            evranoTextEditNumero_IVA_MA.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_MT
            // 
            evranoTextEditNumero_IVA_MT.Location = new System.Drawing.Point(11, 353);
            evranoTextEditNumero_IVA_MT.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_MT.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_MT.Name = "evranoTextEditNumero_IVA_MT";
            evranoTextEditNumero_IVA_MT.ReadOnly = false;
            evranoTextEditNumero_IVA_MT.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_MT.TabIndex = 22;
            evranoTextEditNumero_IVA_MT.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_MS
            // 
            evranoTextEditNumero_IVA_MS.Location = new System.Drawing.Point(11, 378);
            evranoTextEditNumero_IVA_MS.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_MS.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_MS.Name = "evranoTextEditNumero_IVA_MS";
            evranoTextEditNumero_IVA_MS.ReadOnly = false;
            evranoTextEditNumero_IVA_MS.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_MS.TabIndex = 22;
            evranoTextEditNumero_IVA_MS.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_PR
            // 
            evranoTextEditNumero_IVA_PR.Location = new System.Drawing.Point(263, 103);
            evranoTextEditNumero_IVA_PR.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_PR.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_PR.Name = "evranoTextEditNumero_IVA_PR";
            evranoTextEditNumero_IVA_PR.ReadOnly = false;
            evranoTextEditNumero_IVA_PR.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_PR.TabIndex = 22;
            evranoTextEditNumero_IVA_PR.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_PE
            // 
            evranoTextEditNumero_IVA_PE.Location = new System.Drawing.Point(263, 128);
            evranoTextEditNumero_IVA_PE.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_PE.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_PE.Name = "evranoTextEditNumero_IVA_PE";
            evranoTextEditNumero_IVA_PE.ReadOnly = false;
            evranoTextEditNumero_IVA_PE.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_PE.TabIndex = 22;
            evranoTextEditNumero_IVA_PE.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_PI
            // 
            evranoTextEditNumero_IVA_PI.Location = new System.Drawing.Point(263, 153);
            evranoTextEditNumero_IVA_PI.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_PI.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_PI.Name = "evranoTextEditNumero_IVA_PI";
            evranoTextEditNumero_IVA_PI.ReadOnly = false;
            evranoTextEditNumero_IVA_PI.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_PI.TabIndex = 22;
            evranoTextEditNumero_IVA_PI.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_RJ
            // 
            evranoTextEditNumero_IVA_RJ.Location = new System.Drawing.Point(263, 178);
            evranoTextEditNumero_IVA_RJ.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_RJ.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_RJ.Name = "evranoTextEditNumero_IVA_RJ";
            evranoTextEditNumero_IVA_RJ.ReadOnly = false;
            evranoTextEditNumero_IVA_RJ.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_RJ.TabIndex = 22;
            evranoTextEditNumero_IVA_RJ.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_RN
            // 
            evranoTextEditNumero_IVA_RN.Location = new System.Drawing.Point(263, 203);
            evranoTextEditNumero_IVA_RN.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_RN.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_RN.Name = "evranoTextEditNumero_IVA_RN";
            evranoTextEditNumero_IVA_RN.ReadOnly = false;
            evranoTextEditNumero_IVA_RN.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_RN.TabIndex = 22;
            evranoTextEditNumero_IVA_RN.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_RS
            // 
            evranoTextEditNumero_IVA_RS.Location = new System.Drawing.Point(263, 228);
            evranoTextEditNumero_IVA_RS.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_RS.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_RS.Name = "evranoTextEditNumero_IVA_RS";
            evranoTextEditNumero_IVA_RS.ReadOnly = false;
            evranoTextEditNumero_IVA_RS.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_RS.TabIndex = 22;
            evranoTextEditNumero_IVA_RS.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_RO
            // 
            evranoTextEditNumero_IVA_RO.Location = new System.Drawing.Point(263, 253);
            evranoTextEditNumero_IVA_RO.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_RO.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_RO.Name = "evranoTextEditNumero_IVA_RO";
            evranoTextEditNumero_IVA_RO.ReadOnly = false;
            evranoTextEditNumero_IVA_RO.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_RO.TabIndex = 22;
            evranoTextEditNumero_IVA_RO.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_RR
            // 
            evranoTextEditNumero_IVA_RR.Location = new System.Drawing.Point(263, 278);
            evranoTextEditNumero_IVA_RR.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_RR.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_RR.Name = "evranoTextEditNumero_IVA_RR";
            evranoTextEditNumero_IVA_RR.ReadOnly = false;
            evranoTextEditNumero_IVA_RR.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_RR.TabIndex = 22;
            evranoTextEditNumero_IVA_RR.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_SC
            // 
            evranoTextEditNumero_IVA_SC.Location = new System.Drawing.Point(263, 303);
            evranoTextEditNumero_IVA_SC.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_SC.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_SC.Name = "evranoTextEditNumero_IVA_SC";
            evranoTextEditNumero_IVA_SC.ReadOnly = false;
            evranoTextEditNumero_IVA_SC.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_SC.TabIndex = 22;
            evranoTextEditNumero_IVA_SC.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_SE
            // 
            evranoTextEditNumero_IVA_SE.Location = new System.Drawing.Point(263, 328);
            evranoTextEditNumero_IVA_SE.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_SE.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_SE.Name = "evranoTextEditNumero_IVA_SE";
            evranoTextEditNumero_IVA_SE.ReadOnly = false;
            evranoTextEditNumero_IVA_SE.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_SE.TabIndex = 22;
            evranoTextEditNumero_IVA_SE.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_SP
            // 
            evranoTextEditNumero_IVA_SP.Location = new System.Drawing.Point(263, 353);
            evranoTextEditNumero_IVA_SP.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_SP.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_SP.Name = "evranoTextEditNumero_IVA_SP";
            evranoTextEditNumero_IVA_SP.ReadOnly = false;
            evranoTextEditNumero_IVA_SP.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_SP.TabIndex = 22;
            evranoTextEditNumero_IVA_SP.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_TO
            // 
            evranoTextEditNumero_IVA_TO.Location = new System.Drawing.Point(263, 378);
            evranoTextEditNumero_IVA_TO.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_TO.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_TO.Name = "evranoTextEditNumero_IVA_TO";
            evranoTextEditNumero_IVA_TO.ReadOnly = false;
            evranoTextEditNumero_IVA_TO.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_TO.TabIndex = 22;
            evranoTextEditNumero_IVA_TO.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_PB
            // 
            evranoTextEditNumero_IVA_PB.Location = new System.Drawing.Point(263, 78);
            evranoTextEditNumero_IVA_PB.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_PB.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_PB.Name = "evranoTextEditNumero_IVA_PB";
            evranoTextEditNumero_IVA_PB.ReadOnly = false;
            evranoTextEditNumero_IVA_PB.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_PB.TabIndex = 22;
            evranoTextEditNumero_IVA_PB.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_PA
            // 
            evranoTextEditNumero_IVA_PA.Location = new System.Drawing.Point(263, 53);
            evranoTextEditNumero_IVA_PA.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_PA.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_PA.Name = "evranoTextEditNumero_IVA_PA";
            evranoTextEditNumero_IVA_PA.ReadOnly = false;
            evranoTextEditNumero_IVA_PA.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_PA.TabIndex = 22;
            evranoTextEditNumero_IVA_PA.Valor = 0m;
            // 
            // evranoTextEditNumero_IVA_MG
            // 
            evranoTextEditNumero_IVA_MG.Location = new System.Drawing.Point(263, 28);
            evranoTextEditNumero_IVA_MG.Margin = new System.Windows.Forms.Padding(2);
            evranoTextEditNumero_IVA_MG.Mascara = "#,###,###,##0.00";
            evranoTextEditNumero_IVA_MG.Name = "evranoTextEditNumero_IVA_MG";
            evranoTextEditNumero_IVA_MG.ReadOnly = false;
            evranoTextEditNumero_IVA_MG.Size = new System.Drawing.Size(61, 20);
            evranoTextEditNumero_IVA_MG.TabIndex = 22;
            evranoTextEditNumero_IVA_MG.Valor = 0m;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl2.Location = new System.Drawing.Point(263, 9);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(34, 13);
            labelControl2.TabIndex = 24;
            labelControl2.Text = "%IVA";
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            labelControl1.Location = new System.Drawing.Point(12, 9);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(34, 13);
            labelControl1.TabIndex = 24;
            labelControl1.Text = "%IVA";
            // 
            // frmMapa_Fiscal_Duplicar_UF
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(524, 461);
            ControlBox = false;
            Controls.Add(labelControl1);
            Controls.Add(labelControl2);
            Controls.Add(evranoTextEditNumero_IVA_MS);
            Controls.Add(evranoTextEditNumero_IVA_MT);
            Controls.Add(evranoTextEditNumero_IVA_MA);
            Controls.Add(evranoTextEditNumero_IVA_GO);
            Controls.Add(evranoTextEditNumero_IVA_ES);
            Controls.Add(evranoTextEditNumero_IVA_DF);
            Controls.Add(evranoTextEditNumero_IVA_CE);
            Controls.Add(evranoTextEditNumero_IVA_BA);
            Controls.Add(evranoTextEditNumero_IVA_AM);
            Controls.Add(evranoTextEditNumero_IVA_AP);
            Controls.Add(evranoTextEditNumero_IVA_AL);
            Controls.Add(evranoTextEditNumero_IVA_TO);
            Controls.Add(evranoTextEditNumero_IVA_SP);
            Controls.Add(evranoTextEditNumero_IVA_SE);
            Controls.Add(evranoTextEditNumero_IVA_SC);
            Controls.Add(evranoTextEditNumero_IVA_RR);
            Controls.Add(evranoTextEditNumero_IVA_RO);
            Controls.Add(evranoTextEditNumero_IVA_RS);
            Controls.Add(evranoTextEditNumero_IVA_RN);
            Controls.Add(evranoTextEditNumero_IVA_RJ);
            Controls.Add(evranoTextEditNumero_IVA_PI);
            Controls.Add(evranoTextEditNumero_IVA_PE);
            Controls.Add(evranoTextEditNumero_IVA_MG);
            Controls.Add(evranoTextEditNumero_IVA_PA);
            Controls.Add(evranoTextEditNumero_IVA_PB);
            Controls.Add(evranoTextEditNumero_IVA_PR);
            Controls.Add(evranoTextEditNumero_IVA_AC);
            Controls.Add(simpleButton_Salvar);
            Controls.Add(simpleButton_Fechar);
            Controls.Add(checkEdit_SP);
            Controls.Add(checkEdit_MS);
            Controls.Add(checkEdit_TO);
            Controls.Add(checkEdit_MT);
            Controls.Add(checkEdit_SE);
            Controls.Add(checkEdit_MA);
            Controls.Add(checkEdit_SC);
            Controls.Add(checkEdit_GO);
            Controls.Add(checkEdit_RR);
            Controls.Add(checkEdit_ES);
            Controls.Add(checkEdit_RO);
            Controls.Add(checkEdit_DF);
            Controls.Add(checkEdit_RS);
            Controls.Add(checkEdit_CE);
            Controls.Add(checkEdit_RN);
            Controls.Add(checkEdit_BA);
            Controls.Add(checkEdit_RJ);
            Controls.Add(checkEdit_AM);
            Controls.Add(checkEdit_PI);
            Controls.Add(checkEdit_AP);
            Controls.Add(checkEdit_PE);
            Controls.Add(checkEdit_AL);
            Controls.Add(checkEdit_PR);
            Controls.Add(checkEdit_AC);
            Controls.Add(checkEdit_PB);
            Controls.Add(checkEdit_Fora);
            Controls.Add(checkEdit_PA);
            Controls.Add(checkEdit_Dentro);
            Controls.Add(checkEdit_EX);
            Controls.Add(checkEdit_MG);
            Controls.Add(checkEdit_Sempre);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            Name = "frmMapa_Fiscal_Duplicar_UF";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Mapa Fiscal - Duplicar para UF";
            Load += frmMapa_Fiscal_Duplicar_UF_Load;
            ((System.ComponentModel.ISupportInitialize)checkEdit_Sempre.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Dentro.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_Fora.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AL.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AP.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_AM.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_BA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_CE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_DF.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_ES.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_GO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MT.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_MG.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PA.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PB.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PR.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_PI.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RJ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RN.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RS.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_RR.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_SC.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_SE.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_TO.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_SP.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)checkEdit_EX.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

    }
    #endregion
  }
}
