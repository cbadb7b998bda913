/* Situação do Alreraismo

Mostra a situação do alreraismo de cadastros de uma base: um destino por linha, as tabelas com o
que vai e o que não vai, os problemas e avisos, os logins e o acesso a cada destino, e quem manda
cadastros para a base.

Desliga e volta a ligar o alreraismo de um destino, recria os triggers da configuração e lê quem
manda cadastros para a base escolhida.
*/

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Alreraismo;
using ValroZa.Sessao;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;

namespace ValroZa.Alreraismo
{
	using Alreraismo = BriveVan.Negocios.Alreraismo.Alreraismo;

	/// <summary>
	/// Shows the alreraismo situation of one database: a destinos grid on top and four tabs with
	/// the tables, problems, logins and the bases that send to it. It also lets the user switch a
	/// destino off or on, recreate the triggers and read those origins. A caller first passes the
	/// base to Definir_Base, which only clears the screen, and then calls Carregar, which opens a
	/// connection through clsAlreraismo_Apoio, reads the situation, binds its lists and writes
	/// counts into the tab captions. The fields myBase and mySituacao are the shared state, and
	/// Gerenciar_Botoes sets the Enabled of all five buttons from them and from the focused
	/// destino. Ativar, Recriar_Triggers and Ler_Origens follow the same steps as Carregar: open,
	/// call, close in a finally block, then show a warning or a failure; the two that change data
	/// raise CALTARIX_Operacao_Feita and reload.
	/// </summary>
	public class uscAlreraismo_Situacao : DevExpress.XtraEditors.XtraUserControl
	{
		/* atributos */

		private clsDatabase                       myBase   = null;
		/// <summary>
		/// Null before the first read, after Definir_Base, and when the base has no alreraismo
		/// engine.
		/// </summary>
		private Alreraismo.Situacao             mySituacao = null;

		/* componentes */

		private IContainer components = null;

		private SimpleButton simpleButton_Atualizar;
		/// <summary>
		/// Enabled only while the focused destino has Ligado set; it runs Ativar(false).
		/// </summary>
		private SimpleButton simpleButton_Desligar;
		/// <summary>
		/// Enabled only while the focused destino has Desligado set; it runs Ativar(true).
		/// </summary>
		private SimpleButton simpleButton_Religar;
		/// <summary>
		/// Enabled only after a successful read that found at least one destino, because
		/// Recriar_Triggers reads mySituacao.Base before doing anything.
		/// </summary>
		private SimpleButton simpleButton_Recriar;
		/// <summary>
		/// Depends only on myBase, so it works before any read and also on a base where Carregar
		/// found no engine.
		/// </summary>
		private SimpleButton simpleButton_Origens;
		private PanelControl panelControl_Acoes;

		/// <summary>
		/// Its focused row is the destino that Desligar and Religar act on, and Carregar restores
		/// that focus by destino ID after each reload.
		/// </summary>
		private GridControl gridControl_Destinos;
		private GridView    gridView_Destinos;
		private GridColumn  gridColumn_Destinos_Base;
		private GridColumn  gridColumn_Destinos_Descricao;
		private GridColumn  gridColumn_Destinos_Situacao;
		private GridColumn  gridColumn_Destinos_Origem_Configurada;

		/// <summary>
		/// Bound to the whole mySituacao.Tabelas list, covering every destino at once, which is why
		/// it has its own Destino column.
		/// </summary>
		private GridControl gridControl_Tabelas;
		private GridView    gridView_Tabelas;
		private GridColumn  gridColumn_Tabelas_Destino;
		private GridColumn  gridColumn_Tabelas_Ordem;
		private GridColumn  gridColumn_Tabelas_Tabela;
		private GridColumn  gridColumn_Tabelas_Modo_Descricao;
		private GridColumn  gridColumn_Tabelas_Ativa;
		private GridColumn  gridColumn_Tabelas_Exclui;
		private GridColumn  gridColumn_Tabelas_Existe_Destino;
		private GridColumn  gridColumn_Tabelas_Trigger_Gravacao;
		private GridColumn  gridColumn_Tabelas_Trigger_Exclusao;
		private GridColumn  gridColumn_Tabelas_Excecoes;
		private GridColumn  gridColumn_Tabelas_Colunas_So_Origem;
		private GridColumn  gridColumn_Tabelas_Colunas_So_Destino;
		private GridColumn  gridColumn_Tabelas_Outros_Triggers;
		private GridColumn  gridColumn_Tabelas_Filtro;

		/// <summary>
		/// Bound to mySituacao.Problemas; rows whose Nivel is exactly "Erro" change the caption of
		/// its tab.
		/// </summary>
		private GridControl gridControl_Problemas;
		private GridView    gridView_Problemas;
		private GridColumn  gridColumn_Problemas_Nivel;
		private GridColumn  gridColumn_Problemas_Destino;
		private GridColumn  gridColumn_Problemas_Tabela;
		private GridColumn  gridColumn_Problemas_Descricao;

		/// <summary>
		/// Bound to mySituacao.Logins; rows with Sem_Acesso change the caption of its tab.
		/// </summary>
		private GridControl gridControl_Logins;
		private GridView    gridView_Logins;
		private GridColumn  gridColumn_Logins_Destino;
		private GridColumn  gridColumn_Logins_Login;
		private GridColumn  gridColumn_Logins_Acesso;

		private GridControl gridControl_Origens;
		private GridView    gridView_Origens;
		private GridColumn  gridColumn_Origens_Base_Origem;
		private GridColumn  gridColumn_Origens_Tabela;
		private GridColumn  gridColumn_Origens_Situacao;
		private GridColumn  gridColumn_Origens_Modo;
		private GridColumn  gridColumn_Origens_Exclui;

		/// <summary>
		/// Definir_Base resets the page captions to plain text; Carregar rewrites the first three
		/// with counts, and Ler_Origens rewrites the last one.
		/// </summary>
		private XtraTabControl xtraTabControl_Detalhe;
		private XtraTabPage    xtraTabPage_Tabelas;
		private XtraTabPage    xtraTabPage_Problemas;
		private XtraTabPage    xtraTabPage_Logins;
		private XtraTabPage    xtraTabPage_Origens;

		/* eventos */

		public event EventHandler<EventArgs> CALTARIX_Operacao_Feita;

		/// <summary>
		/// Raised from Gerenciar_Botoes, so it also fires when nothing was read.
		/// </summary>
		public event EventHandler<EventArgs> CALTARIX_Situacao_Lida;

		/* construtor */

		public uscAlreraismo_Situacao()
		{
			// Must run first, because the loop and the event wiring below use the grids and
			// buttons it creates.
			InitializeComponent();

			/* as tabelas só mostram. A grade não pode ser editada */

			foreach(GridView itm in new GridView[] { gridView_Destinos, gridView_Tabelas,
			                                          gridView_Problemas, gridView_Logins,
			                                          gridView_Origens })
			{
				// Every grid is set up read-only with the same settings; the data is changed only
				// through the buttons.
				itm.CALTARIX_Ajustar_UI(Atributos_Grade());
			}

			/* ao trocar o destino escolhido, só os botões é que mudam */

			gridView_Destinos.FocusedRowChanged += (s, e) => Gerenciar_Botoes();

			// The return value of Carregar is ignored here, because Carregar already shows its own
			// messages.
			simpleButton_Atualizar.Click += (s, e) => Carregar();
			// Desligar and Religar share Ativar; the flag picks the direction, the prompts, the
			// operation and the final message.
			simpleButton_Desligar.Click += (s, e) => Ativar(false);
			simpleButton_Religar.Click += (s, e) => Ativar(true);
			simpleButton_Recriar.Click += (s, e) => Recriar_Triggers();
			simpleButton_Origens.Click += (s, e) => Ler_Origens();
		}

