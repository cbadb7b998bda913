/*
 * Drives the sales-counter screen as a small state machine over eFL_Estado_Atual. Keys pass
 * through CALTARIX_Gerenciar_Keys into CALTARIX_Processar_Comando. That method asks
 * Pode_Processar_Comando to check myMapa_Estados and, when a document is being left, the host's
 * delegates and the question event. An accepted command goes to Alterar_Estado, which sets the new
 * state, lets Definir_Botoes fill in button visibility and raises CALTARIX_Alterar_Estado.
 * CALTARIX_Documento_Encerrado and CALTARIX_Documento_Salvo call Alterar_Estado directly, skipping
 * the map and the confirmation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraSplashScreen;
using CALTARIX.Extensions;

namespace BriveVan._Frente_Loja
{
	/// <summary>
	/// Mode controller for the sales counter. A command is checked against the per-state map, the
	/// state changes, and CALTARIX_Alterar_Estado carries the buttons the new state allows.
	/// </summary>
	public class CALTARIXFrenteLoja : Component
	{
		/// <summary>
		/// Created by InitializeComponent and released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Events
		public event EventHandler<MensagemEventArgs> CALTARIX_Exibir_Mensagem;
		public event EventHandler<PerguntaEventArgs> CALTARIX_Exibir_Pergunta;
		public event EventHandler<AlterarEstadoEventArgs> CALTARIX_Alterar_Estado;
		#endregion

		#region Enums
		/// <summary>
		/// Indefinido is the enum's default value, so a new instance starts there and accepts only
		/// Ir_Para_Livre until it moves.
		/// </summary>
		public enum eFL_Estado_Atual
		{
			Indefinido, Em_Livre, Em_Lista_de_Preco, Em_Manutencao, Em_Documento, Em_Lista_de_Preco_Com_Documento
		}
		public enum eFL_Comandos
		{
			Novo_Pedido, Novo_Orcamento, Ir_Para_Lista_de_Preco, Ir_Para_Manutencao, Ir_Para_Livre, Sair,
			Ir_Para_Documento, Alternar_Aba_Documento, Salvar_Documento, Abrir_Documento, 
		}
		#endregion

		#region Enventsargs
		public class MensagemEventArgs : EventArgs
		{
			public string Mensagem { get; set; } = string.Empty;
			public MensagemEventArgs(string mensagem)
			{
				Mensagem = mensagem;
			}
		}

        /// <summary>
        /// Resultado is read back after the event returns, so a handler answers by setting it.
        /// </summary>
        public class PerguntaEventArgs : EventArgs
        {
            public DialogResult Resultado { get; set; }
            public string Mensagem { get; set; } = string.Empty;

            public PerguntaEventArgs(string mensagem)
            {
                Mensagem = mensagem;
            }
        }

        public class AlterarEstadoEventArgs : EventArgs
        {
            public eFL_Comandos Comando { get; set; }
            /// <summary>
            /// Every button starts as Never, so a state hides any button Definir_Botoes does not
            /// set.
            /// </summary>
            public BarItemVisibility Botao_Fechar_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Livre_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Lista_Preco_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Manutencao_Pedidos_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Novo_Pedido_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Novo_Orcamento_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Documento_Visibility { get; set; } = BarItemVisibility.Never;
            public BarItemVisibility Botao_Salvar_Visibility { get; set; } = BarItemVisibility.Never;
            public AlterarEstadoEventArgs(eFL_Comandos comando)
            {
                Comando = comando;
            }
        }
        #endregion

        #region Propriedades
        /// <summary>
        /// Hidden from the property grid and not written by the designer serializer, so these
        /// delegates are assigned in code.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<bool> CALTARIX_Documento_Pendente { get; set; }
        /// <summary>
        /// Tri-state answer consulted before leaving a document: false refuses, true accepts
        /// without asking, and null (or no delegate) falls through to the pending check and the
        /// question.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Func<bool?> CALTARIX_Confirmar_Saida_Documento { get; set; }
		public eFL_Estado_Atual CALTARIX_Estado_Atual { get; set; }
		/// <summary>
		/// True in both document states, so a trip to the price list keeps the open document.
		/// </summary>
		public bool CALTARIX_Tem_Documento
		{
			get
			{
				return CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Documento || CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco_Com_Documento;
			}
		}
		#endregion
		/// <summary>
		/// Maps each state to the commands accepted in it; Pode_Processar_Comando refuses anything
		/// absent from the state's list.
		/// </summary>
		private Dictionary<eFL_Estado_Atual, List<eFL_Comandos>> myMapa_Estados = new Dictionary<eFL_Estado_Atual, List<eFL_Comandos>>();

		public CALTARIXFrenteLoja()
		{
			InitializeComponent();
			Inicializar_Mapa();
        }
		
		public CALTARIXFrenteLoja(System.ComponentModel.IContainer container)
		{
			// Registering with the container means disposing the container also disposes this
			// component.
			container.Add(this);
			InitializeComponent();
			Inicializar_Mapa();
        }

		private void Inicializar_Mapa()
		{
			// Dictionary.Add throws on a repeated key, so clearing first lets this run again
			// without failing.
			myMapa_Estados.Clear();
            myMapa_Estados.Add(eFL_Estado_Atual.Indefinido, new List<eFL_Comandos>() { eFL_Comandos.Ir_Para_Livre });
            myMapa_Estados.Add(eFL_Estado_Atual.Em_Livre, new List<eFL_Comandos>() { eFL_Comandos.Novo_Pedido, eFL_Comandos.Novo_Orcamento, eFL_Comandos.Ir_Para_Lista_de_Preco, eFL_Comandos.Ir_Para_Manutencao, eFL_Comandos.Sair });
			myMapa_Estados.Add(eFL_Estado_Atual.Em_Lista_de_Preco, new List<eFL_Comandos>() { eFL_Comandos.Ir_Para_Manutencao, eFL_Comandos.Ir_Para_Livre });
			myMapa_Estados.Add(eFL_Estado_Atual.Em_Manutencao, new List<eFL_Comandos>() { eFL_Comandos.Ir_Para_Lista_de_Preco, eFL_Comandos.Ir_Para_Livre, eFL_Comandos.Abrir_Documento });
			myMapa_Estados.Add(eFL_Estado_Atual.Em_Documento, new List<eFL_Comandos>() { eFL_Comandos.Alternar_Aba_Documento, eFL_Comandos.Salvar_Documento, eFL_Comandos.Ir_Para_Lista_de_Preco, eFL_Comandos.Ir_Para_Manutencao, eFL_Comandos.Ir_Para_Livre });
			myMapa_Estados.Add(eFL_Estado_Atual.Em_Lista_de_Preco_Com_Documento, new List<eFL_Comandos>() { eFL_Comandos.Ir_Para_Documento, eFL_Comandos.Ir_Para_Manutencao, eFL_Comandos.Ir_Para_Livre });
		}

		#region Public Methods
		/// <summary>
		/// Returns true whenever the key maps to a command, even if that command is later refused,
		/// so the caller can mark the key handled. F4 and F11 always map; the state check happens
		/// in CALTARIX_Processar_Comando.
		/// </summary>
		public bool CALTARIX_Gerenciar_Keys(Keys KeyCode)
		{
			// Stays null when the key means nothing in the current state, e.g. F3 in Em_Documento,
			// and then the method returns false.
			eFL_Comandos? comando = null;

			if (KeyCode == Keys.F2)
			{
				if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Livre) { comando = eFL_Comandos.Novo_Pedido; }
				else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Documento) { comando = eFL_Comandos.Alternar_Aba_Documento; }
			}
			else if (KeyCode == Keys.F3)
			{
				if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Livre) { comando = eFL_Comandos.Novo_Orcamento; }
			}
			else if (KeyCode == Keys.F4)
			{
				// Mapped in every state; from Em_Lista_de_Preco the map lacks this command, so it
				// is quietly refused yet the method still returns true.
				comando = eFL_Comandos.Ir_Para_Lista_de_Preco;
			}
			else if (KeyCode == Keys.F9)
			{
				if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Documento) { comando = eFL_Comandos.Salvar_Documento; }
			}
			else if (KeyCode == Keys.F11)
			{
				comando = eFL_Comandos.Ir_Para_Manutencao;
			}
			else if (KeyCode == Keys.F12)
			{
				// F12 is Sair only in Em_Livre; elsewhere it means Ir_Para_Livre, which also takes
				// Indefinido to Em_Livre.
				if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Livre) comando = eFL_Comandos.Sair; else comando = eFL_Comandos.Ir_Para_Livre;
			}

			if (comando == null)
			{
				return false;
			}
			else
			{
				CALTARIX_Processar_Comando(comando.Value);
				return true;
			}
		}

		/// <summary>
		/// A refusal comes back as an Exception. An empty message means cancel quietly; only a
		/// non-blank message raises CALTARIX_Exibir_Mensagem.
		/// </summary>
		public void CALTARIX_Processar_Comando(eFL_Comandos comando)
		{
			Exception erro = Pode_Processar_Comando(comando);

			if (erro == null)
			{
				Alterar_Estado(comando);
			}
			else if (erro.Message.IsNullOrWhiteSpace() == false)
			{
				CALTARIX_Exibir_Mensagem?.Invoke(this, new MensagemEventArgs(erro.Message));
			}
		}

		public void CALTARIX_Documento_Encerrado()
		{
			// Without an open document there is nothing to close, so the state and buttons are
			// left as they are.
			if (!CALTARIX_Tem_Documento)
			{
				return;
			}

			// Alterar_Estado is called directly, so neither the map nor the unsaved-document
			// question is consulted.
			CALTARIX_Estado_Atual = eFL_Estado_Atual.Indefinido;
            Alterar_Estado(eFL_Comandos.Ir_Para_Livre);
		}

		/// <summary>
		/// Same bypass as CALTARIX_Documento_Encerrado, but it lands in Em_Manutencao.
		/// </summary>
		public void CALTARIX_Documento_Salvo()
		{
            if (!CALTARIX_Tem_Documento)
            {
                return;
            }

            CALTARIX_Estado_Atual = eFL_Estado_Atual.Indefinido;
            Alterar_Estado(eFL_Comandos.Ir_Para_Manutencao);
        }
		#endregion

		#region Private Methods
		private void Alterar_Estado(eFL_Comandos comando)
		{
			AlterarEstadoEventArgs evtArgs = new AlterarEstadoEventArgs(comando);

			// Sair keeps the state. Definir_Botoes rebuilds the Em_Livre buttons, the only state
			// that allows Sair, and the event args carry the command.
			if (comando == eFL_Comandos.Sair)
			{
			}
			else if (comando == eFL_Comandos.Ir_Para_Livre)
			{
				CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Livre;
			}
			else if (comando == eFL_Comandos.Ir_Para_Lista_de_Preco)
			{
				// Checked before the assignment: from Em_Documento this lands in
				// Em_Lista_de_Preco_Com_Documento, where Ir_Para_Documento can return to the
				// document.
				if (CALTARIX_Tem_Documento) CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Lista_de_Preco_Com_Documento;
				else CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Lista_de_Preco;
			}
			else if (comando == eFL_Comandos.Ir_Para_Manutencao)
			{
				CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Manutencao;
			}
			else if (comando == eFL_Comandos.Novo_Pedido || comando == eFL_Comandos.Novo_Orcamento || comando == eFL_Comandos.Ir_Para_Documento || comando == eFL_Comandos.Abrir_Documento)
			{
				CALTARIX_Estado_Atual = eFL_Estado_Atual.Em_Documento;
			}

			// Commands with no branch above, such as Alternar_Aba_Documento and Salvar_Documento,
			// leave the state unchanged. The buttons are still recomputed and the event still
			// reports the command.
			Definir_Botoes(evtArgs);

			CALTARIX_Alterar_Estado?.Invoke(this, evtArgs);
		}

		private void Definir_Botoes(AlterarEstadoEventArgs evtArgs)
		{
			// Indefinido matches no branch, so every button stays hidden in that state.
			if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Livre)
			{
				evtArgs.Botao_Novo_Pedido_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Novo_Orcamento_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Fechar_Visibility = BarItemVisibility.Always;
			}
			else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco)
			{
				evtArgs.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Livre_Visibility = BarItemVisibility.Always;
			}
			else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Lista_de_Preco_Com_Documento)
			{
				evtArgs.Botao_Documento_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Livre_Visibility = BarItemVisibility.Always;
			}
			else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Manutencao)
			{
				evtArgs.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Livre_Visibility = BarItemVisibility.Always;
			}
			else if (CALTARIX_Estado_Atual == eFL_Estado_Atual.Em_Documento)
			{
				evtArgs.Botao_Salvar_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Lista_Preco_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Manutencao_Pedidos_Visibility = BarItemVisibility.Always;
				evtArgs.Botao_Livre_Visibility = BarItemVisibility.Always;
			}
		}

		private Exception Pode_Processar_Comando(eFL_Comandos comando)
		{
			Exception result;

			// The empty message makes CALTARIX_Processar_Comando drop the refusal silently instead
			// of showing a message.
			if (!myMapa_Estados.ContainsKey(CALTARIX_Estado_Atual) || !myMapa_Estados[CALTARIX_Estado_Atual].Contains(comando))
			{
				result = new Exception(string.Empty);
				return result;
			}

			// Only leaving a document for Em_Livre or Em_Manutencao needs confirmation; moving to
			// the price list keeps the document and is not asked.
			Boolean verificar_documento = CALTARIX_Tem_Documento && (comando == eFL_Comandos.Ir_Para_Livre || comando == eFL_Comandos.Ir_Para_Manutencao);
			// The delegate is called only when verificar_documento holds; otherwise resultado
			// stays null and the question below is skipped because verificar_documento is false.
			bool? resultado = (verificar_documento) && (CALTARIX_Confirmar_Saida_Documento != null) ? CALTARIX_Confirmar_Saida_Documento() : null;

			if (resultado == false)
			{
				result = new Exception(string.Empty);
				return result;
			}

			// An unset CALTARIX_Documento_Pendente counts as pending, so the question is asked.
			if (verificar_documento && resultado == null && (CALTARIX_Documento_Pendente == null || CALTARIX_Documento_Pendente()))
			{
				PerguntaEventArgs evtArgs = new PerguntaEventArgs("O documento em edição ainda não foi salvo e será perdido. Deseja sair mesmo assim?");

				// With no subscriber, or a handler that leaves Resultado unset, Resultado stays
				// DialogResult.None and the command is refused. Example: in Em_Documento, F12
				// gives Ir_Para_Livre, which the map allows; Confirmar returns null and Pendente
				// returns true, so the question is raised, and only Yes lets the state become
				// Em_Livre.
				CALTARIX_Exibir_Pergunta?.Invoke(this, evtArgs);

				if (evtArgs.Resultado != DialogResult.Yes)
				{
					result = new Exception(string.Empty);
					return result;
				}
			}

			return null;
		}
        #endregion

        /// <summary>
        /// Releases the container built in InitializeComponent before the base component disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
