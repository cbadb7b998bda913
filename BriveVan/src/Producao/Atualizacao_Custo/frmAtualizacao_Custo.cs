/*
 * Lets a user run the offline cost update of product technical sheets and browse a log of earlier
 * runs. The constructor wires the ribbon buttons and warning handlers, configures the log grid,
 * and defers loading the log to the form's Load event. A click on Processar checks the access
 * directive and asks for confirmation before Processar copies the check boxes into an
 * Atualizacao_Custo_Parametros, opens a connection and runs the business object, whose progress
 * events drive the labels and the shared Util.Trabalho indicator. Bloquear_Tela sets
 * myProcessando, which FormClosing reads to refuse closing mid-run, and myInicio feeds the
 * elapsed-time label.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DevExpress.XtraBars;

namespace BriveVan.Producao.Atualizacao_Custo
{
	/// <summary>
	/// Tela de atualização de custo off-line.
	/// </summary>
	public partial class frmAtualizacao_Custo : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region Atributos

		/// <summary>
		/// Directive name passed to clsRestricoes; the processing click stops unless it validates.
		/// </summary>
		private const string cntDiretiva_Acesso = "DRTV_PROD_ATUALIZACAO_CUSTO_OFFLINE";

		/// <summary>
		/// Stays at DateTime.MinValue until the first run, which makes Atualizar_Tempos print N/A.
		/// </summary>
		private DateTime						myInicio = DateTime.MinValue;
		/// <summary>
		/// True only between Bloquear_Tela(true) and Bloquear_Tela(false), so Frm_FormClosing can
		/// cancel any close attempt during a run.
		/// </summary>
		private bool							myProcessando = false;
		/// <summary>
		/// Records whether Util.Trabalho.Progresso was started, so the bar is started once per run
		/// and stopped when an event without a total arrives.
		/// </summary>
		private bool							myProgresso_Ativo = false;

		#endregion

		#region Construtor

		public frmAtualizacao_Custo()
		{
			InitializeComponent();

			barButtonItem_Processar.ItemClick += new ItemClickEventHandler(BarButtonItem_Processar_ItemClick);
			barButtonItem_Fechar.ItemClick += (s, e) => Close();
		   
			// Warns only when the option is turned on, not when it is turned off.
			checkEdit_Nivel_Zero.CheckedChanged += (s, e) =>
			{
				if (checkEdit_Nivel_Zero.Checked)
					Util.Mensagem.Exibir_Aviso("Antes de utilizar esta opção esteja certo sobre seu funcionamento e impactos. O processamento de custos é um procedimento irreversível depois de executado.");
			};
		   
			// This box starts checked in the designer, so the warning fires only when the user
			// unchecks it.
			checkEdit_Ignorar_Custo_Zero.CheckedChanged += (s, e) =>
			{
				if (!checkEdit_Ignorar_Custo_Zero.Checked)
					Util.Mensagem.Exibir_Aviso("Desmarcando essa opção você fará com que o custo de reposição seja atualizado mesmo quando o resultado da apuração for igual a ZERO. Isso fará com que eventual custo inserido manualmente no cadastro de produtos seja apagado e o valor zero tome o seu lugar.");
			};

			ribbonStatusBar.Visible = false;

			FormClosing += Frm_FormClosing;

			Configurar_Grid_Log();
			// The log is read on Load rather than in the constructor, after the grid appearance
			// has been configured.
			Load += (s, e) => { Carregar_Log(); };

			// Called before any run, so the label shows N/A.
			Atualizar_Tempos();
		}
		
		#endregion

		#region Métodos privados

		private void Configurar_Grid_Log()
		{
			BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos oAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Checkbox_Selecao = false,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = false,
				Permitir_Filtrar_Coluna = true
			};
			BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Log, oAtributos);
		}

		/// <summary>
		/// Errors go to Util.Erros.Processar_Erro and leave the grid with its previous data source;
		/// the connection is closed only if it reports Open.
		/// </summary>
		private void Carregar_Log()
		{
			CALTARIX.ConexaoSqlClient oConexao = null;
			try
			{
				oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

				BriveVan.Negocios.Producao.Custo.Atualizacao_Custo oAtualizacao_Custo = new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo(Util.Sessao.Sessao_Atual, oConexao);
				gridControl_Log.DataSource = oAtualizacao_Custo.Pegar_Log(200);
			}
			catch (Exception ex)
			{
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				if (oConexao != null && oConexao.Estado_Conexao == ConnectionState.Open)
					oConexao.Fechar();
			}
		}

		/// <summary>
		/// Covers every close path, including the window's close box, since Bloquear_Tela disables
		/// only the ribbon Fechar button.
		/// </summary>
		private void Frm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(!myProcessando)
				return;
			e.Cancel = true;
			Util.Mensagem.Exibir_Aviso("O processamento de custos está em andamento e não pode ser interrompido pela metade. Aguarde a conclusão para fechar a tela.");
		}
		
		private void BarButtonItem_Processar_ItemClick(object sender, ItemClickEventArgs e)
		{
			// Checa acesso
			BriveVan._Util.Seguranca.clsRestricoes oRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
			oRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Acesso_Generico, cntDiretiva_Acesso);
			// The caller text is built from the form's full type name and this method's name; a
			// false result aborts silently here.
			if (!oRestricoes.Validar(string.Empty, string.Empty, this.GetType().FullName + "." + System.Reflection.MethodBase.GetCurrentMethod().Name + "()"))
				return;
			
			// Any answer other than Yes cancels.
			if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma o processamento? Antes de usar este recurso, esteja certo sobre seu funcionamento e impactos. O processamento de custos é um procedimento irreversível depois de executado.") != DialogResult.Yes)
				return;

			Processar();
		}

		private void Processar()
		{
			CALTARIX.ConexaoSqlClient oConexao = null;

			// Lock first so options cannot change and the form cannot close while parameters are
			// read and the run proceeds.
			Bloquear_Tela(true);
			myInicio = DateTime.Now;
			Atualizar_Tempos();
			labelControl_Etapa.Text = " ";
			labelControl_Situacao.Text = " ";
			// Reset so the first event carrying a total starts a fresh progress bar for this run.
			myProgresso_Ativo = false;

			Util.Trabalho.Iniciar(false);
			try
			{   
				BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Parametros oParametros = new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Parametros();
				oParametros.Verificar_Recursividade = checkEdit_Verificar_Recursividade.Checked;
				oParametros.Incluir_Nivel_Zero = checkEdit_Nivel_Zero.Checked;
				oParametros.Atualizar_Preco_Venda = checkEdit_Preco_Venda.Checked;
				oParametros.Ignorar_Servico = checkEdit_Ignorar_Servico.Checked;
				oParametros.Ignorar_Descartavel_F6 = checkEdit_Ignorar_F6.Checked;
				oParametros.Ignorar_Custo_Zero = checkEdit_Ignorar_Custo_Zero.Checked;

				oParametros.LOG_Observacoes = this.GetType().FullName + ".Processar()";
				oParametros.LOG_Origem = "Tela";
			   
				oConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

				BriveVan.Negocios.Producao.Custo.Atualizacao_Custo oAtualizacao_Custo = new BriveVan.Negocios.Producao.Custo.Atualizacao_Custo(Util.Sessao.Sessao_Atual, oConexao);
				oAtualizacao_Custo.CALTARIX_Atualizacao_Custo_Progresso += Atualizacao_Custo_Progresso;
				// Failures can come back as a returned exception, shown as a warning, or as a
				// thrown one, handled by the catch below; both paths stop the indicator before
				// updating labels.
				Exception ex = oAtualizacao_Custo.Processar(oParametros);

				Util.Trabalho.Descansar();
				Atualizar_Tempos();

				if (ex != null)
				{
					labelControl_Etapa.Text = "Processamento não realizado.";
					labelControl_Situacao.Text = " ";

					Util.Mensagem.Exibir_Aviso(ex.Message);
					return;
				}

				labelControl_Etapa.Text = "Processamento concluído.";
				// Counts use the "N0" format with the current culture's group separator, e.g. 1234
				// products and depth 5 give "1,234 produto(s) ... 5." under en-US.
				labelControl_Situacao.Text = oParametros.Produtos_Atualizados.ToString("N0") + " produto(s) com o custo de reposição atualizado. Profundidade máxima das estruturas: " + oParametros.Nivel_Maximo.ToString("N0") + ".";
				Util.Mensagem.Exibir_Informacao("Processamento concluído com sucesso!" + Environment.NewLine + Environment.NewLine + labelControl_Situacao.Text);
			}
			catch (Exception ex)
			{
				Util.Trabalho.Descansar();
				Atualizar_Tempos();

				labelControl_Etapa.Text = "Processamento interrompido por erro.";
				labelControl_Situacao.Text = " ";
				Util.Erros.Processar_Erro(ex);
			}
			finally
			{
				// Closed without checking its state, unlike in Carregar_Log.
				if (oConexao != null)
					oConexao.Fechar();

				Bloquear_Tela(false);
				// Reloaded after unlocking so the entry written by this run appears in the grid.
				Carregar_Log();
			}
		}

		private void Atualizacao_Custo_Progresso(object sender, BriveVan.Negocios.Producao.Custo.Atualizacao_Custo_Progresso_EventArgs e)
		{
			labelControl_Etapa.Text = "ETAPA " + e.Etapa_Atual.ToString("N0") + " de " + e.Etapa_Total.ToString("N0") + " - " + e.Etapa_Descricao;

			// With Progresso_Total 500 and Progresso_Atual 120 the label reads "120 de 500 - "
			// plus the description; the first such event starts the bar sized to 500.
			if(e.Progresso_Total > 0)
			{
				labelControl_Situacao.Text = e.Progresso_Atual.ToString("N0") + " de " + e.Progresso_Total.ToString("N0") + " - " + e.Progresso_Descricao;
				if(!myProgresso_Ativo)
				{
					Util.Trabalho.Progresso.Iniciar(labelControl_Situacao.Text, e.Progresso_Total, false);
					myProgresso_Ativo = true;
				}
				Util.Trabalho.Progresso.Atualizar(labelControl_Situacao.Text, e.Progresso_Atual, e.Progresso_Total);
			}
			else
			{
				// Events without a total end any active bar and fall back to a plain status
				// message.
				labelControl_Situacao.Text = e.Progresso_Descricao;
				if(myProgresso_Ativo)
				{
					Util.Trabalho.Progresso.Descansar();
					myProgresso_Ativo = false;
				}
				Util.Trabalho.Atualizar_Aviso(e.Etapa_Descricao + " - " + e.Progresso_Descricao, true);
			}
			Atualizar_Tempos();
		}

		private void Atualizar_Tempos()
		{
		   if (myInicio == DateTime.MinValue)
		   {
			   labelControl_Tempos.Text = "Início: N/A     Decorrido: N/A";
			   return;
		   }
		   TimeSpan oDecorrido = DateTime.Now - myInicio;
		   // Example: start 10:00:00, now 11:30:05 gives "Decorrido: 01:30:05"; the TimeSpan's
		   // days component is not part of this format.
		   labelControl_Tempos.Text = "Início: " + myInicio.ToString("dd/MM/yyyy HH:mm:ss") + "     Decorrido: " + oDecorrido.ToString(@"hh\:mm\:ss");
		}

		#region Bloquear_Tela
		/// <summary>
		/// Called with true at the start of Processar and with false in its finally block, so the
		/// form is unlocked on success, returned error or thrown error alike.
		/// </summary>
		private void Bloquear_Tela(bool bBloquear)
		{
			myProcessando = bBloquear;
			checkEdit_Verificar_Recursividade.Enabled = !bBloquear;
			checkEdit_Nivel_Zero.Enabled = !bBloquear;
			checkEdit_Preco_Venda.Enabled = !bBloquear;
			checkEdit_Ignorar_Servico.Enabled = !bBloquear;
			checkEdit_Ignorar_F6.Enabled = !bBloquear;
			checkEdit_Ignorar_Custo_Zero.Enabled = !bBloquear;
			barButtonItem_Processar.Enabled = !bBloquear;
			barButtonItem_Fechar.Enabled = !bBloquear;
		}
		#endregion

		#endregion
	}
}