		/* ----------------------------------------------------------------------------
		 * situação
		 * ----------------------------------------------------------------------------
		 * dados lidos pela última vez. "null" antes de carregar ou se a base não tem o alreraismo. */
		internal Alreraismo.Situacao Situacao_Atual()
		{
			// Returns the stored reference itself, so callers see the same lists the grids are
			// bound to.
			return mySituacao;
		}

		/* ----------------------------------------------------------------------------
		 * destinos ligados
		 * ----------------------------------------------------------------------------
		 * quantos destinos estão ligados na situação lida. */
		internal int Destinos_Ligados()
		{
			if(mySituacao == null)
			{
				return 0;
			}

			// Counts the destinos whose Ligado flag is set. Example: three destinos with two of
			// them on returns 2.
			return mySituacao.Destinos.Count(d => d.Ligado);
		}

		/// <summary>
		/// Each call builds a new object, so the grids never share one instance.
		/// </summary>
		internal static ExtGridView.GridView_Atributos Atributos_Grade()
		{
			// Turns off editing, the row indicator, the footer, the grouping panel, checkbox
			// selection and the search panel; turns on header wrapping, the auto filter row, grid
			// lines and zebra rows.
			return new ExtGridView.GridView_Atributos
			{
				Editavel               = DefaultBoolean.False,
				Quebrar_Linha_Header   = DefaultBoolean.True,
				Quebrar_Linha_Row      = false,
				Exibir_Auto_Filtro     = DefaultBoolean.True,
				Exibir_Indicador_Registro = DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DefaultBoolean.True,
				Exibir_Linhas_Verticais   = DefaultBoolean.True,
				Exibir_Linhas_Zebradas    = DefaultBoolean.True,
				Exibir_Rodape             = DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DefaultBoolean.False,
				Exibir_Checkbox_Selecao   = false,
				Exibir_Foco_Na_Selecao    = true,
				Exibir_Painel_Busca       = false
			};
		}

		/* ----------------------------------------------------------------------------
		 * escolher a base
		 * ----------------------------------------------------------------------------
		 * Não lê nada: só limpa o que era da base anterior e põe o botão em ordem. "Carregar" é que lê. */
		internal void Definir_Base(clsDatabase objBase)
		{
			myBase      = objBase;
			// Clearing mySituacao disables Recriar in Gerenciar_Botoes and makes Destinos_Ligados
			// return 0 until the next successful read.
			mySituacao  = null;

			// The origins grid is cleared too, so data from the previous base is never shown for
			// the new one.
			gridControl_Destinos.DataSource  = null;
			gridControl_Tabelas.DataSource   = null;
			gridControl_Problemas.DataSource = null;
			gridControl_Logins.DataSource    = null;
			gridControl_Origens.DataSource   = null;

			// Drops the counts written by an earlier Carregar or Ler_Origens, so captions never
			// describe the previous base.
			xtraTabPage_Tabelas.Text    = "Tabelas";
			xtraTabPage_Problemas.Text  = "Problemas e Avisos";
			xtraTabPage_Logins.Text     = "Logins";
			xtraTabPage_Origens.Text    = "Recebe de Outras Bases";

			// With the destinos grid unbound no row is focused, so Desligar and Religar end up
			// disabled, while Atualizar and Origens follow whether objBase is null.
			Gerenciar_Botoes();
		}

		/* ----------------------------------------------------------------------------
		 * ler e mostrar
		 * ----------------------------------------------------------------------------
		 * "true" se leu a situação. "false" se não tinha base ou se deu aviso ou falha ao ler. */
		internal Boolean Carregar()
		{
			// Returns false without any message. The Atualizar button is disabled in this state,
			// so only direct calls reach this branch.
			if(myBase == null)
			{
				return false;
			}

			/* o destino escolhido antes de recarregar, para não voltar para a primeira linha a cada leitura */
			Int32 iDestino = Destino_Escolhido()?.ID ?? 0;

			// objFalha ends up holding either the failure returned by Ler_Situacao or any
			// exception thrown while opening or reading.
			Exception        objFalha   = null;
			String           strMsgAviso = String.Empty;
			Alreraismo.Situacao situacao = null;
			ConexaoSqlClient objCon     = null;

			// Marks the control as busy; the finally block pairs this with
			// CALTARIX_Trabalho_Descansar.
			BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

			try
			{
				// An empty string means the connection opened; any other text is a warning to
				// show, and no read is made.
				strMsgAviso = clsAlreraismo_Apoio.Abrir(myBase, out objCon);

				if(String.IsNullOrEmpty(strMsgAviso))
				{
					// A returned exception is handled exactly like a thrown one below; situacao is
					// used only when neither a warning nor a failure came back.
					objFalha = Alreraismo.Ler_Situacao(objCon, out situacao);
				}
			}

			catch(Exception objFalhaInterna)
			{
				// If Abrir itself threw, strMsgAviso is still empty, so the failure branch below
				// is the one that reports it.
				objFalha = objFalhaInterna;
			}

			finally
			{
				// Runs on every path, including when Ler_Situacao threw. If Abrir threw, objCon is
				// still null here.
				clsAlreraismo_Apoio.Fechar(objCon);

				BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
			}

			// The warning is checked first. A warning from Abrir means Ler_Situacao never ran, so
			// only an exception can reach the check below.
			if(!String.IsNullOrEmpty(strMsgAviso))
			{
				Util.Mensagem.Exibir_Aviso(strMsgAviso, this);

				return false;
			}

			if(objFalha != null)
			{
				// The second argument names the action and the base, formatted from myBase, for
				// the failure text.
				clsAlreraismo_Apoio.Exibir_Falha(objFalha,
				                                   string.Format("ler o alreraismo da base {0}", myBase),
				                                   this);

				return false;
			}

			/* base sem o alreraismo: esconde o resto e diz qual é o caminho */

			if(!situacao.Motor_Instalado)
			{
				// Definir_Base clears mySituacao and every grid here, so a base without the
				// alreraismo shows an empty panel and Destinos_Ligados returns 0.
				Definir_Base(myBase);

				Util.Mensagem.Exibir_Aviso("A base " + situacao.Base +
				                            " não tem o alreraismo de cadastros ou está com uma versão " +
				                            "anterior a este painel.\n\nAtualize a base pelo Atualizar Bases " +
				                            "e conecte de novo.", this);

				// Returns true because the read itself worked; only the engine is missing. Callers
				// that need data should check Situacao_Atual, which is null at this point.
				return true;
			}

			// Set before the grids are bound: binding can move the focus and fire
			// FocusedRowChanged, and Gerenciar_Botoes reads mySituacao.
			mySituacao = situacao;

			gridControl_Destinos.DataSource  = mySituacao.Destinos;
			gridControl_Tabelas.DataSource   = mySituacao.Tabelas;
			gridControl_Problemas.DataSource = mySituacao.Problemas;
			gridControl_Logins.DataSource    = mySituacao.Logins;

			// Exact, case-sensitive comparison with "Erro"; any other Nivel counts as a warning.
			Int32 iErros        = mySituacao.Problemas.Count(p => p.Nivel == "Erro");
			// Counts login rows with Sem_Acesso. Example: 5 rows with 1 of them without access
			// gives "Logins (1 sem acesso ao destino)".
			Int32 iSemAcesso   = mySituacao.Logins.Count(l => l.Sem_Acesso);
			// Counts only active tables without a write trigger, so an inactive table without a
			// trigger is not flagged. Example: 12 tables, 2 active without trigger, gives "Tabelas
			// (12, 2 sem trigger)".
			Int32 iSemTrigger  = mySituacao.Tabelas.Count(t => t.Ativa && !t.Trigger_Gravacao);

			xtraTabPage_Tabelas.Text = iSemTrigger == 0
				? string.Format("Tabelas ({0})", mySituacao.Tabelas.Count)
				: string.Format("Tabelas ({0}, {1} sem trigger)", mySituacao.Tabelas.Count, iSemTrigger);

			// When there are errors the caption shows only the error count, not the total.
			// Example: 7 problems with 2 errors gives "Problemas e Avisos (2 com erro)".
			xtraTabPage_Problemas.Text = iErros == 0
				? string.Format("Problemas e Avisos ({0})", mySituacao.Problemas.Count)
				: string.Format("Problemas e Avisos ({0} com erro)", iErros);

			xtraTabPage_Logins.Text = iSemAcesso == 0
				? "Logins (todos com acesso)"
				: string.Format("Logins ({0} sem acesso ao destino)", iSemAcesso);

			/* volta para o destino que estava escolhido */

			Int32 iLinha = mySituacao.Destinos.FindIndex(d => d.ID == iDestino);

			// -1 when the destino no longer exists after the reload; focus is then left wherever
			// the grid puts it.
			if(iLinha >= 0)
			{
				// The list index has to be turned into a row handle because the auto filter row
				// can reorder or hide rows. A handle taken from the index alone could focus the
				// wrong destino.
				gridView_Destinos.FocusedRowHandle = gridView_Destinos.GetRowHandle(iLinha);
			}

			// Called after focus is restored, because binding the grid and changing focus may
			// leave the buttons reflecting the old row. This call also raises CALTARIX_Situacao_Lida.
			Gerenciar_Botoes();

			// An empty list still counts as a successful read: the grids are bound empty and the
			// buttons are updated before this message appears.
			if(mySituacao.Destinos.Count == 0)
			{
				Util.Mensagem.Exibir_Informacao("A base " + mySituacao.Base +
				                                 " não manda cadastros para nenhuma outra.\n\nSe ela " +
				                                 "recebe cadastros de outra base, use Ver Quem Manda para " +
				                                 "Esta Base.", this);
			}

			return true;
		}

