using System;
using System.IO;
using CALTARIX.IO;
using Chilkat;
using System.Data;
using CALTARIX;
using System.ComponentModel;
using System.IO.Compression;
using BriveVan.Componentes.Idiomas;

namespace BriveVan.Componentes.CALTARIXEmail_IMAP
{
    /// <summary>
    /// Componente para acesso a servidor IMAP para download de mensagens.
    /// </summary>
    public partial class CALTARIXEmail_IMAP : Component
    {
        private Chilkat.Imap myChilkatImap;
        private Objetos.clsEmail_Conta myEmail_Conta;
        private Objetos.clsEmail_Caixa myCaixa_Entrada;

        /// <summary>
        /// Indica se está conectado ao servidor IMAP.
        /// A conexão tem que ser feita antes do logon e ambas as propriedades precisam ser true para realizar o download das mensagens.
        /// </summary>
        public bool CALTARIX_Conectado { get; private set; }
        /// <summary>
        /// Indica se conseguiu efetuar o logon no servidor IMAP.
        /// A conexão tem que ser feita antes do logon e ambas as propriedades precisam ser true para realizar o download das mensagens.
        /// </summary>
        public bool CALTARIX_Logado { get; private set; }

        /// <summary>
        /// Evento ocorrido para informar o progresso do download das mensagens.
        /// </summary>
        public event EventHandler<CALTARIXEmail_IMAP_Status_EventArgs> CALTARIX_Progresso;
        /// <summary>
        /// Evento ocorrido antes do download de uma mensagem específica para informar o progresso e optar por cancelar o download.
        /// </summary>
        public event EventHandler<CALTARIXEmail_IMAP_Download_Antes_EventArgs> CALTARIX_Progresso_Download_Antes;
        /// <summary>
        /// Evento ocorrido após ter efetuado o download de uma mensagem específica para informar o processo.
        /// </summary>
        public event EventHandler<CALTARIXEmail_IMAP_Download_Depois_EventArgs> CALTARIX_Progresso_Download_Depois;

        /// <summary>
        /// Enumeração dos modos de download das mensagens do servidor IMAP.
        /// </summary>
        public enum eIMAP_Modo_Download
        {
            Todas = 0,
            Novas_TOP_N = 1,
            Antigas_TOP_N = 2
        }

        /// <summary>
        /// Evento de status.
        /// </summary>
        public class CALTARIXEmail_IMAP_Status_EventArgs : EventArgs
        {
            /// <summary>
            /// Atividade que se está executando quando ocorre este evento.
            /// </summary>
            public string Atividade { get; set; } = string.Empty;
            /// <summary>
            /// Indica se a atividade foi executada com sucesso.
            /// </summary>
            public bool Sucesso { get; set; }
            /// <summary>
            /// Resultado da atividade.
            /// </summary>
            public string Resultado { get; set; } = string.Empty;
            /// <summary>
            /// Caso seja feito algum download de mensagens, preenche indicando o total a ser alreraizado para que o progresso of alreraizadas ou não.
            /// </summary>
            public int ProgressBar_Maximum { get; set; }
        }

        /// <summary>
        /// Evento de progresso antes do download de cada email.
        /// </summary>
        public class CALTARIXEmail_IMAP_Download_Antes_EventArgs : EventArgs
        {
            /// <summary>
            /// Atividade que se está executando quando ocorre este evento.
            /// </summary>
            public string Atividade { get; set; } = string.Empty;
            /// <summary>
            /// Quantidade de mensagens processadas até o momento, inclusive a atual que já processou e inicia outra.
            /// </summary>
            public int Progresso_Atual { get; set; }
            /// <summary>
            /// Se preenchido como true, cancela a alreraização.
            /// </summary>
            public bool Cancelar { get; set; }
        }
        /// <summary>
        /// Evento de progresso depois do download de cada email.
        /// </summary>
        public class CALTARIXEmail_IMAP_Download_Depois_EventArgs : EventArgs
        {
            /// <summary>
            /// Atividade que se está executando quando ocorre este evento.
            /// </summary>
            public string Atividade { get; set; } = string.Empty;
            /// <summary>
            /// Quantidade de mensagens processadas até o momento, inclusive a atual que já terminou de processar.
            /// </summary>
            public int Progresso_Atual { get; set; }
            /// <summary>
            /// Indica se gravou com sucesso a mensagem antes de passar para a próxima.
            /// </summary>
            public bool Sucesso { get; set; }
            /// <summary>
            /// Resultado do processamento da mensagem.
            /// </summary>
            public string Resultado { get; set; } = string.Empty;
            /// <summary>
            /// Indica se a mensagem baixada é nova. Caso seja false, significa que já existia no banco de dados e não foi rebaixada novamente.
            /// </summary>
            public bool EmailNovo { get; set; }
            /// <summary>
            /// Objeto email, populado com as propriedades principais da mensagem, caso Sucesso seja verdadeiro.
            /// </summary>
            public Objetos.clsEmail Email { get; set; }
        }



