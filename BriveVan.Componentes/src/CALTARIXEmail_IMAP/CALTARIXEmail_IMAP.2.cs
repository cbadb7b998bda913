using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using BriveVan.Componentes.Idiomas;
using BriveVan.Global;

namespace BriveVan.Componentes.CALTARIXEmail_IMAP
{
  /// <summary>
  /// Componente de descarregar emails
  /// Baseado no IMAP Chilkat
  /// </summary>
  public partial class CALTARIXEmail_IMAP : System.ComponentModel.Component
  {
    #region Para EventArgs do CALTARIX_Progresso

    public class CALTARIXEmail_IMAP_Status_EventArgs : System.EventArgs
    {
      /// <summary>
      /// Sucesso false with Resultado carrying the translated error is how failures reach the
      /// caller, since the public sync methods return nothing.
      /// </summary>
      public bool Sucesso { get; set; } = false;        // Default é que a operação não teve sucesso
      public string Atividade { get; set; } = string.Empty; // Deixa string vazia para não ficar null
      public string Resultado { get; set; } = string.Empty; // Deixa string vazia para não ficar null
      public int ProgressBar_Maximum { get; set; } = 0; // Informa o maior valor da ProgressBar se o cliente implementar
    }

    public class CALTARIXEmail_IMAP_Download_Antes_EventArgs : System.EventArgs
    {
      public string Atividade { get; set; } = string.Empty; // Deixa string vazia para não ficar null
      public int Progresso_Atual { get; set; } = 0;         // Default é 0
      /// <summary>
      /// Set true by a CALTARIX_Progresso_Download_Antes handler to stop the loop before the current
      /// message.
      /// </summary>
      public bool Cancelar { get; set; } = false;           // Default é que o processo não será cancelado

    }

    public class CALTARIXEmail_IMAP_Download_Depois_EventArgs : System.EventArgs
    {
      public bool Sucesso { get; set; } = false;            // Default é que a operação não teve sucesso
      /// <summary>
      /// False both for messages already stored and for failures; Sucesso tells the two apart.
      /// </summary>
      public bool EmailNovo { get; set; } = false;          // Indica se foi um email novo baixado agora ou se já tinha
      public BriveVan.Objetos.clsEmail Email { get; set; } = null; // Informa o email baixado
      public string Atividade { get; set; } = string.Empty; // Deixa string vazia para não ficar null
      public string Resultado { get; set; } = string.Empty; // Deixa string vazia para não ficar null
      public int Progresso_Atual { get; set; } = 0;         // Default é 0
    }

    #endregion

    #region Enumeradores

    public enum eIMAP_Modo_Download : int
    {
      Todas = 0,
      Novas_TOP_N = 1,
      Antigas_TOP_N = 2,
    }

    #endregion

    #region Eventos

    // CALTARIX_Status
    public event EventHandler<CALTARIXEmail_IMAP_Status_EventArgs> CALTARIX_Progresso;

    // CALTARIX_Download_Antes
    public event EventHandler<CALTARIXEmail_IMAP_Download_Antes_EventArgs> CALTARIX_Progresso_Download_Antes;

    // CALTARIX_Download_Depois
    public event EventHandler<CALTARIXEmail_IMAP_Download_Depois_EventArgs> CALTARIX_Progresso_Download_Depois;

    #endregion

    #region Campos Privados

    private Chilkat.Imap myChilkatImap;
    private BriveVan.Objetos.clsEmail_Conta myEmail_Conta;
    private BriveVan.Objetos.clsEmail_Caixa myCaixa_Entrada;
    private string myAtividade = string.Empty;

    #endregion

    #region Propriedades Públicas

    /// <summary>
    /// Informa se esta instanciado a conexao IMAP com o servidor de email
    /// </summary>
    public bool CALTARIX_Conectado { get; private set; } = false;