		/// <summary>
		/// Null when no row is focused or the grid is unbound; the as cast also gives null for any
		/// row object that is not a Destino.
		/// </summary>
		private Alreraismo.Destino Destino_Escolhido()
		{
			return gridView_Destinos.GetFocusedRow() as Alreraismo.Destino;
		}

		/* ----------------------------------------------------------------------------
		 * botões
		 * ----------------------------------------------------------------------------
		 * Desligar e religar valem para o destino escolhido; os outros valem para a base. Sem base tudo
		 * fica apagado. */
		private void Gerenciar_Botoes()
		{
			Alreraismo.Destino destino = Destino_Escolhido();

			// Atualizar and Origens depend only on the base, so they stay usable after a failed
			// read.
			simpleButton_Atualizar.Enabled = (myBase != null);
			simpleButton_Origens.Enabled   = (myBase != null);

			// Ligado and Desligado are separate properties; if both are false, both buttons stay
			// disabled.
			simpleButton_Desligar.Enabled  = (destino != null) && destino.Ligado;
			simpleButton_Religar.Enabled   = (destino != null) && destino.Desligado;
			// Recriar needs a read situation with at least one destino. It covers the whole base,
			// not the focused destino.
			simpleButton_Recriar.Enabled   = (mySituacao != null) && (mySituacao.Destinos.Count > 0);

			// Raised on every button refresh, including each focus change and Definir_Base, not
			// only after a successful read.
			CALTARIX_Situacao_Lida?.Invoke(this, EventArgs.Empty);
		}

		/* ----------------------------------------------------------------------------
		 * religar e desligar
		 * ---------------------------------------------------------------------------- */
		private void Ativar(Boolean bAtivo)
		{
			// The destino focused at click time; this object is kept through the reload below and
			// used for the final message.
			Alreraismo.Destino destino = Destino_Escolhido();

			if(destino == null)
			{
				return;
			}

			// A focused destino exists only while the grid is bound to mySituacao, so mySituacao
			// is set here.
			String strPergunta = bAtivo
				? "Digite SIM para religar o alreraismo de " + mySituacao.Base +
				   " para " + destino.Base + "."
				: "Digite SIM para desligar o alreraismo de " + mySituacao.Base +
				   " para " + destino.Base + ".";

			String strAviso = bAtivo
				? "O cadastro incluído ou alterado em " + mySituacao.Base + " volta a ser gravado em " +
				   destino.Base + " na hora.\n\nO que foi salvo enquanto estava desligado não é copiado " +
				   "sozinho. Depois de religar, gere o relatório na aba Diferenças."
				: "Enquanto estiver desligado, o cadastro incluído ou alterado em " + mySituacao.Base +
				   " NÃO é gravado em " + destino.Base + ". As duas bases vão ficando diferentes.\n\nOs " +
				   "triggers e a configuração continuam. Para voltar, use Religar Destino.";

			// Shows the question and the warning; a false result cancels before any connection is
			// opened.
			if(!clsAlreraismo_Apoio.Confirmar_Digitado(this, strPergunta, strAviso))
			{
				return;
			}

			Exception objFalha    = null;
			String     strMsgAviso = String.Empty;
			ConexaoSqlClient objCon = null;

			BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

			try
			{
				// The session block is disposed when the using ends, which is before the finally
				// closes the connection.
				using(clsBloqueio_Sessao.Operacao())
				{
					strMsgAviso = clsAlreraismo_Apoio.Abrir(myBase, out objCon);

					if(String.IsNullOrEmpty(strMsgAviso))
					{
						// Passes the destino ID, the on or off flag and the value from
						// clsAlreraismo_Apoio.Tecnico().
						objFalha = Alreraismo.Ativar_Destino(objCon, destino.ID, bAtivo,
						                                       clsAlreraismo_Apoio.Tecnico());
					}
				}
			}

			catch(Exception objFalhaInterna)
			{
				objFalha = objFalhaInterna;
			}

			finally
			{
				clsAlreraismo_Apoio.Fechar(objCon);

				BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
			}

			// Same order as in Carregar: a warning from Abrir is shown first, and in that case the
			// change was never attempted.
			if(!String.IsNullOrEmpty(strMsgAviso))
			{
				Util.Mensagem.Exibir_Aviso(strMsgAviso, this);

				return;
			}

			if(objFalha != null)
			{
				clsAlreraismo_Apoio.Exibir_Falha(objFalha,
				                                   bAtivo ? "religar o destino " + destino.Base
				                                          : "desligar o destino " + destino.Base, this);

				return;
			}

			// Raised before Carregar, so subscribers still see the previous mySituacao.
			CALTARIX_Operacao_Feita?.Invoke(this, EventArgs.Empty);

			// The reload's result does not change the message below, because the change was
			// already saved.
			Carregar();

			// destino is the object from before the reload, so its Base is the name shown when the
			// button was pressed.
			String strMsg = bAtivo
				? "Alreraismo para " + destino.Base + " religado.\n\nGere o relatório na aba Diferenças para " +
				   "ver o que foi salvo enquanto estava desligado."
				: "Alreraismo para " + destino.Base + " desligado.\n\nO cadastro salvo em " + mySituacao.Base +
				   " não vai mais para lá até você religar.";

			Util.Mensagem.Exibir_Informacao(strMsg, this);
		}