        /// <summary>
        /// Construtor do componente.
        /// </summary>
        public CALTARIXEmail_IMAP()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Construtor do componente com container.
        /// </summary>
        /// <param name="container">Container.</param>
        public CALTARIXEmail_IMAP(System.ComponentModel.IContainer container)
        {
            // Adding the component to the container lets the container dispose it together with
            // the form.
            container.Add(this);
            InitializeComponent();
        }

        private void _Invoke_CALTARIX_Progresso(bool Sucesso, string sResultado, int iProgressBar_Maximum = 0)
        {
            var myArgs = new CALTARIXEmail_IMAP_Status_EventArgs();
            myArgs.Sucesso = Sucesso;
            myArgs.Atividade = myAtividade;
            myArgs.Resultado = sResultado;
            myArgs.ProgressBar_Maximum = iProgressBar_Maximum;
            // Handlers run synchronously on the calling thread, and an exception thrown by a
            // handler propagates to the caller.
            this.CALTARIX_Progresso?.Invoke(this, myArgs);
        }
        private void _CALTARIX_Progresso_Download_Antes(int iProgresso_Atual, out bool bCancelar)
        {
            var myArgs = new CALTARIXEmail_IMAP_Download_Antes_EventArgs();
            myArgs.Atividade = myAtividade;
            myArgs.Progresso_Atual = iProgresso_Atual;

            this.CALTARIX_Progresso_Download_Antes?.Invoke(this, myArgs);
            // Any handler that sets Cancelar to true stops the run. The flag is read only after
            // all handlers have run.
            bCancelar = myArgs.Cancelar;
        }
        private void _CALTARIX_Progresso_Download_Depois(bool Sucesso, string sResultado, bool EmailNovo, Objetos.clsEmail Email, int iProgresso_Atual)
        {
            var myArgs = new CALTARIXEmail_IMAP_Download_Depois_EventArgs();
            myArgs.Sucesso = Sucesso;
            myArgs.Atividade = myAtividade;
            myArgs.Resultado = sResultado;
            myArgs.EmailNovo = EmailNovo;
            myArgs.Email = Email;
            myArgs.Progresso_Atual = iProgresso_Atual;

            this.CALTARIX_Progresso_Download_Depois?.Invoke(this, myArgs);
        }

        /// <summary>
        /// Every event reports whatever activity was set last. Each step sets this before raising
        /// its events.
        /// </summary>
        private string myAtividade = string.Empty;

        /// <summary>
        /// Método para conectar com o servidor IMAP.
        /// </summary>
        /// <param name="objEmail_Conta">Conta de e-mail a ser acessada.</param>
        /// <returns>True caso a conexão tenha sido feita com sucesso, false caso contrário.</returns>
        public bool CALTARIX_Conectar(Objetos.clsEmail_Conta objEmail_Conta)
        {
            myAtividade = "Conectar";
            var myConexao_Global = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
            this.myEmail_Conta = new Objetos.clsEmail_Conta(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao_Global);
            // Only the ID is copied. The rest of the account is read from the database by
            // Carregar.
            this.myEmail_Conta.ID = objEmail_Conta.ID;
            if (this.myEmail_Conta.Carregar())
            {
                this.myCaixa_Entrada = this.myEmail_Conta.Pegar_Caixa_Entrada();
                // This connection is used only to load the account and its inbox.
                myConexao_Global.Fechar();

                this.myChilkatImap = new Chilkat.Imap();
                // SSL, port and host come from the argument passed in. The credentials used in
                // CALTARIX_Login come from the account reloaded by ID.
                this.myChilkatImap.Ssl = objEmail_Conta.UseSSL;
                this.myChilkatImap.Port = objEmail_Conta.Porta_IMAP;

                if (this.myChilkatImap.Connect(objEmail_Conta.Host_IMAP))
                {
                    CALTARIX_Conectado = true;
                    _Invoke_CALTARIX_Progresso(true, "Conetado");
                    return true;
                }
                else
                {
                    _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
                    return false;
                }
            }
            else
            {
                _Invoke_CALTARIX_Progresso(false, "Não foi possível carregar a conta local de e-mail.");
                return false;
            }
        }
        /// <summary>
        /// Desconecta do servidor IMAP.
        /// </summary>
        /// <returns>True caso o logout tenha ocorrido com sucesso, false caso contrário.</returns>
        public bool CALTARIX_Desconectar()
        {
            // When not connected, this returns true without raising any event.
            if (!CALTARIX_Conectado)
                return true;

            myAtividade = "Desconectar";
            if (this.myChilkatImap.Disconnect())
            {
                CALTARIX_Logado = false;
                CALTARIX_Conectado = false;
                _Invoke_CALTARIX_Progresso(true, "Desconectado");
                return true;
            }
            else
            {
                _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
                return false;
            }
        }