    /// <summary>
    /// Informa se esta logado no servidor de email
    /// SE ESTIVER CONECTADO, O LOGIN SERÁ EXECUTADO AUTOMÁTICO EM CALTARIX_Baixar_Mensagens_...
    /// </summary>
    public bool CALTARIX_Logado { get; private set; } = false;

    #endregion

    #region Construtor

    public CALTARIXEmail_IMAP() { InitializeComponent(); }

    public CALTARIXEmail_IMAP(IContainer container)
    {
      container.Add(this);
      InitializeComponent();
    }

    #endregion

    #region Métodos Privados de Conveniência
    private void _Invoke_CALTARIX_Progresso(
      bool Sucesso,
      string sResultado,
      int iProgressBar_Maximum = 0)
    {
      CALTARIXEmail_IMAP_Status_EventArgs e = new CALTARIXEmail_IMAP_Status_EventArgs();
      e.Sucesso = Sucesso;
      e.Atividade = myAtividade;
      e.Resultado = sResultado;
      e.ProgressBar_Maximum = iProgressBar_Maximum;

      CALTARIX_Progresso?.Invoke(this, e);
    }

    private void _CALTARIX_Progresso_Download_Antes(int iProgresso_Atual, out bool bCancelar)
    {
      CALTARIXEmail_IMAP_Download_Antes_EventArgs e = new CALTARIXEmail_IMAP_Download_Antes_EventArgs();
      e.Atividade = myAtividade;
      e.Progresso_Atual = iProgresso_Atual;

      CALTARIX_Progresso_Download_Antes?.Invoke(this, e);
      // Se não foi implementado o readonly será sempre falso e o download será feito
      bCancelar = e.Cancelar;
    }

    private void _CALTARIX_Progresso_Download_Depois(
      bool Sucesso,
      string sResultado,
      bool EmailNovo,
      BriveVan.Objetos.clsEmail Email,
      int iProgresso_Atual)
    {
      CALTARIXEmail_IMAP_Download_Depois_EventArgs e = new CALTARIXEmail_IMAP_Download_Depois_EventArgs();
      e.Sucesso = Sucesso;
      e.Atividade = myAtividade;
      e.Resultado = sResultado;
      e.EmailNovo = EmailNovo;
      e.Email = Email;
      e.Progresso_Atual = iProgresso_Atual;

      CALTARIX_Progresso_Download_Depois?.Invoke(this, e);
    }

    #endregion

    #region Métodos Públicos Principais

    /// <summary>
    /// Conecta no servidor de e-mail
    /// </summary>
    public bool CALTARIX_Conectar(Objetos.clsEmail_Conta objEmail_Conta)
    {
      myAtividade = "Conectar";

      // Carregar dados da conta
      CALTARIX.ConexaoSqlClient cnx = new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
      myEmail_Conta = new Objetos.clsEmail_Conta(GlobalUtil.Sessao.Sessao_Atual, cnx);
      myEmail_Conta.ID = objEmail_Conta.ID;

      // The account is reloaded by ID from the database; only ID, UseSSL, Porta_IMAP and Host_IMAP
      // are taken from the object passed in.
      if (myEmail_Conta.Carregar())
      {
        //Recuperar caixa de entrada 
        myCaixa_Entrada = myEmail_Conta.Pegar_Caixa_Entrada();

        // Fecha o ConexaoSqlClient cnx
        // Pois todo componente deve se instanciar sua prórpia conexao cnx e SEMPRE FECHAR ANTES DE TERMINAR o método
        cnx.Fechar();

        // Instanciar ChilkatImap
        myChilkatImap = new Chilkat.Imap();
        // SSL and port must be set before Connect to have effect.
        myChilkatImap.Ssl = objEmail_Conta.UseSSL;
        myChilkatImap.Port = objEmail_Conta.Porta_IMAP;

        // Conecta no servidor que vem da conta carregada
        if (!myChilkatImap.Connect(objEmail_Conta.Host_IMAP))
        {
          _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
          return false;
        }
        else
        {
          CALTARIX_Conectado = true;
          _Invoke_CALTARIX_Progresso(true, "Conetado");
          return true;
        }
      }
      else
      {
        _Invoke_CALTARIX_Progresso(false, "Não foi possível carregar a conta local de e-mail.");
        return false;
      }
    }