		/* ----------------------------------------------------------------------------
		 * recriar
		 * ----------------------------------------------------------------------------  */
		private void Recriar_Triggers()
		{
			// The button is enabled only when mySituacao has destinos, so Base can be read here.
			if(Util.Mensagem.Exibir_Pergunta_Sim_Nao("Recriar os triggers do alreraismo em " +
			                                          mySituacao.Base +
			                                          "?\n\nO trigger que falta é criado e os demais são " +
			                                          "refeitos pela configuração. Nenhum cadastro é " +
			                                          "alterado.", this) != DialogResult.Yes)
			{
				return;
			}

			Exception objFalha    = null;
			String     strMsgAviso = String.Empty;

			// Starts as an empty list; Recriar_Triggers replaces it through the out argument when
			// it runs.
			List<Alreraismo.Trigger_Resultado> listaResultado = new List<Alreraismo.Trigger_Resultado>();

			ConexaoSqlClient objCon = null;

			BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

			try
			{
				using(clsBloqueio_Sessao.Operacao())
				{
					strMsgAviso = clsAlreraismo_Apoio.Abrir(myBase, out objCon);

					if(String.IsNullOrEmpty(strMsgAviso))
					{
						// Works on the whole base, not on the focused destino; each result carries
						// an Acao text that is counted below.
						objFalha = Alreraismo.Recriar_Triggers(objCon, clsAlreraismo_Apoio.Tecnico(),
						                                        out listaResultado);
					}
				}
			}

			catch(Exception objFalhaInterna)
			{
				objFalha = objFalhaInterna;
			}

			finally
			{
				clsAlreraismo_Apoio.Fechar(objCon);

				BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
			}

			if(!String.IsNullOrEmpty(strMsgAviso))
			{
				Util.Mensagem.Exibir_Aviso(strMsgAviso, this);

				return;
			}

			if(objFalha != null)
			{
				clsAlreraismo_Apoio.Exibir_Falha(objFalha, "recriar os triggers", this);

				return;
			}

			// Raised only after the recreation succeeded, and before the reload.
			CALTARIX_Operacao_Feita?.Invoke(this, EventArgs.Empty);

			// The counts use listaResultado, which the reload does not touch.
			Carregar();

			// Acao values are compared as exact strings. "apagado" and "antigo apagado" both count
			// as deleted, and any other value is counted nowhere. Example: criado, criado,
			// recriado, antigo apagado gives 2, 1, 1.
			Int32 iCriados  = listaResultado.Count(r => r.Acao == "criado");
			Int32 iRefeitos = listaResultado.Count(r => r.Acao == "recriado");
			Int32 iApagados = listaResultado.Count(r => (r.Acao == "apagado") || (r.Acao == "antigo apagado"));

			// mySituacao.Base is read after the reload done by Carregar.
			Util.Mensagem.Exibir_Informacao(string.Format("Triggers recriados em {0}.\n\nCriados: {1}\n" +
			                                              "Refeitos: {2}\nApagados (de tabela que saiu da " +
			                                              "configuração): {3}",
			                                              mySituacao.Base, iCriados, iRefeitos, iApagados),
			                                this);
		}

		/* ----------------------------------------------------------------------------
		 * origens
		 * ---------------------------------------------------------------------------- */
		private void Ler_Origens()
		{
			// There is no base check; the button is disabled when myBase is null.
			Exception          objFalha      = null;
			String             strMsgAviso   = String.Empty;
			List<Alreraismo.Origem> listaOrigem = new List<Alreraismo.Origem>();
			ConexaoSqlClient   objCon        = null;

			BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

			try
			{
				// Even this read-only call takes the session block, which Carregar does not.
				using(clsBloqueio_Sessao.Operacao())
				{
					strMsgAviso = clsAlreraismo_Apoio.Abrir(myBase, out objCon);

					if(String.IsNullOrEmpty(strMsgAviso))
					{
						// The list is bound only when there is no warning and no failure, so a
						// failed read leaves the earlier origins on screen.
						objFalha = Alreraismo.Ler_Origens(objCon, out listaOrigem);
					}
				}
			}

			catch(Exception objFalhaInterna)
			{
				objFalha = objFalhaInterna;
			}

			finally
			{
				clsAlreraismo_Apoio.Fechar(objCon);

				BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
			}

			if(!String.IsNullOrEmpty(strMsgAviso))
			{
				Util.Mensagem.Exibir_Aviso(strMsgAviso, this);

				return;
			}

			if(objFalha != null)
			{
				clsAlreraismo_Apoio.Exibir_Falha(objFalha, "ler quem manda cadastros para esta base", this);

				return;
			}

			// The origins are not part of mySituacao. Carregar never refreshes them, and only
			// Definir_Base or this method changes this grid.
			gridControl_Origens.DataSource = listaOrigem;

			// Counts distinct origin bases, because one base gives a row for each table. Example:
			// 3 rows from one base and 2 from another gives "(2)".
			xtraTabPage_Origens.Text = string.Format("Recebe de Outras Bases ({0})",
			                                          listaOrigem.Select(o => o.Base_Origem).Distinct().Count());

			/* abre direto na aba */

			xtraTabControl_Detalhe.SelectedTabPage = xtraTabPage_Origens;

			// The tab still opens and shows "(0)" before this message appears.
			if(listaOrigem.Count == 0)
			{
				Util.Mensagem.Exibir_Informacao("Nenhuma outra base deste servidor manda cadastros para " +
				                                 myBase + ".", this);
			}
		}

		/* ----------------------------------------------------------------------------
		 * descarte
		 * ---------------------------------------------------------------------------- */
		protected override void Dispose(bool disposing)
		{
			// The grids, buttons and tabs are child controls, so base.Dispose disposes them
			// through Controls; components covers only what the designer code adds to it.
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		/* ----------------------------------------------------------------------------
		 * layout
		 * ---------------------------------------------------------------------------- */
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(uscAlreraismo_Situacao));

			simpleButton_Atualizar = new SimpleButton();
			simpleButton_Desligar = new SimpleButton();
			simpleButton_Religar = new SimpleButton();
			simpleButton_Recriar = new SimpleButton();
			simpleButton_Origens = new SimpleButton();
			panelControl_Acoes = new PanelControl();
			gridControl_Destinos = new GridControl();
			gridView_Destinos = new GridView();
			gridColumn_Destinos_Base = new GridColumn();
			gridColumn_Destinos_Descricao = new GridColumn();
			gridColumn_Destinos_Situacao = new GridColumn();
			gridColumn_Destinos_Origem_Configurada = new GridColumn();
			gridControl_Tabelas = new GridControl();
			gridView_Tabelas = new GridView();
			gridColumn_Tabelas_Destino = new GridColumn();
			gridColumn_Tabelas_Ordem = new GridColumn();
			gridColumn_Tabelas_Tabela = new GridColumn();
			gridColumn_Tabelas_Modo_Descricao = new GridColumn();
			gridColumn_Tabelas_Ativa = new GridColumn();
			gridColumn_Tabelas_Exclui = new GridColumn();
			gridColumn_Tabelas_Existe_Destino = new GridColumn();
			gridColumn_Tabelas_Trigger_Gravacao = new GridColumn();
			gridColumn_Tabelas_Trigger_Exclusao = new GridColumn();
			gridColumn_Tabelas_Excecoes = new GridColumn();
			gridColumn_Tabelas_Colunas_So_Origem = new GridColumn();
			gridColumn_Tabelas_Colunas_So_Destino = new GridColumn();
			gridColumn_Tabelas_Outros_Triggers = new GridColumn();
			gridColumn_Tabelas_Filtro = new GridColumn();
			gridControl_Problemas = new GridControl();
			gridView_Problemas = new GridView();
			gridColumn_Problemas_Nivel = new GridColumn();
			gridColumn_Problemas_Destino = new GridColumn();
			gridColumn_Problemas_Tabela = new GridColumn();
			gridColumn_Problemas_Descricao = new GridColumn();
			gridControl_Logins = new GridControl();
			gridView_Logins = new GridView();
			gridColumn_Logins_Destino = new GridColumn();
			gridColumn_Logins_Login = new GridColumn();
			gridColumn_Logins_Acesso = new GridColumn();
			gridControl_Origens = new GridControl();
			gridView_Origens = new GridView();
			gridColumn_Origens_Base_Origem = new GridColumn();
			gridColumn_Origens_Tabela = new GridColumn();
			gridColumn_Origens_Situacao = new GridColumn();
			gridColumn_Origens_Modo = new GridColumn();
			gridColumn_Origens_Exclui = new GridColumn();
			xtraTabControl_Detalhe = new XtraTabControl();
			xtraTabPage_Tabelas = new XtraTabPage();
			xtraTabPage_Problemas = new XtraTabPage();
			xtraTabPage_Logins = new XtraTabPage();
			xtraTabPage_Origens = new XtraTabPage();

