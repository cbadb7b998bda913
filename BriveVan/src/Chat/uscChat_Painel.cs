/*
 * Shows one of three fill-docked views at a time: a chat list, a single conversation, or a notice
 * saying the user is blocked. Events from the list, the conversation and the block panel's close
 * button are raised again as this panel's own events, so the owner only needs to subscribe here.
 * Two flags drive the views: myAberto, set by the owner through Definir_Aberto, and myBloqueado,
 * set through Mostrar_Bloqueio. The conversation's Exibindo flag is true only while the chat is
 * open and the conversation is visible.
 */
namespace BriveVan.Chat
{
    using System;
    using System.Threading.Tasks;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

    // Container interno do chat: alterna entre lista e conversa dentro do mesmo espaco.
    public class uscChat_Painel : XtraUserControl
    {
        /// <summary>
        /// Holds the value last passed to Definir_Aberto and decides what Exibindo becomes when a
        /// conversation opens.
        /// </summary>
        private bool myAberto;

        /// <summary>
        /// While true, Abrir_Conversa returns without doing anything and Mostrar_Lista leaves the
        /// list hidden.
        /// </summary>
        private bool myBloqueado;

        private System.ComponentModel.IContainer components;

        private uscChat_Lista uscChat_Lista;

        private uscChat_Conversa uscChat_Conversa;

        private PanelControl panelControl_Bloqueio;

        private LabelControl labelControl_Bloqueio;

        private PanelControl panelControl_Bloqueio_Cabecalho;

        private SimpleButton simpleButton_Bloqueio_Fechar;

        public event EventHandler<Chat_Abrir_EventArgs> CALTARIX_Janela_Solicitada;

        public event EventHandler CALTARIX_Leitura_Marcada;

        public event EventHandler CALTARIX_Fechar_Solicitado;

        public event EventHandler CALTARIX_Contatos_Solicitados;

        internal uscChat_Lista Lista => this.uscChat_Lista;

        internal uscChat_Conversa Conversa => this.uscChat_Conversa;

        internal bool Mostrando_Conversa => this.uscChat_Conversa.Visible;

