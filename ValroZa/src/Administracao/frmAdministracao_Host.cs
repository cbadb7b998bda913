/*
 * Dialog that creates or edits one storage host row (FTP, SFTP or S3) for the administration
 * screens. Editar opens it modally. The constructor fills the controls from the row, and the type
 * and TLS combos show or hide the fields that belong to each protocol. Testar and Confirmar read
 * the same screen values through Parametros_Da_Tela and Pasta_Da_Tela: Testar tries a connection
 * on a worker thread, and Confirmar validates and then saves through clsHost_Storage.Salvar. The
 * stored password is never loaded into the text box, so a blank password means "keep the saved
 * one" in both paths.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Microsoft.Data.SqlClient;

using BriveVan.Objetos.Backup;



namespace ValroZa.Administracao
{

  //----------------------------------------------------------------------
  // Cadastro de Hosts de Storage (FTP / SFTP / S3). A tela não mostra a
  // senha gravada, só SE ela está definida; em branco mantém a atual.
  //----------------------------------------------------------------------
  public class frmAdministracao_Host : XtraForm
  {
    /// <summary>
    /// The order of this array is the order of the type combo items, so a combo index is an index
    /// into this array; Preencher and Tipo_Escolhido both convert between the two with it.
    /// </summary>
    private static readonly clsBackup_Destino.eTipo[] myTipos = new clsBackup_Destino.eTipo[] { clsBackup_Destino.eTipo.FTP, clsBackup_Destino.eTipo.SFTP, clsBackup_Destino.eTipo.S3 };

    /// <summary>
    /// Null when creating a host. Otherwise it is the row being edited, read by Preencher,
    /// Parametros_Da_Tela, Testar and Confirmar.
    /// </summary>
    private readonly DataRow myHost;

    private IContainer components;
    private LabelControl labelControl_Nome;
    private TextEdit textEdit_Nome;
    private CheckEdit checkEdit_Exibir_Storage;
    private LabelControl labelControl_Observacoes;
    private MemoEdit memoEdit_Observacoes;
    private SimpleButton simpleButton_Testar;
    private LabelControl labelControl_Pasta_Clientes;
    private TextEdit textEdit_Pasta_Clientes;
    private CheckEdit checkEdit_Destino_Backup;
    private LabelControl labelControl_Tipo;
    private ComboBoxEdit comboBoxEdit_Tipo;
    private LabelControl labelControl_Host;
    private TextEdit textEdit_Host;
    private LabelControl labelControl_Porta;
    private SpinEdit spinEdit_Porta;
    private LabelControl labelControl_Porta_Dica;
    private LabelControl labelControl_Usuario;
    private TextEdit textEdit_Usuario;
    private LabelControl labelControl_Senha;
    private TextEdit textEdit_Senha;
    private LabelControl labelControl_Senha_Situacao;
    private LabelControl labelControl_Pasta;
    private TextEdit textEdit_Pasta;
    private LabelControl labelControl_Tls;
    private ComboBoxEdit comboBoxEdit_Tls;
    private LabelControl labelControl_Impressao;
    private TextEdit textEdit_Impressao;
    private LabelControl labelControl_Bucket;
    private TextEdit textEdit_Bucket;
    private LabelControl labelControl_Regiao;
    private TextEdit textEdit_Regiao;
    private CheckEdit checkEdit_Passivo;
    private CheckEdit checkEdit_Aceitar_Certificado;
    private SimpleButton simpleButton_OK;
    private SimpleButton simpleButton_Cancelar;


    //------------------------------------------------------------------
    // Host nulo = novo. Depois de OK, ID_Gravado diz qual host foi
    // gravado.
    //------------------------------------------------------------------
    public int ID_Gravado { get; private set; }


    /// <summary>
    /// Returns null when the dialog is closed without OK, otherwise the id that Salvar returned;
    /// the form is disposed either way.
    /// </summary>
    public static int? Editar(IWin32Window objDono, DataRow rowHost)
    {
      using (var frm = new frmAdministracao_Host(rowHost))
      {
        if (frm.ShowDialog(objDono) != DialogResult.OK) return null;

        return frm.ID_Gravado;
      }
    }


    //------------------------------------------------------------------
    private frmAdministracao_Host(DataRow rowHost)
    {
      InitializeComponent();

      myHost = rowHost;

      // Items must exist before Preencher sets SelectedIndex, or the index assignment would have
      // nothing to select.
      comboBoxEdit_Tipo.Properties.Items.AddRange(myTipos.Select(t => (object)Texto_Tipo(t)).ToArray());
      // These three captions are in the order of the eTls values that Preencher and
      // Parametros_Da_Tela cast to and from the combo index.
      comboBoxEdit_Tls.Properties.Items.AddRange(new object[] { "Nenhum (FTP comum)", "Explícito (AUTH TLS, porta 21) (BETA)", "Implícito (porta 990) (BETA)" });

      // Runs before the handlers are attached, so filling the combos does not fire
      // Ajustar_Tls/Ajustar_Tipo; Preencher calls both itself at the end.
      Preencher();

      comboBoxEdit_Tls.EditValueChanged += (s, e) => Ajustar_Tls();
      comboBoxEdit_Tipo.EditValueChanged += (s, e) => Ajustar_Tipo();
      simpleButton_Testar.Click += (s, e) => Testar ();
      simpleButton_OK   .Click += (s, e) => Confirmar();
      // Closing the modal form through DialogResult makes Editar return null.
      simpleButton_Cancelar.Click += (s, e) => DialogResult = DialogResult.Cancel;
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    static string Texto_Tipo(clsBackup_Destino.eTipo enTipo)
    {
      switch (enTipo)
      {
        case clsBackup_Destino.eTipo.FTP : return "FTP / FTPS";
        case clsBackup_Destino.eTipo.SFTP: return "SFTP";
        case clsBackup_Destino.eTipo.S3  : return "S3 e compatíveis (Storage ainda não navega)";
        // Any type outside the three listed falls back to the enum name.
        default: return enTipo.ToString();
      }
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    void Preencher()
    {
      if (myHost == null)
      {
        // New host defaults: FTP, no TLS, passive mode on, shown in Storage.
        Text = "Novo Host de Storage";
        comboBoxEdit_Tipo.SelectedIndex = 0;
        comboBoxEdit_Tls.SelectedIndex = 0;
        checkEdit_Passivo.Checked = true;
        checkEdit_Exibir_Storage.Checked = true;
        labelControl_Senha_Situacao.Text = "sem senha";
      }
      else
      {
        Text = $"Host de Storage: {myHost["cahost_nome"]}";

        var objP = ValroZa.FTP.clsHost_Storage.Parametros(myHost);
        // IndexOf gives -1 for a stored type that is not in myTipos; the next lines then show FTP
        // instead.
        int nTipo = Array.IndexOf(myTipos, ValroZa.FTP.clsHost_Storage.Tipo(myHost["cahost_tipo"].ToString()));

        textEdit_Nome.Text = myHost["cahost_nome"].ToString();
        comboBoxEdit_Tipo.SelectedIndex = nTipo >= 0 ? nTipo : 0;
        textEdit_Host.Text = objP.Host;
        spinEdit_Porta.EditValue = objP.Porta;
        textEdit_Usuario.Text = objP.Usuario;
        // The saved password is never placed on screen; only its presence is reported in the label
        // below.
        textEdit_Senha.Text = string.Empty;
        labelControl_Senha_Situacao.Text = ValroZa.FTP.clsHost_Storage.Senha_Definida(myHost) ? "senha definida (em branco mantém)" : "sem senha";
        textEdit_Pasta.Text = myHost["cahost_remote_dir"] == DBNull.Value ? string.Empty : myHost["cahost_remote_dir"].ToString();
        // The cast assumes the stored eTls value is 0, 1 or 2, matching the three combo captions.
        comboBoxEdit_Tls.SelectedIndex = (int)objP.Tls;
        checkEdit_Passivo.Checked = objP.Passivo;
        checkEdit_Aceitar_Certificado.Checked = objP.Aceitar_Certificado;
        textEdit_Impressao.Text = objP.Impressao_Digital;
        textEdit_Bucket.Text = objP.Bucket;
        textEdit_Regiao.Text = objP.Regiao;
        checkEdit_Exibir_Storage.Checked = ValroZa.FTP.clsHost_Storage.Exibir_Storage(myHost);
        memoEdit_Observacoes.Text = myHost["cahost_observacoes"] == DBNull.Value ? string.Empty : myHost["cahost_observacoes"].ToString();
        textEdit_Pasta_Clientes.Text = myHost["cahost_pasta_clientes"] == DBNull.Value ? string.Empty : myHost["cahost_pasta_clientes"].ToString();
        checkEdit_Destino_Backup.Checked = Convert.ToBoolean(myHost["cahost_destino_backup"]);
      }

      // Needed because the handlers are not attached yet, so the visibility and enabled states
      // would otherwise stay at their designer defaults.
      Ajustar_Tls();
      Ajustar_Tipo();
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    clsBackup_Destino.eTipo Tipo_Escolhido()
    {
      // No selection is treated as FTP.
      if (comboBoxEdit_Tipo.SelectedIndex < 0) return clsBackup_Destino.eTipo.FTP;

      return myTipos[comboBoxEdit_Tipo.SelectedIndex];
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    // S3 aponta para outro lugar: endpoint, região, prefixo e sem o que
    // é do FTP (TLS, passivo).
    //------------------------------------------------------------------
    void Ajustar_Tipo()
    {
      // Exactly one of these three flags is true, since Tipo_Escolhido only returns an element of
      // myTipos.
      bool bFtp = Tipo_Escolhido() == clsBackup_Destino.eTipo.FTP;
      bool bSftp = Tipo_Escolhido() == clsBackup_Destino.eTipo.SFTP;
      bool bS3 = Tipo_Escolhido() == clsBackup_Destino.eTipo.S3;

      // The TLS combo, the fingerprint box and the bucket box sit at the same position, as do
      // Região and the passive check. Each type shows only its own set, so they never overlap on
      // screen.
      labelControl_Tls              .Visible = bFtp;
      comboBoxEdit_Tls              .Visible = bFtp;
      checkEdit_Passivo             .Visible = bFtp;
      checkEdit_Aceitar_Certificado .Visible = bFtp;

      labelControl_Impressao.Visible = bSftp;
      textEdit_Impressao    .Visible = bSftp;

      labelControl_Bucket.Visible = bS3;
      textEdit_Bucket    .Visible = bS3;
      labelControl_Regiao.Visible = bS3;
      textEdit_Regiao    .Visible = bS3;

      // S3 hides the port; whatever value the spin holds is still copied by Parametros_Da_Tela.
      labelControl_Porta      .Visible = !bS3;
      spinEdit_Porta          .Visible = !bS3;
      labelControl_Porta_Dica .Visible = !bS3;

      labelControl_Host   .Text = bS3 ? "Endpoint:" : "Servidor:";
      textEdit_Host.Properties.NullValuePrompt = bS3 ? "s3.amazonaws.com, s3.wasabisys.com, s3.us-west-004.backblazeb2.com..." : string.Empty;

      labelControl_Usuario.Text = bS3 ? "Access key:" : "Usuário:";
      labelControl_Senha  .Text = bS3 ? "Secret key:" : "Senha:";

      labelControl_Pasta.Text = bS3 ? "Prefixo (pasta):" : "Pasta inicial:";
      textEdit_Pasta.Properties.NullValuePrompt = bS3 ? "em branco = raiz do bucket" : "em branco = pasta inicial do usuário";

      // The port hint covers the FTP and SFTP cases; under S3 it is hidden by the line above.
      labelControl_Porta_Dica.Text = bSftp ? "0 = padrão (22)" : "0 = padrão (21; 990 no TLS implícito)";
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    // Aceitar certificado não confiável só faz sentido com TLS ligado.
    //------------------------------------------------------------------
    void Ajustar_Tls()
    {
      // Index 0 is "Nenhum", so any positive index means some TLS mode is chosen; -1 counts as
      // off.
      bool bLiga = comboBoxEdit_Tls.SelectedIndex > 0;

      checkEdit_Aceitar_Certificado.Enabled = bLiga;

      // Unchecking here means a host saved without TLS never keeps the accept-certificate flag.
      if (!bLiga) checkEdit_Aceitar_Certificado.Checked = false;
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    clsBackup_Destino_Parametros Parametros_Da_Tela()
    {
      // On edit it starts from the stored parameters, so any property this method does not
      // overwrite keeps its saved value.
      var objP = myHost == null ? new clsBackup_Destino_Parametros() : ValroZa.FTP.clsHost_Storage.Parametros(myHost);

      objP.Host                 = textEdit_Host.Text.Trim();
      // The spin has no fractions and a maximum of 65535, so the conversion fits an int; 0 is left
      // for the connection code to treat as the default port.
      objP.Porta                = Convert.ToInt32(spinEdit_Porta.EditValue);
      objP.Usuario              = textEdit_Usuario.Text.Trim();
      // Math.Max maps "no selection" (-1) to the first value, the one the combo shows as no TLS.
      objP.Tls                  = (clsBackup_Destino_Parametros.eTls)Math.Max(comboBoxEdit_Tls.SelectedIndex, 0);
      objP.Passivo              = checkEdit_Passivo.Checked;
      objP.Aceitar_Certificado  = checkEdit_Aceitar_Certificado.Checked;
      objP.Impressao_Digital    = textEdit_Impressao.Text.Trim();
      objP.Bucket               = textEdit_Bucket.Text.Trim();
      objP.Regiao               = textEdit_Regiao.Text.Trim();

      return objP;
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    string Pasta_Da_Tela()
    {
      // Example: "  \pub\docs " becomes "/pub/docs"; backslashes are turned into forward slashes.
      string sPasta = textEdit_Pasta.Text.Trim().Replace('\\', '/');

      // An empty field is sent as "/".
      return sPasta.Length > 0 ? sPasta : "/";
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    // Conecta com o que está na tela e confere a pasta inicial, sem
    // gravar nada na base.
    //------------------------------------------------------------------
    async void Testar()
    {
      // Every control is read here on the UI thread, before Task.Run, because the worker must not
      // touch controls.
      var    enTipo    = Tipo_Escolhido();
      var    objParametros = Parametros_Da_Tela();
      string sPasta    = Pasta_Da_Tela();
      string sSenha;

      //Senha em branco = a gravada. Sem isso, testar na edição
      //acusaria senha errada.
      try
      {
        // A typed password is used as is, without trimming; a new host with a blank field tests
        // with an empty password.
        sSenha = textEdit_Senha.Text.Length > 0 ? textEdit_Senha.Text : (myHost == null ? string.Empty : ValroZa.FTP.clsHost_Storage.Senha(myHost));
      }
      catch (Exception exErro)
      {
        Util.Mensagem.Exibir_Erro("Não foi possível ler a senha gravada. Digite a senha para testar. " + exErro.Message, this);
        // Returns before the button is disabled, so there is no state to restore.
        return;
      }
      simpleButton_Testar.Enabled = false;
      simpleButton_Testar.Text    = "Testando...";
      UseWaitCursor               = true;

      try
      {
        // The connection runs off the UI thread so the dialog keeps repainting while the server
        // answers.
        var objResultado = await Task.Run(() => ValroZa.FTP.clsHost_Storage.Testar_Conexao(enTipo, objParametros, sSenha, sPasta));

        // The user may close the dialog while the test runs; nothing is shown on a disposed form.
        if (IsDisposed) return;

        if (!objResultado.OK)
        {
          Util.Mensagem.Exibir_Erro(objResultado.Mensagem, this);
        }
        else if (objResultado.Mensagem.Length == 0)
        {
          Util.Mensagem.Exibir_Informacao("Conexão OK: o servidor aceitou o usuário e a senha, e a pasta inicial existe.", this);
        }
        else
        {
          Util.Mensagem.Exibir_Aviso("Conexão OK, com um aviso:\n\n" + objResultado.Mensagem, this);
        }
      }
      finally
      {
        // The finally block restores the button and cursor on every outcome, including an
        // exception from Testar_Conexao, unless the form is gone.
        if (!IsDisposed)
        {
          UseWaitCursor = false;
          simpleButton_Testar.Text = "Testar Conexão";
          simpleButton_Testar.Enabled = true;
        }
      }
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    void Confirmar()
    {
      // The checks below run in screen order. Each one stops at the first failure and focuses the
      // field to fix, and the dialog stays open because DialogResult is only set at the end.
      var enTipo   = Tipo_Escolhido();
      bool bS3     = enTipo == clsBackup_Destino.eTipo.S3;

      // IsNullOrWhiteSpace rejects a name made only of spaces, but the name is passed to Salvar
      // untrimmed.
      if (string.IsNullOrWhiteSpace(textEdit_Nome.Text))
      {
        Util.Mensagem.Exibir_Aviso("Informe o nome do host. É o nome da aba no Storage.", this);
        textEdit_Nome.Focus();
        return;
      }

      if (string.IsNullOrWhiteSpace(textEdit_Host.Text))
      {
        Util.Mensagem.Exibir_Aviso(bS3 ? "Informe o endpoint do serviço (ex.: s3.wasabisys.com)." : "Informe o servidor (endereço ou IP).", this);
        textEdit_Host.Focus();
        return;
      }

      if (string.IsNullOrWhiteSpace(textEdit_Usuario.Text))
      {
        Util.Mensagem.Exibir_Aviso(bS3 ? "Informe a access key." : "Informe o usuário do servidor.", this);
        textEdit_Usuario.Focus();
        return;
      }

      if (bS3 && string.IsNullOrWhiteSpace(textEdit_Bucket.Text))
      {
        Util.Mensagem.Exibir_Aviso("Informe o bucket.", this);
        textEdit_Bucket.Focus();
        return;
      }

      //Host novo tem que nascer com senha; host editado pode mantê-la.
      if (myHost == null && textEdit_Senha.Text.Length == 0)
      {
        Util.Mensagem.Exibir_Aviso(bS3 ? "Informe a secret key." : "Informe a senha do servidor.", this);
        textEdit_Senha.Focus();
        return;
      }

      // O Upload de Backup hoje só envia por FTP.
      if (checkEdit_Destino_Backup.Checked && enTipo != clsBackup_Destino.eTipo.FTP)
      {
        Util.Mensagem.Exibir_Aviso("O Upload de Backup ainda só envia por FTP (com ou sem TLS). Desmarque \"Destino do Upload de Backup\" ou troque o tipo.", this);
        checkEdit_Destino_Backup.Focus();
        return;
      }

      // The client root folder is only required when the host is the backup destination.
      if (checkEdit_Destino_Backup.Checked && string.IsNullOrWhiteSpace(textEdit_Pasta_Clientes.Text))
      {
        Util.Mensagem.Exibir_Aviso("Informe a pasta raiz de clientes. É para onde vai o backup de contrato sem subpasta.", this);
        textEdit_Pasta_Clientes.Focus();
        return;
      }

      // Parametros_Da_Tela and Pasta_Da_Tela are called again here, so the save uses exactly what
      // is on screen now, not what the last test used.
      try
      {
        //Senha em branco no host editado = mantém a atual.
        //Erro de regra da base (50001) vem como aviso.
        ID_Gravado = ValroZa.FTP.clsHost_Storage.Salvar(
          myHost,
          textEdit_Nome.Text,
          enTipo,
          Parametros_Da_Tela(),
          textEdit_Senha.Text,
          Pasta_Da_Tela(),
          memoEdit_Observacoes.Text,
          checkEdit_Exibir_Storage.Checked,
          textEdit_Pasta_Clientes.Text,
          checkEdit_Destino_Backup.Checked);
      }
      catch (SqlException exSql) when (exSql.Number == 50001)
      {
        Util.Mensagem.Exibir_Aviso(exSql.Message, this);
        return;
      }
      catch (Exception exErro)
      {
        // Any other failure, including other SQL errors, is shown as an error, and the dialog
        // stays open for another try.
        Util.Mensagem.Exibir_Erro("Não foi possível gravar o host. " + exErro.Message, this);
        return;
      }

      // Setting DialogResult on the modal form closes it, and Editar then reads ID_Gravado.
      DialogResult = DialogResult.OK;
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }

      // Runs whether or not components was created, so the base form and its controls are always
      // released.
      base.Dispose(disposing);
    }
    //------------------------------------------------------------------


    //------------------------------------------------------------------
    private void InitializeComponent()
    {
      labelControl_Nome = new LabelControl();
      textEdit_Nome = new TextEdit();
      checkEdit_Exibir_Storage = new CheckEdit();
      labelControl_Observacoes = new LabelControl();
      memoEdit_Observacoes = new MemoEdit();
      simpleButton_Testar = new SimpleButton();
      labelControl_Pasta_Clientes = new LabelControl();
      textEdit_Pasta_Clientes = new TextEdit();
      checkEdit_Destino_Backup = new CheckEdit();
      labelControl_Tipo = new LabelControl();
      comboBoxEdit_Tipo = new ComboBoxEdit();
      labelControl_Host = new LabelControl();
      textEdit_Host = new TextEdit();
      labelControl_Porta = new LabelControl();
      spinEdit_Porta = new SpinEdit();
      labelControl_Porta_Dica = new LabelControl();
      labelControl_Usuario = new LabelControl();
      textEdit_Usuario = new TextEdit();
      labelControl_Senha = new LabelControl();
      textEdit_Senha = new TextEdit();
      labelControl_Senha_Situacao = new LabelControl();
      labelControl_Pasta = new LabelControl();
      textEdit_Pasta = new TextEdit();
      labelControl_Tls = new LabelControl();
      comboBoxEdit_Tls = new ComboBoxEdit();
      labelControl_Impressao = new LabelControl();
      textEdit_Impressao = new TextEdit();
      labelControl_Bucket = new LabelControl();
      textEdit_Bucket = new TextEdit();
      labelControl_Regiao = new LabelControl();
      textEdit_Regiao = new TextEdit();
      checkEdit_Passivo = new CheckEdit();
      checkEdit_Aceitar_Certificado = new CheckEdit();
      simpleButton_OK = new SimpleButton();
      simpleButton_Cancelar = new SimpleButton();
      ((ISupportInitialize)textEdit_Nome.Properties).BeginInit();
      ((ISupportInitialize)checkEdit_Exibir_Storage.Properties).BeginInit();
      ((ISupportInitialize)memoEdit_Observacoes.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Pasta_Clientes.Properties).BeginInit();
      ((ISupportInitialize)checkEdit_Destino_Backup.Properties).BeginInit();
      ((ISupportInitialize)comboBoxEdit_Tipo.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Host.Properties).BeginInit();
      ((ISupportInitialize)spinEdit_Porta.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Usuario.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Senha.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Pasta.Properties).BeginInit();
      ((ISupportInitialize)comboBoxEdit_Tls.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Impressao.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Bucket.Properties).BeginInit();
      ((ISupportInitialize)textEdit_Regiao.Properties).BeginInit();
      ((ISupportInitialize)checkEdit_Passivo.Properties).BeginInit();
      ((ISupportInitialize)checkEdit_Aceitar_Certificado.Properties).BeginInit();
      SuspendLayout();
      //
      // labelControl_Nome
      //
      labelControl_Nome.Location = new Point(12, 15);
      labelControl_Nome.Name = "labelControl_Nome";
      labelControl_Nome.Size = new Size(60, 13);
      labelControl_Nome.TabIndex = 26;
      labelControl_Nome.Text = "Nome da aba:";
      //
      // textEdit_Nome
      //
      textEdit_Nome.Location = new Point(140, 12);
      textEdit_Nome.Name = "textEdit_Nome";
      textEdit_Nome.Properties.MaxLength = 60;
      textEdit_Nome.Size = new Size(310, 20);
      textEdit_Nome.TabIndex = 0;
      //
      // checkEdit_Exibir_Storage
      //
      checkEdit_Exibir_Storage.Location = new Point(138, 272);
      checkEdit_Exibir_Storage.Name = "checkEdit_Exibir_Storage";
      checkEdit_Exibir_Storage.Properties.Caption = "Aparece no Storage (uma aba para este host)";
      checkEdit_Exibir_Storage.Size = new Size(320, 20);
      checkEdit_Exibir_Storage.TabIndex = 27;
      //
      // labelControl_Observacoes
      //
      labelControl_Observacoes.Location = new Point(12, 301);
      labelControl_Observacoes.Name = "labelControl_Observacoes";
      labelControl_Observacoes.Size = new Size(60, 13);
      labelControl_Observacoes.TabIndex = 28;
      labelControl_Observacoes.Text = "Observações:";
      //
      // memoEdit_Observacoes
      //
      memoEdit_Observacoes.Location = new Point(140, 298);
      memoEdit_Observacoes.Name = "memoEdit_Observacoes";
      memoEdit_Observacoes.Size = new Size(310, 64);
      memoEdit_Observacoes.TabIndex = 29;
      //
      // simpleButton_Testar
      //
      simpleButton_Testar.Location = new Point(12, 430);
      simpleButton_Testar.Name = "simpleButton_Testar";
      simpleButton_Testar.Size = new Size(130, 30);
      simpleButton_Testar.TabIndex = 30;
      //
      // labelControl_Pasta_Clientes
      //
      labelControl_Pasta_Clientes.Location = new Point(12, 375);
      labelControl_Pasta_Clientes.Name = "labelControl_Pasta_Clientes";
      labelControl_Pasta_Clientes.Size = new Size(120, 13);
      labelControl_Pasta_Clientes.TabIndex = 31;
      labelControl_Pasta_Clientes.Text = "Pasta raiz de clientes:";
      //
      // textEdit_Pasta_Clientes
      //
      textEdit_Pasta_Clientes.Location = new Point(140, 372);
      textEdit_Pasta_Clientes.Name = "textEdit_Pasta_Clientes";
      textEdit_Pasta_Clientes.Properties.MaxLength = 250;
      textEdit_Pasta_Clientes.Properties.NullValuePrompt = "Ex.: /public/clientes/ (contrato sem subpasta cai aqui)";
      textEdit_Pasta_Clientes.Size = new Size(310, 20);
      textEdit_Pasta_Clientes.TabIndex = 32;
      //
      // checkEdit_Destino_Backup
      //
      checkEdit_Destino_Backup.Location = new Point(138, 398);
      checkEdit_Destino_Backup.Name = "checkEdit_Destino_Backup";
      checkEdit_Destino_Backup.Properties.Caption = "Destino do Upload de Backup (desmarca o host anterior)";
      checkEdit_Destino_Backup.Size = new Size(320, 20);
      checkEdit_Destino_Backup.TabIndex = 33;
      simpleButton_Testar.Text = "Testar Conexão";
      //
      // labelControl_Tipo
      //
      labelControl_Tipo.Location = new Point(12, 41);
      labelControl_Tipo.Name = "labelControl_Tipo";
      labelControl_Tipo.Size = new Size(60, 13);
      labelControl_Tipo.TabIndex = 0;
      labelControl_Tipo.Text = "Tipo:";
      //
      // comboBoxEdit_Tipo
      //
      comboBoxEdit_Tipo.Location = new Point(140, 38);
      comboBoxEdit_Tipo.Name = "comboBoxEdit_Tipo";
      comboBoxEdit_Tipo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      comboBoxEdit_Tipo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      comboBoxEdit_Tipo.Size = new Size(200, 20);
      comboBoxEdit_Tipo.TabIndex = 1;
      //
      // labelControl_Host
      //
      labelControl_Host.Location = new Point(12, 67);
      labelControl_Host.Name = "labelControl_Host";
      labelControl_Host.Size = new Size(60, 13);
      labelControl_Host.TabIndex = 2;
      labelControl_Host.Text = "Servidor:";
      //
      // textEdit_Host
      //
      textEdit_Host.Location = new Point(140, 64);
      textEdit_Host.Name = "textEdit_Host";
      textEdit_Host.Size = new Size(310, 20);
      textEdit_Host.TabIndex = 3;
      //
      // labelControl_Porta
      //
      labelControl_Porta.Location = new Point(12, 93);
      labelControl_Porta.Name = "labelControl_Porta";
      labelControl_Porta.Size = new Size(60, 13);
      labelControl_Porta.TabIndex = 4;
      labelControl_Porta.Text = "Porta:";
      //
      // spinEdit_Porta
      //
      spinEdit_Porta.EditValue = 0m;
      spinEdit_Porta.Location = new Point(140, 90);
      spinEdit_Porta.Name = "spinEdit_Porta";
      spinEdit_Porta.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      spinEdit_Porta.Properties.IsFloatValue = false;
      spinEdit_Porta.Properties.MaxValue = 65535m;
      spinEdit_Porta.Size = new Size(80, 20);
      spinEdit_Porta.TabIndex = 5;
      //
      // labelControl_Porta_Dica
      //
      labelControl_Porta_Dica.Location = new Point(228, 93);
      labelControl_Porta_Dica.Name = "labelControl_Porta_Dica";
      labelControl_Porta_Dica.Size = new Size(220, 13);
      labelControl_Porta_Dica.TabIndex = 6;
      labelControl_Porta_Dica.Text = "0 = padrão (21; 990 no TLS implícito)";
      //
      // labelControl_Usuario
      //
      labelControl_Usuario.Location = new Point(12, 119);
      labelControl_Usuario.Name = "labelControl_Usuario";
      labelControl_Usuario.Size = new Size(60, 13);
      labelControl_Usuario.TabIndex = 7;
      labelControl_Usuario.Text = "Usuário:";
      //
      // textEdit_Usuario
      //
      textEdit_Usuario.Location = new Point(140, 116);
      textEdit_Usuario.Name = "textEdit_Usuario";
      textEdit_Usuario.Size = new Size(200, 20);
      textEdit_Usuario.TabIndex = 8;
      //
      // labelControl_Senha
      //
      labelControl_Senha.Location = new Point(12, 145);
      labelControl_Senha.Name = "labelControl_Senha";
      labelControl_Senha.Size = new Size(60, 13);
      labelControl_Senha.TabIndex = 9;
      labelControl_Senha.Text = "Senha:";
      //
      // textEdit_Senha
      //
      textEdit_Senha.Location = new Point(140, 142);
      textEdit_Senha.Name = "textEdit_Senha";
      textEdit_Senha.Properties.PasswordChar = '*';
      textEdit_Senha.Size = new Size(200, 20);
      textEdit_Senha.TabIndex = 10;
      //
      // labelControl_Senha_Situacao
      //
      labelControl_Senha_Situacao.Location = new Point(348, 145);
      labelControl_Senha_Situacao.Name = "labelControl_Senha_Situacao";
      labelControl_Senha_Situacao.Size = new Size(110, 13);
      labelControl_Senha_Situacao.TabIndex = 11;
      labelControl_Senha_Situacao.Text = "sem senha";
      //
      // labelControl_Pasta
      //
      labelControl_Pasta.Location = new Point(12, 171);
      labelControl_Pasta.Name = "labelControl_Pasta";
      labelControl_Pasta.Size = new Size(60, 13);
      labelControl_Pasta.TabIndex = 12;
      labelControl_Pasta.Text = "Pasta inicial:";
      //
      // textEdit_Pasta
      //
      textEdit_Pasta.Location = new Point(140, 168);
      textEdit_Pasta.Name = "textEdit_Pasta";
      textEdit_Pasta.Properties.NullValuePrompt = "em branco = pasta inicial do usuário";
      textEdit_Pasta.Size = new Size(310, 20);
      textEdit_Pasta.TabIndex = 13;
      //
      // labelControl_Tls
      //
      labelControl_Tls.Location = new Point(12, 197);
      labelControl_Tls.Name = "labelControl_Tls";
      labelControl_Tls.Size = new Size(100, 13);
      labelControl_Tls.TabIndex = 14;
      labelControl_Tls.Text = "Criptografia (TLS):";
      //
      // comboBoxEdit_Tls
      //
      comboBoxEdit_Tls.Location = new Point(140, 194);
      comboBoxEdit_Tls.Name = "comboBoxEdit_Tls";
      comboBoxEdit_Tls.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
      comboBoxEdit_Tls.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
      comboBoxEdit_Tls.Size = new Size(200, 20);
      comboBoxEdit_Tls.TabIndex = 15;
      //
      // labelControl_Impressao
      //
      labelControl_Impressao.Location = new Point(12, 197);
      labelControl_Impressao.Name = "labelControl_Impressao";
      labelControl_Impressao.Size = new Size(100, 13);
      labelControl_Impressao.TabIndex = 16;
      labelControl_Impressao.Text = "Impressão digital:";
      //
      // textEdit_Impressao
      //
      textEdit_Impressao.Location = new Point(140, 194);
      textEdit_Impressao.Name = "textEdit_Impressao";
      textEdit_Impressao.Properties.NullValuePrompt = "SHA256 da chave do servidor (o Testar Conexão mostra)";
      textEdit_Impressao.Size = new Size(310, 20);
      textEdit_Impressao.TabIndex = 17;
      //
      // labelControl_Bucket
      //
      labelControl_Bucket.Location = new Point(12, 197);
      labelControl_Bucket.Name = "labelControl_Bucket";
      labelControl_Bucket.Size = new Size(100, 13);
      labelControl_Bucket.TabIndex = 18;
      labelControl_Bucket.Text = "Bucket:";
      //
      // textEdit_Bucket
      //
      textEdit_Bucket.Location = new Point(140, 194);
      textEdit_Bucket.Name = "textEdit_Bucket";
      textEdit_Bucket.Size = new Size(200, 20);
      textEdit_Bucket.TabIndex = 19;
      //
      // labelControl_Regiao
      //
      labelControl_Regiao.Location = new Point(12, 223);
      labelControl_Regiao.Name = "labelControl_Regiao";
      labelControl_Regiao.Size = new Size(100, 13);
      labelControl_Regiao.TabIndex = 20;
      labelControl_Regiao.Text = "Região:";
      //
      // textEdit_Regiao
      //
      textEdit_Regiao.Location = new Point(140, 220);
      textEdit_Regiao.Name = "textEdit_Regiao";
      textEdit_Regiao.Properties.NullValuePrompt = "us-east-1, us-west-004...";
      textEdit_Regiao.Size = new Size(200, 20);
      textEdit_Regiao.TabIndex = 21;
      //
      // checkEdit_Passivo
      //
      checkEdit_Passivo.Location = new Point(138, 222);
      checkEdit_Passivo.Name = "checkEdit_Passivo";
      checkEdit_Passivo.Properties.Caption = "Modo passivo (recomendado)";
      checkEdit_Passivo.Size = new Size(320, 20);
      checkEdit_Passivo.TabIndex = 22;
      //
      // checkEdit_Aceitar_Certificado
      //
      checkEdit_Aceitar_Certificado.Location = new Point(138, 246);
      checkEdit_Aceitar_Certificado.Name = "checkEdit_Aceitar_Certificado";
      checkEdit_Aceitar_Certificado.Properties.Caption = "Aceitar certificado não confiável (autoassinado)";
      checkEdit_Aceitar_Certificado.Size = new Size(320, 20);
      checkEdit_Aceitar_Certificado.TabIndex = 23;
      //
      // simpleButton_OK
      //
      simpleButton_OK.Location = new Point(264, 430);
      simpleButton_OK.Name = "simpleButton_OK";
      simpleButton_OK.Size = new Size(90, 30);
      simpleButton_OK.TabIndex = 24;
      simpleButton_OK.Text = "OK";
      //
      // simpleButton_Cancelar
      //
      simpleButton_Cancelar.DialogResult = DialogResult.Cancel;
      simpleButton_Cancelar.Location = new Point(360, 430);
      simpleButton_Cancelar.Name = "simpleButton_Cancelar";
      simpleButton_Cancelar.Size = new Size(90, 30);
      simpleButton_Cancelar.TabIndex = 25;
      simpleButton_Cancelar.Text = "Cancelar";
      //
      // frmAdministracao_Host
      //
      AcceptButton = simpleButton_OK;
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      CancelButton = simpleButton_Cancelar;
      ClientSize = new Size(464, 472);
      Controls.Add(labelControl_Nome);
      Controls.Add(textEdit_Nome);
      Controls.Add(labelControl_Tipo);
      Controls.Add(comboBoxEdit_Tipo);
      Controls.Add(labelControl_Host);
      Controls.Add(textEdit_Host);
      Controls.Add(labelControl_Porta);
      Controls.Add(spinEdit_Porta);
      Controls.Add(labelControl_Porta_Dica);
      Controls.Add(labelControl_Usuario);
      Controls.Add(textEdit_Usuario);
      Controls.Add(labelControl_Senha);
      Controls.Add(textEdit_Senha);
      Controls.Add(labelControl_Senha_Situacao);
      Controls.Add(labelControl_Pasta);
      Controls.Add(textEdit_Pasta);
      Controls.Add(labelControl_Tls);
      Controls.Add(comboBoxEdit_Tls);
      Controls.Add(labelControl_Impressao);
      Controls.Add(textEdit_Impressao);
      Controls.Add(labelControl_Bucket);
      Controls.Add(textEdit_Bucket);
      Controls.Add(labelControl_Regiao);
      Controls.Add(textEdit_Regiao);
      Controls.Add(checkEdit_Passivo);
      Controls.Add(checkEdit_Aceitar_Certificado);
      Controls.Add(checkEdit_Exibir_Storage);
      Controls.Add(labelControl_Observacoes);
      Controls.Add(memoEdit_Observacoes);
      Controls.Add(labelControl_Pasta_Clientes);
      Controls.Add(textEdit_Pasta_Clientes);
      Controls.Add(checkEdit_Destino_Backup);
      Controls.Add(simpleButton_Testar);
      Controls.Add(simpleButton_OK);
      Controls.Add(simpleButton_Cancelar);
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MaximizeBox = false;
      MinimizeBox = false;
      Name = "frmAdministracao_Host";
      ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      Text = "Host de Storage";
      ((ISupportInitialize)textEdit_Nome.Properties).EndInit();
      ((ISupportInitialize)checkEdit_Exibir_Storage.Properties).EndInit();
      ((ISupportInitialize)memoEdit_Observacoes.Properties).EndInit();
      ((ISupportInitialize)textEdit_Pasta_Clientes.Properties).EndInit();
      ((ISupportInitialize)checkEdit_Destino_Backup.Properties).EndInit();
      ((ISupportInitialize)comboBoxEdit_Tipo.Properties).EndInit();
      ((ISupportInitialize)textEdit_Host.Properties).EndInit();
      ((ISupportInitialize)spinEdit_Porta.Properties).EndInit();
      ((ISupportInitialize)textEdit_Usuario.Properties).EndInit();
      ((ISupportInitialize)textEdit_Senha.Properties).EndInit();
      ((ISupportInitialize)textEdit_Pasta.Properties).EndInit();
      ((ISupportInitialize)comboBoxEdit_Tls.Properties).EndInit();
      ((ISupportInitialize)textEdit_Impressao.Properties).EndInit();
      ((ISupportInitialize)textEdit_Bucket.Properties).EndInit();
      ((ISupportInitialize)textEdit_Regiao.Properties).EndInit();
      ((ISupportInitialize)checkEdit_Passivo.Properties).EndInit();
      ((ISupportInitialize)checkEdit_Aceitar_Certificado.Properties).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
    //------------------------------------------------------------------

  }
}