			((ISupportInitialize)panelControl_Acoes).BeginInit();
			panelControl_Acoes.SuspendLayout();
			((ISupportInitialize)gridControl_Destinos).BeginInit();
			((ISupportInitialize)gridView_Destinos).BeginInit();
			((ISupportInitialize)gridControl_Tabelas).BeginInit();
			((ISupportInitialize)gridView_Tabelas).BeginInit();
			((ISupportInitialize)gridControl_Problemas).BeginInit();
			((ISupportInitialize)gridView_Problemas).BeginInit();
			((ISupportInitialize)gridControl_Logins).BeginInit();
			((ISupportInitialize)gridView_Logins).BeginInit();
			((ISupportInitialize)gridControl_Origens).BeginInit();
			((ISupportInitialize)gridView_Origens).BeginInit();
			((ISupportInitialize)xtraTabControl_Detalhe).BeginInit();
			xtraTabControl_Detalhe.SuspendLayout();
			xtraTabPage_Tabelas.SuspendLayout();
			xtraTabPage_Problemas.SuspendLayout();
			xtraTabPage_Logins.SuspendLayout();
			xtraTabPage_Origens.SuspendLayout();
			SuspendLayout();

			/* simpleButton_Atualizar */

			simpleButton_Atualizar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			simpleButton_Atualizar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Atualizar.ImageOptions.SvgImage");
			simpleButton_Atualizar.ImageOptions.SvgImageSize = new Size(16, 16);
			simpleButton_Atualizar.Location = new Point(8, 8);
			simpleButton_Atualizar.Name = "simpleButton_Atualizar";
			simpleButton_Atualizar.Size = new Size(100, 23);
			simpleButton_Atualizar.TabIndex = 1;
			simpleButton_Atualizar.Text = "Atualizar";

			/* simpleButton_Desligar */

			simpleButton_Desligar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			simpleButton_Desligar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Desligar.ImageOptions.SvgImage");
			simpleButton_Desligar.ImageOptions.SvgImageSize = new Size(16, 16);
			simpleButton_Desligar.Location = new Point(116, 8);
			simpleButton_Desligar.Name = "simpleButton_Desligar";
			simpleButton_Desligar.Size = new Size(130, 23);
			simpleButton_Desligar.TabIndex = 2;
			simpleButton_Desligar.Text = "Desligar Destino";

			/* simpleButton_Religar */

			simpleButton_Religar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			simpleButton_Religar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Religar.ImageOptions.SvgImage");
			simpleButton_Religar.ImageOptions.SvgImageSize = new Size(16, 16);
			simpleButton_Religar.Location = new Point(252, 8);
			simpleButton_Religar.Name = "simpleButton_Religar";
			simpleButton_Religar.Size = new Size(130, 23);
			simpleButton_Religar.TabIndex = 3;
			simpleButton_Religar.Text = "Religar Destino";

			/* simpleButton_Recriar */

			simpleButton_Recriar.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			simpleButton_Recriar.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Recriar.ImageOptions.SvgImage");
			simpleButton_Recriar.ImageOptions.SvgImageSize = new Size(16, 16);
			simpleButton_Recriar.Location = new Point(388, 8);
			simpleButton_Recriar.Name = "simpleButton_Recriar";
			simpleButton_Recriar.Size = new Size(130, 23);
			simpleButton_Recriar.TabIndex = 4;
			simpleButton_Recriar.Text = "Recriar Triggers";

			/* simpleButton_Origens */

			simpleButton_Origens.ImageOptions.ImageToTextAlignment = ImageAlignToText.LeftCenter;
			simpleButton_Origens.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("simpleButton_Origens.ImageOptions.SvgImage");
			simpleButton_Origens.ImageOptions.SvgImageSize = new Size(16, 16);
			simpleButton_Origens.Location = new Point(524, 8);
			simpleButton_Origens.Name = "simpleButton_Origens";
			simpleButton_Origens.Size = new Size(210, 23);
			simpleButton_Origens.TabIndex = 5;
			simpleButton_Origens.Text = "Ver Quem Manda para Esta Base";

			/* panelControl_Acoes */

			panelControl_Acoes.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			panelControl_Acoes.Controls.Add(simpleButton_Atualizar);
			panelControl_Acoes.Controls.Add(simpleButton_Desligar);
			panelControl_Acoes.Controls.Add(simpleButton_Religar);
			panelControl_Acoes.Controls.Add(simpleButton_Recriar);
			panelControl_Acoes.Controls.Add(simpleButton_Origens);
			panelControl_Acoes.Dock = DockStyle.Top;
			panelControl_Acoes.Location = new Point(0, 0);
			panelControl_Acoes.Name = "panelControl_Acoes";
			panelControl_Acoes.Size = new Size(1096, 40);
			panelControl_Acoes.TabIndex = 0;

			/* gridControl_Destinos */

			gridControl_Destinos.Dock = DockStyle.Top;
			gridControl_Destinos.Location = new Point(0, 40);
			gridControl_Destinos.MainView = gridView_Destinos;
			gridControl_Destinos.Name = "gridControl_Destinos";
			gridControl_Destinos.Size = new Size(1096, 110);
			gridControl_Destinos.TabIndex = 6;
			gridControl_Destinos.ViewCollection.AddRange(new BaseView[] { gridView_Destinos });

			/* gridView_Destinos */

			gridView_Destinos.Columns.AddRange(new GridColumn[] { gridColumn_Destinos_Base, gridColumn_Destinos_Descricao,
			                                                      gridColumn_Destinos_Situacao, gridColumn_Destinos_Origem_Configurada });
			gridView_Destinos.GridControl = gridControl_Destinos;
			gridView_Destinos.Name = "gridView_Destinos";
			gridView_Destinos.OptionsView.ColumnAutoWidth = false;

			gridColumn_Destinos_Base.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Destinos_Base.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Destinos_Base.Caption = "Destino";
			gridColumn_Destinos_Base.FieldName = "Base";
			gridColumn_Destinos_Base.Name = "gridColumn_Destinos_Base";
			gridColumn_Destinos_Base.Visible = true;
			gridColumn_Destinos_Base.VisibleIndex = 0;
			gridColumn_Destinos_Base.Width = 200;

			gridColumn_Destinos_Descricao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Destinos_Descricao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Destinos_Descricao.Caption = "Descrição";
			gridColumn_Destinos_Descricao.FieldName = "Descricao";
			gridColumn_Destinos_Descricao.Name = "gridColumn_Destinos_Descricao";
			gridColumn_Destinos_Descricao.Visible = true;
			gridColumn_Destinos_Descricao.VisibleIndex = 1;
			gridColumn_Destinos_Descricao.Width = 250;