    /// <summary>
    /// Desconecta do servidor de email
    /// </summary>
    public bool CALTARIX_Desconectar()
    {
      if (CALTARIX_Conectado)
      {
        myAtividade = "Desconectar";

        // Flags stay true if Disconnect fails, so a later call will try again.
        if (!myChilkatImap.Disconnect())
        {
          _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
          return false;
        }
        else
        {
          CALTARIX_Logado = false;
          CALTARIX_Conectado = false;
          _Invoke_CALTARIX_Progresso(true, "Desconectado");
          return true;
        }
      }
      else
      {
        // Se não está conectado retorna TRUE, pois não há o que desconectar
        return true;
      }
    }

    /// <summary>
    /// Faz LOGIN com o user e pass armazenados em EmailConta
    /// </summary>
    public bool CALTARIX_Login()
    {
      myAtividade = "Efetuar Login";

      // Requires a prior successful CALTARIX_Conectar, which sets myChilkatImap and myEmail_Conta.
      if (!myChilkatImap.Login(myEmail_Conta.User, myEmail_Conta.Password))
      {
        _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
        return false;
      }
      else
      {
        CALTARIX_Logado = true;
        _Invoke_CALTARIX_Progresso(true, "Logon efetuado com sucesso");
        return true;
      }
    }

    /// <summary>
    /// Inicia a alreraização das mensagens da pasta inbox, selecionando todas as mensagens existentes 
    /// ATENÇÃO: PossVel download demorado. Cuidado com uso de memoria.
    /// </summary>
    public void CALTARIX_Baixar_Mensagens_Todas(string sMailBoxName = "Inbox", bool bPararSeErroDownload = true)
    {
      // -1 is ignored in mode Todas, which always covers 1 to NumMessages.
      _CALTARIX_Baixar_Mensagens(sMailBoxName, eIMAP_Modo_Download.Todas, -1, bPararSeErroDownload);
    }

    /// <summary>
    /// Inicia a alreraização das mensagens da pasta inbox informada, dando prioridade nos antigos
    /// </summary>
    public void CALTARIX_Baixar_Mensagens_Antigas(
      string sMailBoxName = "Inbox",
      int iQuantidade_Mensagens = 100,
      bool bPararSeErroDownload = true)
    {
      _CALTARIX_Baixar_Mensagens(
        sMailBoxName,
        eIMAP_Modo_Download.Antigas_TOP_N,
        iQuantidade_Mensagens,
        bPararSeErroDownload);
    }

    /// <summary>
    /// Inicia a alreraização das mensagens da pasta inbox informada, dando prioridade nos novos
    /// </summary>
    public void CALTARIX_Baixar_Mensagens_Novas(
      string sMailBoxName = "Inbox",
      int iQuantidade_Mensagens = 100,
      bool bPararSeErroDownload = true)
    {
      _CALTARIX_Baixar_Mensagens(
        sMailBoxName,
        eIMAP_Modo_Download.Novas_TOP_N,
        iQuantidade_Mensagens,
        bPararSeErroDownload);
    }

    #endregion

    #region Lógica Interna de Baixar Mensagens

