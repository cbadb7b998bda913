/*
 * Lists a SQL Server instance's databases in a grid, lets the user choose a destination folder and
 * whether data files, log files or both move, and runs the move of the checked databases on a
 * BackgroundWorker. Carregar must be called first: it creates the SQLMover from the connection
 * string and fills myItens, the grid's data source, and until then Validar does nothing. Validar
 * copies the ribbon and folder options into the mover, passes the list to the mover's Validar,
 * then repaints the grid and both labels. Mover re-reads the server and checks names, write access
 * and free space before asking for confirmation, then hands the snapshot myExecucao to the worker,
 * which reports each item back to the UI thread. Cancelling only sets a volatile flag that the
 * worker reads through a delegate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.SQL_Editor
{
	[ToolboxItem(false)]
	public partial class uscSQL_Editor_Mover : UserControl
	{
		//Lista que alimenta o grid
		private List<SQLMover_Item> myItens = new List<SQLMover_Item>();

		//Lista das bases marcadas no grid no momento em que foi pedido para mover
		private List<SQLMover_Item> myExecucao = new List<SQLMover_Item>();

		//Quem move as bases
		private SQLMover myMover;

		//Trabalho em segundo plano
		private BackgroundWorker myWorker = new BackgroundWorker() { WorkerReportsProgress = true };

		//Pedido de cancelar, lido pelo segundo plano
		private volatile bool myCancelar;

		/// <summary>
		/// Exposes the worker's IsBusy, so callers can tell whether a move is still running.
		/// </summary>
		public bool CALTARIX_IsBusy
		{
			get { return myWorker.IsBusy; }
		}

		public uscSQL_Editor_Mover()
		{
			InitializeComponent();
			// This runs before the handlers below are attached, so binding the grid to myItens
			// raises none of them.
			Inicializar_Componentes();

			barButtonItem_Atualizar.ItemClick += (s, e) => Atualizar();
			barButtonItem_Pasta.ItemClick += (s, e) => Escolher_Pasta();
			barButtonItem_Mover.ItemClick += (s, e) => Mover();
			barButtonItem_Cancelar.ItemClick += (s, e) => Cancelar();
			// Every option change runs Validar again. The folder text only does so on Validated,
			// when the field loses focus, not on each keystroke.
			barCheckItem_Mover_Dados.CheckedChanged += (s, e) => Validar();
			barCheckItem_Mover_Log.CheckedChanged += (s, e) => Validar();
			textEdit_Pasta_Destino.Validated += (s, e) => Validar();

			gridView_Bases.DoubleClick += (s, e) =>
			{
				// The focused row may not hold an SQLMover_Item, for example after a double-click
				// on empty space, hence the null check.
				SQLMover_Item item = gridView_Bases.GetRow(gridView_Bases.FocusedRowHandle) as SQLMover_Item;
				if (item != null)
				{
					Exibir_Detalhe(item);
				}
			};

			this.gridView_Bases.MasterRowExpanded += (s, e) =>
			{
				// The detail view exists only once the master row is expanded, so its columns are
				// best-fitted at that moment.
				GridView view = this.gridView_Bases.GetVisibleDetailView(e.RowHandle) as GridView;

				if (view != null)
				{
					view.BestFitColumns();
				}
			};

			// The checks run in order and each match returns, so a cell gets at most one color;
			// Resultado values not listed below keep the default appearance.
			gridView_Bases.RowCellStyle += (s, e) =>
			{
				SQLMover_Item item = gridView_Bases.GetRow(e.RowHandle) as SQLMover_Item;

				if (item == null)
				{
					return;
				}

				if (e.Column.FieldName == "Situacao" && item.Situacao == "Em uso")
				{
					e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
					return;
				}

				if (e.Column.FieldName == "Ultima_Gravacao_Descricao" && item.Gravacao_Recente)
				{
					e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
					return;
				}

				if (e.Column.FieldName == "Resultado" && item.Resultado == "Concluída")
				{
					e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Success;
					return;
				}

				if (e.Column.FieldName == "Resultado")
				{
					if (item.Resultado == "Erro" || item.Resultado == "Concluída com aviso" || item.Resultado == "Cancelada" || item.Resultado == "Não executada")
					{
						e.Appearance.BackColor = DevExpress.LookAndFeel.DXSkinColors.FillColors.Warning;
					}
				}
			};

			myWorker.DoWork += (s, e) =>
			{
				// Runs on the worker thread. The cancel flag is passed as a lambda so the mover
				// reads its current value on every check. Each reported item goes through
				// ReportProgress, which raises ProgressChanged on the UI thread. The percentage is
				// always 0 and the item itself is not read there.
				myMover.Executar_Fila(myExecucao, () => myCancelar, item => myWorker.ReportProgress(0, item));
			};

			myWorker.ProgressChanged += (s, e) =>
			{
				// The whole grid is repainted from the shared items instead of a single row.
				Atualizar_Execucao();
			};

			myWorker.RunWorkerCompleted += MyWorker_RunWorkerCompleted;
		}

		private void Inicializar_Componentes()
		{
			// Read-only grid whose checkbox selection column is what Mover reads to learn which
			// bases are marked.
			ExtGridView.GridView_Atributos grid = new ExtGridView.GridView_Atributos
			{
				Editavel = DevExpress.Utils.DefaultBoolean.False,
				Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
				Quebrar_Linha_Row = false,
				Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
				Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
				Exibir_Checkbox_Selecao = true,
				Exibir_Foco_Na_Selecao = true,
				Exibir_Painel_Busca = false
			};

			ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Bases, grid);

			// myItens is never reassigned in this control. Reloads go through
			// Carregar_Servidor(myItens) and RefreshDataSource, so replacing the list would leave
			// the grid bound to the old one.
			this.gridControl_Bases.DataSource = myItens;
		}

		//Primeira carga
		public Exception Carregar(string sString_Conexao)
		{
			// Each call replaces the mover. A load error is returned to the caller instead of
			// being shown, and the header, validation and column fit are then skipped.
			myMover = new SQLMover(sString_Conexao);

			Exception erro = myMover.Carregar_Servidor(myItens);

			if (erro != null)
			{
				return erro;
			}

			Atualizar_Cabecalho();
			Validar();
			gridView_Bases.BestFitColumns();

			return null;
		}

		//Se a maquina não for a do servidor o caminho aparece visto de outra maquina. Mover dali para cá não tem como dar certo
		public string CALTARIX_Motivo_Bloqueio
		{
			get
			{
				// An empty string means no block. The message is built only after Carregar has
				// created the mover and it reports a non-local instance.
				if (myMover != null && !myMover.Instancia_Local)
				{
					return $"Mover Bases só funciona com a instância desta máquina. O servidor conectado roda em {myMover.Maquina_Servidor}.\n\nAbra o CALTARIXTools na máquina do SQL Server.";
				}

				return string.Empty;
			}
		}

		//Servidor, usuario de serviço e aviso de privilegio insuficiente fora de qualquer caixa de dialogo
		private void Atualizar_Cabecalho()
		{
			StringBuilder texto = new StringBuilder($"Servidor: {myMover.Servidor}");
			// Conta_Servico is read with Length, so it must be a non-null string; when it is empty
			// the fallback text is shown.
			texto.Append(myMover.Conta_Servico.Length > 0 ? $"  |  Serviço roda como {myMover.Conta_Servico}" : "  |  Conta do serviço não identificada");

			if (!myMover.Executando_Como_Administrador)
			{
				texto.Append("  |  CALTARIXTools sem privilégio de administrador");
			}

			labelControl_Servidor.Text = texto.ToString();
		}

		private void Atualizar()
		{
			try
			{
				// Trabalho_Descansar runs in finally on every path. The explicit call before the
				// error dialog ends the busy state before that dialog opens.
				this.CALTARIX_Trabalho_Iniciar();

				Exception erro = myMover.Carregar_Servidor(myItens);

				if (erro != null)
				{
					this.CALTARIX_Trabalho_Descansar();
					GlobalUtil.Erros.Processar_Erro(erro);
					return;
				}

				Atualizar_Cabecalho();
				// The selection is cleared because the rows were just reloaded and the previous
				// marks may point to other bases.
				gridView_Bases.ClearSelection();
				Validar();
			}
			finally
			{
				this.CALTARIX_Trabalho_Descansar();
			}
		}

		private void Escolher_Pasta()
		{
			xtraFolderBrowserDialog_Destino.DialogStyle = DevExpress.Utils.CommonDialogs.FolderBrowserDialogStyle.Wide;
			xtraFolderBrowserDialog_Destino.Title = "Pasta de destino dos arquivos";
			// The dialog opens on the typed folder only if it exists; otherwise it gets an empty
			// path.
			xtraFolderBrowserDialog_Destino.SelectedPath = Directory.Exists(textEdit_Pasta_Destino.Text.Trim()) ? textEdit_Pasta_Destino.Text.Trim() : string.Empty;

			if (xtraFolderBrowserDialog_Destino.ShowDialog() != DialogResult.OK)
			{
				return;
			}

			textEdit_Pasta_Destino.Text = xtraFolderBrowserDialog_Destino.SelectedPath;
			Validar();
		}

		private void Validar()
		{
			// Does nothing before Carregar and while a move runs, so the mover's options cannot
			// change mid-run. RunWorkerCompleted can still call it because IsBusy is already false
			// when that event is raised.
			if (this.myMover == null || this.myWorker.IsBusy)
			{
				return;
			}

			myMover.Pasta_Destino = textEdit_Pasta_Destino.Text.Trim();
			myMover.Mover_Dados = barCheckItem_Mover_Dados.Checked;
			myMover.Mover_Log = barCheckItem_Mover_Log.Checked;

			myMover.Validar(myItens);

			gridControl_Bases.RefreshDataSource();
			Atualizar_Espaco();
			Atualizar_Resumo();
		}

		//Livre do disco da pasta e sobre o disco inteiro, para conferir sem tirar o olho do programa
		private void Atualizar_Espaco()
		{
			labelControl_Espaco.Text = string.Empty;

			string sPasta = textEdit_Pasta_Destino.Text.Trim();

			if (sPasta.Length == 0)
			{
				labelControl_Espaco.Text = "Escolha a pasta de destino.";
				return;
			}

			try
			{
				// GetFullPath resolves the typed text, and GetPathRoot reduces it to its root, for
				// example "D:\" from "D:\SQL\Dados". The folder itself need not exist. Invalid
				// paths throw here and fall into the catch.
				DriveInfo disco = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(sPasta)));
				labelControl_Espaco.Text = $"Livre no disco {disco.Name}: {SQLMover.Formatar_Tamanho(disco.AvailableFreeSpace)} de {SQLMover.Formatar_Tamanho(disco.TotalSize)}{(Directory.Exists(sPasta) ? string.Empty : "  |  A pasta ainda não existe")}";
			}
			catch (Exception erro)
			{
				labelControl_Espaco.Text = $"Não foi possível ler o disco de destino. {erro.Message}";
			}
		}

		private void Atualizar_Resumo()
		{
			if (myWorker.IsBusy)
			{
				// An item counts as finished once its Resultado is neither "Aguardando" nor starts
				// with "Movendo". Example: of 5 items, 2 "Concluída", 1 "Movendo…" and 2
				// "Aguardando" give "Terminadas: 2 de 5".
				int iTerminadas = myExecucao.Count(i => i.Resultado != "Aguardando" && !i.Resultado.StartsWith("Movendo"));

				labelControl_Resumo.Text = myCancelar
					? $"Cancelando. A base em andamento volta aos arquivos originais.  |  Terminadas: {iTerminadas} de {myExecucao.Count}"
					: $"Movendo  |  Terminadas: {iTerminadas} de {myExecucao.Count}";
				return;
			}

			// When idle, the summary counts the whole list by Situacao instead of the execution
			// snapshot.
			int iPode = myItens.Count(i => i.Situacao == "Pode mover");
			int iUso = myItens.Count(i => i.Situacao == "Em uso");

			labelControl_Resumo.Text = $"Bases: {myItens.Count}  |  Podem mover: {iPode}  |  Em uso: {iUso}";
		}

		//Caixa de mensagem para textos longos
		private void Exibir_Aviso_Longo(string sMensagem, MessageBoxIcon Icone = MessageBoxIcon.Warning)
		{
			using CALTARIXFormularios.CALTARIXFormularios frm = new CALTARIXFormularios.CALTARIXFormularios();
			frm.CALTARIX_Exibir_Mensagem_Longa(string.Empty, sMensagem, MessageBoxButtons.OK, Icone);
		}

		private bool Perguntar_Longo(string sMensagem)
		{
			using CALTARIXFormularios.CALTARIXFormularios frm = new CALTARIXFormularios.CALTARIXFormularios();
			// Returns true only when the user answers Yes.
			return frm.CALTARIX_Exibir_Mensagem_Longa(string.Empty, sMensagem, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
		}

		private void Exibir_Detalhe(SQLMover_Item item)
		{
			StringBuilder sb = new StringBuilder();

			sb.AppendLine($"Base: {item.Base}");
			sb.AppendLine($"Situação: {item.Situacao}");

			// Resultado, Duracao, Mensagem and Mensagem_Execucao are read with Length, so each
			// must be a non-null string. Empty ones leave their section out.
			if (item.Resultado.Length > 0)
			{
				sb.AppendLine($"Resultado: {item.Resultado}{(item.Duracao.Length > 0 ? $" em {item.Duracao}" : string.Empty)}");
			}

			sb.AppendLine();
			sb.AppendLine("Arquivos:");

			foreach (SQLMover_Arquivo arquivo in item.Arquivos)
			{
				sb.AppendLine($"  {arquivo.Caminho} ({SQLMover.Formatar_Tamanho(arquivo.Bytes)})");
			}

			if (item.Mensagem.Length > 0)
			{
				sb.AppendLine();
				sb.AppendLine("Mensagem:");
				sb.AppendLine(item.Mensagem);
			}

			if (item.Mensagem_Execucao.Length > 0)
			{
				sb.AppendLine();
				sb.AppendLine("Detalhe da Execução:");
				sb.AppendLine(item.Mensagem_Execucao);
			}

			Exibir_Aviso_Longo(sb.ToString(), MessageBoxIcon.Information);
		}

		private void Mover()
		{
			// Blocks a second run while one is in progress.
			if (this.myWorker.IsBusy)
			{
				return;
			}

			if (!barCheckItem_Mover_Dados.Checked && !barCheckItem_Mover_Log.Checked)
			{
				GlobalUtil.Mensagem.Exibir_Aviso("Marque Mover Dados, Mover Log ou os dois.", this);
				return;
			}

			string sDestino = textEdit_Pasta_Destino.Text.Trim();

			// IsPathRooted rejects relative text such as "SQL\Dados".
			if (sDestino.Length == 0 || !Path.IsPathRooted(sDestino))
			{
				GlobalUtil.Mensagem.Exibir_Aviso("Escolha a pasta de destino, com o caminho completo (por exemplo D:\\SQL\\Dados).", this);
				return;
			}

			if (!Directory.Exists(sDestino))
			{
				if (GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao($"A pasta {sDestino} não existe. Criar agora?", this) == GlobalUtil.Mensagem.WindowsDialogResult.No)
				{
					return;
				}

				try
				{
					Directory.CreateDirectory(sDestino);
				}
				catch (Exception erro)
				{
					Exibir_Aviso_Longo($"Não foi possível criar a pasta {sDestino}. {erro.Message}");
					return;
				}
			}

			// Only names are kept, because the reload below refreshes the rows. Names are matched
			// case-insensitively both in Remarcar and in myMarcadas.
			List<string> listMarcadas = gridView_Bases.CALTARIX_Pegar_RowHandles(true).Select(h => gridView_Bases.GetRow(h) as SQLMover_Item).Where(i => i != null).Select(i => i.Base).ToList();

			if (listMarcadas.Count == 0)
			{
				GlobalUtil.Mensagem.Exibir_Aviso("Marque na primeira coluna as bases que vão mudar de pasta.", this);
				return;
			}

			// Relê o servidor antes de confirmar. A situação mostrada na tela vale do momento em que o botão Atualizar Bases foi apertado, e uma base já pode ter voltado desde então
			// Nesse caso a previsão de espaco seria conferida contra uma base que nao pode mais ser movida
			try
			{
				this.CALTARIX_Trabalho_Iniciar();

				Exception erro = myMover.Carregar_Servidor(myItens);

				if (erro != null)
				{
					this.CALTARIX_Trabalho_Descansar();
					GlobalUtil.Erros.Processar_Erro(erro);
					return;
				}

				Validar();
			}
			finally
			{
				this.CALTARIX_Trabalho_Descansar();
			}

			// Restores the user's marks on the reloaded rows.
			Remarcar(listMarcadas);

			// A marked base that no longer appears after the reload drops out of this list without
			// any notice.
			List<SQLMover_Item> myMarcadas = myItens.Where(i => listMarcadas.Contains(i.Base, StringComparer.OrdinalIgnoreCase)).ToList();

			List<SQLMover_Item> listPode = myMarcadas.Where(i => i.Situacao == "Pode mover").ToList();
			// Except compares the items themselves. Both lists come from myItens, so the marked
			// items not in listPode remain.
			List<SQLMover_Item> listNao = myMarcadas.Except(listPode).ToList();

			if (listPode.Count == 0)
			{
				GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma das bases marcadas pode ser movida agora. O motivo de cada uma está na coluna Mensagem.", this);
				return;
			}

			// Dois arquivos com o mesmo nome de bases diferentes iriam para o mesmo lugar e um apagaria o outro. Nao move nenhum
			List<string> listConflito = listPode.SelectMany(i => i.Arquivos.Where(a => myMover.Deve_Mover(a)).Select(a => Path.GetFileName(a.Caminho))).GroupBy(n => n, StringComparer.OrdinalIgnoreCase).Where(g => g.Count() > 1).Select(g => g.Key).ToList();

			// Only files that Deve_Mover accepts are compared, by file name alone and
			// case-insensitively. Example: two bases that both move "X.mdf" give the conflict
			// "X.mdf", and nothing is moved.
			if (listConflito.Count > 0)
			{
				Exibir_Aviso_Longo($"Mais de uma base marcada tem arquivo com o mesmo nome e eles iriam para o mesmo lugar: {string.Join(", ", listConflito)}.\n\nMova essas bases em pastas diferentes.");
				return;
			}

			// Teste de gravacao em vez de confiar so em Directory.Exists
			try
			{
				// The Guid in "N" format makes the name unique, so no existing file is
				// overwritten. The file is deleted as soon as it is written.
				string sTeste = Path.Combine(sDestino, $"cpdtools_teste_{Guid.NewGuid():N}.tmp");
				File.WriteAllText(sTeste, "teste");
				File.Delete(sTeste);
			}
			catch (Exception erro)
			{
				Exibir_Aviso_Longo($"O CALTARIXTools não consegue gravar em {sDestino}. Escolha outra pasta ou abra o CALTARIXTools como administrador.\n\n{erro.Message}");
				return;
			}

			long lTotal = listPode.Sum(i => i.Bytes_A_Mover);

			try
			{
				DriveInfo disco = new DriveInfo(Path.GetPathRoot(Path.GetFullPath(sDestino)));

				// 1073741824 bytes is 1 GiB of margin. Example: 50 GiB to move against 50.5 GiB
				// free is refused, because 51 GiB would be needed.
				if (disco.AvailableFreeSpace < lTotal + 1073741824L)
				{
					Exibir_Aviso_Longo($"Falta espaço no disco {disco.Name}. As bases marcadas somam {SQLMover.Formatar_Tamanho(lTotal)}, e o disco tem {SQLMover.Formatar_Tamanho(disco.AvailableFreeSpace)} livres. É exigida uma folga de {SQLMover.Formatar_Tamanho(1073741824L)}.\n\nDesmarque algumas bases.");
					return;
				}
			}
			catch (Exception erro)
			{
				Exibir_Aviso_Longo($"Não foi possível conferir o espaço livre no destino. {erro.Message}");
				return;
			}

			// Both boxes unchecked cannot reach this line, because the check at the top of Mover
			// returns first.
			string sAvisoLog = barCheckItem_Mover_Dados.Checked && barCheckItem_Mover_Log.Checked ? "dados e log" : (barCheckItem_Mover_Dados.Checked ? "só os arquivos de dados (o log fica onde está)" : "só os arquivos de log (os dados ficam onde estão)");

			StringBuilder msg = new StringBuilder();
			msg.AppendLine($"Mover {listPode.Count} bases ({SQLMover.Formatar_Tamanho(lTotal)}) para {sDestino}, {sAvisoLog}:");

			// At most 15 names are listed; the rest are summed up in one line.
			foreach (SQLMover_Item item in listPode.Take(15))
			{
				msg.AppendLine($"  - {item.Base} ({SQLMover.Formatar_Tamanho(item.Bytes_A_Mover)})");
			}

			if (listPode.Count > 15)
			{
				msg.AppendLine($"  e mais {listPode.Count - 15}");
			}

			// Aviso das bases com gravação recente
			List<SQLMover_Item> listRecente = listPode.Where(i => i.Gravacao_Recente).ToList();

			if (listRecente.Count > 0)
			{
				msg.AppendLine();
				// The count covers every recent base, but only the first 10 names are listed.
				msg.AppendLine($"Atenção: {listRecente.Count} delas receberam gravação nas últimas 24 horas e podem estar em uso: {string.Join(", ", listRecente.Select(i => i.Base).Take(10))}");
			}

			if (listNao.Count > 0)
			{
				msg.AppendLine();
				msg.AppendLine($"{listNao.Count} bases marcadas ficam de fora (em uso, já no destino ou sem condição). O motivo está na coluna Mensagem.");
			}

			msg.AppendLine();
			msg.AppendLine("Cada base fica fora do ar enquanto os arquivos são copiados. Os originais só são apagados depois que a base volta ao ar na pasta nova.");
			msg.AppendLine();
			msg.Append("Continuar?");

			if (!Perguntar_Longo(msg.ToString()))
			{
				return;
			}

			// myExecucao is replaced only here, before the start. The cancel flag is reset for the
			// new run, and the buttons are locked before the worker begins.
			myExecucao = listPode;
			myCancelar = false;
			Bloquear_Tela(true);
			myWorker.RunWorkerAsync();
		}

		//Marca as bases que estavam marcadas
		private void Remarcar(List<string> listBases)
		{
			// Every row whose base name matches case-insensitively is selected again. Names not
			// found select nothing.
			gridView_Bases.ClearSelection();

			for (int i = 0; i < gridView_Bases.RowCount; i++)
			{
				SQLMover_Item item = gridView_Bases.GetRow(i) as SQLMover_Item;

				if (item != null && listBases.Contains(item.Base, StringComparer.OrdinalIgnoreCase))
				{
					gridView_Bases.SelectRow(i);
				}
			}
		}

		private void Cancelar()
		{
			if (!myWorker.IsBusy)
			{
				return;
			}

			// Only sets the flag, which the worker reads through its delegate. Disabling the
			// button prevents a repeated request, and the summary switches to the "Cancelando"
			// text.
			myCancelar = true;
			barButtonItem_Cancelar.Enabled = false;
			Atualizar_Resumo();
		}

		private void MyWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// The buttons are released first, so they are usable again on every path below,
			// including the error path.
			this.Bloquear_Tela(false);

			// If the worker threw, the grid is repainted to show the results reached so far and
			// the error is reported, with no reload.
			if (e.Error != null)
			{
				Atualizar_Execucao();
				GlobalUtil.Erros.Processar_Erro(e.Error);
				return;
			}

			// The counts are taken from myExecucao before the reload below.
			int iConcluidas = myExecucao.Count(i => i.Resultado == "Concluída");
			int iAviso = myExecucao.Count(i => i.Resultado == "Concluída com aviso");
			int iErro = myExecucao.Count(i => i.Resultado == "Erro");
			int iNao = myExecucao.Count(i => i.Resultado == "Cancelada" || i.Resultado == "Não executada");

			// Only bases that finished, with or without a warning, count toward the moved size.
			long lMovido = myExecucao.Where(i => i.Resultado == "Concluída" || i.Resultado == "Concluída com aviso").Sum(i => i.Bytes_A_Mover);

			// A reload error is not reported here; it is appended to the end of the summary.
			Exception erro = myMover.Carregar_Servidor(myItens);

			gridView_Bases.ClearSelection();
			Validar();

			StringBuilder msg = new StringBuilder();
			msg.AppendLine($"Movimentação terminada em {myMover.Servidor}.");
			msg.AppendLine();

			msg.AppendLine($"Concluídas: {iConcluidas} ({SQLMover.Formatar_Tamanho(lMovido)})");

			if (iAviso > 0)
			{
				msg.AppendLine($"Concluídas com aviso: {iAviso}");
			}

			if (iErro > 0)
			{
				msg.AppendLine($"Com erro: {iErro}");
			}

			if (iNao > 0)
			{
				msg.AppendLine($"Canceladas ou não executadas: {iNao}");
			}

			if (iAviso + iErro > 0)
			{
				msg.AppendLine();
				msg.Append("O motivo de cada aviso ou erro está na coluna Detalhe da Execução.");
			}

			if (erro != null)
			{
				msg.AppendLine();
				msg.Append($"Não foi possível reler as bases do servidor. {erro.Message}");
			}

			// The icon is a warning only when some base has a warning or an error. Cancellations
			// alone keep the information icon.
			Exibir_Aviso_Longo(msg.ToString(), (iAviso + iErro) > 0 ? MessageBoxIcon.Warning : MessageBoxIcon.Information);
		}

		//Atualiza o grid sem reler o servidor
		private void Atualizar_Execucao()
		{
			// Repaints the values the worker changed on the shared items.
			gridControl_Bases.RefreshDataSource();
			Atualizar_Resumo();
		}

		//Enquanto move, tudo continua acessivel. So os botoes que conflitam com a execucao ficam apagados
		private void Bloquear_Tela(bool bExecutando)
		{
			barButtonItem_Atualizar.Enabled = !bExecutando;
			barButtonItem_Pasta.Enabled = !bExecutando;
			barCheckItem_Mover_Dados.Enabled = !bExecutando;
			barCheckItem_Mover_Log.Enabled = !bExecutando;
			barButtonItem_Mover.Enabled = !bExecutando;
			// Cancelar is the only button enabled while a move runs, which is the reverse of all
			// the others.
			barButtonItem_Cancelar.Enabled = bExecutando;
			textEdit_Pasta_Destino.Enabled = !bExecutando;

			Atualizar_Resumo();
		}
	}
}