        /// <summary>
        /// Efetua o logon no servidor IMAP.
        /// </summary>
        /// <returns>True caso tenha conseguido efetuar o logon no servidor IMAP, false caso contrário.</returns>
        public bool CALTARIX_Login()
        {
            myAtividade = "Efetuar Login";
            if (!this.myChilkatImap.Login(this.myEmail_Conta.User, this.myEmail_Conta.Password))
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
        /// Efetua o download de todas as mensagens da caixa de mensagens (pasta) informada.
        /// </summary>
        /// <param name="sMailBoxName">Caixa de mensagens que as mensagens serão baixadas.</param>
        /// <param name="bPararSeErroDownload">Indica se havendo erro em baixar alguma mensagem, interrompe o download que está sendo realizado.</param>
        public void CALTARIX_Baixar_Mensagens_Todas(string sMailBoxName = "Inbox", bool bPararSeErroDownload = true)
        {
            // The -1 is not used in Todas mode, because the whole folder is fetched.
            this._CALTARIX_Baixar_Mensagens(sMailBoxName, eIMAP_Modo_Download.Todas, -1, bPararSeErroDownload);
        }
        /// <summary>
        /// Efetua o download da quantidade de mensagens indicada da caixa de mensagens (pasta) informada.
        /// Será baixado as mensagens mais antigas da caixa de mensagens informada.
        /// </summary>
        /// <param name="sMailBoxName">Caixa de mensagens que as mensagens serão baixadas.</param>
        /// <param name="iQuantidade_Mensagens">Quantidade de mensagens mais antigas a serem baixadas da caixa de mensagens informada.</param>
        /// <param name="bPararSeErroDownload">Indica se havendo erro em baixar alguma mensagem, interrompe o download que está sendo realizado.</param>
        public void CALTARIX_Baixar_Mensagens_Antigas(string sMailBoxName = "Inbox", int iQuantidade_Mensagens = 100, bool bPararSeErroDownload = true)
        {
            this._CALTARIX_Baixar_Mensagens(sMailBoxName, eIMAP_Modo_Download.Antigas_TOP_N, iQuantidade_Mensagens, bPararSeErroDownload);
        }
        /// <summary>
        /// Efetua o download da quantidade de mensagens indicada da caixa de mensagens (pasta) informada.
        /// Será baixado as mensagens mais novas da caixa de mensagens informada.
        /// </summary>
        /// <param name="sMailBoxName">Caixa de mensagens que as mensagens serão baixadas.</param>
        /// <param name="iQuantidade_Mensagens">Quantidade de mensagens mais novas a serem baixadas da caixa de mensagens informada.</param>
        /// <param name="bPararSeErroDownload">Indica se havendo erro em baixar alguma mensagem, interrompe o download que está sendo realizado.</param>
        public void CALTARIX_Baixar_Mensagens_Novas(string sMailBoxName = "Inbox", int iQuantidade_Mensagens = 100, bool bPararSeErroDownload = true)
        {
            this._CALTARIX_Baixar_Mensagens(sMailBoxName, eIMAP_Modo_Download.Novas_TOP_N, iQuantidade_Mensagens, bPararSeErroDownload);
        }
        private void _CALTARIX_Baixar_Mensagens(string sMailBoxName, eIMAP_Modo_Download Modo_Download, int iQuantidade_Mensagens, bool bPararSeErroDownload)
        {
            // Without a connection nothing is attempted. Only a failure progress event is raised.
            if (!this.CALTARIX_Conectado)
            {
                _Invoke_CALTARIX_Progresso(false, "Para baixar mensagens é necessário estar conectado e logado primeiro");
                return;
            }
            // A download started while connected but not logged in tries to log in by itself,
            // using the account loaded in CALTARIX_Conectar.
            if (!this.CALTARIX_Logado)
            {
                // Se não estivar logado e não conseguir logar, sai
                if (!CALTARIX_Login())
                    return;
            }

            myAtividade = "Abrir pasta [" + sMailBoxName + "]";
            if (!this.myChilkatImap.SelectMailbox(sMailBoxName))
            {
                _Invoke_CALTARIX_Progresso(false, Pegar_Chilkat_LastError());
                return;
            }
            else
                _Invoke_CALTARIX_Progresso(true, "Pasta aberta com sucesso");

            myAtividade = "Procurar Mensagens";
            // NumMessages reflects the folder chosen by SelectMailbox above, so the selection must
            // come first.
            int iQuantidade_Total = this.myChilkatImap.NumMessages;
            if (iQuantidade_Total > 0)
            {
                int iSequencia_Inicial = 0, iSequencia_Final = 0;
                if (Modo_Download == eIMAP_Modo_Download.Todas)
                {
                    // Baixar mais antigas primeiro
                    iSequencia_Inicial = 1;
                    iSequencia_Final = iQuantidade_Total;
                }
                else if (Modo_Download == eIMAP_Modo_Download.Antigas_TOP_N)
                {
                    // Baixar mensagens mais antigas primeiro
                    iSequencia_Inicial = 1;
                    // For example, with 250 messages and N = 100, sequences 1 to 100 are fetched.
                    // With 40 messages, the whole range 1 to 40 is fetched.
                    if (iQuantidade_Total > iQuantidade_Mensagens)
                        iSequencia_Final = iQuantidade_Mensagens;
                    else
                        iSequencia_Final = iQuantidade_Total;
                }
                else if (Modo_Download == eIMAP_Modo_Download.Novas_TOP_N)
                {
                    // Baixar mensagens mais novas primeiro
                    if (iQuantidade_Total > iQuantidade_Mensagens)
                        iSequencia_Inicial = iQuantidade_Total - iQuantidade_Mensagens + 1;
                    else
                        iSequencia_Inicial = 1;
                    iSequencia_Final = iQuantidade_Total;
                }

                int iProgresso_Atual = 0;
                // The range is inclusive, so 151 to 250 gives 100. This value is sent as
                // ProgressBar_Maximum.
                int iProgresso_Maximo = iSequencia_Final - iSequencia_Inicial + 1;
                _Invoke_CALTARIX_Progresso(true, "Serão alreraizadas " + iProgresso_Maximo.ToString("N0") + " mensagens cuja sequência na caixa [" + sMailBoxName + "] vai da posição " + iSequencia_Inicial.ToString("N0") + " até " + iSequencia_Final.ToString("N0"), iProgresso_Maximo);

                ConexaoSqlClient myConexao_Download = new ConexaoSqlClient(Global.GlobalUtil.Logon.String_Conexao);
                // A new Guid subfolder ("N" gives 32 hex digits with no hyphens) keeps each run's
                // attachments apart from other runs. The trailing backslash is needed because
                // attachment paths are built later by plain string concatenation.
                string sPasta_Temp = Path.Combine(Path.GetTempPath(), "CALTARIXEmail_IMAP", Guid.NewGuid().ToString("N")) + @"\";

                try
                {
                    Directory.CreateDirectory(sPasta_Temp);
                    // With this set, FetchSingle also brings the attachments, which
                    // SaveAllAttachments and GetMailNumAttach below depend on.
                    myChilkatImap.AutoDownloadAttachments = true;
                    // Download all the mail messages, one by one
                    for (int iSequencia = iSequencia_Inicial; iSequencia <= iSequencia_Final; iSequencia++)
                    {
                        bool bCancelar = false;
                        iProgresso_Atual += 1;
                        myAtividade = "Alreraizar Mensagem SEQ: " + iSequencia.ToString("N0");
                        // The counter is incremented before this event, so the first message
                        // reports 1. A cancel stops the loop before that message is fetched. The
                        // after-event is not raised for it.
                        _CALTARIX_Progresso_Download_Antes(iProgresso_Atual, out bCancelar);
                        if (bCancelar)
                            break;

                        ConexaoSqlClient myConexao_Email = null;
                        try
                        {
                            // Pega primeiro o header da mensagem
                            Email myEmail_Header = this.myChilkatImap.FetchSingleHeader((uint)iSequencia, false);
                            if (this.myChilkatImap.LastMethodSuccess)
                            {
                                // Verifica se já existe essa mensagem
                                var myCALTARIX_Email = new Objetos.clsEmail(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao_Download);
                                myCALTARIX_Email.Origem = myEmail_Header.From;
                                myCALTARIX_Email.Assunto = myEmail_Header.Subject;
                                // The return value is ignored. A date that cannot be parsed leaves
                                // DateTime.MinValue, and that value takes part in the lookup
                                // below.
                                TryParseEmailDate(myEmail_Header.EmailDateStr, out var dtEmailDate);
                                myCALTARIX_Email.Data = dtEmailDate;
                                if (!myCALTARIX_Email.Carregar_Por_Conta_Origem_Data_Assunto(this.myEmail_Conta, false))
                                {
                                    // Se não existia, baixa todo o conteúdo dessa mensagem
                                    myEmail_Header = this.myChilkatImap.FetchSingle((uint)iSequencia, false);
                                    if (this.myChilkatImap.LastMethodSuccess)
                                    {
                                        // Se baixou com sucesso a mensagem, grava
                                        myCALTARIX_Email = new Objetos.clsEmail(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao_Download);
                                        myCALTARIX_Email.Caixa = this.myCaixa_Entrada;
                                        myCALTARIX_Email.Assunto = myEmail_Header.Subject;
                                        myCALTARIX_Email.Origem = myEmail_Header.From;
                                        // The recipient is always the account's From address, not
                                        // the message's own recipients.
                                        myCALTARIX_Email.Destino = this.myEmail_Conta.From;
                                        myCALTARIX_Email.Corpo = myEmail_Header.Body;
                                        TryParseEmailDate(myEmail_Header.EmailDateStr, out dtEmailDate);
                                        myCALTARIX_Email.Data = dtEmailDate;

                                        // The email row and its attachment rows share this
                                        // transaction, so they commit or roll back together.
                                        // Salvar must stay before the attachment loop, because the
                                        // loop reads myCALTARIX_Email.ID to build the destination
                                        // folder.
                                        myConexao_Download.Transacao_Begin();
                                        myCALTARIX_Email.Salvar();
                                        if (this.myEmail_Conta.Repositorio_Anexos != null)
                                        {
                                            int iNumero_Anexos = this.myChilkatImap.GetMailNumAttach(myEmail_Header);
                                            if (iNumero_Anexos > 0)
                                            {
                                                // Tem pelo menos um anexo, baixa cada anexo
                                                myEmail_Header.OverwriteExisting = true;
                                                bool bSave = myEmail_Header.SaveAllAttachments(sPasta_Temp);
                                                if (bSave)
                                                {
                                                    // Repository uploads run on a separate connection
                                                    // with their own transaction, obtained anew for each
                                                    // message that has attachments.
                                                    myConexao_Email = CALTARIX.IO.Repositorio.Pegar_Conexao_Por_ID(myConexao_Download, this.myEmail_Conta.Repositorio_Anexos.ID);
                                                    myConexao_Email.Transacao_Begin();

                                                    for (int iAttach = 0; iAttach < iNumero_Anexos; iAttach++)
                                                    {
                                                        string sFileName = this.myChilkatImap.GetMailAttachFilename(myEmail_Header, iAttach);
                                                        string sArquivo_Origem = sPasta_Temp + sFileName;
                                                        if (!_Caminho_Dentro_Da_Pasta(sPasta_Temp, sArquivo_Origem))
                                                        {
                                                            // Throwing sends control to the catch below, which
                                                            // rolls back both open transactions and reports the
                                                            // failure.
                                                            throw new Exception("o anexo " + sFileName + " possui um nome de arquivo inválido");
                                                        }
                                                        // For example, with account ID 7 and email ID 1234
                                                        // this gives Unidade_Completa +
                                                        // "ANEXOS\EMAIL\7\1234\". Unidade_Completa is
                                                        // concatenated directly, so it has to end with a
                                                        // separator.
                                                        string sArquivo_Destino = this.myEmail_Conta.Repositorio_Anexos.Unidade_Completa + @"ANEXOS\EMAIL\" + this.myEmail_Conta.ID + @"\" + myCALTARIX_Email.ID + @"\";
                                                        // Grava o arquivo no repositório de anexos
                                                        var myException = CALTARIX.IO.Repositorio.Upload_Arquivo(myConexao_Email, sArquivo_Origem, sArquivo_Destino);
                                                        if (myException != null)
                                                        {
                                                            throw new Exception("o anexo " + sFileName + " não foi gravado no repositório: " + myException.Message, myException);
                                                        }
                                                        else
                                                        {
                                                            // Arquivo gravado no repositório com sucesso, grava o anexo no banco de dados atrelado ao email atual
                                                            var myAnexo = new Objetos.clsEmail_Anexo(Global.GlobalUtil.Sessao.Sessao_Atual, myConexao_Download);
                                                            myAnexo.Email = myCALTARIX_Email;
                                                            // For example, "report.final.pdf" is stored as name
                                                            // "report.final" and extension ".pdf".
                                                            myAnexo.Arquivo_Nome = Path.GetFileNameWithoutExtension(sFileName);
                                                            myAnexo.Arquivo_Extensao = Path.GetExtension(sFileName);
                                                            myAnexo.Arquivo_Caminho = sArquivo_Destino;
                                                            myAnexo.Inserir();
                                                        }
                                                    }

                                                    // The repository transaction is committed before the
                                                    // database transaction.
                                                    myConexao_Email.Transacao_Commit(false);
                                                    myConexao_Download.Transacao_Commit(false);

                                                    _CALTARIX_Progresso_Download_Depois(true, "OK (" + iNumero_Anexos.ToString("N0") + " anexos)", true, myCALTARIX_Email, iProgresso_Atual);
                                                }
                                                else
                                                {
                                                    // Rolling back removes the row written by Salvar.
                                                    // The repository connection has not been opened at
                                                    // this point.
                                                    myConexao_Download.Transacao_Rollback();
                                                    _CALTARIX_Progresso_Download_Depois(false, "Erro ao salvar os anexos: " + Pegar_Chilkat_LastError(), false, null, iProgresso_Atual);
                                                    if (bPararSeErroDownload)
                                                        break;
                                                }
                                            }
                                            else
                                            {
                                                // Não tem anexo
                                                myConexao_Download.Transacao_Commit(false);
                                                _CALTARIX_Progresso_Download_Depois(true, "OK (não há anexos)", true, myCALTARIX_Email, iProgresso_Atual);
                                            }
                                        }
                                        else
                                        {
                                            // Não tem conta de e-mail parametrizada para salvar anexos
                                            myConexao_Download.Transacao_Commit(false);
                                            _CALTARIX_Progresso_Download_Depois(true, "OK (eventuais anexos foram ignorados por falta de repositório local)", true, myCALTARIX_Email, iProgresso_Atual);
                                        }
                                    }
                                    else
                                    {
                                        // Não conseguiu baixar a mensagem
                                        _CALTARIX_Progresso_Download_Depois(false, "Erro ao baixar a mensagem: " + Pegar_Chilkat_LastError(), false, null, iProgresso_Atual);
                                        if (bPararSeErroDownload)
                                            break;
                                    }
                                }
                                else
                                {
                                    // Já existe essa mensagem na caixa específica, passa para a próxima
                                    _CALTARIX_Progresso_Download_Depois(true, "Email já alreraizado anteriormente", false, myCALTARIX_Email, iProgresso_Atual);
                                }
                            }
                            else
                            {
                                // Não conseguiu baixar o header da mensagem em questão, gera erro na seqüência em questão
                                _CALTARIX_Progresso_Download_Depois(false, Pegar_Chilkat_LastError(), false, null, iProgresso_Atual);
                                // A failed header fetch always ends the loop, whatever
                                // bPararSeErroDownload says.
                                break;
                            }
                        }
                        catch (Exception myException)
                        {
                            // The exception may happen before Transacao_Begin or after a commit,
                            // so a rollback is attempted only while a transaction is actually
                            // open.
                            if (myConexao_Email != null && myConexao_Email.Estado_Conexao == ConnectionState.Open && myConexao_Email.Em_Transacao)
                            {
                                myConexao_Email.Transacao_Rollback();
                            }
                            if (myConexao_Download.Estado_Conexao == ConnectionState.Open && myConexao_Download.Em_Transacao)
                            {
                                myConexao_Download.Transacao_Rollback();
                            }
                            _CALTARIX_Progresso_Download_Depois(false, "Erro ao gravar a mensagem: " + myException.Message, false, null, iProgresso_Atual);
                            if (bPararSeErroDownload)
                                break;
                        }
                        finally
                        {
                            // The per-message repository connection is closed on every path,
                            // including break and exceptions, before the next sequence starts.
                            if (myConexao_Email != null && myConexao_Email.Estado_Conexao == ConnectionState.Open)
                            {
                                myConexao_Email.Fechar();
                            }
                        }
                    }
                }
                finally
                {
                    // This runs after cancellation, break or an exception as well, so the download
                    // connection is closed and the temporary folder is removed in every case once
                    // the loop has started.
                    if (myConexao_Download.Estado_Conexao == System.Data.ConnectionState.Open)
                    {
                        myConexao_Download.Fechar();
                    }

                    _Apagar_Pasta_Temporaria(sPasta_Temp);
                }
            }
            else
            {
                _Invoke_CALTARIX_Progresso(true, string.Format(Idioma.CALTARIXEmail_IMAP_SemMensagensNovas, sMailBoxName));
            }
            // Every path that gets this far disconnects, including an empty mailbox. The early
            // returns (not connected, login failed, folder not selected) leave the session open.
            // After a download, CALTARIX_Conectar is needed again before the next one.
            CALTARIX_Desconectar();
        }

        private void _Apagar_Pasta_Temporaria(string sPasta)
        {
            try
            {
                if (Directory.Exists(sPasta))
                {
                    Directory.Delete(sPasta, true);
                }
            }
            catch (Exception ex)
            {
                // This failure is reported with Sucesso true, so an undeleted temporary folder
                // does not mark the run as failed.
                myAtividade = "Limpar pasta temporária";
                _Invoke_CALTARIX_Progresso(true, "Não foi possível apagar a pasta temporária " + sPasta + ": " + ex.Message);
            }
        }

        private static bool _Caminho_Dentro_Da_Pasta(string sPasta, string sCaminho)
        {
            string sBase = Path.GetFullPath(sPasta);
            // The trailing separator keeps a sibling folder from matching. Without it, "...\abc"
            // would be a prefix of "...\abcd\file".
            if (!sBase.EndsWith(Path.DirectorySeparatorChar.ToString()))
                sBase += Path.DirectorySeparatorChar;
            string sCompleto = Path.GetFullPath(sCaminho);
            // GetFullPath resolves any ".." segments, so a name like "..\x" ends up outside the
            // base folder and fails this check. The comparison ignores case because Windows paths
            // are case-insensitive. The length test rejects a path that resolves to the folder
            // itself, for example an empty attachment name.
            return sCompleto.StartsWith(sBase, StringComparison.OrdinalIgnoreCase) && sCompleto.Length > sBase.Length;
        }

        private string Pegar_Chilkat_LastError()
        {
            // The raw Chilkat LastErrorText is passed through Traduzir_Erro before being reported.
            return CALTARIX.Exceptions.Erros.Traduzir_Erro(new Exception(this.myChilkatImap.LastErrorText)).Message;
        }

        /// <summary>
        /// Converte a data de e-mail no formato RFC 2822.
        /// </summary>
        /// <param name="emailDateStr">Texto da data de e-mail.</param>
        /// <param name="result">Resultado da conversão.</param>
        /// <returns>True caso tenha conseguido converter com sucesso.</returns>
        public static bool TryParseEmailDate(string emailDateStr, out DateTime result)
        {
            // Parsing follows DateTimeOffset.TryParse with the current culture.
            if (DateTimeOffset.TryParse(emailDateStr, out var dto))
            {
                // The offset is applied and the value is converted to the machine's local time, so
                // stored dates are in local time.
                result = dto.LocalDateTime; // Convert to Local date and time
                return true;
            }

            // When parsing fails, callers get DateTime.MinValue rather than an exception.
            result = DateTime.MinValue;
            return false;
        }

    }
}