    private void _CALTARIX_Baixar_Mensagens(
      string sMailBoxName,
      eIMAP_Modo_Download Modo_Download,
      int iQuantidade_Mensagens,
      bool bPararSeErroDownload)
    {
      // The login is done here on demand, but the connection is not; without CALTARIX_Conectar first
      // the call only reports an error.
      if (!CALTARIX_Conectado)
      {
        _Invoke_CALTARIX_Progresso(false, "Para baixar mensagens é necessário estar conectado e logado primeiro");
        return;
      }
      else
      {
        if (!CALTARIX_Logado)
        {
          if (!CALTARIX_Login()) return;
        }

        // Seleciona pasta
        myAtividade = "Abrir pasta [" + sMailBoxName + "]";
        if (!myChilkatImap.SelectMailbox(sMailBoxName))
        {
          _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
          return;
        }
        else
        {
          _Invoke_CALTARIX_Progresso(true, "Pasta aberta com sucesso");

          myAtividade = "Procurar Mensagens";
          int iQtdTotal = myChilkatImap.NumMessages;

          // An empty mailbox skips the SQL connection and temporary folder entirely.
          if (iQtdTotal > 0)
          {
            int iPrimeiro = 0;
            int iUltimo = 0;

            if (Modo_Download == eIMAP_Modo_Download.Todas)
            {
              iPrimeiro = 1;
              iUltimo = iQtdTotal;
            }
            else if (Modo_Download == eIMAP_Modo_Download.Antigas_TOP_N)
            {
              iPrimeiro = 1;
              // Example: 250 messages and N = 100 gives positions 1 to 100; with 60 messages it
              // gives 1 to 60.
              if (iQtdTotal > iQuantidade_Mensagens) iUltimo = iQuantidade_Mensagens;
              else iUltimo = iQtdTotal;
            }
            else if (Modo_Download == eIMAP_Modo_Download.Novas_TOP_N)
            {
              // Example: 250 messages and N = 100 gives positions 151 to 250, the newest 100.
              if (iQtdTotal > iQuantidade_Mensagens) iPrimeiro = iQtdTotal - iQuantidade_Mensagens + 1;
              else iPrimeiro = 1;
              iUltimo = iQtdTotal;
            }

            int iContadorItens = 0;
            // Number of sequences in the chosen range, used as the ProgressBar maximum;
            // Progresso_Atual in the download events runs from 1 up to it.
            int iProgresso_Maximo = iUltimo - iPrimeiro + 1;
            _Invoke_CALTARIX_Progresso(
              Sucesso: true,
              sResultado: "Serão alreraizadas " + iProgresso_Maximo.ToString("N0")
                          + " mensagens cuja sequência na caixa [" + sMailBoxName + "] vai da posição "
                          + iPrimeiro.ToString("N0") + " até " + iUltimo.ToString("N0"),
              iProgressBar_Maximum: iProgresso_Maximo);

            CALTARIX.ConexaoSqlClient cnx =
              new CALTARIX.ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

            // Pasta temporaria para salvar os anexos do email antigo
            string sPasta_Temporaria = System.IO.Path.Combine(
              System.IO.Path.GetTempPath(),
              "CALTARIXEmail_IMAP",
              Guid.NewGuid().ToString("N")) + "\\";

            try
            {
              System.IO.Directory.CreateDirectory(sPasta_Temporaria);
              // Needed so FetchSingle brings the attachment data that SaveAllAttachments writes to
              // disk.
              myChilkatImap.AutoDownloadAttachments = true;

              for (int iSequence = iPrimeiro; iSequence <= iUltimo; iSequence++)
              {
                Boolean cCANCELAR_DOWNLOAD;

                iContadorItens++;
                myAtividade = "Alreraizar Mensagem SEQ: " + iSequence.ToString("N0");

                // The handler may set Cancelar to stop before this message; messages already
                // committed stay saved.
                _CALTARIX_Progresso_Download_Antes(iContadorItens, out cCANCELAR_DOWNLOAD);
                if (cCANCELAR_DOWNLOAD)
                {
                  break;
                }

                CALTARIX.ConexaoSqlClient cnx_Repositorio_Anexo = null;

                try
                {
                  // IMAP sequence numbers are 1-based and shift when messages are expunged, so
                  // this range is only valid for the mailbox state read from NumMessages above.
                  Chilkat.Email chk_Header = myChilkatImap.FetchSingleHeader(
                    uint.Parse(iSequence.ToString()),
                    false);

                  if (myChilkatImap.LastMethodSuccess)
                  {
                    // 1. DECIDE: O email é NOVO ou ALRERAIZADO?
                    BriveVan.Objetos.clsEmail emailNoBd = new Objetos.clsEmail(
                      GlobalUtil.Sessao.Sessao_Atual,
                      cnx);

                    emailNoBd.Origem = chk_Header.From;
                    emailNoBd.Assunto = chk_Header.Subject;

                    DateTime emailDate;
                    // The return value is ignored: an unparseable date leaves DateTime.MinValue,
                    // and that value takes part in the duplicate lookup below.
                    TryParseEmailDate(chk_Header.EmailDateStr, out emailDate);
                    emailNoBd.Data = emailDate;

                    // Duplicate check by account, sender, date and subject from the header only;
                    // two distinct messages matching on all four are treated as one and the second
                    // is skipped.
                    if (!emailNoBd.Carregar_Por_Conta_Origem_Data_Assunto(myEmail_Conta, false))
                    {
                      // The full message (body and attachments) is fetched only for messages not
                      // yet stored, so already synced mail costs just a header fetch.
                      chk_Header = myChilkatImap.FetchSingle(
                        uint.Parse(iSequence.ToString()),
                        false);

                      if (myChilkatImap.LastMethodSuccess)
                      {
                        emailNoBd = new BriveVan.Objetos.clsEmail(
                          GlobalUtil.Sessao.Sessao_Atual,
                          cnx);

                        emailNoBd.Caixa = myCaixa_Entrada;
                        emailNoBd.Assunto = chk_Header.Subject;
                        emailNoBd.Origem = chk_Header.From;
                        emailNoBd.Destino = myEmail_Conta.From;
                        emailNoBd.Corpo = chk_Header.Body;
                        TryParseEmailDate(chk_Header.EmailDateStr, out emailDate);
                        emailNoBd.Data = emailDate;

                        // The email row and its attachment rows share this transaction; every
                        // branch below must either commit or roll back before the next message.
                        cnx.Transacao_Begin();

                        // Salva o email SEM ainda mover ou apagar nada (Atômico)
                        emailNoBd.Salvar();

                        //verificar repositório de email
                        if (myEmail_Conta.Repositorio_Anexos != null)
                        {
                          // Checa e salva anexos
                          int iQuantidade_Anexos_Baixados = myChilkatImap.GetMailNumAttach(chk_Header);
                          if (iQuantidade_Anexos_Baixados > 0)
                          {
                            chk_Header.OverwriteExisting = true;
                            // Attachments go to disk before any upload; if this fails the saved
                            // email row is rolled back so no email is stored without its
                            // attachments.
                            if (chk_Header.SaveAllAttachments(sPasta_Temporaria))
                            {
                              // Inicia a transacao do banco do cliente
                              cnx_Repositorio_Anexo =
                                CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(
                                  cnx,
                                  myEmail_Conta.Repositorio_Anexos.ID);

                              // The repository connection has its own transaction, committed just
                              // before the main one so both succeed together or the catch rolls
                              // both back.
                              cnx_Repositorio_Anexo.Transacao_Begin();

                              for (int iIndexAnexo = 0; iIndexAnexo <= iQuantidade_Anexos_Baixados - 1; iIndexAnexo++)
                              {
                                string arquivoBaixadoTemporario =
                                  myChilkatImap.GetMailAttachFilename(
                                    chk_Header,
                                    iIndexAnexo);
                                // Only the file name part is kept and the full path is checked to
                                // lie under the temporary folder, so a name like "..\x" can not
                                // write outside it.
                                string sArquivo_Temporario = System.IO.Path.GetFullPath(
                                  System.IO.Path.Combine(
                                    sPasta_Temporaria,
                                    System.IO.Path.GetFileName(arquivoBaixadoTemporario)));
                                if (!sArquivo_Temporario.StartsWith(
                                      System.IO.Path.GetFullPath(sPasta_Temporaria),
                                      StringComparison.OrdinalIgnoreCase))
                                {
                                  throw new Exception(
                                    "o anexo " + arquivoBaixadoTemporario + " possui um nome de arquivo inválido");
                                }

                                string sUnidade_Completa =
                                  myEmail_Conta.Repositorio_Anexos.Unidade_Completa;
                                // Example: unit "D:\" with account 7 and email 42 gives
                                // "D:\ANEXOS\EMAIL\7\42\"; emailNoBd.ID is only known after Salvar
                                // above.
                                string caminhoFisicoNoServidor =
                                  sUnidade_Completa + @"ANEXOS\EMAIL\" + myEmail_Conta.ID + @"\" + emailNoBd.ID + @"\";

                                // Faz download da pasta temporaria para o server
                                Exception e =
                                  CALTARIX.IO.Repositorio.Upload_Arquivo(
                                    cnx_Repositorio_Anexo,
                                    sArquivo_Temporario,
                                    caminhoFisicoNoServidor);
                                if (e != null)
                                {
                                  throw new Exception(
                                    "o anexo " + arquivoBaixadoTemporario + " não foi gravado no repositório: " + e.Message,
                                    e);
                                }

                                // Cria anexo no email
                                Objetos.clsEmail_Anexo objEmail_Anexo = new Objetos.clsEmail_Anexo(
                                  GlobalUtil.Sessao.Sessao_Atual,
                                  cnx);

                                objEmail_Anexo.Email = emailNoBd;
                                objEmail_Anexo.Arquivo_Nome =
                                  System.IO.Path.GetFileNameWithoutExtension(arquivoBaixadoTemporario);
                                objEmail_Anexo.Arquivo_Extensao =
                                  System.IO.Path.GetExtension(arquivoBaixadoTemporario);
                                objEmail_Anexo.Arquivo_Caminho =
                                  caminhoFisicoNoServidor;
                                objEmail_Anexo.Inserir();
                              }

                              // Commit Final
                              cnx_Repositorio_Anexo.Transacao_Commit(false);
                              // Repository is committed first; if the main commit then throws, the
                              // catch can no longer undo the uploaded files.
                              cnx.Transacao_Commit(false);

                              _CALTARIX_Progresso_Download_Depois(
                                true,
                                "OK (" + iQuantidade_Anexos_Baixados.ToString("N0") + " anexos)",
                                true,
                                emailNoBd,
                                iContadorItens);
                            }
                            else
                            {
                              // Erro ao gravar o anexo na pasta temporaria
                              cnx.Transacao_Rollback();
                              _CALTARIX_Progresso_Download_Depois(
                                false,
                                "Erro ao salvar os anexos: " + Pegar_Chilkat_LastError(),
                                false,
                                null,
                                iContadorItens);

                              // bPararSeErroDownload only decides whether the loop goes on; the
                              // failed message counts toward progress either way.
                              if (bPararSeErroDownload) break;
                            }
                          }
                          else
                          {
                            cnx.Transacao_Commit(false);
                            _CALTARIX_Progresso_Download_Depois(
                              true,
                              "OK (não há anexos)",
                              true,
                              emailNoBd,
                              iContadorItens);
                          }
                        }
                        else
                        {
                          cnx.Transacao_Commit(false);

                          _CALTARIX_Progresso_Download_Depois(
                            true,
                            "OK (eventuais anexos foram ignorados por falta de repositório local)",
                            true,
                            emailNoBd,
                            iContadorItens);
                        }
                      }
                      else
                      {
                        // Erro ao fazer o fetch da mensagem
                        _CALTARIX_Progresso_Download_Depois(
                          false,
                          "Erro ao baixar a mensagem: " + Pegar_Chilkat_LastError(),
                          false,
                          null,
                          iContadorItens);
                        if (bPararSeErroDownload) break;
                      }
                    }
                    else
                    {
                      // Já existia no banco (Email já alreraizado anteriormente)
                      _CALTARIX_Progresso_Download_Depois(
                        true,
                        "Email já alreraizado anteriormente",
                        false,
                        emailNoBd,
                        iContadorItens);
                    }
                  }
                  else
                  {
                    // Erro ao buscar o header
                    _CALTARIX_Progresso_Download_Depois(false, Pegar_Chilkat_LastError(), false, null, iContadorItens);
                    // A failed header fetch always stops the loop, whatever bPararSeErroDownload
                    // says.
                    break;
                  }
                }
                catch (Exception e)
                {
                  // Rollback only when a transaction is still open, since the failure may come
                  // before Transacao_Begin or after the commit.
                  if (cnx_Repositorio_Anexo != null
                      && cnx_Repositorio_Anexo.Estado_Conexao == ConnectionState.Open
                      && cnx_Repositorio_Anexo.Em_Transacao)
                  {
                    cnx_Repositorio_Anexo.Transacao_Rollback();
                  }

                  if (cnx.Estado_Conexao == ConnectionState.Open
                      && cnx.Em_Transacao)
                  {
                    cnx.Transacao_Rollback();
                  }

                  _CALTARIX_Progresso_Download_Depois(
                    false,
                    "Erro ao gravar a mensagem: " + e.Message,
                    false,
                    null,
                    iContadorItens);

                  if (bPararSeErroDownload) break;
                }
                finally
                {
                  if (cnx_Repositorio_Anexo != null && cnx_Repositorio_Anexo.Estado_Conexao == ConnectionState.Open)
                  {
                    cnx_Repositorio_Anexo.Fechar();
                  }
                }
              }
            }
            finally
            {
              // AQUI ESTA A CONEXAO DO BANCO DE DADOS DO CLIENTE
              if (cnx.Estado_Conexao == ConnectionState.Open)
                cnx.Fechar();

              // Runs after the loop in every case, including cancel and errors, so temporary
              // attachment files never outlive the sync.
              _Apagar_Pasta_Temporaria(sPasta_Temporaria);
            }
          }
          else
          {
            // Reported as success: an empty mailbox is not an error.
            _Invoke_CALTARIX_Progresso(true, string.Format(Componentes.Idiomas.Idioma.CALTARIXEmail_IMAP_SemMensagensNovas, sMailBoxName));
          }
        }
        // The sync always ends by disconnecting, so each call of CALTARIX_Baixar_Mensagens_... needs a
        // new CALTARIX_Conectar first.
        CALTARIX_Desconectar();
      }
    }