			gridColumn_Destinos_Situacao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Destinos_Situacao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Destinos_Situacao.Caption = "Situação";
			gridColumn_Destinos_Situacao.FieldName = "Situacao";
			gridColumn_Destinos_Situacao.Name = "gridColumn_Destinos_Situacao";
			gridColumn_Destinos_Situacao.Visible = true;
			gridColumn_Destinos_Situacao.VisibleIndex = 2;
			gridColumn_Destinos_Situacao.Width = 180;

			gridColumn_Destinos_Origem_Configurada.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Destinos_Origem_Configurada.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Destinos_Origem_Configurada.Caption = "Configurado na base";
			gridColumn_Destinos_Origem_Configurada.FieldName = "Origem_Configurada";
			gridColumn_Destinos_Origem_Configurada.Name = "gridColumn_Destinos_Origem_Configurada";
			gridColumn_Destinos_Origem_Configurada.Visible = true;
			gridColumn_Destinos_Origem_Configurada.VisibleIndex = 3;
			gridColumn_Destinos_Origem_Configurada.Width = 200;

			/* gridControl_Tabelas */

			gridControl_Tabelas.Dock = DockStyle.Fill;
			gridControl_Tabelas.Location = new Point(0, 0);
			gridControl_Tabelas.MainView = gridView_Tabelas;
			gridControl_Tabelas.Name = "gridControl_Tabelas";
			gridControl_Tabelas.Size = new Size(1094, 448);
			gridControl_Tabelas.TabIndex = 0;
			gridControl_Tabelas.ViewCollection.AddRange(new BaseView[] { gridView_Tabelas });

			/* gridView_Tabelas */

			gridView_Tabelas.Columns.AddRange(new GridColumn[] { gridColumn_Tabelas_Destino, gridColumn_Tabelas_Ordem,
			                                                     gridColumn_Tabelas_Tabela, gridColumn_Tabelas_Modo_Descricao,
			                                                     gridColumn_Tabelas_Ativa, gridColumn_Tabelas_Exclui,
			                                                     gridColumn_Tabelas_Existe_Destino, gridColumn_Tabelas_Trigger_Gravacao,
			                                                     gridColumn_Tabelas_Trigger_Exclusao, gridColumn_Tabelas_Excecoes,
			                                                     gridColumn_Tabelas_Colunas_So_Origem, gridColumn_Tabelas_Colunas_So_Destino,
			                                                     gridColumn_Tabelas_Outros_Triggers, gridColumn_Tabelas_Filtro });
			gridView_Tabelas.GridControl = gridControl_Tabelas;
			gridView_Tabelas.Name = "gridView_Tabelas";
			gridView_Tabelas.OptionsView.ColumnAutoWidth = false;

			gridColumn_Tabelas_Destino.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Destino.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Destino.Caption = "Destino";
			gridColumn_Tabelas_Destino.FieldName = "Destino";
			gridColumn_Tabelas_Destino.Name = "gridColumn_Tabelas_Destino";
			gridColumn_Tabelas_Destino.Visible = true;
			gridColumn_Tabelas_Destino.VisibleIndex = 0;
			gridColumn_Tabelas_Destino.Width = 140;

			gridColumn_Tabelas_Ordem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Ordem.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Ordem.Caption = "Ordem";
			gridColumn_Tabelas_Ordem.FieldName = "Ordem";
			gridColumn_Tabelas_Ordem.Name = "gridColumn_Tabelas_Ordem";
			gridColumn_Tabelas_Ordem.Visible = true;
			gridColumn_Tabelas_Ordem.VisibleIndex = 1;
			gridColumn_Tabelas_Ordem.Width = 50;

			gridColumn_Tabelas_Tabela.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Tabela.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Tabela.Caption = "Tabela";
			gridColumn_Tabelas_Tabela.FieldName = "Tabela";
			gridColumn_Tabelas_Tabela.Name = "gridColumn_Tabelas_Tabela";
			gridColumn_Tabelas_Tabela.Visible = true;
			gridColumn_Tabelas_Tabela.VisibleIndex = 2;
			gridColumn_Tabelas_Tabela.Width = 200;

			gridColumn_Tabelas_Modo_Descricao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Modo_Descricao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Modo_Descricao.Caption = "Modo";
			gridColumn_Tabelas_Modo_Descricao.FieldName = "Modo_Descricao";
			gridColumn_Tabelas_Modo_Descricao.Name = "gridColumn_Tabelas_Modo_Descricao";
			gridColumn_Tabelas_Modo_Descricao.Visible = true;
			gridColumn_Tabelas_Modo_Descricao.VisibleIndex = 3;
			gridColumn_Tabelas_Modo_Descricao.Width = 110;

			gridColumn_Tabelas_Ativa.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Ativa.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Ativa.Caption = "Ligada";
			gridColumn_Tabelas_Ativa.FieldName = "Ativa";
			gridColumn_Tabelas_Ativa.Name = "gridColumn_Tabelas_Ativa";
			gridColumn_Tabelas_Ativa.Visible = true;
			gridColumn_Tabelas_Ativa.VisibleIndex = 4;
			gridColumn_Tabelas_Ativa.Width = 55;

			gridColumn_Tabelas_Exclui.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Exclui.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Exclui.Caption = "Exclui";
			gridColumn_Tabelas_Exclui.FieldName = "Exclui";
			gridColumn_Tabelas_Exclui.Name = "gridColumn_Tabelas_Exclui";
			gridColumn_Tabelas_Exclui.Visible = true;
			gridColumn_Tabelas_Exclui.VisibleIndex = 5;
			gridColumn_Tabelas_Exclui.Width = 55;

			gridColumn_Tabelas_Existe_Destino.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Existe_Destino.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Existe_Destino.Caption = "Existe no destino";
			gridColumn_Tabelas_Existe_Destino.FieldName = "Existe_Destino";
			gridColumn_Tabelas_Existe_Destino.Name = "gridColumn_Tabelas_Existe_Destino";
			gridColumn_Tabelas_Existe_Destino.Visible = true;
			gridColumn_Tabelas_Existe_Destino.VisibleIndex = 6;
			gridColumn_Tabelas_Existe_Destino.Width = 70;

			gridColumn_Tabelas_Trigger_Gravacao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Trigger_Gravacao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Trigger_Gravacao.Caption = "Trigger de gravação";
			gridColumn_Tabelas_Trigger_Gravacao.FieldName = "Trigger_Gravacao";
			gridColumn_Tabelas_Trigger_Gravacao.Name = "gridColumn_Tabelas_Trigger_Gravacao";
			gridColumn_Tabelas_Trigger_Gravacao.Visible = true;
			gridColumn_Tabelas_Trigger_Gravacao.VisibleIndex = 7;

			gridColumn_Tabelas_Trigger_Exclusao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Trigger_Exclusao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Trigger_Exclusao.Caption = "Trigger de exclusão";
			gridColumn_Tabelas_Trigger_Exclusao.FieldName = "Trigger_Exclusao";
			gridColumn_Tabelas_Trigger_Exclusao.Name = "gridColumn_Tabelas_Trigger_Exclusao";
			gridColumn_Tabelas_Trigger_Exclusao.Visible = true;
			gridColumn_Tabelas_Trigger_Exclusao.VisibleIndex = 8;

			gridColumn_Tabelas_Excecoes.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Excecoes.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Excecoes.Caption = "Colunas com regra própria";
			gridColumn_Tabelas_Excecoes.FieldName = "Excecoes";
			gridColumn_Tabelas_Excecoes.Name = "gridColumn_Tabelas_Excecoes";
			gridColumn_Tabelas_Excecoes.Visible = true;
			gridColumn_Tabelas_Excecoes.VisibleIndex = 9;
			gridColumn_Tabelas_Excecoes.Width = 260;

