/*
 * Runs a screen's toolbar as a small state machine. Keys or direct calls become eFL_Comandos, and
 * each command is checked against the commands allowed for the current eFL_Estado_Atual. Control
 * flows CALTARIX_Gerenciar_Keys → CALTARIX_Processar_Comando → Pode_Processar_Comando →
 * Alterar_Estado, and the steps share CALTARIX_Estado_Atual and myMapa_Estados. The component
 * touches no UI itself: it raises CALTARIX_Exibir_Pergunta to get confirmation,
 * CALTARIX_Exibir_Mensagem for refusals with text, and CALTARIX_Alterar_Estado with the DevExpress
 * button visibilities the host applies.
 */
using CALTARIX.Extensions;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan._Frente_Loja
{
    /// <summary>
    /// A Component, so it can be dropped on a designer surface and disposed with its owner's
    /// container.
    /// </summary>
    public class CALTARIXFrenteLoja : Component
    {
        #region [ EVENTOS ]

        /// <summary>
        /// Raised only for a refusal whose message has text; refusals built in this class carry
        /// string.Empty.
        /// </summary>
        public event EventHandler<MensagemEventArgs> CALTARIX_Exibir_Mensagem;
        /// <summary>
        /// Raised synchronously before a command that would discard the open document; the handler
        /// must write its answer into PerguntaEventArgs.Resultado before returning.
        /// </summary>
        public event EventHandler<PerguntaEventArgs> CALTARIX_Exibir_Pergunta;
        /// <summary>
        /// Raised after CALTARIX_Estado_Atual has already been moved, so a handler reading the
        /// property sees the destination state.
        /// </summary>
        public event EventHandler<AlterarEstadoEventArgs> CALTARIX_Alterar_Estado;

        #endregion

        #region [ ENUMS ]

        /// <summary>
        /// The F12 variants differ: F12_Ir_Para_Livre_ou_Sair is what the key sends and is resolved
        /// in Alterar_Estado into F12_Ir_Para_Livre or F12_Ir_Para_Sair.
        /// </summary>
        public enum eFL_Comandos
        {
            F2_Novo_Pedido,
            F4_Ir_Para_Lista_de_Preco,
            F6_Novo_Orcamento,
            F12_Ir_Para_Livre_ou_Sair,
            F12_Ir_Para_Livre,
            F12_Ir_Para_Sair,
            F11_Ir_Para_Manutencao_Pedidos,
            Ir_Para_Documento,
            Ir_Para_Manutencao_OS,
            Salvar_Pedido
        }

        /// <summary>
        /// Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento marks the price list opened while a new
        /// order or quote is still in progress, so the document can be returned to.
        /// </summary>
        public enum eFL_Estado_Atual
        {
            Indefinido,
            Em_Livre,
            Em_Lista_de_Preco,
            Em_Manutencao,
            Em_Novo_Pedido_ou_Orcamento,
            Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento,
            Em_Detalhe_Pedido_ou_Orcamento
        }

        #endregion

        /// <summary>
        /// Allowed commands per state; Pode_Processar_Comando refuses, with no message, any command
        /// not listed for the current state.
        /// </summary>
        private Dictionary<eFL_Estado_Atual, List<eFL_Comandos>> myMapa_Estados = new Dictionary<eFL_Estado_Atual, List<eFL_Comandos>>();

        /// <summary>
        /// Starts at Indefinido, where only the F12 commands are mapped, so the first accepted key
        /// is F12, which lands in Em_Livre.
        /// </summary>
        public eFL_Estado_Atual CALTARIX_Estado_Atual { get; set; } = eFL_Estado_Atual.Indefinido;

        /// <summary>
        /// Designer-style container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CALTARIXFrenteLoja()
        {            
            InitializeComponent();
            Inicializar_Mapa();
        }
        /// <summary>
        /// Adding to the container makes the container dispose this component along with its other
        /// members.
        /// </summary>
        public CALTARIXFrenteLoja(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            Inicializar_Mapa();
        }
        /// <summary>
        /// Both constructors call this; a second call throws ArgumentException because
        /// Dictionary.Add rejects a state that already has a key.
        /// </summary>
        public void Inicializar_Mapa()
        {
            // Six states get a list here; each list is then filled with the commands that state
            // accepts.
            myMapa_Estados.Add(eFL_Estado_Atual.Indefinido, new List<eFL_Comandos>());
            myMapa_Estados.Add(eFL_Estado_Atual.Em_Livre, new List<eFL_Comandos>());
            myMapa_Estados.Add(eFL_Estado_Atual.Em_Lista_de_Preco, new List<eFL_Comandos>());
            myMapa_Estados.Add(eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento, new List<eFL_Comandos>());
            myMapa_Estados.Add(eFL_Estado_Atual.Em_Manutencao, new List<eFL_Comandos>());
            myMapa_Estados.Add(eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento, new List<eFL_Comandos>());

            // From Indefinido, F12 resolves to F12_Ir_Para_Livre because the state is not
            // Em_Livre.
            myMapa_Estados[eFL_Estado_Atual.Indefinido].Add(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            myMapa_Estados[eFL_Estado_Atual.Indefinido].Add(eFL_Comandos.F12_Ir_Para_Livre);

            // Em_Livre is the only state listing F12_Ir_Para_Sair, matching Alterar_Estado, which
            // turns F12 into Sair only from Em_Livre.
            myMapa_Estados[eFL_Estado_Atual.Em_Livre].Add(eFL_Comandos.F2_Novo_Pedido);
            myMapa_Estados[eFL_Estado_Atual.Em_Livre].Add(eFL_Comandos.F4_Ir_Para_Lista_de_Preco);
            myMapa_Estados[eFL_Estado_Atual.Em_Livre].Add(eFL_Comandos.F6_Novo_Orcamento);
            myMapa_Estados[eFL_Estado_Atual.Em_Livre].Add(eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);
            myMapa_Estados[eFL_Estado_Atual.Em_Livre].Add(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            myMapa_Estados[eFL_Estado_Atual.Em_Livre].Add(eFL_Comandos.F12_Ir_Para_Sair);

            // F4 is absent here, so pressing F4 while already on the price list is refused without
            // a message.
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco].Add(eFL_Comandos.F2_Novo_Pedido);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco].Add(eFL_Comandos.F6_Novo_Orcamento);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco].Add(eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco].Add(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco].Add(eFL_Comandos.F12_Ir_Para_Livre);

            // No F2, F6 or F4 while a document is open over the price list; Ir_Para_Documento
            // returns to it.
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.Ir_Para_Documento);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            myMapa_Estados[eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F12_Ir_Para_Livre);
           
            // F11 is absent, so re-entering maintenance is refused.
            myMapa_Estados[eFL_Estado_Atual.Em_Manutencao].Add(eFL_Comandos.F2_Novo_Pedido);
            myMapa_Estados[eFL_Estado_Atual.Em_Manutencao].Add(eFL_Comandos.F6_Novo_Orcamento);
            myMapa_Estados[eFL_Estado_Atual.Em_Manutencao].Add(eFL_Comandos.F4_Ir_Para_Lista_de_Preco);
            myMapa_Estados[eFL_Estado_Atual.Em_Manutencao].Add(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            myMapa_Estados[eFL_Estado_Atual.Em_Manutencao].Add(eFL_Comandos.F12_Ir_Para_Livre);

            // F2 and F6 are absent, so a second new order or quote cannot start over the open one.
            myMapa_Estados[eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F4_Ir_Para_Lista_de_Preco);
            myMapa_Estados[eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);
            myMapa_Estados[eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            myMapa_Estados[eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento].Add(eFL_Comandos.F12_Ir_Para_Livre);
        }
        /// <summary>
        /// Only F2, F4, F6, F11 and F12 are mapped, and any other key is ignored. Every command
        /// still goes through CALTARIX_Processar_Comando, which checks it against the map.
        /// </summary>
        public void CALTARIX_Gerenciar_Keys(Keys KeyCode)
        {
            // F2 and F4 use separate ifs while F6, F11 and F12 form a chain; since a key code
            // matches only one value, at most one command is sent.
            if (KeyCode == Keys.F2)
            {
                CALTARIX_Processar_Comando(eFL_Comandos.F2_Novo_Pedido);
            }

            if (KeyCode == Keys.F4)
            {
                CALTARIX_Processar_Comando(eFL_Comandos.F4_Ir_Para_Lista_de_Preco);
            }

            if (KeyCode == Keys.F6)
            {
                CALTARIX_Processar_Comando(eFL_Comandos.F6_Novo_Orcamento);
            }
            else if (KeyCode == Keys.F11)
            {
                CALTARIX_Processar_Comando(eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);
            }
            else if (KeyCode == Keys.F12)
            {
                CALTARIX_Processar_Comando(eFL_Comandos.F12_Ir_Para_Livre_ou_Sair);
            }
        }
        /// <summary>
        /// Pode_Processar_Comando returns null to accept; any Exception means refused, and the
        /// state is left untouched.
        /// </summary>
        public void CALTARIX_Processar_Comando(eFL_Comandos comando)
        {
            Exception exp = Pode_Processar_Comando(comando);

            if (exp == null)
            {
                Alterar_Estado(comando);
            }

            // Refusals built in Pode_Processar_Comando use string.Empty, so they pass silently
            // unless the message check lets them through.
            if (exp != null)
            {
                if (!exp.Message.IsNullOrWhiteSpace()) CALTARIX_Exibir_Mensagem?.Invoke(this, new MensagemEventArgs(exp.Message));
            }
        }
        /// <summary>
        /// Expects a command already accepted by Pode_Processar_Comando; each branch starts from
        /// AlterarEstadoEventArgs with every button at Never and turns on only the ones for the
        /// destination.
        /// </summary>
        private void Alterar_Estado(eFL_Comandos comando)
        {
            AlterarEstadoEventArgs myEstados = null;

            // Example: F12 in Em_Livre becomes F12_Ir_Para_Sair; F12 in Em_Manutencao becomes
            // F12_Ir_Para_Livre, and the event carries the resolved command.
            if (comando == eFL_Comandos.F12_Ir_Para_Livre_ou_Sair)
            {
                if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Livre)
                {
                    comando = eFL_Comandos.F12_Ir_Para_Sair;
                }
                else
                {
                    comando = eFL_Comandos.F12_Ir_Para_Livre;
                }
            }

            // Exit leaves every button at Never and does not change CALTARIX_Estado_Atual. Closing the
            // screen is left to the CALTARIX_Alterar_Estado handler.
            if (comando == eFL_Comandos.F12_Ir_Para_Sair)
            {
                myEstados = new AlterarEstadoEventArgs(comando);                
            }
            else if (comando == eFL_Comandos.F12_Ir_Para_Livre)
            {
                // Back to the free state: Fechar, Lista_Preco, Manutencao_Pedidos, Novo_Pedido and
                // Novo_Orcamento show; Livre and Documento stay hidden.
                myEstados = new AlterarEstadoEventArgs(comando);

                myEstados.Botao_Fechar_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Novo_Pedido_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Novo_Orcamento_Visibility = BarItemVisibility.Always;

                CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Livre;
            }
            else if (comando == eFL_Comandos.F4_Ir_Para_Lista_de_Preco)
            {
                myEstados = new AlterarEstadoEventArgs(eFL_Comandos.F4_Ir_Para_Lista_de_Preco);

                myEstados.Botao_Livre_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;

                // Opening the price list from an open new order or quote keeps that document
                // reachable: Documento shows and the combined state is entered instead of plain
                // Em_Lista_de_Preco.
                if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento)
                {
                    myEstados.Botao_Documento_Visibility = BarItemVisibility.Always;
                    CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento;
                }
                else
                {
                    myEstados.Botao_Novo_Pedido_Visibility = BarItemVisibility.Always;
                    myEstados.Botao_Novo_Orcamento_Visibility = BarItemVisibility.Always;

                    CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Lista_de_Preco;
                }
            }
            else if (comando == eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos)
            {
                // Maintenance shows every navigation button except its own and Documento.
                myEstados = new AlterarEstadoEventArgs(eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos);

                myEstados.Botao_Livre_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Novo_Pedido_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Novo_Orcamento_Visibility = BarItemVisibility.Always;

                CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Manutencao;
            }
            else if (comando == eFL_Comandos.F2_Novo_Pedido)
            {
                // New order and new quote both end in Em_Novo_Pedido_ou_Orcamento with the same
                // three buttons; only the command in the event tells them apart.
                myEstados = new AlterarEstadoEventArgs(eFL_Comandos.F2_Novo_Pedido);

                myEstados.Botao_Livre_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;

                CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento;
            }
            else if (comando == eFL_Comandos.F6_Novo_Orcamento)
            {
                myEstados = new AlterarEstadoEventArgs(eFL_Comandos.F6_Novo_Orcamento);

                myEstados.Botao_Livre_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;

                CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento;
            }
            else if (comando == eFL_Comandos.Ir_Para_Documento)
            {
                // Returning to the document shows the same buttons as a new order.
                myEstados = new AlterarEstadoEventArgs(eFL_Comandos.Ir_Para_Documento);

                myEstados.Botao_Livre_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
                myEstados.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;

                // The state changes only from the combined state; elsewhere the event is still
                // raised but CALTARIX_Estado_Atual stays as it was.
                if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento) CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento;
            }
            
            // Commands with no branch above leave myEstados null, so no event is raised for them.
            if(myEstados!=null)
            {
                CALTARIX_Alterar_Estado?.Invoke(this, myEstados);
            }
        }
        /// <summary>
        /// Returns null to accept, or an Exception with an empty message to refuse; it may raise
        /// CALTARIX_Exibir_Pergunta before deciding.
        /// </summary>
        private Exception Pode_Processar_Comando(eFL_Comandos comando)
        {
            // The indexer needs an entry for the current state; Inicializar_Mapa adds six states.
            if (myMapa_Estados[CALTARIX_Estado_Atual].Contains(comando))
            {
                string mensagem = "Se você sair da edição perderá o documento que está lançando. Confirma essa posição";
                bool mensagem_exibir = false;

                // A confirmation is asked only when a new order or quote is open, alone or over
                // the price list, and the command is F12 or F11, the moves that leave the
                // document.
                if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento && comando == eFL_Comandos.F12_Ir_Para_Livre) mensagem_exibir = true;
                else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento && comando == eFL_Comandos.F12_Ir_Para_Livre_ou_Sair) mensagem_exibir = true;
                else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento && comando == eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos) mensagem_exibir = true;

                else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento && comando == eFL_Comandos.F12_Ir_Para_Livre) mensagem_exibir = true;
                else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento && comando == eFL_Comandos.F12_Ir_Para_Livre_ou_Sair) mensagem_exibir = true;
                else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco_e_Novo_Pedido_ou_Orcamento && comando == eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos) mensagem_exibir = true;

                if (mensagem_exibir)
                {
                    // The handler answers through exp.Resultado, which is read right after the
                    // synchronous Invoke.
                    PerguntaEventArgs exp = new PerguntaEventArgs(mensagem);

                    CALTARIX_Exibir_Pergunta?.Invoke(this, exp);

                    // Only DialogResult.No blocks; with no handler, Resultado stays None and the
                    // command goes ahead. Example: F12 over the price list with a document open,
                    // answered Yes, returns null and Alterar_Estado moves to Em_Livre.
                    if (exp.Resultado == DialogResult.No) return new Exception(string.Empty); else return null;
                }
                else
                {
                    // Mapped commands that need no confirmation go through unless one of these
                    // re-entry pairs matches.
                    if (comando == eFL_Comandos.F2_Novo_Pedido && CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento) return new Exception(string.Empty);
                    else if (comando == eFL_Comandos.F6_Novo_Orcamento && CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Novo_Pedido_ou_Orcamento) return new Exception(string.Empty);
                    else if (comando == eFL_Comandos.F4_Ir_Para_Lista_de_Preco && CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco) return new Exception(string.Empty);
                    else if (comando == eFL_Comandos.F11_Ir_Para_Manutencao_Pedidos && CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Manutencao) return new Exception(string.Empty);
                    else return null;
                }
            }
            else
            {
                // Command not listed for the current state: refused without a message.
                return new Exception(string.Empty);
            }
        }

        #region [ CLASSES EVENTOS ]

        /// <summary>
        /// Carries the refusal text for CALTARIX_Exibir_Mensagem.
        /// </summary>
        public class MensagemEventArgs : EventArgs
        {
            public string Mensagem { get; set; } = string.Empty;

            public MensagemEventArgs(string mensagem)
            {
                Mensagem = mensagem;
            }
        }        
        /// <summary>
        /// A two-way message: Mensagem goes out to the handler and Resultado comes back.
        /// </summary>
        public class PerguntaEventArgs : EventArgs
        {
            public string Mensagem { get; set; } = string.Empty;

            /// <summary>
            /// None until a handler sets it; Pode_Processar_Comando treats anything but No as
            /// consent.
            /// </summary>
            public DialogResult Resultado { get; set; } = DialogResult.None;

            public PerguntaEventArgs(string mensagem)
            {
                Mensagem = mensagem;
            }
        }
        /// <summary>
        /// Describes one state change: the command applied and the visibility of each toolbar
        /// button the host should set.
        /// </summary>
        public class AlterarEstadoEventArgs : EventArgs
        {
            public eFL_Comandos Comando { get; set; }
            /// <summary>
            /// Every button defaults to Never, so a branch in Alterar_Estado that sets nothing, as
            /// for F12_Ir_Para_Sair, hides them all.
            /// </summary>
            public BarItemVisibility Botao_Fechar_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Livre_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Lista_Preco_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Manutencao_Pedidos_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Novo_Pedido_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Novo_Orcamento_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Documento_Visibility { get; set; } = BarItemVisibility.Never;
            public AlterarEstadoEventArgs(eFL_Comandos comando)
            {
                Comando = comando;
            }
        }

        #endregion

        #region [ WINDOWS ]

        /// <summary>
        /// Disposes the designer container when called from Dispose() rather than a finalizer, then
        /// the base Component.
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
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