    private void _Apagar_Pasta_Temporaria(string sPasta)
    {
      try
      {
        if (System.IO.Directory.Exists(sPasta))
        {
          System.IO.Directory.Delete(sPasta, true);
        }
      }
      catch (Exception e)
      {
        myAtividade = "Limpar pasta temporária";
        // A cleanup failure is reported with Sucesso true so it does not mark the sync itself as
        // failed.
        _Invoke_CALTARIX_Progresso(true, "Não foi possível apagar a pasta temporária " + sPasta + ": " + e.Message);
      }
    }

    #endregion

    #region Tradução Chilkat Internal

    private string Pegar_Chilkat_LastError()
    {
      // LastErrorText refers to the most recent Chilkat call, so this must run right after the
      // failing call.
      return CALTARIX.Exceptions.Erros.Traduzir_Erro(new Exception(myChilkatImap.LastErrorText)).Message;
    }

    #endregion

    #region CALTARIX_Compatibilidade

    /// <summary>
    /// Converts to the local time zone, so the same message read on machines in different zones
    /// gives different Data values.
    /// </summary>
    public static bool TryParseEmailDate(string emailDateStr, out DateTime result)
    {
      // DateTimeOffset.TryParse lida nativamente com todos esses formatos e fusos
      if (DateTimeOffset.TryParse(emailDateStr, out DateTimeOffset dto))
      {
        // converte e traz na zona do sistema
        result = dto.LocalDateTime;
        return true;
      }
      else
      {
        // On failure the result is DateTime.MinValue and the caller still uses it.
        result = DateTime.MinValue;
        return false;
      }
    }

    #endregion
  }
}