			gridColumn_Tabelas_Colunas_So_Origem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Colunas_So_Origem.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Colunas_So_Origem.Caption = "Colunas só nesta base";
			gridColumn_Tabelas_Colunas_So_Origem.FieldName = "Colunas_So_Origem";
			gridColumn_Tabelas_Colunas_So_Origem.Name = "gridColumn_Tabelas_Colunas_So_Origem";
			gridColumn_Tabelas_Colunas_So_Origem.Visible = true;
			gridColumn_Tabelas_Colunas_So_Origem.VisibleIndex = 10;
			gridColumn_Tabelas_Colunas_So_Origem.Width = 200;

			gridColumn_Tabelas_Colunas_So_Destino.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Colunas_So_Destino.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Colunas_So_Destino.Caption = "Colunas só no destino";
			gridColumn_Tabelas_Colunas_So_Destino.FieldName = "Colunas_So_Destino";
			gridColumn_Tabelas_Colunas_So_Destino.Name = "gridColumn_Tabelas_Colunas_So_Destino";
			gridColumn_Tabelas_Colunas_So_Destino.Visible = true;
			gridColumn_Tabelas_Colunas_So_Destino.VisibleIndex = 11;
			gridColumn_Tabelas_Colunas_So_Destino.Width = 200;

			gridColumn_Tabelas_Outros_Triggers.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Outros_Triggers.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Outros_Triggers.Caption = "Outros triggers na tabela";
			gridColumn_Tabelas_Outros_Triggers.FieldName = "Outros_Triggers";
			gridColumn_Tabelas_Outros_Triggers.Name = "gridColumn_Tabelas_Outros_Triggers";
			gridColumn_Tabelas_Outros_Triggers.Visible = true;
			gridColumn_Tabelas_Outros_Triggers.VisibleIndex = 12;
			gridColumn_Tabelas_Outros_Triggers.Width = 200;

			gridColumn_Tabelas_Filtro.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Tabelas_Filtro.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Tabelas_Filtro.Caption = "Filtro";
			gridColumn_Tabelas_Filtro.FieldName = "Filtro";
			gridColumn_Tabelas_Filtro.Name = "gridColumn_Tabelas_Filtro";
			gridColumn_Tabelas_Filtro.Visible = true;
			gridColumn_Tabelas_Filtro.VisibleIndex = 13;
			gridColumn_Tabelas_Filtro.Width = 200;

			/* gridControl_Problemas */

			gridControl_Problemas.Dock = DockStyle.Fill;
			gridControl_Problemas.Location = new Point(0, 0);
			gridControl_Problemas.MainView = gridView_Problemas;
			gridControl_Problemas.Name = "gridControl_Problemas";
			gridControl_Problemas.Size = new Size(1094, 565);
			gridControl_Problemas.TabIndex = 0;
			gridControl_Problemas.ViewCollection.AddRange(new BaseView[] { gridView_Problemas });

			/* gridView_Problemas */

			gridView_Problemas.Columns.AddRange(new GridColumn[] { gridColumn_Problemas_Nivel, gridColumn_Problemas_Destino,
			                                                       gridColumn_Problemas_Tabela, gridColumn_Problemas_Descricao });
			gridView_Problemas.GridControl = gridControl_Problemas;
			gridView_Problemas.Name = "gridView_Problemas";
			gridView_Problemas.OptionsView.ColumnAutoWidth = false;

			gridColumn_Problemas_Nivel.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Problemas_Nivel.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Problemas_Nivel.Caption = "Nível";
			gridColumn_Problemas_Nivel.FieldName = "Nivel";
			gridColumn_Problemas_Nivel.Name = "gridColumn_Problemas_Nivel";
			gridColumn_Problemas_Nivel.Visible = true;
			gridColumn_Problemas_Nivel.VisibleIndex = 0;
			gridColumn_Problemas_Nivel.Width = 70;

			gridColumn_Problemas_Destino.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Problemas_Destino.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Problemas_Destino.Caption = "Destino";
			gridColumn_Problemas_Destino.FieldName = "Destino";
			gridColumn_Problemas_Destino.Name = "gridColumn_Problemas_Destino";
			gridColumn_Problemas_Destino.Visible = true;
			gridColumn_Problemas_Destino.VisibleIndex = 1;
			gridColumn_Problemas_Destino.Width = 150;

			gridColumn_Problemas_Tabela.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Problemas_Tabela.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Problemas_Tabela.Caption = "Tabela";
			gridColumn_Problemas_Tabela.FieldName = "Tabela";
			gridColumn_Problemas_Tabela.Name = "gridColumn_Problemas_Tabela";
			gridColumn_Problemas_Tabela.Visible = true;
			gridColumn_Problemas_Tabela.VisibleIndex = 2;
			gridColumn_Problemas_Tabela.Width = 180;

			gridColumn_Problemas_Descricao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Problemas_Descricao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Problemas_Descricao.Caption = "Problema";
			gridColumn_Problemas_Descricao.FieldName = "Descricao";
			gridColumn_Problemas_Descricao.Name = "gridColumn_Problemas_Descricao";
			gridColumn_Problemas_Descricao.Visible = true;
			gridColumn_Problemas_Descricao.VisibleIndex = 3;
			gridColumn_Problemas_Descricao.Width = 760;

			/* gridControl_Logins */

			gridControl_Logins.Dock = DockStyle.Fill;
			gridControl_Logins.Location = new Point(0, 0);
			gridControl_Logins.MainView = gridView_Logins;
			gridControl_Logins.Name = "gridControl_Logins";
			gridControl_Logins.Size = new Size(1094, 565);
			gridControl_Logins.TabIndex = 0;
			gridControl_Logins.ViewCollection.AddRange(new BaseView[] { gridView_Logins });

			/* gridView_Logins */

			gridView_Logins.Columns.AddRange(new GridColumn[] { gridColumn_Logins_Destino, gridColumn_Logins_Login,
			                                                    gridColumn_Logins_Acesso });
			gridView_Logins.GridControl = gridControl_Logins;
			gridView_Logins.Name = "gridView_Logins";
			gridView_Logins.OptionsView.ColumnAutoWidth = false;

			gridColumn_Logins_Destino.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Logins_Destino.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Logins_Destino.Caption = "Destino";
			gridColumn_Logins_Destino.FieldName = "Destino";
			gridColumn_Logins_Destino.Name = "gridColumn_Logins_Destino";
			gridColumn_Logins_Destino.Visible = true;
			gridColumn_Logins_Destino.VisibleIndex = 0;
			gridColumn_Logins_Destino.Width = 160;

			gridColumn_Logins_Login.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Logins_Login.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Logins_Login.Caption = "Login";
			gridColumn_Logins_Login.FieldName = "Login";
			gridColumn_Logins_Login.Name = "gridColumn_Logins_Login";
			gridColumn_Logins_Login.Visible = true;
			gridColumn_Logins_Login.VisibleIndex = 1;
			gridColumn_Logins_Login.Width = 260;

			gridColumn_Logins_Acesso.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Logins_Acesso.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Logins_Acesso.Caption = "Acesso ao destino";
			gridColumn_Logins_Acesso.FieldName = "Acesso";
			gridColumn_Logins_Acesso.Name = "gridColumn_Logins_Acesso";
			gridColumn_Logins_Acesso.Visible = true;
			gridColumn_Logins_Acesso.VisibleIndex = 2;
			gridColumn_Logins_Acesso.Width = 260;

