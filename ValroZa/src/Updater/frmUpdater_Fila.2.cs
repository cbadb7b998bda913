/*
 * Runs a list of databases through two stages, one base at a time: a read-only check, then an
 * update, all on the UI thread. The grid is bound to a BindingList of rows. Conferir connects to
 * each pending row without writing, builds a plan and fills in version, environment and pending
 * counts. Executar splits the rows by Motivo_Fora and asks for one confirmation. It then calls
 * Executar_Base for each row, which connects for writing and calls Aplicar. The fields
 * myLinha_Atual, myExecutando and myParar are shared by the log handler, the button rules, the
 * grid editor and the closing guard, so every run must go through Iniciar_Execucao before it
 * starts and Encerrar_Execucao in a finally.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Diagnostics;

using BriveVan.Global;

using ValroZa.Sessao;

namespace ValroZa.Updater
{
    /// <summary>
    /// Window for the queue of bases; every user action arrives through the delegates wired in the
    /// constructor.
    /// </summary>
    public class frmUpdater_Fila : DevExpress.XtraEditors.XtraForm
    {
        // ===================================================== Atributos

        private readonly clsUpdater myUpdater = new clsUpdater();
        /// <summary>
        /// Data source of the grid: because it is a BindingList, adding or removing a row shows at
        /// once, while property changes need Atualizar_Grade; runs iterate over ToList snapshots,
        /// not over this list.
        /// </summary>
        private readonly System.ComponentModel.BindingList<clsUpdater_Fila_Linha> myLinhas = new System.ComponentModel.BindingList<clsUpdater_Fila_Linha>();

        /// <summary>
        /// Non-null only while one base is being checked or run; the log handler uses it to send
        /// messages into that row's log, and each loop resets it to null in a finally so later
        /// messages reach only the panel.
        /// </summary>
        private clsUpdater_Fila_Linha myLinha_Atual = null;
        /// <summary>
        /// True between Iniciar_Execucao and Encerrar_Execucao; it disables the buttons, refuses
        /// grid editing and cancels closing the form.
        /// </summary>
        private bool myExecutando = false;
        /// <summary>
        /// Procedures file for the queue: null disables "Só Procedures" and makes a complete run
        /// skip procedures; it is cleared again when the user accepts the deletion offer after a
        /// run.
        /// </summary>
        private clsUpdater_Arquivo_Procedures myArquivo = null;
        /// <summary>
        /// Set by the stop button and read by Executar only before each base starts, so the running
        /// base finishes and the rest are skipped; both Iniciar_Execucao and Encerrar_Execucao
        /// reset it.
        /// </summary>
        private bool myParar = false;


        // ===================================================== Construtores

        public frmUpdater_Fila()
            : this(null, false)
        {
        }

        // Construtor completo
        public frmUpdater_Fila(List<clsDatabase> listBases, bool bConferir_Ao_Abrir)
        {
            // Inicializar o form
            InitializeComponent();
            // E os componentes

            Inicializar_Componentes(listBases);

            // Escolhida a opção automática, monta e confere a lista na abertura: ninguém precisa decorar um botão a mais

            if (bConferir_Ao_Abrir)
            {
                // Hooked to Shown rather than called here, so the check runs once the window and
                // its log panel are visible; calling it in the constructor would block before the
                // form appears.
                this.Shown += delegate { Conferir(myLinhas.ToList()); };
            }

            // Eventos do clsUpdater: com uma base em andamento, a mensagem vai para o log dela e para o painel com o nome da base

            myUpdater.CALTARIX_Log += delegate (object s, clsUpdater_Log_EventArgs e)
            {
                // With no base in progress the event goes to the panel unchanged.
                if (myLinha_Atual == null)
                {
                    uscUpdater_Log1.Registrar(e);
                }
                else
                {
                    // Each row log line is the local time as day/month/year hour:minute:second,
                    // then the log type in upper case in brackets, then the message.
                    myLinha_Atual.Log.AppendLine(string.Format("{0:dd/MM/yyyy HH:mm:ss} [{1}] {2}", DateTime.Now, e.Tipo.ToString().ToUpper(), e.Mensagem));

                    // Only the first error becomes the row's Problema; later ones stay in its log,
                    // and Marcar_Problema keeps this specific text instead of its generic default.
                    if (e.Tipo == eUpdater_Log_Tipo.Erro && string.IsNullOrEmpty(myLinha_Atual.Problema))
                        myLinha_Atual.Problema = e.Mensagem;

                    // The panel copy gets a "[Nome] " prefix so messages from different bases can
                    // be told apart; type and Substituir_Ultimo pass through as they are.
                    uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs("[" + myLinha_Atual.Nome + "] " + e.Mensagem, e.Tipo, e.Substituir_Ultimo));
                }
            };

            // Botões da Fila

            barButtonItem_Adicionar.ItemClick += delegate
            {
                this.Adicionar();
            };

            barButtonItem_Remover.ItemClick += delegate
            {
                this.Remover();
            };

            barButtonItem_Conferir.ItemClick += delegate
            {
                // Checks the whole list; Conferir itself skips rows already marked Concluida.
                this.Conferir(myLinhas.ToList());
            };

            barButtonItem_Atualizar.ItemClick += delegate
            {
                this.Executar(eUpdater_Operacao.Completa);
            };

            barButtonItem_Menus.ItemClick += delegate
            {
                this.Executar(eUpdater_Operacao.So_Menus);
            };

            barButtonItem_Procedures.ItemClick += delegate
            {
                // The button is only enabled with a file chosen, and Executar also returns early
                // if there is none.
                this.Executar(eUpdater_Operacao.So_Procedures);
            };

            barButtonItem_Arquivo.ItemClick += delegate
            {
                // Escolher returns null when nothing is picked, and then the current file stays in
                // place.
                clsUpdater_Arquivo_Procedures objArquivo = clsUpdater_Arquivo_Procedures.Escolher(this);

                if (objArquivo != null)
                    this.Definir_Arquivo(objArquivo);
            };

            barButtonItem_Parar.ItemClick += delegate
            {
                // Only a flag: nothing is interrupted, and the loop in Executar sees it before
                // starting the next base, which it can do because Atualizar_Grade pumps messages
                // between bases.
                myParar = true;
                // Disabled at once so the button matches Gerenciar_Botoes, which allows it only
                // while running and before a stop was asked.
                barButtonItem_Parar.Enabled = false;

                uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs("Pedido para parar: a fila para depois da base atual", eUpdater_Log_Tipo.Aviso, false));
            };

            // Só a coluna "É Produção?" aceita edição, e só em linha já conferida que pede essa resposta
            gridView_Fila.ShowingEditor += delegate (object s, CancelEventArgs e)
            {
                clsUpdater_Fila_Linha objLinha_Foco = gridView_Fila.GetFocusedRow() as clsUpdater_Fila_Linha;

                // Editing is refused while a run is active, in any column other than "É
                // Produção?", with no focused row, when the row does not accept the answer, or
                // while the row is still unchecked.
                e.Cancel = myExecutando || (gridView_Fila.FocusedColumn != gridColumn_Producao) || objLinha_Foco == null || !objLinha_Foco.Producao_Respondivel || (objLinha_Foco.Situacao_Tipo == eUpdater_Fila_Situacao.Nao_Conferida);
            };

            // Duplo clique na linha mostra o log da execução dela

            gridView_Fila.DoubleClick += delegate
            {
                // DoubleClick carries no position, so the hit is computed from the current mouse
                // position converted to grid coordinates.
                GridHitInfo objHit = gridView_Fila.CalcHitInfo(gridControl_Fila.PointToClient(Control.MousePosition));

                // Clicks outside data cells and on the production column are ignored, so a
                // double-click there opens the combo and not the log.
                if (!objHit.InRowCell || (objHit.Column == gridColumn_Producao))
                    return;

                clsUpdater_Fila_Linha objLinha = gridView_Fila.GetRow(objHit.RowHandle) as clsUpdater_Fila_Linha;

                // A row never checked or run has an empty log, and then nothing opens.
                if (objLinha == null || objLinha.Log.Length == 0)
                    return;

                // The log viewer is modal and is disposed when the using block ends.
                using (frmUpdater_Script objLog = new frmUpdater_Script())
                {
                    objLog.Carregar_Texto("Log da base " + objLinha.Nome, objLinha.Log.ToString());
                    objLog.ShowDialog(this);
                }
            };

            // Com a fila rodando, a janela não fecha

            this.FormClosing += delegate (object s, FormClosingEventArgs e)
            {
                // The loops pump messages through Application.DoEvents, so a close request can
                // arrive mid-run; it is cancelled until Encerrar_Execucao clears the flag.
                if (myExecutando)
                {
                    e.Cancel = true;
                    Util.Mensagem.Exibir_Aviso("A fila está rodando.\n\nUse \"Parar depois desta base\" e espere a base atual terminar.", this);
                }
            };

        }

        // ===================================================== Métodos

        // Inicializar os componentes
        private void Inicializar_Componentes(List<clsDatabase> listBases)
        {

            // UI bonita no grid

            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,

                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,

                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            // Applies the attribute set above to the view before the editable field and selection
            // options that follow.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Fila, objAtributos);

            // Só o "É Produção?" é editável

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Fila, "Producao_Declarada");

            // Seleção múltipla para o CTRL/SHIFT + clique no "Remover da Fila"

            gridView_Fila.OptionsSelection.MultiSelect = true;
            // Whole-row multi-select is what GetSelectedRows in Remover reads when several rows
            // are marked with Ctrl or Shift.
            gridView_Fila.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            // As bases recebidas já entram na fila

            if (listBases != null)
            {
                // Each base passed in becomes a new, unchecked row; with a null list the queue
                // starts empty.
                foreach (clsDatabase objBase in listBases)
                    myLinhas.Add(new clsUpdater_Fila_Linha(objBase));
            }

            // Bound after the initial rows are added, so the grid shows them on first paint.
            gridControl_Fila.DataSource = myLinhas;

            // Sets the idle state: no run and no file yet, so "Só Procedures" and "Parar" start
            // disabled.
            Gerenciar_Botoes();
        }

        // Habilitar ou não os botões

        private void Gerenciar_Botoes()
        {
            // Every button that changes or starts the queue follows myExecutando. "Só Procedures"
            // also needs a file, and "Parar" works the other way round: on only while running and
            // before a stop was asked.
            barButtonItem_Adicionar.Enabled = !myExecutando;
            barButtonItem_Remover.Enabled = !myExecutando;
            barButtonItem_Conferir.Enabled = !myExecutando;
            barButtonItem_Atualizar.Enabled = !myExecutando;
            barButtonItem_Menus.Enabled = !myExecutando;
            barButtonItem_Arquivo.Enabled = !myExecutando;
            barButtonItem_Procedures.Enabled = !myExecutando && (myArquivo != null);

            barButtonItem_Parar.Enabled = myExecutando && !myParar;
        }

        // Escolher o arquivo de procedures que vale na fila

        private void Definir_Arquivo(clsUpdater_Arquivo_Procedures objArquivo)
        {
            // Also called with null after the deletion offer, which clears the bar text through
            // Exibir_Na_Barra and disables "Só Procedures".
            myArquivo = objArquivo;
            clsUpdater_Arquivo_Procedures.Exibir_Na_Barra(barStaticItem_Arquivo, objArquivo);

            Gerenciar_Botoes();
        }

        // Atualizar a grade na hora

        private void Atualizar_Grade()
        {
            // Row property changes do not reach the grid by themselves, so the source is refreshed
            // by hand after each step.
            gridControl_Fila.RefreshDataSource();
            // The loops run on the UI thread; DoEvents lets the grid repaint and lets clicks such
            // as "Parar" be handled between bases.
            Application.DoEvents();
        }

        // Botão Adicionar Bases

        private void Adicionar()
        {
            // Commits an open production-combo edit before the list changes.
            gridView_Fila.CloseEditor();

            List<clsUpdater_Fila_Linha> listEscolhidas;

            using (frmUpdater_Fila_Escolher objEscolher = new frmUpdater_Fila_Escolher(myLinhas))
            {
                // Cancelling the picker leaves the queue as it was.
                if (objEscolher.ShowDialog(this) != DialogResult.OK)
                    return;

                // The chosen rows are kept after the dialog is disposed; they are added below and
                // then checked.
                listEscolhidas = objEscolher.Escolhidas;
            }

            // Primeiro entram na grade, para aparecerem logo

            foreach (clsUpdater_Fila_Linha objLinha in listEscolhidas)
                myLinhas.Add(objLinha);

            // E já confere o que entrou, porque ninguém pediu conferência: escolheu, chegou pronta na grade

            gridView_Fila.FocusedRowHandle = gridView_Fila.GetRowHandle(myLinhas.Count - 1);

            // Only the newly added rows are checked, so results already in the grid stay as they
            // are; if nothing was chosen, Conferir shows the empty-list warning.
            this.Conferir(listEscolhidas);
        }

        // Botão Remover da Fila: as linhas marcadas na grade (CTRL ou SHIFT para várias)

        private void Remover()
        {
            gridView_Fila.CloseEditor();

            // Negative handles, which do not point at data rows, and rows of any other type are
            // dropped; the selection is copied into a list first so myLinhas is not changed while
            // the selection is still being read.
            List<clsUpdater_Fila_Linha> listRemover = gridView_Fila.GetSelectedRows().Where(objX => (objX >= 0)).Select(objX => gridView_Fila.GetRow(objX) as clsUpdater_Fila_Linha).Where(objX => (objX != null)).ToList();

            // Nothing selected: warn and remove nothing.
            if (listRemover.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione na grade as bases a remover (Ctrl ou Shift para várias).", this);
                return;
            }

            // Removing from the BindingList takes the row out of the grid at once.
            foreach (clsUpdater_Fila_Linha objLinha in listRemover)
                myLinhas.Remove(objLinha);
        }

        // Conferir as bases da fila: conecta em cada uma e mostra o que encontrou, sem gravar nada

        //	- É o que decide o ambiente de cada base

        private void Conferir(List<clsUpdater_Fila_Linha> listBases)
        {
            // Commits a pending grid edit before the rows are reset.
            gridView_Fila.CloseEditor();

            if (listBases.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("A fila está vazia.\n\nUse \"Adicionar Bases\" para escolher as bases.", this);
                return;
            }

            // Só confere as bases que ainda não foram concluídas nesta janela

            List<clsUpdater_Fila_Linha> listPendentes = listBases.Where(objX => !objX.Concluida).ToList();

            // Every row passed in is already Concluida: nothing to check, and re-adding the base
            // is the way to repeat it.
            if (listPendentes.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Todas as bases da lista já foram atualizadas nesta janela.\n\nPara repetir uma base, remova da fila e adicione de novo.", this);
                return;
            }

            // Flags and buttons are set before the try, and Encerrar_Execucao runs in the finally,
            // so the window is usable again even if a check throws; the exception still propagates
            // after that.
            this.Iniciar_Execucao();

            try
            {
                // The panel holds only this run's messages.
                uscUpdater_Log1.Limpar();

                // The whole loop stays inside the scope returned by clsBloqueio_Sessao.Operacao(),
                // which is disposed when the loop ends or throws.
                using (clsBloqueio_Sessao.Operacao())
                {
                    foreach (clsUpdater_Fila_Linha objLinha in listPendentes)
                    {
                        // Reset first, so a re-check starts from Nao_Conferida and a failed
                        // connection leaves no stale versions or counts behind.
                        this.Limpar_Linha(objLinha);

                        // Set before Conectar so messages raised while connecting and planning
                        // land in this row's log and Problema.
                        myLinha_Atual = objLinha;

                        try
                        {
                            // The second argument is false here and true in Executar_Base, where
                            // the connection is meant for writing.
                            clsUpdater_Contexto objContexto = myUpdater.Conectar(objLinha.Base, false);

                            // Filled even when the connection failed, so the row still shows the
                            // environment type and current version that came back.
                            this.Preencher_Contexto(objLinha, objContexto);

                            if (!objContexto.Conectado)
                            {
                                // continue inside the try still runs the finally, which clears
                                // myLinha_Atual and refreshes the grid.
                                this.Marcar_Problema(objLinha, "não conectou");
                                continue;
                            }

                            clsUpdater_Plano objPlano = myUpdater.Montar_Plano(objContexto);

                            if (!objPlano.Montado)
                            {
                                this.Marcar_Problema(objLinha, "não foi possível simular");
                                continue;
                            }

                            // Pacotes counts distinct Alvo|Pacote pairs: plan lines (A,1), (A,1),
                            // (B,1) give 2. Itens counts only the lines whose situation is
                            // Executa.
                            objLinha.Pacotes = objPlano.Linhas.Select(objX => objX.Alvo + "|" + objX.Pacote.ToString()).Distinct().Count();
                            objLinha.Itens = objPlano.Linhas.Count(objX => objX.Situacao_Tipo == eUpdater_Plano_Situacao.Executa);

                            // An error logged during an otherwise successful check is kept as a
                            // warning, and Problema is cleared so the row becomes Pronta and not a
                            // problem.
                            objLinha.Aviso = objLinha.Problema;
                            objLinha.Problema = string.Empty;
                            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Pronta;
                        }
                        finally
                        {
                            // Runs on every path, including both continue statements, so the next
                            // base starts with a clean routing state.
                            myLinha_Atual = null;
                            Atualizar_Grade();
                        }
                    }
                }
            }
            finally
            {
                this.Encerrar_Execucao();
            }

            // Counts cover only the rows checked now. Example: 5 pending, 4 ready, 1 of them with
            // an unidentified environment gives "4 de 5 bases prontas" plus the answer prompt,
            // logged as Aviso because 4 differs from 5.
            int nProntas = listPendentes.Count(objX => objX.Situacao_Tipo == eUpdater_Fila_Situacao.Pronta);
            int nIndefinidas = listPendentes.Count(objX => (objX.Situacao_Tipo == eUpdater_Fila_Situacao.Pronta) && (objX.Ambiente_Tipo == eUpdater_Ambiente.Nao_Identificado));

            uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs(
                string.Format("Conferência: {0} de {1} bases prontas", nProntas, listPendentes.Count)
                + ((nIndefinidas > 0) ? string.Format(". {0} com ambiente não identificado: responda \"É Produção?\" na grade", nIndefinidas) : string.Empty),
                ((nProntas == listPendentes.Count) ? eUpdater_Log_Tipo.Sucesso : eUpdater_Log_Tipo.Aviso), false));
        }

        // Zerar a linha antes de conferir ou executar

        private void Limpar_Linha(clsUpdater_Fila_Linha objLinha)
        {
            // Producao_Declarada and Concluida are not touched, so a user's production answer
            // survives a re-check.
            objLinha.Log.Clear();
            objLinha.Problema = string.Empty;
            objLinha.Aviso = string.Empty;

            objLinha.Contrato = string.Empty;
            objLinha.Ambiente = string.Empty;
            objLinha.Ambiente_Motivo = string.Empty;
            objLinha.Versao_Atual = null;
            objLinha.Versao_Disponivel = null;
            objLinha.Pacotes = null;
            objLinha.Itens = null;

            objLinha.Versao_Depois = null;
            objLinha.Execucao = null;
            objLinha.Duracao = string.Empty;

            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Nao_Conferida;
        }

        // Os dados da conferência para a linha. O declarado fica em Producao_Declarada: não mexe na escolha que já estiver na grade

        private void Preencher_Contexto(clsUpdater_Fila_Linha objLinha, clsUpdater_Contexto objContexto)
        {
            // The context is kept only when connected; Confirmar reads it for compatibility notes
            // and treats null as having nothing to report.
            objLinha.Contexto = objContexto.Conectado ? objContexto : null;
            // Number and company name joined by " - ", or empty when the base has no contract
            // number.
            objLinha.Contrato = string.IsNullOrEmpty(objContexto.Contrato_Numero) ? string.Empty : (objContexto.Contrato_Numero + " - " + objContexto.Razao_Social);

            // The environment type is copied even without a connection; its text and reason are
            // blanked in that case.
            objLinha.Ambiente_Tipo = objContexto.Ambiente;
            objLinha.Ambiente = objContexto.Conectado ? objContexto.Ambiente_Descricao : string.Empty;
            objLinha.Ambiente_Motivo = objContexto.Conectado ? objContexto.Ambiente_Motivo : string.Empty;

            objLinha.Versao_Atual = objContexto.Versao_Atual;
            // The current version is always copied; the available version only with a connection,
            // otherwise null.
            objLinha.Versao_Disponivel = objContexto.Conectado ? objContexto.Versao_Disponivel : (int?)null;

            // Nao_Identificado keeps whatever answer the grid already holds; Producao_Provavel
            // forces "Sim"; Declarado uses the base's own flag; any other type clears the answer.
            switch (objContexto.Ambiente)
            {
                case eUpdater_Ambiente.Nao_Identificado:
                    break;
                case eUpdater_Ambiente.Producao_Provavel:
                    objLinha.Producao_Declarada = "Sim";
                    break;
                case eUpdater_Ambiente.Declarado:
                    objLinha.Producao_Declarada = objContexto.Declarado_Producao ? "Sim" : "Não";
                    break;
                default:
                    objLinha.Producao_Declarada = string.Empty;
                    break;
            }
        }

        // Marca uma linha como problema com o motivo, para não sumir mensagem nenhuma

        private void Marcar_Problema(clsUpdater_Fila_Linha objLinha, string sPadrao)
        {
            // The default text only fills an empty Problema, so a specific error logged earlier is
            // not overwritten.
            if (string.IsNullOrEmpty(objLinha.Problema))
                objLinha.Problema = sPadrao;

            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Problema;
        }

        // Atualiza a fila: confere de novo, mostra como cada base entra e aplica, a vez de cada uma

        //	- Erro numa base não para as outras

        private void Executar(eUpdater_Operacao eOperacao)
        {
            // Procedures-only without a file is a no-op; the button is normally disabled in that
            // state anyway.
            if ((eOperacao == eUpdater_Operacao.So_Procedures) && (myArquivo == null))
                return;

            // Menus-only never passes a file, even when one is chosen; the other operations pass
            // myArquivo, which may be null.
            clsUpdater_Arquivo_Procedures objArquivo = (eOperacao != eUpdater_Operacao.So_Menus) ? myArquivo : null;

            // CloseEditor and UpdateCurrentRow push a pending "É Produção?" choice into the row
            // before Motivo_Fora and Pegar_Ambiente read it.
            gridView_Fila.CloseEditor();
            gridView_Fila.UpdateCurrentRow();

            // Snapshot, so the loop does not iterate over the bound list.
            List<clsUpdater_Fila_Linha> listBases = myLinhas.ToList();

            if (listBases.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("A fila está vazia.\n\nUse \"Adicionar Bases\" para escolher as bases.", this);
                return;
            }

            // Entram na fila as bases sem motivo para ficar de fora; as outras ficam com o motivo

            List<clsUpdater_Fila_Linha> listFila = listBases.Where(objX => string.IsNullOrEmpty(objX.Motivo_Fora(eOperacao, objArquivo))).ToList();
            // A row with an empty reason joins the queue; a non-empty one stays out, and its
            // reason is shown in the messages.
            List<clsUpdater_Fila_Linha> listFora = listBases.Where(objX => !string.IsNullOrEmpty(objX.Motivo_Fora(eOperacao, objArquivo))).ToList();

            if (listFila.Count == 0)
            {
                // Nenhuma entra: mostra o motivo de cada uma

                StringBuilder objFora = new StringBuilder();

                // Builds one line per excluded base, "Nome: motivo", for the notice.
                foreach (clsUpdater_Fila_Linha objLinha in listFora)
                    objFora.AppendLine(objLinha.Nome + ": " + objLinha.Motivo_Fora(eOperacao, objArquivo));

                frmUpdater_Confirmacao.Avisar(this, "Fila de bases", string.Format("Nenhuma das {0} bases da lista pode entrar na fila. O motivo de cada uma está acima.", listFora.Count), objFora.ToString().TrimEnd());
                return;
            }

            // Confirmação única, com tudo à vista: sem ela, nada roda

            if (!this.Confirmar(listFila, listFora, eOperacao, objArquivo))
                return;

            Iniciar_Execucao();

            // Each row in listFila adds to exactly one of these four counters.
            int nOk = 0;
            int nRessalvas = 0;
            int nErros = 0;
            int nNao_Executadas = 0;

            try
            {
                uscUpdater_Log1.Limpar();

                using (clsBloqueio_Sessao.Operacao())
                {
                    foreach (clsUpdater_Fila_Linha objLinha in listFila)
                    {
                        // Parar = base atual foi até o fim (se houver), as próximas não começam

                        if (myParar)
                        {
                            // Skipped after a stop: the row is marked Nao_Executada, which the
                            // format rule paints yellow, and is not touched further.
                            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Nao_Executada;
                            nNao_Executadas++;
                            continue;
                        }

                        // Any result other than 'O' or 'R', including 'E', counts as an error.
                        switch (this.Executar_Base(objLinha, eOperacao, objArquivo))
                        {
                            case 'O':
                                nOk++;
                                break;
                            case 'R':
                                nRessalvas++;
                                break;
                            default:
                                nErros++;
                                break;
                        }
                    }
                }
            }
            finally
            {
                // Refresh before the flags come back, so the final states are visible when the
                // buttons unlock.
                Atualizar_Grade();
                Encerrar_Execucao();
            }

            // Example: 3 OK, 1 with ressalvas, 0 errors and 2 skipped give "Fila concluída: 3 OK,
            // 1 com ressalvas, 0 com erro, 2 não executadas (fila parada)."
            string sResultado = string.Format("Fila concluída: {0} OK, {1} com ressalvas, {2} com erro", nOk, nRessalvas, nErros)
                              + ((nNao_Executadas > 0) ? string.Format(", {0} não executadas (fila parada)", nNao_Executadas) : string.Empty) + ".";

            // Errors outrank warnings and warnings outrank success; the example above is an Aviso
            // because of the ressalva and the skipped bases.
            eUpdater_Log_Tipo eResultado = (nErros > 0) ? eUpdater_Log_Tipo.Erro : ((nRessalvas > 0 || nNao_Executadas > 0) ? eUpdater_Log_Tipo.Aviso : eUpdater_Log_Tipo.Sucesso);

            uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs(sResultado, eResultado, false));

            // O painel de Log de UMA atualização é pequeno: o resultado da fila é o que valia estar gritando no meio da janela

            if (eResultado == eUpdater_Log_Tipo.Erro)
                Util.Mensagem.Exibir_Erro(sResultado + "\n\nDuplo clique na linha da base abre o log dela.", this);
            else if (eResultado == eUpdater_Log_Tipo.Aviso)
                Util.Mensagem.Exibir_Aviso(sResultado + "\n\nDuplo clique na linha da base abre o log dela.", this);
            else
                Util.Mensagem.Exibir_Informacao(sResultado, this);

            // O arquivo aplicado já bateu nas versões das bases: servir para a próxima atualização da fila seria reaplicar procedure antiga por cima de banco novo

            if ((objArquivo != null) && listFila.Any(objX => (objX.Ambiente_Tipo != eUpdater_Ambiente.Copia_Estacao) && ((objX.Situacao_Tipo == eUpdater_Fila_Situacao.OK) || (objX.Situacao_Tipo == eUpdater_Fila_Situacao.Ressalvas))))
            {
                // Offered only when some base other than a workstation copy ended OK or with
                // ressalvas; if the user accepts, myArquivo is cleared and "Só Procedures" turns
                // off.
                if (objArquivo.Oferecer_Exclusao(this))
                    this.Definir_Arquivo(null);
            }

        }

        // Atualiza uma base da fila: conferência dela + aplicação + valores para a coluna

        //	- Devolve o sucesso: 'O'=OK, 'R'=com ressalvas, 'E'=erro

        private char Executar_Base(clsUpdater_Fila_Linha objLinha, eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo)
        {
            // Timing starts before the reset, so Duracao covers the whole base, including
            // connecting and planning.
            Stopwatch objTempo = Stopwatch.StartNew();

            // Unlike Limpar_Linha, only log, problem and state are reset, so the versions and
            // counts from the check stay visible while the base runs.
            objLinha.Log.Clear();
            objLinha.Problema = string.Empty;
            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Atualizando;
            // Refreshing here shows "ATUALIZANDO..." in bold before the long call starts.
            Atualizar_Grade();

            myLinha_Atual = objLinha;

            // Starts as 'E', so a failed connection or an unbuilt plan, which never reach Aplicar,
            // end as an error.
            char cRetorno = 'E';

            try
            {
                // Conecta para gravar, monta o plano e aplica

                clsUpdater_Contexto objContexto = myUpdater.Conectar(objLinha.Base, true);

                if (objContexto.Conectado)
                {
                    clsUpdater_Plano objPlano = myUpdater.Montar_Plano(objContexto);

                    if (objPlano.Montado)
                    {
                        bool bProducao;
                        char cCopia;
                        // Reads from the row the production flag and copy code that are handed to
                        // Aplicar.
                        objLinha.Pegar_Ambiente(out bProducao, out cCopia);

                        cRetorno = myUpdater.Aplicar(objContexto, objPlano, eOperacao, objArquivo, bProducao, cCopia);

                        // An execution id of zero or less becomes null, which leaves the cell
                        // blank.
                        objLinha.Execucao = (myUpdater.Ultima_Execucao_ID > 0) ? (int?)myUpdater.Ultima_Execucao_ID : null;
                        objLinha.Versao_Depois = myUpdater.Ultima_Versao_Depois;
                    }
                }

            }
            catch (Exception ex)
            {
                // Written to the panel directly with its own prefix; the full exception text,
                // stack included, goes to the row log for the double-click viewer.
                uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs("[" + objLinha.Nome + "] Falha inesperada. " + ex.Message, eUpdater_Log_Tipo.Erro, false));
                objLinha.Log.AppendLine(ex.ToString());

                cRetorno = 'E';
            }
            finally
            {
                myLinha_Atual = null;

                objTempo.Stop();
                // Formatted as hours, minutes and seconds; 75 seconds show as 00:01:15.
                objLinha.Duracao = objTempo.Elapsed.ToString(@"hh\:mm\:ss");
            }

            // Maps the returned code to the row state: 'O' to OK, 'R' to Ressalvas, anything else
            // to Erro.
            objLinha.Situacao_Tipo = (cRetorno == 'O') ? eUpdater_Fila_Situacao.OK : ((cRetorno == 'R') ? eUpdater_Fila_Situacao.Ressalvas : eUpdater_Fila_Situacao.Erro);
            Atualizar_Grade();

            return cRetorno;
        }

        // Confirmação de uma fila de bases: o que entra, o que fica de fora e os alertas de compatibilidade

        private bool Confirmar(List<clsUpdater_Fila_Linha> listFila, List<clsUpdater_Fila_Linha> listFora, eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures objArquivo)
        {
            string sConfirmar_Baixa;

            // Rows whose context carries a low-compatibility warning; rows without context are
            // left out.
            List<clsUpdater_Fila_Linha> listBaixa = listFila.Where(objX => (objX.Contexto != null) && !string.IsNullOrEmpty(objX.Contexto.Aviso_Compat_Baixa)).ToList();

            if (listBaixa.Count > 0)
            {
                StringBuilder objBaixa = new StringBuilder();
                objBaixa.Append(string.Format("CRÍTICO: {0} base(s) da fila em SQL Server abaixo do 2017, o mínimo do ATMOS. Partes da atualização podem falhar nelas, e o SQL Server desses clientes precisa ser atualizado: ", listBaixa.Count));
                // Each listed base shows its name and its maximum compatibility level as described
                // by Descrever_Compat.
                objBaixa.Append(string.Join(", ", listBaixa.Select(objX => objX.Nome + " (compatibilidade máxima " + BriveVan.Componentes.SQL_Editor.SQLRestore.Descrever_Compat(objX.Contexto.Compat_Maximo) + ")")));

                sConfirmar_Baixa = objBaixa.ToString();
            }
            else
            {
                sConfirmar_Baixa = string.Empty;
            }

            StringBuilder objFila = new StringBuilder();

            // The first line of the summary states what the run will do; a complete run without a
            // file warns that procedures are not updated.
            switch (eOperacao)
            {
                case eUpdater_Operacao.So_Menus:
                    objFila.AppendLine("Operação: só menus e diretivas, base a base.");
                    break;
                case eUpdater_Operacao.So_Procedures:
                    objFila.AppendLine("Operação: só o arquivo de procedures, inteiro, base a base.");
                    break;
                default:
                    objFila.AppendLine((objArquivo != null)
                        ? "Operação: atualização completa, base a base, e o arquivo de procedures por último em cada uma."
                        : "Operação: atualização completa, base a base. Sem arquivo de procedures: as procedures não serão atualizadas.");
                    break;
            }

            if (objArquivo != null)
                objFila.AppendLine("Arquivo de procedures: " + objArquivo.Descricao + ". Lote com erro não para os outros.");

            objFila.AppendLine("Erro numa base para só ela, e a fila segue para a próxima.");
            objFila.AppendLine();
            objFila.AppendLine(string.Format("Na fila ({0}):", listFila.Count));

            foreach (clsUpdater_Fila_Linha objLinha in listFila)
            {
                // The production answer is shown only for rows that accept one.
                string sAmbiente = (objLinha.Producao_Respondivel ? (objLinha.Ambiente + ", é produção: " + objLinha.Producao_Declarada) : objLinha.Ambiente);
                // Package and item counts apply only to a complete update.
                string sPendencias = (eOperacao == eUpdater_Operacao.Completa) ? string.Format(", {0} pacotes, {1} itens", objLinha.Pacotes, objLinha.Itens) : string.Empty;

                objFila.AppendLine("  " + objLinha.Nome + " (" + objLinha.Banco + " em " + objLinha.Servidor + "): " + sAmbiente + sPendencias);

                // Noted when the current compatibility level is below the maximum the server
                // allows.
                if (objLinha.Contexto != null && objLinha.Contexto.Compat_Atual < objLinha.Contexto.Compat_Maximo)
                    objFila.AppendLine(string.Format("    Compatibilidade sobe de {0} para {1} antes de aplicar.", objLinha.Contexto.Compat_Atual, objLinha.Contexto.Compat_Maximo));

                if (objLinha.Contexto != null && !string.IsNullOrEmpty(objLinha.Contexto.Aviso_Compat_Baixa))
                    objFila.AppendLine(string.Format("    ATENÇÃO: SQL Server abaixo do 2017 (compatibilidade máxima {0}). Partes da atualização podem falhar.", objLinha.Contexto.Compat_Maximo));

                if (objArquivo != null && objLinha.Contexto != null)
                {
                    // An empty result means there is nothing to warn about for this base and file.
                    string sAviso_Arquivo = clsUpdater.Avisar_Arquivo_Antigo(objLinha.Contexto, objArquivo);
                    if (!string.IsNullOrEmpty(sAviso_Arquivo))
                        objFila.AppendLine("    " + sAviso_Arquivo);
                }
            }

            // Por que cada base ficou de fora, para não evaporar em silêncio: se todas ficarem de fora, nem chega aqui

            if (listFora.Count > 0)
            {
                objFila.AppendLine();
                objFila.AppendLine(string.Format("Fora da fila ({0}):", listFora.Count));

                foreach (clsUpdater_Fila_Linha objLinha in listFora)
                    objFila.AppendLine("  " + objLinha.Nome + ": " + objLinha.Motivo_Fora(eOperacao, objArquivo));
            }

            // True as soon as one queued base is not a workstation copy.
            bool bProducao = listFila.Any(objX => (objX.Ambiente_Tipo != eUpdater_Ambiente.Copia_Estacao));

            bool bRetorno;

            if (!bProducao)
            {
                // Only copies: a simple yes/no question carries the summary and the
                // low-compatibility alert.
                bRetorno = frmUpdater_Confirmacao.Perguntar(this, "Confirmar a fila", string.Format("Só cópias na estação. Confirma a fila de {0} bases?", listFila.Count), objFila.ToString().TrimEnd(), sConfirmar_Baixa);
            }
            else
            {
                using (frmUpdater_Confirmacao objConfirmar = new frmUpdater_Confirmacao())
                {
                    objConfirmar.Carregar(frmUpdater_Confirmacao.eModo.Confirmar_Fila, objFila.ToString().TrimEnd());
                    objConfirmar.Definir_Alerta(sConfirmar_Baixa);

                    // Otherwise the full dialog in Confirmar_Fila mode is used, and the run goes
                    // ahead only with OK and a yes answer.
                    bRetorno = (objConfirmar.ShowDialog(this) == DialogResult.OK && objConfirmar.Resposta_Sim);
                }
            }

            return bRetorno;
        }

        // Tela de execução: trava os botões para ninguém mudar a fila no meio

        private void Iniciar_Execucao()
        {
            // myParar is cleared here too, so a stop from an earlier run cannot skip bases in this
            // one.
            myExecutando = true;
            myParar = false;

            Gerenciar_Botoes();
        }

        private void Encerrar_Execucao()
        {
            // Both flags go back to idle, which re-enables the buttons and editing and allows the
            // window to close.
            myExecutando = false;
            myParar = false;

            Gerenciar_Botoes();
        }

        // ===================================================== Componentes

        private System.ComponentModel.IContainer components = null;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Fila;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conferir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Menus;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Parar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Lista;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Arquivo;
        private DevExpress.XtraBars.BarStaticItem barStaticItem_Arquivo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Principal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Conferir;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Executar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Parar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Procedures;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Procedures;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Fila;
        private DevExpress.XtraEditors.GroupControl groupControl_Bases;
        private DevExpress.XtraGrid.GridControl gridControl_Fila;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Fila;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Banco;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Servidor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Contrato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ambiente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Producao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ambiente_Motivo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Versao_Atual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Versao_Disponivel;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Pacotes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Itens;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Versao_Depois;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Execucao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Duracao;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox_Producao;
        /// <summary>
        /// Log panel: receives every message, directly or prefixed through the clsUpdater log
        /// handler.
        /// </summary>
        private uscUpdater_Log uscUpdater_Log1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the two ribbons, the grid with fifteen columns and the log panel below a
        /// horizontal split. Four format rules colour the Situacao cell by its text: green for OK,
        /// yellow for ressalvas, not run or text starting "PRONTA - ATEN", red for ERRO or text
        /// starting "PROBLEMA", bold for "ATUALIZANDO...". The production column edits through a
        /// combo limited to "Sim" and "Não" with typing disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdater_Fila));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_OK = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRule_OK = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Ressalvas = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRule_Ressalvas = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Erro = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRule_Erro = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Andamento = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRule_Andamento = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Fila = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Conferir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Menus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Parar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Conferir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Executar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Parar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem_Arquivo = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem_Procedures = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPageGroup_Procedures = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonControl_Procedures = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.ribbonPage_Procedures = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.splitContainerControl_Fila = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl_Bases = new DevExpress.XtraEditors.GroupControl();
            this.gridControl_Fila = new DevExpress.XtraGrid.GridControl();
            this.gridView_Fila = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Banco = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Servidor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Contrato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ambiente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Producao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemComboBox_Producao = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.gridColumn_Versao_Atual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Versao_Disponivel = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Pacotes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Itens = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Versao_Depois = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Execucao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Duracao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ambiente_Motivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.uscUpdater_Log1 = new uscUpdater_Log();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Fila)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Procedures)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Fila)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Fila.Panel1)).BeginInit();
            this.splitContainerControl_Fila.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Fila.Panel2)).BeginInit();
            this.splitContainerControl_Fila.Panel2.SuspendLayout();
            this.splitContainerControl_Fila.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Bases)).BeginInit();
            this.groupControl_Bases.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fila)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fila)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Producao)).BeginInit();
            this.SuspendLayout();
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 10;
            this.gridColumn_Situacao.Width = 220;
            // 
            // ribbonControl_Fila
            // 
            this.ribbonControl_Fila.AllowMinimizeRibbon = false;
            this.ribbonControl_Fila.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Fila.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Fila.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Fila.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Fila.ExpandCollapseItem,
            this.barButtonItem_Conferir,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Menus,
            this.barButtonItem_Parar,
            this.barButtonItem_Adicionar,
            this.barButtonItem_Remover});
            this.ribbonControl_Fila.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Fila.MaxItemId = 10;
            this.ribbonControl_Fila.Name = "ribbonControl_Fila";
            this.ribbonControl_Fila.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Principal});
            this.ribbonControl_Fila.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Fila.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Fila.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Fila.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Fila.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Fila.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Fila.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Fila.ShowQatLocationSelector = false;
            this.ribbonControl_Fila.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Fila.Size = new System.Drawing.Size(1200, 57);
            this.ribbonControl_Fila.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Fila.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Conferir
            // 
            this.barButtonItem_Conferir.Caption = "Conferir";
            this.barButtonItem_Conferir.Hint = "Conecta em cada base da lista e mostra versão, ambiente e pendências, sem gravar nada";
            this.barButtonItem_Conferir.Id = 1;
            this.barButtonItem_Conferir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Conferir.ImageOptions.SvgImage")));
            this.barButtonItem_Conferir.Name = "barButtonItem_Conferir";
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar Fila";
            this.barButtonItem_Atualizar.Hint = "Atualiza as bases da lista, uma por vez: pacotes, menus e diretivas e, se escolhido, o arquivo de procedures";
            this.barButtonItem_Atualizar.Id = 2;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Menus
            // 
            this.barButtonItem_Menus.Caption = "Só Menus em Fila";
            this.barButtonItem_Menus.Hint = "Importa só os menus e as diretivas nas bases da lista";
            this.barButtonItem_Menus.Id = 3;
            this.barButtonItem_Menus.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Menus.ImageOptions.SvgImage")));
            this.barButtonItem_Menus.Name = "barButtonItem_Menus";
            // 
            // barButtonItem_Parar
            // 
            this.barButtonItem_Parar.Caption = "Parar Depois desta Base";
            this.barButtonItem_Parar.Hint = "Termina a base em andamento e não começa a próxima";
            this.barButtonItem_Parar.Id = 4;
            this.barButtonItem_Parar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Parar.ImageOptions.SvgImage")));
            this.barButtonItem_Parar.Name = "barButtonItem_Parar";
            // 
            // barButtonItem_Adicionar
            // 
            this.barButtonItem_Adicionar.Caption = "Adicionar Bases";
            this.barButtonItem_Adicionar.Hint = "Busca as bases do databases.xml e leva para a lista as escolhidas, já conferidas";
            this.barButtonItem_Adicionar.Id = 8;
            this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Remover
            // 
            this.barButtonItem_Remover.Caption = "Remover da Fila";
            this.barButtonItem_Remover.Hint = "Tira da lista as linhas selecionadas (Ctrl ou Shift para várias)";
            this.barButtonItem_Remover.Id = 9;
            this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // ribbonPage_Principal
            // 
            this.ribbonPage_Principal.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Lista,
            this.ribbonPageGroup_Conferir,
            this.ribbonPageGroup_Executar,
            this.ribbonPageGroup_Parar});
            this.ribbonPage_Principal.Name = "ribbonPage_Principal";
            this.ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Lista
            // 
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Adicionar);
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Remover);
            this.ribbonPageGroup_Lista.Name = "ribbonPageGroup_Lista";
            this.ribbonPageGroup_Lista.Text = "Lista";
            // 
            // ribbonPageGroup_Conferir
            // 
            this.ribbonPageGroup_Conferir.ItemLinks.Add(this.barButtonItem_Conferir);
            this.ribbonPageGroup_Conferir.Name = "ribbonPageGroup_Conferir";
            this.ribbonPageGroup_Conferir.Text = "Conferir";
            // 
            // ribbonPageGroup_Executar
            // 
            this.ribbonPageGroup_Executar.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Executar.ItemLinks.Add(this.barButtonItem_Menus);
            this.ribbonPageGroup_Executar.Name = "ribbonPageGroup_Executar";
            this.ribbonPageGroup_Executar.Text = "Executar";
            // 
            // ribbonPageGroup_Parar
            // 
            this.ribbonPageGroup_Parar.ItemLinks.Add(this.barButtonItem_Parar);
            this.ribbonPageGroup_Parar.Name = "ribbonPageGroup_Parar";
            this.ribbonPageGroup_Parar.Text = "Parar";
            // 
            // barButtonItem_Arquivo
            // 
            this.barButtonItem_Arquivo.Caption = "Arquivo de Procedures";
            this.barButtonItem_Arquivo.Hint = "Escolhe o arquivo de procedures da versão (ATMOS_NET48_DEV..._FULL_Stored_Procedure.zip). O Stored_Procedures.sql de desenvolvimento só vale para cópia na estação";
            this.barButtonItem_Arquivo.Id = 5;
            this.barButtonItem_Arquivo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Arquivo.ImageOptions.SvgImage")));
            this.barButtonItem_Arquivo.Name = "barButtonItem_Arquivo";
            // 
            // barStaticItem_Arquivo
            // 
            this.barStaticItem_Arquivo.Caption = "Nenhum arquivo escolhido";
            this.barStaticItem_Arquivo.Hint = "Nenhum arquivo de procedures escolhido";
            this.barStaticItem_Arquivo.Id = 6;
            this.barStaticItem_Arquivo.Name = "barStaticItem_Arquivo";
            // 
            // barButtonItem_Procedures
            // 
            this.barButtonItem_Procedures.Caption = "Só Procedures em Fila";
            this.barButtonItem_Procedures.Hint = "Aplica só o arquivo de procedures escolhido nas bases da lista";
            this.barButtonItem_Procedures.Id = 7;
            this.barButtonItem_Procedures.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Procedures.ImageOptions.SvgImage")));
            this.barButtonItem_Procedures.Name = "barButtonItem_Procedures";
            // 
            // ribbonPageGroup_Procedures
            // 
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barButtonItem_Arquivo);
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barButtonItem_Procedures);
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barStaticItem_Arquivo, true);
            this.ribbonPageGroup_Procedures.Name = "ribbonPageGroup_Procedures";
            this.ribbonPageGroup_Procedures.Text = "Procedures";
            // 
            // ribbonControl_Procedures
            // 
            this.ribbonControl_Procedures.AllowMinimizeRibbon = false;
            this.ribbonControl_Procedures.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Procedures.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Procedures.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Procedures.ExpandCollapseItem,
            this.barButtonItem_Arquivo,
            this.barButtonItem_Procedures,
            this.barStaticItem_Arquivo});
            this.ribbonControl_Procedures.Location = new System.Drawing.Point(0, 57);
            this.ribbonControl_Procedures.MaxItemId = 8;
            this.ribbonControl_Procedures.Name = "ribbonControl_Procedures";
            this.ribbonControl_Procedures.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Procedures});
            this.ribbonControl_Procedures.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Procedures.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Procedures.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl_Procedures.ShowQatLocationSelector = false;
            this.ribbonControl_Procedures.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Procedures.Size = new System.Drawing.Size(1200, 57);
            this.ribbonControl_Procedures.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Procedures.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // ribbonPage_Procedures
            // 
            this.ribbonPage_Procedures.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Procedures});
            this.ribbonPage_Procedures.Name = "ribbonPage_Procedures";
            this.ribbonPage_Procedures.Text = "Procedures";
            // 
            // splitContainerControl_Fila
            // 
            this.splitContainerControl_Fila.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Fila.Horizontal = false;
            this.splitContainerControl_Fila.Location = new System.Drawing.Point(0, 114);
            this.splitContainerControl_Fila.Name = "splitContainerControl_Fila";
            this.splitContainerControl_Fila.Panel1.Controls.Add(this.groupControl_Bases);
            this.splitContainerControl_Fila.Panel1.Text = "Panel1";
            this.splitContainerControl_Fila.Panel2.Controls.Add(this.uscUpdater_Log1);
            this.splitContainerControl_Fila.Panel2.Text = "Panel2";
            this.splitContainerControl_Fila.Size = new System.Drawing.Size(1200, 586);
            this.splitContainerControl_Fila.SplitterPosition = 380;
            this.splitContainerControl_Fila.TabIndex = 1;
            // 
            // groupControl_Bases
            // 
            this.groupControl_Bases.Controls.Add(this.gridControl_Fila);
            this.groupControl_Bases.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl_Bases.Location = new System.Drawing.Point(0, 0);
            this.groupControl_Bases.Name = "groupControl_Bases";
            this.groupControl_Bases.Size = new System.Drawing.Size(1200, 380);
            this.groupControl_Bases.TabIndex = 0;
            this.groupControl_Bases.Text = "Bases da fila: Adicionar Bases e depois Atualizar Fila (duplo clique na linha abre o log da base)";
            // 
            // gridControl_Fila
            // 
            this.gridControl_Fila.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Fila.Location = new System.Drawing.Point(2, 23);
            this.gridControl_Fila.MainView = this.gridView_Fila;
            this.gridControl_Fila.Name = "gridControl_Fila";
            this.gridControl_Fila.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemComboBox_Producao});
            this.gridControl_Fila.Size = new System.Drawing.Size(1196, 355);
            this.gridControl_Fila.TabIndex = 0;
            this.gridControl_Fila.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Fila});
            // 
            // gridView_Fila
            // 
            this.gridView_Fila.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Nome,
            this.gridColumn_Banco,
            this.gridColumn_Servidor,
            this.gridColumn_Contrato,
            this.gridColumn_Ambiente,
            this.gridColumn_Producao,
            this.gridColumn_Versao_Atual,
            this.gridColumn_Versao_Disponivel,
            this.gridColumn_Pacotes,
            this.gridColumn_Itens,
            this.gridColumn_Situacao,
            this.gridColumn_Versao_Depois,
            this.gridColumn_Execucao,
            this.gridColumn_Duracao,
            this.gridColumn_Ambiente_Motivo});
            gridFormatRule_OK.Column = this.gridColumn_Situacao;
            gridFormatRule_OK.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_OK.Name = "Format_Situacao_OK";
            formatConditionRule_OK.Expression = "[Situacao] = 'OK'";
            formatConditionRule_OK.PredefinedName = "Green Fill, Green Text";
            gridFormatRule_OK.Rule = formatConditionRule_OK;
            gridFormatRule_Ressalvas.Column = this.gridColumn_Situacao;
            gridFormatRule_Ressalvas.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_Ressalvas.Name = "Format_Situacao_Ressalvas";
            formatConditionRule_Ressalvas.Expression = "[Situacao] = 'OK COM RESSALVAS' Or [Situacao] = 'NÃO EXECUTADA' Or StartsWith([Situacao], 'PRONTA - ATEN')";
            formatConditionRule_Ressalvas.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Ressalvas.Rule = formatConditionRule_Ressalvas;
            gridFormatRule_Erro.Column = this.gridColumn_Situacao;
            gridFormatRule_Erro.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_Erro.Name = "Format_Situacao_Erro";
            formatConditionRule_Erro.Expression = "[Situacao] = 'ERRO' Or StartsWith([Situacao], 'PROBLEMA')";
            formatConditionRule_Erro.PredefinedName = "Red Fill, Red Text";
            gridFormatRule_Erro.Rule = formatConditionRule_Erro;
            gridFormatRule_Andamento.Column = this.gridColumn_Situacao;
            gridFormatRule_Andamento.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_Andamento.Name = "Format_Situacao_Andamento";
            formatConditionRule_Andamento.Expression = "[Situacao] = 'ATUALIZANDO...'";
            formatConditionRule_Andamento.PredefinedName = "Bold Text";
            gridFormatRule_Andamento.Rule = formatConditionRule_Andamento;
            this.gridView_Fila.FormatRules.Add(gridFormatRule_OK);
            this.gridView_Fila.FormatRules.Add(gridFormatRule_Ressalvas);
            this.gridView_Fila.FormatRules.Add(gridFormatRule_Erro);
            this.gridView_Fila.FormatRules.Add(gridFormatRule_Andamento);
            this.gridView_Fila.GridControl = this.gridControl_Fila;
            this.gridView_Fila.Name = "gridView_Fila";
            this.gridView_Fila.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Conexão";
            this.gridColumn_Nome.FieldName = "Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 0;
            this.gridColumn_Nome.Width = 150;
            // 
            // gridColumn_Banco
            // 
            this.gridColumn_Banco.Caption = "Base";
            this.gridColumn_Banco.FieldName = "Banco";
            this.gridColumn_Banco.Name = "gridColumn_Banco";
            this.gridColumn_Banco.Visible = true;
            this.gridColumn_Banco.VisibleIndex = 1;
            this.gridColumn_Banco.Width = 120;
            // 
            // gridColumn_Servidor
            // 
            this.gridColumn_Servidor.Caption = "Servidor";
            this.gridColumn_Servidor.FieldName = "Servidor";
            this.gridColumn_Servidor.Name = "gridColumn_Servidor";
            this.gridColumn_Servidor.Visible = true;
            this.gridColumn_Servidor.VisibleIndex = 2;
            this.gridColumn_Servidor.Width = 140;
            // 
            // gridColumn_Contrato
            // 
            this.gridColumn_Contrato.Caption = "Contrato";
            this.gridColumn_Contrato.FieldName = "Contrato";
            this.gridColumn_Contrato.Name = "gridColumn_Contrato";
            this.gridColumn_Contrato.Visible = true;
            this.gridColumn_Contrato.VisibleIndex = 3;
            this.gridColumn_Contrato.Width = 180;
            // 
            // gridColumn_Ambiente
            // 
            this.gridColumn_Ambiente.Caption = "Ambiente";
            this.gridColumn_Ambiente.FieldName = "Ambiente";
            this.gridColumn_Ambiente.Name = "gridColumn_Ambiente";
            this.gridColumn_Ambiente.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ambiente.Visible = true;
            this.gridColumn_Ambiente.VisibleIndex = 4;
            this.gridColumn_Ambiente.Width = 110;
            // 
            // gridColumn_Producao
            // 
            this.gridColumn_Producao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Producao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Producao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Producao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Producao.Caption = "É Produção?";
            this.gridColumn_Producao.ColumnEdit = this.repositoryItemComboBox_Producao;
            this.gridColumn_Producao.FieldName = "Producao_Declarada";
            this.gridColumn_Producao.Name = "gridColumn_Producao";
            this.gridColumn_Producao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Producao.Visible = true;
            this.gridColumn_Producao.VisibleIndex = 5;
            // 
            // repositoryItemComboBox_Producao
            // 
            this.repositoryItemComboBox_Producao.AutoHeight = false;
            this.repositoryItemComboBox_Producao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox_Producao.Items.AddRange(new object[] {
            "Sim",
            "Não"});
            this.repositoryItemComboBox_Producao.Name = "repositoryItemComboBox_Producao";
            this.repositoryItemComboBox_Producao.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // gridColumn_Versao_Atual
            // 
            this.gridColumn_Versao_Atual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Versao_Atual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao_Atual.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Versao_Atual.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao_Atual.Caption = "Versão Atual";
            this.gridColumn_Versao_Atual.FieldName = "Versao_Atual";
            this.gridColumn_Versao_Atual.Name = "gridColumn_Versao_Atual";
            this.gridColumn_Versao_Atual.OptionsColumn.FixedWidth = true;
            this.gridColumn_Versao_Atual.Visible = true;
            this.gridColumn_Versao_Atual.VisibleIndex = 6;
            this.gridColumn_Versao_Atual.Width = 70;
            // 
            // gridColumn_Versao_Disponivel
            // 
            this.gridColumn_Versao_Disponivel.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Versao_Disponivel.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao_Disponivel.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Versao_Disponivel.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao_Disponivel.Caption = "Disponível";
            this.gridColumn_Versao_Disponivel.FieldName = "Versao_Disponivel";
            this.gridColumn_Versao_Disponivel.Name = "gridColumn_Versao_Disponivel";
            this.gridColumn_Versao_Disponivel.OptionsColumn.FixedWidth = true;
            this.gridColumn_Versao_Disponivel.Visible = true;
            this.gridColumn_Versao_Disponivel.VisibleIndex = 7;
            this.gridColumn_Versao_Disponivel.Width = 70;
            // 
            // gridColumn_Pacotes
            // 
            this.gridColumn_Pacotes.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Pacotes.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacotes.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Pacotes.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Pacotes.Caption = "Pacotes";
            this.gridColumn_Pacotes.FieldName = "Pacotes";
            this.gridColumn_Pacotes.Name = "gridColumn_Pacotes";
            this.gridColumn_Pacotes.OptionsColumn.FixedWidth = true;
            this.gridColumn_Pacotes.Visible = true;
            this.gridColumn_Pacotes.VisibleIndex = 8;
            this.gridColumn_Pacotes.Width = 60;
            // 
            // gridColumn_Itens
            // 
            this.gridColumn_Itens.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Itens.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Itens.Caption = "Itens";
            this.gridColumn_Itens.FieldName = "Itens";
            this.gridColumn_Itens.Name = "gridColumn_Itens";
            this.gridColumn_Itens.OptionsColumn.FixedWidth = true;
            this.gridColumn_Itens.Visible = true;
            this.gridColumn_Itens.VisibleIndex = 9;
            this.gridColumn_Itens.Width = 60;
            // 
            // gridColumn_Versao_Depois
            // 
            this.gridColumn_Versao_Depois.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Versao_Depois.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao_Depois.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Versao_Depois.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Versao_Depois.Caption = "Versão Final";
            this.gridColumn_Versao_Depois.FieldName = "Versao_Depois";
            this.gridColumn_Versao_Depois.Name = "gridColumn_Versao_Depois";
            this.gridColumn_Versao_Depois.OptionsColumn.FixedWidth = true;
            this.gridColumn_Versao_Depois.Visible = true;
            this.gridColumn_Versao_Depois.VisibleIndex = 11;
            this.gridColumn_Versao_Depois.Width = 70;
            // 
            // gridColumn_Execucao
            // 
            this.gridColumn_Execucao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Execucao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Execucao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Execucao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Execucao.Caption = "Execução";
            this.gridColumn_Execucao.FieldName = "Execucao";
            this.gridColumn_Execucao.Name = "gridColumn_Execucao";
            this.gridColumn_Execucao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Execucao.Visible = true;
            this.gridColumn_Execucao.VisibleIndex = 12;
            this.gridColumn_Execucao.Width = 70;
            // 
            // gridColumn_Duracao
            // 
            this.gridColumn_Duracao.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Duracao.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duracao.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Duracao.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Duracao.Caption = "Duração";
            this.gridColumn_Duracao.FieldName = "Duracao";
            this.gridColumn_Duracao.Name = "gridColumn_Duracao";
            this.gridColumn_Duracao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Duracao.Visible = true;
            this.gridColumn_Duracao.VisibleIndex = 13;
            this.gridColumn_Duracao.Width = 70;
            // 
            // gridColumn_Ambiente_Motivo
            // 
            this.gridColumn_Ambiente_Motivo.Caption = "Por que este Ambiente";
            this.gridColumn_Ambiente_Motivo.FieldName = "Ambiente_Motivo";
            this.gridColumn_Ambiente_Motivo.Name = "gridColumn_Ambiente_Motivo";
            this.gridColumn_Ambiente_Motivo.Visible = true;
            this.gridColumn_Ambiente_Motivo.VisibleIndex = 14;
            this.gridColumn_Ambiente_Motivo.Width = 300;
            // 
            // uscUpdater_Log1
            // 
            this.uscUpdater_Log1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscUpdater_Log1.Location = new System.Drawing.Point(0, 0);
            this.uscUpdater_Log1.Name = "uscUpdater_Log1";
            this.uscUpdater_Log1.Size = new System.Drawing.Size(1200, 196);
            this.uscUpdater_Log1.TabIndex = 0;
            // 
            // frmUpdater_Fila
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.splitContainerControl_Fila);
            this.Controls.Add(this.ribbonControl_Procedures);
            this.Controls.Add(this.ribbonControl_Fila);
            this.MinimizeBox = false;
            this.Name = "frmUpdater_Fila";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RalviVo - Fila de Bases";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Fila)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Procedures)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Fila.Panel1)).EndInit();
            this.splitContainerControl_Fila.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Fila.Panel2)).EndInit();
            this.splitContainerControl_Fila.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Fila)).EndInit();
            this.splitContainerControl_Fila.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl_Bases)).EndInit();
            this.groupControl_Bases.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Fila)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Fila)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox_Producao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
