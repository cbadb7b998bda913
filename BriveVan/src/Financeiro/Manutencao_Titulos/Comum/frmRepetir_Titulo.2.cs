using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro;
using BriveVan.Negocios.Financeiro.Titulo_Repeticao;
using BriveVan.Util;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Financeiro.Manutencao_Titulos.Comum
{
	public partial class frmRepetir_Titulo : DevExpress.XtraEditors.XtraForm
	{
		private Repeticao_Titulo myRepeticao = new Repeticao_Titulo(Sessao.Sessao_Atual);

		//---------------------------------------------------------------------
		//Getters
		//---------------------------------------------------------------------
		/// <summary>
		/// Lote gerado.
		/// </summary>
		public int Lote
		{
			// Batch number assigned by the last successful save.
			get { return myRepeticao.Lote; }
		}

		public frmRepetir_Titulo()
		{
			InitializeComponent();
			Inicializar_Componentes();
			// Focus goes to the options only once the form is visible, since before that the
			// control cannot take focus.
			Shown += (s, e) => uscOpcoes.Focar();
		}

		/// <summary>
		/// Inicializar componentes, controles e eventos.
		/// </summary>
		private void Inicializar_Componentes()
		{
			ExtXtraForm.CALTARIX_Ajustar_Tela_Alreraa_Botao_2_Imagem_16(this, ExtXtraForm.eTP_Des.teDes_Cancel, Cancelar, ExtXtraForm.eTP_Conf.teConf_Gera, Gerar, false);

			uscOpcoes.Opcoes_Alteradas += (s, e) => Montar_Previa();
			// Changing a due date checks the database again for installments that already exist,
			// and this also draws a new code.
			uscPrevia.Vencimento_Alterado += (s, e) => Conferir_Existentes();
			// Editing an amount draws a new security code, so a code read before the change cannot
			// confirm the changed values.
			uscPrevia.Valor_Alterado += (s, e) => caltarixCaptcha.CALTARIX_Sortear();
			caltarixCaptcha.CALTARIX_Enter += (s, e) => Gerar();
		}

		/// <summary>
		/// Abrir tela de repetição de títulos a partir do título atualmente selecionado.
		/// </summary>
		/// <param name="owner">Janela pai.</param>
		/// <param name="sPkey">Chave primária do título de origem.</param>
		/// <param name="Natureza">Natureza do título de origem.</param>
		/// <param name="sChamador">Nome da tela chamadora.</param>
		/// <returns>Verdadeiro se a repetição foi gerada com sucesso.</returns>
		public static bool Abrir(IWin32Window owner, string sPkey, eNatureza_Titulo Natureza, string sChamador)
		{
			if (string.IsNullOrWhiteSpace(sPkey))
				return false;
			// Checked before the form is built, so a call that is not permitted never opens a
			// connection or shows the dialog.
			if (!Diretiva_Titulo_Novo.Permitir(Natureza, sChamador))
				return false;
			using (frmRepetir_Titulo d = new frmRepetir_Titulo())
			{
				if (!d.Carregar(sPkey, Natureza))
					return false;
				return d.ShowDialog(owner) == DialogResult.OK;
			}
		}

		/// <summary>
		/// Carregar título de origem e as opções salvas, e montar a primeira prévia.
		/// </summary>
		/// <param name="sPkey">Chave primária do título de origem.</param>
		/// <param name="Natureza">Natureza do título de origem.</param>
		/// <returns>Verdadeiro se todos os dados foram carregados.</returns>
		public bool Carregar(string sPkey, eNatureza_Titulo Natureza)
		{
			Exception e = null;
			ConexaoSqlClient conexao = null;
			try
			{
				Trabalho.Iniciar(true);
				conexao = new ConexaoSqlClient(Logon.String_Conexao);
				myRepeticao.Conexao = conexao;
				// The preview is built only when the source entry loaded without error. Any error,
				// including a thrown one, makes Carregar return false.
				e = myRepeticao.Carregar_Origem(sPkey, Natureza);
				if (e == null)
					e = myRepeticao.Montar_Previa();
			}
			catch (Exception exc)
			{
				e = exc;
			}
			finally
			{
				Trabalho.Descansar();
				// Each operation opens its own connection, and it is closed in finally only if it
				// is still open.
				if (conexao != null && (conexao.Estado_Conexao == ConnectionState.Open))
					conexao.Fechar();
			}
			if (e != null)
			{
				Erros.Processar_Erro(e, null);
				return false;
			}
	
			string sNatureza = Natureza == eNatureza_Titulo.lRECEBER ? "A receber" : "A pagar";
			string sParticipante = Natureza == eNatureza_Titulo.lRECEBER ? "Cliente" : "Fornecedor";

			labelControl_Origem.Text = string.Format("{0}, a partir do título gravado ID {1}: documento {2}, ", sNatureza, myRepeticao.Origem_ID, myRepeticao.Origem_Documento) +
				string.Format("parcela {0:0000}, {1} {2} - {3}", myRepeticao.Origem_Parcela, sParticipante, myRepeticao.Participante_ID, myRepeticao.Participante_Nome) + Environment.NewLine +
				string.Format("Emissão {0:dd/MM/yyyy}, vencimento {1:dd/MM/yyyy}, valor {2:C2}", myRepeticao.Origem_Emissao, myRepeticao.Origem_Vencimento, myRepeticao.Origem_Valor);

			uscOpcoes.Carregar(myRepeticao.Opcoes);
			Mostrar_Previa();
			return true;
		}

		/// <summary>
		/// Montar a prévia aplicando as opções atuais ao título de origem carregado.
		/// </summary>
		private void Montar_Previa()
		{
			Exception e = null;
			ConexaoSqlClient conexao = null;
			try
			{
				// The options are read from the controls into the repetition before each rebuild,
				// so the preview always reflects what is on screen.
				uscOpcoes.Ler(myRepeticao.Opcoes);
				conexao = new ConexaoSqlClient(Logon.String_Conexao);
				myRepeticao.Conexao = conexao;
				e = myRepeticao.Montar_Previa();
			}
			catch (Exception exc)
			{
				e = exc;
			}
			finally
			{
				if (conexao != null && (conexao.Estado_Conexao == ConnectionState.Open))
					conexao.Fechar();
			}
			if (e != null)
			{
				// If the preview cannot be built, the grid is cleared so an old list cannot be
				// confirmed under the new options.
				uscPrevia.Carregar(new List<Repeticao_Titulo_Item>());
				caltarixCaptcha.CALTARIX_Sortear();
				Erros.Processar_Erro(e, null);
				return;
			}
			Mostrar_Previa();
		}

		/// <summary>
		/// Mostrar a prévia já montada, e sortear o captcha de segurança.
		/// </summary>
		private void Mostrar_Previa()
		{
			uscPrevia.Carregar(myRepeticao.Itens);
			if (myRepeticao.Itens.Count > 0)
				uscOpcoes.Data_Referencia_Legendas = myRepeticao.Itens[0].Emissao;
			caltarixCaptcha.CALTARIX_Sortear();
		}

		/// <summary>
		/// Conferir, no banco, os vencimentos da prévia que já indicam parcelas existentes.
		/// </summary>
		private void Conferir_Existentes()
		{
			Exception e = null;
			ConexaoSqlClient conexao = null;
			try
			{
				conexao = new ConexaoSqlClient(Logon.String_Conexao);
				myRepeticao.Conexao = conexao;
				e = myRepeticao.Conferir_Existentes();
			}
			catch (Exception exc)
			{
				e = exc;
			}
			finally
			{
				if (conexao != null && (conexao.Estado_Conexao == ConnectionState.Open))
					conexao.Fechar();
			}
			// The grid is refreshed and a new code is drawn even when the check fails, so the
			// screen shows whatever state the check left behind.
			uscPrevia.Atualizar();
			caltarixCaptcha.CALTARIX_Sortear();
			if (e != null)
				Erros.Processar_Erro(e, null);
		}

		/// <summary>
		/// Fechar a tela sem gerar nenhuma repetição.
		/// </summary>
		private void Cancelar()
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Gerar todas as repetições, após a conferência do captcha de segurança.
		/// </summary>
		private void Gerar()
		{
			// Commits any cell still being edited in the preview grid, so validation and saving
			// see the value the user just typed.
			uscPrevia.Confirmar_Edicao();
			Exception e = myRepeticao.Validar();
			if (e != null)
			{
				Erros.Processar_Erro(e, null);
				return;
			}
			// The security code is checked only after validation passes, so an invalid preview
			// never uses up a code attempt.
			if (!caltarixCaptcha.CALTARIX_Conferir())
				return;

			ConexaoSqlClient conexao = null;
			try
			{
				Trabalho.Iniciar(true);
				conexao = new ConexaoSqlClient(Logon.String_Conexao);
				myRepeticao.Conexao = conexao;
				// The form name is passed to the save as the caller's identification.
				e = myRepeticao.Gravar(Name);
			}
			catch (Exception exc)
			{
				e = exc;
			}
			finally
			{
				Trabalho.Descansar();
				if (conexao != null && (conexao.Estado_Conexao == ConnectionState.Open))
					conexao.Fechar();
			}
			if (e != null)
			{
				Erros.Processar_Erro(e, null);
				// A failed save draws a new code, so the user has to read and type a fresh one
				// before trying again.
				caltarixCaptcha.CALTARIX_Sortear();
				return;
			}
			Mensagem.Exibir_Informacao(string.Format("{0} títulos gerados no lote {1}.", myRepeticao.IDs_Gerados.Count, myRepeticao.Lote));
			DialogResult = DialogResult.OK;
			Close();
		}
	}
}