			/* gridControl_Origens */

			gridControl_Origens.Dock = DockStyle.Fill;
			gridControl_Origens.Location = new Point(0, 0);
			gridControl_Origens.MainView = gridView_Origens;
			gridControl_Origens.Name = "gridControl_Origens";
			gridControl_Origens.Size = new Size(1094, 565);
			gridControl_Origens.TabIndex = 0;
			gridControl_Origens.ViewCollection.AddRange(new BaseView[] { gridView_Origens });

			/* gridView_Origens */

			gridView_Origens.Columns.AddRange(new GridColumn[] { gridColumn_Origens_Base_Origem, gridColumn_Origens_Tabela,
			                                                     gridColumn_Origens_Situacao, gridColumn_Origens_Modo,
			                                                     gridColumn_Origens_Exclui });
			gridView_Origens.GridControl = gridControl_Origens;
			gridView_Origens.Name = "gridView_Origens";
			gridView_Origens.OptionsView.ColumnAutoWidth = false;

			gridColumn_Origens_Base_Origem.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Origens_Base_Origem.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Origens_Base_Origem.Caption = "Base de origem";
			gridColumn_Origens_Base_Origem.FieldName = "Base_Origem";
			gridColumn_Origens_Base_Origem.Name = "gridColumn_Origens_Base_Origem";
			gridColumn_Origens_Base_Origem.Visible = true;
			gridColumn_Origens_Base_Origem.VisibleIndex = 0;
			gridColumn_Origens_Base_Origem.Width = 200;

			gridColumn_Origens_Tabela.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Origens_Tabela.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Origens_Tabela.Caption = "Tabela";
			gridColumn_Origens_Tabela.FieldName = "Tabela";
			gridColumn_Origens_Tabela.Name = "gridColumn_Origens_Tabela";
			gridColumn_Origens_Tabela.Visible = true;
			gridColumn_Origens_Tabela.VisibleIndex = 1;
			gridColumn_Origens_Tabela.Width = 220;

			gridColumn_Origens_Situacao.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Origens_Situacao.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Origens_Situacao.Caption = "Situação";
			gridColumn_Origens_Situacao.FieldName = "Situacao";
			gridColumn_Origens_Situacao.Name = "gridColumn_Origens_Situacao";
			gridColumn_Origens_Situacao.Visible = true;
			gridColumn_Origens_Situacao.VisibleIndex = 2;
			gridColumn_Origens_Situacao.Width = 180;

			gridColumn_Origens_Modo.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Origens_Modo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Origens_Modo.Caption = "Modo";
			gridColumn_Origens_Modo.FieldName = "Modo";
			gridColumn_Origens_Modo.Name = "gridColumn_Origens_Modo";
			gridColumn_Origens_Modo.Visible = true;
			gridColumn_Origens_Modo.VisibleIndex = 3;
			gridColumn_Origens_Modo.Width = 140;

			gridColumn_Origens_Exclui.AppearanceHeader.Options.UseTextOptions = true;
			gridColumn_Origens_Exclui.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
			gridColumn_Origens_Exclui.Caption = "Exclui";
			gridColumn_Origens_Exclui.FieldName = "Exclui";
			gridColumn_Origens_Exclui.Name = "gridColumn_Origens_Exclui";
			gridColumn_Origens_Exclui.Visible = true;
			gridColumn_Origens_Exclui.VisibleIndex = 4;
			gridColumn_Origens_Exclui.Width = 60;

			/* xtraTabControl_Detalhe */

			xtraTabControl_Detalhe.Dock = DockStyle.Fill;
			xtraTabControl_Detalhe.Location = new Point(0, 150);
			xtraTabControl_Detalhe.Name = "xtraTabControl_Detalhe";
			xtraTabControl_Detalhe.SelectedTabPage = xtraTabPage_Tabelas;
			xtraTabControl_Detalhe.Size = new Size(1096, 480);
			xtraTabControl_Detalhe.TabIndex = 7;
			xtraTabControl_Detalhe.TabPages.AddRange(new XtraTabPage[] { xtraTabPage_Tabelas, xtraTabPage_Problemas,
			                                                             xtraTabPage_Logins, xtraTabPage_Origens });

			/* xtraTabPage_Tabelas */

			xtraTabPage_Tabelas.Controls.Add(gridControl_Tabelas);
			xtraTabPage_Tabelas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Tabelas.ImageOptions.SvgImage");
			xtraTabPage_Tabelas.ImageOptions.SvgImageSize = new Size(20, 20);
			xtraTabPage_Tabelas.Name = "xtraTabPage_Tabelas";
			xtraTabPage_Tabelas.Size = new Size(1094, 448);
			xtraTabPage_Tabelas.Text = "Tabelas";

			/* xtraTabPage_Problemas */

			xtraTabPage_Problemas.Controls.Add(gridControl_Problemas);
			xtraTabPage_Problemas.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Problemas.ImageOptions.SvgImage");
			xtraTabPage_Problemas.ImageOptions.SvgImageSize = new Size(20, 20);
			xtraTabPage_Problemas.Name = "xtraTabPage_Problemas";
			xtraTabPage_Problemas.Size = new Size(1094, 565);
			xtraTabPage_Problemas.Text = "Problemas e Avisos";

			/* xtraTabPage_Logins */

			xtraTabPage_Logins.Controls.Add(gridControl_Logins);
			xtraTabPage_Logins.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Logins.ImageOptions.SvgImage");
			xtraTabPage_Logins.ImageOptions.SvgImageSize = new Size(20, 20);
			xtraTabPage_Logins.Name = "xtraTabPage_Logins";
			xtraTabPage_Logins.Size = new Size(1094, 565);
			xtraTabPage_Logins.Text = "Logins";

			/* xtraTabPage_Origens */

			xtraTabPage_Origens.Controls.Add(gridControl_Origens);
			xtraTabPage_Origens.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("xtraTabPage_Origens.ImageOptions.SvgImage");
			xtraTabPage_Origens.ImageOptions.SvgImageSize = new Size(20, 20);
			xtraTabPage_Origens.Name = "xtraTabPage_Origens";
			xtraTabPage_Origens.Size = new Size(1094, 565);
			xtraTabPage_Origens.Text = "Recebe de Outras Bases";

			/* uscAlreraismo_Situacao */

			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(xtraTabControl_Detalhe);
			Controls.Add(gridControl_Destinos);
			Controls.Add(panelControl_Acoes);
			Name = "uscAlreraismo_Situacao";
			Size = new Size(1096, 630);

			((ISupportInitialize)panelControl_Acoes).EndInit();
			panelControl_Acoes.ResumeLayout(false);
			((ISupportInitialize)gridControl_Destinos).EndInit();
			((ISupportInitialize)gridView_Destinos).EndInit();
			((ISupportInitialize)gridControl_Tabelas).EndInit();
			((ISupportInitialize)gridView_Tabelas).EndInit();
			((ISupportInitialize)gridControl_Problemas).EndInit();
			((ISupportInitialize)gridView_Problemas).EndInit();
			((ISupportInitialize)gridControl_Logins).EndInit();
			((ISupportInitialize)gridView_Logins).EndInit();
			((ISupportInitialize)gridControl_Origens).EndInit();
			((ISupportInitialize)gridView_Origens).EndInit();
			((ISupportInitialize)xtraTabControl_Detalhe).EndInit();
			xtraTabControl_Detalhe.ResumeLayout(false);
			xtraTabPage_Tabelas.ResumeLayout(false);
			xtraTabPage_Problemas.ResumeLayout(false);
			xtraTabPage_Logins.ResumeLayout(false);
			xtraTabPage_Origens.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