        public uscChat_Painel()
        {
            this.InitializeComponent();

            this.uscChat_Lista.CALTARIX_Conversa_Escolhida += this.Lista_CALTARIX_Conversa_Escolhida;
            this.uscChat_Conversa.CALTARIX_Voltar_Solicitado += (s, e) => this.Mostrar_Lista();
            this.uscChat_Conversa.CALTARIX_Janela_Solicitada += (s, e) =>
            {
                // The target is read before Mostrar_Lista switches the view back, and no event is
                // raised when it is null.
                Chat_Alvo oAlvo = this.uscChat_Conversa.Alvo;

                this.Mostrar_Lista();

                if (oAlvo != null)
                    this.CALTARIX_Janela_Solicitada?.Invoke(this, new Chat_Abrir_EventArgs(oAlvo, true));
            };
            this.uscChat_Conversa.CALTARIX_Leitura_Marcada += (s, e) => this.CALTARIX_Leitura_Marcada?.Invoke(this, EventArgs.Empty);
            this.uscChat_Lista.CALTARIX_Fechar_Solicitado += (s, e) => this.CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);
            this.uscChat_Lista.CALTARIX_Contatos_Solicitados += (s, e) => this.CALTARIX_Contatos_Solicitados?.Invoke(this, EventArgs.Empty);
            this.uscChat_Conversa.CALTARIX_Fechar_Solicitado += (s, e) => this.CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);
            this.simpleButton_Bloqueio_Fechar.Click += (s, e) => this.CALTARIX_Fechar_Solicitado?.Invoke(this, EventArgs.Empty);
        }

        // Preenche os rotulos de bloqueio (painel opcional exibido em panelControl_Bloqueio).
        internal void Preparar_Bloqueio()
        {
            this.labelControl_Bloqueio.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Bloqueado;
            this.simpleButton_Bloqueio_Fechar.Text = BriveVan.Idiomas.Mensagens_Telas.Chat__Fechar;
            this.simpleButton_Bloqueio_Fechar.ImageOptions.SvgImage = Chat_Imagens.Fechar;
        }

        // Troca a exibicao para o painel de bloqueio quando o usuario atual esta bloqueado.
        internal void Mostrar_Bloqueio(bool bBloqueado)
        {
            this.myBloqueado = bBloqueado;

            if (bBloqueado)
            {
                // Exibindo is cleared with the visibility so the conversation is not treated as
                // shown behind the block panel.
                this.uscChat_Conversa.Exibindo = false;
                this.uscChat_Conversa.Visible = false;
                this.uscChat_Lista.Visible = false;
                this.panelControl_Bloqueio.Visible = true;
                this.panelControl_Bloqueio.BringToFront();
            }
            else
            {
                this.panelControl_Bloqueio.Visible = false;
                // Unblocking always returns to the list, never to an earlier conversation.
                this.Mostrar_Lista();
            }
        }

        // Encaminha a conversa para a janela externa ou abre a conversa interna.
        private void Lista_CALTARIX_Conversa_Escolhida(object sender, Chat_Abrir_EventArgs e)
        {
            // When Janela is set, the list is shown here and the owner is asked to open the
            // conversation in its own window.
            if (e.Janela)
            {
                this.Mostrar_Lista();
                this.CALTARIX_Janela_Solicitada?.Invoke(this, e);
            }
            else
            {
                this.Abrir_Conversa(e.Alvo);
            }
        }

        // Exibe a conversa, define o estado "exibindo" e foca a entrada apos abrir.
        internal async Task Abrir_Conversa(Chat_Alvo objAlvo)
        {
            // Returns before any visibility change, so the block panel stays in front.
            if (this.myBloqueado)
                return;

            this.uscChat_Lista.Visible = false;
            this.uscChat_Conversa.Visible = true;
            // For example, if Definir_Aberto(false) was the last call, the conversation opens with
            // Exibindo false until Definir_Aberto(true) is called.
            this.uscChat_Conversa.Exibindo = this.myAberto;

            await this.uscChat_Conversa.Abrir(objAlvo);
            // Focus moves to the input only after Abrir has finished loading the target.
            this.uscChat_Conversa.Focar_Entrada();
        }

        internal void Mostrar_Lista()
        {
            this.uscChat_Conversa.Exibindo = false;
            this.uscChat_Conversa.Visible = false;
            // The list stays hidden while blocked, so the panel shows only the block notice.
            this.uscChat_Lista.Visible = !this.myBloqueado;
        }

        internal void Definir_Aberto(bool bAberto)
        {
            this.myAberto = bAberto;
            // With the list showing, Definir_Aberto(true) leaves Exibindo false; with a
            // conversation visible it becomes true.
            this.uscChat_Conversa.Exibindo = bAberto && this.Mostrando_Conversa;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// The block panel is added first among the fill-docked children, which puts it on top when
        /// it is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscChat_Lista = new uscChat_Lista();
            this.uscChat_Conversa = new uscChat_Conversa();
            this.panelControl_Bloqueio = new PanelControl();
            this.labelControl_Bloqueio = new LabelControl();
            this.panelControl_Bloqueio_Cabecalho = new PanelControl();
            this.simpleButton_Bloqueio_Fechar = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Bloqueio).BeginInit();
            this.panelControl_Bloqueio.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Bloqueio_Cabecalho).BeginInit();
            this.panelControl_Bloqueio_Cabecalho.SuspendLayout();
            this.SuspendLayout();
            //
            // uscChat_Lista
            //
            this.uscChat_Lista.Dock = DockStyle.Fill;
            this.uscChat_Lista.Location = new System.Drawing.Point(0, 0);
            this.uscChat_Lista.Name = "uscChat_Lista";
            this.uscChat_Lista.Size = new System.Drawing.Size(340, 500);
            this.uscChat_Lista.TabIndex = 0;
            //
            // uscChat_Conversa
            //
            this.uscChat_Conversa.Dock = DockStyle.Fill;
            this.uscChat_Conversa.Location = new System.Drawing.Point(0, 0);
            this.uscChat_Conversa.Name = "uscChat_Conversa";
            this.uscChat_Conversa.Size = new System.Drawing.Size(340, 500);
            this.uscChat_Conversa.TabIndex = 1;
            this.uscChat_Conversa.Visible = false;
            //
            // panelControl_Bloqueio
            //
            this.panelControl_Bloqueio.BorderStyle = BorderStyles.NoBorder;
            this.panelControl_Bloqueio.Controls.Add(this.labelControl_Bloqueio);
            this.panelControl_Bloqueio.Controls.Add(this.panelControl_Bloqueio_Cabecalho);
            this.panelControl_Bloqueio.Dock = DockStyle.Fill;
            this.panelControl_Bloqueio.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Bloqueio.Name = "panelControl_Bloqueio";
            this.panelControl_Bloqueio.Padding = new Padding(4);
            this.panelControl_Bloqueio.Size = new System.Drawing.Size(340, 500);
            this.panelControl_Bloqueio.TabIndex = 2;
            this.panelControl_Bloqueio.Visible = false;
            //
            // labelControl_Bloqueio
            //
            this.labelControl_Bloqueio.Appearance.Options.UseTextOptions = true;
            this.labelControl_Bloqueio.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            this.labelControl_Bloqueio.Appearance.TextOptions.WordWrap = WordWrap.Wrap;
            this.labelControl_Bloqueio.AutoSizeMode = LabelAutoSizeMode.None;
            this.labelControl_Bloqueio.Dock = DockStyle.Top;
            this.labelControl_Bloqueio.Location = new System.Drawing.Point(4, 32);
            this.labelControl_Bloqueio.Name = "labelControl_Bloqueio";
            this.labelControl_Bloqueio.Padding = new Padding(12);
            this.labelControl_Bloqueio.Size = new System.Drawing.Size(332, 90);
            this.labelControl_Bloqueio.TabIndex = 1;
            this.labelControl_Bloqueio.Text = "Seu acesso ao Chat foi bloqueado pelo administrador do sistema.";
            //
            // panelControl_Bloqueio_Cabecalho
            //
            this.panelControl_Bloqueio_Cabecalho.BorderStyle = BorderStyles.NoBorder;
            this.panelControl_Bloqueio_Cabecalho.Controls.Add(this.simpleButton_Bloqueio_Fechar);
            this.panelControl_Bloqueio_Cabecalho.Dock = DockStyle.Top;
            this.panelControl_Bloqueio_Cabecalho.Location = new System.Drawing.Point(4, 4);
            this.panelControl_Bloqueio_Cabecalho.Name = "panelControl_Bloqueio_Cabecalho";
            this.panelControl_Bloqueio_Cabecalho.Size = new System.Drawing.Size(332, 28);
            this.panelControl_Bloqueio_Cabecalho.TabIndex = 0;
            //
            // simpleButton_Bloqueio_Fechar
            //
            this.simpleButton_Bloqueio_Fechar.Dock = DockStyle.Right;
            this.simpleButton_Bloqueio_Fechar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
            this.simpleButton_Bloqueio_Fechar.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Bloqueio_Fechar.Location = new System.Drawing.Point(256, 0);
            this.simpleButton_Bloqueio_Fechar.Name = "simpleButton_Bloqueio_Fechar";
            this.simpleButton_Bloqueio_Fechar.PaintStyle = PaintStyles.Light;
            this.simpleButton_Bloqueio_Fechar.Size = new System.Drawing.Size(76, 28);
            this.simpleButton_Bloqueio_Fechar.TabIndex = 0;
            this.simpleButton_Bloqueio_Fechar.TabStop = false;
            this.simpleButton_Bloqueio_Fechar.Text = "Fechar";
            //
            // uscChat_Painel
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.panelControl_Bloqueio);
            this.Controls.Add(this.uscChat_Conversa);
            this.Controls.Add(this.uscChat_Lista);
            this.Name = "uscChat_Painel";
            this.Size = new System.Drawing.Size(340, 500);
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Bloqueio).EndInit();
            this.panelControl_Bloqueio.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)this.panelControl_Bloqueio_Cabecalho).EndInit();
            this.panelControl_Bloqueio_Cabecalho.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
