/*
 * Keeps a queue of database connections in a grid, checks each one, and then updates them one at a
 * time, all on the UI thread. Lines come from the constructor's list, from a picker dialog, or
 * from a listing of the local SQL Server, and Conferir checks every addition right away: it
 * connects, builds a plan and fills in the line. Executar splits the queue with each line's
 * Motivo_Fora, asks for confirmation, then calls Executar_Base for each eligible line and adds the
 * results into a summary. The updater's log event is routed through myLinha_Atual, which both
 * loops set and clear around each base, so a message reaches the line's own log as well as the
 * shared panel. Iniciar_Execucao and Encerrar_Execucao bracket every run, and Atualizar_Grade
 * pumps messages between steps so grid redraws and the stop request are seen while the loop runs.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.SQL_Editor;
using BriveVan.Global;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ValroZa.Updater
{
    /// <summary>
    /// All queue and run state lives in instance fields of this window, and myExecutando is what
    /// keeps a second Conferir or Executar from starting while one is active.
    /// </summary>
    public class frmUpdater_Fila : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// One updater serves every base in the queue. Executar_Base reads its Ultima_Execucao_ID
        /// and Ultima_Versao_Depois right after each Aplicar call, before the next base starts.
        /// </summary>
        private readonly clsUpdater myUpdater = new();
        /// <summary>
        /// This list is the grid's DataSource, so adding and removing lines shows up in the grid
        /// directly. Changes to a line's fields are shown when Atualizar_Grade refreshes the data
        /// source.
        /// </summary>
        private readonly BindingList<clsUpdater_Fila_Linha> myLinhas = new();
        /// <summary>
        /// The line that receives CALTARIX_Log messages. When it is null, messages go to the shared
        /// panel only.
        /// </summary>
        private clsUpdater_Fila_Linha? myLinha_Atual;
        /// <summary>
        /// True during Conferir and Executar. It locks editing, the buttons and closing the form.
        /// </summary>
        private bool myExecutando;
        /// <summary>
        /// The chosen procedures file, or null when none is chosen. Only Definir_Arquivo sets it,
        /// so the bar text and the "Só Procedures" button stay in step with it.
        /// </summary>
        private clsUpdater_Arquivo_Procedures? myArquivo;

        // pedido de parar: termina a base atual e não começa a próxima
        private bool myParar;

        /// <summary>
        /// Designer container for non-visual components, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Fila;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Conferir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Menus;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Parar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Servidor;
        private DevExpress.XtraBars.BarCheckItem barCheckItem_So_Com_Pacotes;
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
        /// Shared log panel under the grid. Each Conferir and Executar clears it before the first
        /// base, so it shows one run at a time.
        /// </summary>
        private uscUpdater_Log uscUpdater_Log1;

        /// <summary>
        /// Opens with an empty queue and does not check anything when shown.
        /// </summary>
        public frmUpdater_Fila() : this(null, false) { }

        /// <summary>
        /// InitializeComponent has to come first, because every later step uses controls that exist
        /// only after it has run. The event handlers are wired last, after the queue and the grid
        /// binding are in place.
        /// </summary>
        public frmUpdater_Fila(List<clsDatabase>? listBases, bool bConferir_Ao_Abrir)
        {
            InitializeComponent();
            // Configures the grid and binds myLinhas. It also builds one line per entry of
            // listBases, so the queue is full before any handler can fire.
            Inicializar_Componentes(listBases);

            // The check is started on Shown so that the window is already visible while the
            // blocking check runs.
            if (bConferir_Ao_Abrir)
            {
                // ao aparecer, já confere as bases recebidas
                Shown += (s, e) => Conferir(myLinhas.ToList());
            }

            // A single subscription for the form's whole lifetime. Where a message goes depends
            // only on myLinha_Atual at the moment the event is raised.
            myUpdater.CALTARIX_Log += (s, e) =>
            {
                // Between bases and outside a run there is no current line, so the message goes to
                // the shared panel only.
                if (myLinha_Atual == null)
                {
                    uscUpdater_Log1.Registrar(e);
                    return;
                }
                // While a base is current, each message goes to that line's own log with a
                // timestamp. Only the first error becomes Problema, so a later error never hides
                // the original cause.
                myLinha_Atual.Log.AppendLine($"{DateTime.Now:dd/MM/yyyy HH:mm:ss} [{e.Tipo.ToString().ToUpper()}] {e.Mensagem}");
                if (e.Tipo == eUpdater_Log_Tipo.Erro && string.IsNullOrEmpty(myLinha_Atual.Problema))
                    myLinha_Atual.Problema = e.Mensagem;
                // The shared panel gets the same message prefixed with the line name, so messages
                // from different bases can be told apart.
                uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs($"[{myLinha_Atual.Nome}] {e.Mensagem}", e.Tipo, e.Substituir_Ultimo));
            };

            barButtonItem_Adicionar.ItemClick += (s, e) => Adicionar();
            barButtonItem_Servidor.ItemClick += (s, e) => Adicionar_Do_Servidor();
            barButtonItem_Remover.ItemClick += (s, e) => Remover();
            // The whole queue is passed in. Lines already completed are filtered out inside
            // Conferir.
            barButtonItem_Conferir.ItemClick += (s, e) => Conferir(myLinhas.ToList());
            // The three execute buttons share Executar. The operation value decides whether the
            // chosen file is passed on and whether the "only with packages" option can apply.
            barButtonItem_Atualizar.ItemClick += (s, e) => Executar(eUpdater_Operacao.Completa);
            barButtonItem_Menus.ItemClick += (s, e) => Executar(eUpdater_Operacao.So_Menus);
            barButtonItem_Procedures.ItemClick += (s, e) => Executar(eUpdater_Operacao.So_Procedures);
            barButtonItem_Arquivo.ItemClick += (s, e) =>
            {
                // When Escolher returns null, nothing changes and the file chosen before is kept.
                clsUpdater_Arquivo_Procedures? objEscolhido = clsUpdater_Arquivo_Procedures.Escolher(this);
                if (objEscolhido != null) Definir_Arquivo(objEscolhido);
            };
            barButtonItem_Parar.ItemClick += (s, e) =>
            {
                // Only sets the flag. The loop reads it before starting each next base, so the
                // base in progress always finishes.
                myParar = true;
                // Disabled at once so a second press cannot log the request again.
                // Gerenciar_Botoes keeps it off because myParar is now true.
                barButtonItem_Parar.Enabled = false;
                uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs("Pedido para parar: a fila para depois da base atual", eUpdater_Log_Tipo.Aviso, false));
            };

            // só a coluna "É Produção?" edita, fora da execução e em linha já conferida
            gridView_Fila.ShowingEditor += (s, e) =>
            {
                clsUpdater_Fila_Linha? objLinha = gridView_Fila.GetFocusedRow() as clsUpdater_Fila_Linha;
                // The editor opens only for the "É Produção?" cell, only when no run is active,
                // and only on a line that has been checked and whose answer can be given. Every
                // other cell stays read-only even though the grid is set as editable.
                e.Cancel = myExecutando
                    || gridView_Fila.FocusedColumn != gridColumn_Producao
                    || objLinha == null
                    || !objLinha.Producao_Respondivel
                    || objLinha.Situacao_Tipo == eUpdater_Fila_Situacao.Nao_Conferida;
            };

            gridView_Fila.DoubleClick += (s, e) =>
            {
                // The hit test uses the current cursor position, converted to grid coordinates. A
                // double click outside a data cell therefore does nothing.
                GridHitInfo objHit = gridView_Fila.CalcHitInfo(gridControl_Fila.PointToClient(Control.MousePosition));
                // A double click on the "É Produção?" cell is left to the combo editor. A line
                // with an empty log opens nothing.
                if (!objHit.InRowCell || objHit.Column == gridColumn_Producao) return;
                if (gridView_Fila.GetRow(objHit.RowHandle) is not clsUpdater_Fila_Linha objLinha
                    || objLinha.Log.Length == 0) return;

                using frmUpdater_Script frm = new();
                // The log opens in a modal text window titled with the line name. The using
                // statement disposes that window after it closes.
                frm.Carregar_Texto($"Log da base {objLinha.Nome}", objLinha.Log.ToString());
                frm.ShowDialog(this);
            };

            FormClosing += (s, e) =>
            {
                // The run loop keeps pumping messages, so a close request can arrive mid-run. It
                // is refused here rather than letting the form be disposed while a base is being
                // updated.
                if (myExecutando)
                {
                    e.Cancel = true;
                    Util.Mensagem.Exibir_Aviso("A fila está rodando.\n\nUse \"Parar depois desta base\" e espere a base atual terminar.", this);
                }
            };
        }

        /// <summary>
        /// Each entry of listBases becomes a new line, so a base that appears twice in the list
        /// gives two lines. A null list leaves the queue empty.
        /// </summary>
        private void Inicializar_Componentes(List<clsDatabase>? listBases)
        {
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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
            // Editavel is set to True so that the one editable field can open an editor at all.
            // The next call decides which field that is.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Fila, objAtributos);
            // Only Producao_Declarada can be edited. The ShowingEditor handler narrows this
            // further.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Definir_Campos_Editaveis(gridView_Fila, "Producao_Declarada");
            // Row multi-select is what lets Remover take several lines at once.
            gridView_Fila.OptionsSelection.MultiSelect = true;
            gridView_Fila.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.RowSelect;

            // Lines built here start without any check results until Conferir runs, either on
            // Shown or from the button.
            if (listBases != null)
            {
                foreach (clsDatabase objBase in listBases)
                {
                    myLinhas.Add(new clsUpdater_Fila_Linha(objBase));
                }
            }
            // Bound once. Later Add and Remove calls on the BindingList reach the grid without the
            // data source being assigned again.
            gridControl_Fila.DataSource = myLinhas;

            // ler o banco do servidor local é do desenvolvimento, mesma regra do Atualizar Bases
            barButtonItem_Servidor.Visibility = Util.Logon.Maquina_Segura
                ? BarItemVisibility.Always : BarItemVisibility.Never;

            // Sets the starting state: no run is active, and "Só Procedures" stays off until a
            // file is chosen.
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Derives every button's Enabled state from myExecutando, myParar and myArquivo. Call it
        /// after changing any of them, or the ribbon shows stale state.
        /// </summary>
        private void Gerenciar_Botoes()
        {
            barButtonItem_Adicionar.Enabled = !myExecutando;
            barButtonItem_Servidor.Enabled = !myExecutando;
            barButtonItem_Remover.Enabled = !myExecutando;
            barButtonItem_Conferir.Enabled = !myExecutando;
            barButtonItem_Atualizar.Enabled = !myExecutando;
            barButtonItem_Menus.Enabled = !myExecutando;
            barButtonItem_Arquivo.Enabled = !myExecutando;
            // "Só Procedures" needs a chosen file.
            barButtonItem_Procedures.Enabled = !myExecutando && myArquivo != null;
            // The package option is unlocked whenever no run is active, even with no file chosen,
            // because Executar ignores it when there is no file.
            barCheckItem_So_Com_Pacotes.Enabled = !myExecutando;
            // "Parar" is enabled only during a run and only until it is pressed once.
            barButtonItem_Parar.Enabled = myExecutando && !myParar;
        }

        /// <summary>
        /// Passing null clears the file, updates the bar text and disables "Só Procedures".
        /// </summary>
        private void Definir_Arquivo(clsUpdater_Arquivo_Procedures? objArquivo)
        {
            // The field is set before the bar text and buttons are updated, so Gerenciar_Botoes
            // sees the new value.
            myArquivo = objArquivo;
            clsUpdater_Arquivo_Procedures.Exibir_Na_Barra(barStaticItem_Arquivo, objArquivo);
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Called before and after each base, so the grid shows progress while the long loop holds
        /// the UI thread.
        /// </summary>
        private void Atualizar_Grade()
        {
            // Rereads every row from the bound lines, because line fields change in place and the
            // list itself is unchanged.
            gridControl_Fila.RefreshDataSource();
            // DoEvents is the only place where clicks are handled while Conferir or Executar runs
            // on the UI thread. Without it, "Parar" would never be seen before the loop ends. With
            // it, any other button could start a second run, which is why Gerenciar_Botoes
            // disables them first.
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the picker with the current queue, then hands the chosen lines to Levar_Para_Fila,
        /// which also checks them.
        /// </summary>
        private void Adicionar()
        {
            // Ends any open "É Produção?" edit before a modal dialog opens and the queue changes
            // under it.
            gridView_Fila.CloseEditor();
            List<clsUpdater_Fila_Linha> listBases;
            using (frmUpdater_Fila_Escolher frm = new(myLinhas))
            {
                // Cancelling the picker leaves the queue as it was.
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                listBases = frm.Escolhidas;
            }
            Levar_Para_Fila(listBases);
        }

        /// <summary>
        /// Lists the bases of the SQL Server on this machine and lets the user pick lines from that
        /// list. The button is visible only when Util.Logon.Maquina_Segura is true.
        /// </summary>
        private void Adicionar_Do_Servidor()
        {
            gridView_Fila.CloseEditor();

            List<clsDatabase> listServidores = clsUpdater.Ler_Servidores_Locais();
            // When the local connections list no server, the user is asked for one. Only a server
            // on this machine is accepted.
            if (listServidores.Count == 0)
            {
                clsDatabase? objServidor = Pedir_Servidor();
                // Cancelling the login, or naming a server that is not local, aborts the whole
                // listing.
                if (objServidor == null) return;
                listServidores.Add(objServidor);
            }

            // Ler_Bases_Servidores fills this list, and its entries are reported afterwards as
            // servers that did not respond.
            List<string> listOfline = new();
            List<clsUpdater_Fila_Linha>? listBases = null;
            string sErro = string.Empty;
            // Trabalho_Iniciar and Trabalho_Descansar bracket the blocking read. The finally block
            // makes sure Descansar runs even when the read throws.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                listBases = clsUpdater.Ler_Bases_Servidores(listServidores, listOfline);
            }
            catch (Exception ex)
            {
                // Only the message is kept here. It is shown after the finally block has run.
                sErro = ex.Message;
            }
            finally
            {
                this.CALTARIX_Trabalho_Descansar();
            }

            if (!string.IsNullOrEmpty(sErro))
            {
                Util.Mensagem.Exibir_Erro($"Não foi possível listar as bases do servidor.\n\n{sErro}", this);
                return;
            }

            // Servers that did not respond are only reported. Bases from the other servers still
            // go on to the picker.
            if (listOfline.Count > 0)
            {
                Util.Mensagem.Exibir_Aviso("Servidor que não respondeu e ficou de fora da lista:\n\n"
                    + string.Join("\n", listOfline), this);
            }

            // Reaching this point means the call returned without throwing, so listBases is set.
            if (listBases.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma base do ATMOS foi encontrada no servidor desta estação.\n\nSó entram as bases online com a tabela CALTARIX_Updates.", this);
                return;
            }

            List<clsUpdater_Fila_Linha> listEscolhidas;
            // This picker receives both the current queue and the listed bases, unlike the one in
            // Adicionar, which gets only the queue.
            using (frmUpdater_Fila_Escolher frm = new(myLinhas, listBases))
            {
                if (frm.ShowDialog(this) != DialogResult.OK) return;
                listEscolhidas = frm.Escolhidas;
            }
            Levar_Para_Fila(listEscolhidas);
        }

        /// <summary>
        /// Returns null when the login is cancelled or the server is not on this machine, and the
        /// caller then gives up.
        /// </summary>
        private clsDatabase? Pedir_Servidor()
        {
            Util.Mensagem.Exibir_Aviso("O databases.xml não tem conexão para um SQL Server nesta estação.\n\nInforme o servidor, o usuário e a senha na próxima tela. O banco pode ficar em branco.", this);
            using frmSQL_Editor_Login frm = new();
            if (frm.ShowDialog(this) != DialogResult.OK) return null;

            // Servidor_Local decides whether the server is on this machine. A remote server is
            // turned away with a pointer to "Adicionar Bases".
            if (!clsUpdater.Servidor_Local(frm.Servidor))
            {
                Util.Mensagem.Exibir_Aviso($"O servidor {frm.Servidor} não está nesta estação.\n\n\"Bases deste Servidor\" só lista o SQL Server da própria máquina. Para outro servidor, use \"Adicionar Bases\".", this);
                return null;
            }

            // Only the user and password are taken from the login's connection string. The
            // database is left out on purpose because the server's bases are listed instead.
            SqlConnectionStringBuilder objConn = new(frm.StringConexao);
            return new clsDatabase { Servidor = frm.Servidor, Usuario = objConn.UserID, Senha = objConn.Password };
        }

        /// <summary>
        /// Appends the new lines and then checks only those lines.
        /// </summary>
        private void Levar_Para_Fila(List<clsUpdater_Fila_Linha> listNovas)
        {
            // Lines are appended in the order the picker returned them, after the lines already
            // queued.
            foreach (clsUpdater_Fila_Linha objLinha in listNovas)
            {
                myLinhas.Add(objLinha);
            }
            // Focus moves to the last row, and then only the new lines are checked, not the whole
            // queue.
            gridView_Fila.FocusedRowHandle = gridView_Fila.GetRowHandle(myLinhas.Count - 1);
            // If the picker returned an empty list, Conferir shows the empty-queue warning and
            // does nothing else.
            Conferir(listNovas);
        }

        /// <summary>
        /// Removes the selected lines straight away, with no confirmation. It is disabled during a
        /// run, like every other queue edit.
        /// </summary>
        private void Remover()
        {
            gridView_Fila.CloseEditor();
            // Negative handles are group rows and are dropped, so only real lines are removed.
            List<clsUpdater_Fila_Linha> listSelecionadas = gridView_Fila.GetSelectedRows()
                .Where(x => x >= 0)
                .Select(x => gridView_Fila.GetRow(x) as clsUpdater_Fila_Linha)
                .Where(x => x != null).ToList()!;
            if (listSelecionadas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione na grade as bases a remover (Ctrl ou Shift para várias).", this);
                return;
            }
            // Lines are taken as objects, not as row positions, so sorting or filtering the grid
            // does not change which lines are removed.
            foreach (clsUpdater_Fila_Linha objLinha in listSelecionadas)
            {
                myLinhas.Remove(objLinha);
            }
        }

        /// <summary>
        /// Checks the given lines one after another on the UI thread. For each line it connects
        /// with Conectar(base, false), fills the line from the context, builds a plan and counts
        /// its packages and items. A line ends as Pronta or as Problema.
        /// </summary>
        private void Conferir(List<clsUpdater_Fila_Linha> listBases)
        {
            // Commits a pending "É Produção?" choice first. For an unidentified environment,
            // Preencher_Contexto keeps the answer already on the line.
            gridView_Fila.CloseEditor();

            if (listBases.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("A fila está vazia.\n\nUse \"Adicionar Bases\" para escolher as bases.", this);
                return;
            }

            // Lines already completed in this window are never checked again. To repeat one, it
            // has to be removed and added back.
            List<clsUpdater_Fila_Linha> listConferir = listBases.Where(x => !x.Concluida).ToList();
            if (listConferir.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Todas as bases da lista já foram atualizadas nesta janela.\n\nPara repetir uma base, remova da fila e adicione de novo.", this);
                return;
            }

            // Called before the try, so Encerrar_Execucao in the finally block always pairs with
            // it.
            Iniciar_Execucao();
            try
            {
                // Clears the shared panel, so it shows only this check.
                uscUpdater_Log1.Limpar();
                // The session lock is released when the try block ends, before Encerrar_Execucao
                // re-enables the buttons.
                using var objBloqueio = Sessao.clsBloqueio_Sessao.Operacao();

                foreach (clsUpdater_Fila_Linha objLinha in listConferir)
                {
                    // Old values are cleared before this line becomes current, so a failed new
                    // check cannot show figures from an earlier one.
                    Limpar_Linha(objLinha);
                    myLinha_Atual = objLinha;
                    try
                    {
                        // Conferir passes false here, while Executar_Base passes true for the same
                        // base.
                        clsUpdater_Contexto objContexto = myUpdater.Conectar(objLinha.Base, false);
                        // Called before the Conectado test, so a failed connection still records
                        // Ambiente_Tipo and Versao_Atual from the context.
                        Preencher_Contexto(objLinha, objContexto);

                        // A continue here still runs the finally block, so the current line is
                        // cleared and the grid refreshed.
                        if (!objContexto.Conectado)
                        {
                            // A message already logged as Problema for this line is kept. "não
                            // conectou" is used only when there is none.
                            Marcar_Problema(objLinha, "não conectou");
                            continue;
                        }

                        // The plan is built only to count its lines here. Nothing is applied
                        // during Conferir.
                        clsUpdater_Plano objPlano = myUpdater.Montar_Plano(objContexto);
                        if (!objPlano.Montado)
                        {
                            Marcar_Problema(objLinha, "não foi possível simular");
                            continue;
                        }

                        // Pacotes counts distinct Alvo/Pacote pairs, so plan lines (A,P1), (A,P1)
                        // and (B,P1) give 2. Itens counts only lines marked Executa.
                        objLinha.Pacotes = objPlano.Linhas.Select(x => $"{x.Alvo}|{x.Pacote}").Distinct().Count();
                        objLinha.Itens = objPlano.Linhas.Count(x => x.Situacao_Tipo == eUpdater_Plano_Situacao.Executa);
                        // Errors logged while building a plan that still succeeded become a
                        // warning. Problema is emptied so a ready line carries no problem.
                        objLinha.Aviso = objLinha.Problema;
                        objLinha.Problema = string.Empty;
                        // Only this path reaches Pronta. Every continue above leaves the line as
                        // Problema.
                        objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Pronta;
                    }
                    finally
                    {
                        // Cleared before the grid refresh, so messages raised while DoEvents runs
                        // go to the panel only.
                        myLinha_Atual = null;
                        Atualizar_Grade();
                    }
                }
            }
            finally
            {
                // Runs even if a line throws out of the loop, so the buttons come back.
                Encerrar_Execucao();
            }

            // The summary is OK only when every checked line is ready. Ready lines with an
            // unidentified environment are called out because they still need a "É Produção?"
            // answer.
            int iProntas = listConferir.Count(x => x.Situacao_Tipo == eUpdater_Fila_Situacao.Pronta);
            int iSem_Ambiente = listConferir.Count(x => x.Situacao_Tipo == eUpdater_Fila_Situacao.Pronta
                && x.Ambiente_Tipo == eUpdater_Ambiente.Nao_Identificado);
            // Example: 3 lines checked, 2 ready, 1 of them with an unidentified environment. The
            // panel gets "Conferência: 2 de 3 bases prontas. 1 com ambiente não identificado: …"
            // as Aviso, because 2 is not 3.
            uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs(
                $"Conferência: {iProntas} de {listConferir.Count} bases prontas"
                + (iSem_Ambiente > 0 ? $". {iSem_Ambiente} com ambiente não identificado: responda \"É Produção?\" na grade" : string.Empty),
                iProntas == listConferir.Count ? eUpdater_Log_Tipo.OK : eUpdater_Log_Tipo.Aviso, false));
        }

        // conferir de novo uma base que a fila já tentou não pode deixar provisório antigo
        private static void Limpar_Linha(clsUpdater_Fila_Linha objLinha)
        {
            // The line's log is emptied, so a double click shows only the latest check.
            objLinha.Log.Clear();
            objLinha.Problema = string.Empty;
            objLinha.Aviso = string.Empty;
            objLinha.Contrato = string.Empty;
            objLinha.Ambiente = string.Empty;
            objLinha.Ambiente_Motivo = string.Empty;
            // Numeric figures go back to null rather than zero, so a failed check shows empty
            // cells instead of a count of zero.
            objLinha.Versao_Atual = null;
            objLinha.Versao_Disponivel = null;
            objLinha.Pacotes = null;
            objLinha.Itens = null;
            objLinha.Versao_Depois = null;
            objLinha.Execucao = null;
            objLinha.Duracao = string.Empty;
            // Producao_Declarada is left untouched here so a user's answer survives a new check.
            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Nao_Conferida;
        }

        /// <summary>
        /// Copies the connection context into the grid line. Texts that only make sense after
        /// connecting are blanked when the connection failed. For "É Produção?", any environment
        /// other than the three named cases, such as Copia_Estacao, gets an empty answer.
        /// </summary>
        private static void Preencher_Contexto(clsUpdater_Fila_Linha objLinha, clsUpdater_Contexto objContexto)
        {
            // Contexto is kept only when connected. Confirmar relies on null to skip compatibility
            // and file warnings for that line.
            objLinha.Contexto = objContexto.Conectado ? objContexto : null;
            // Example: number "123" and Razao_Social "X" give "123 - X". An empty number gives an
            // empty cell even when a Razao_Social is present.
            objLinha.Contrato = string.IsNullOrEmpty(objContexto.Contrato_Numero)
                ? string.Empty : $"{objContexto.Contrato_Numero} - {objContexto.Razao_Social}";
            // Copied whether or not the base connected, unlike the description and reason copied
            // next to it.
            objLinha.Ambiente_Tipo = objContexto.Ambiente;
            objLinha.Ambiente = objContexto.Conectado ? objContexto.Ambiente_Descricao : string.Empty;
            objLinha.Ambiente_Motivo = objContexto.Conectado ? objContexto.Ambiente_Motivo : string.Empty;
            objLinha.Versao_Atual = objContexto.Versao_Atual;
            objLinha.Versao_Disponivel = objContexto.Conectado ? objContexto.Versao_Disponivel : null;

            // provável já vem como "Sim"; não identificado mantém a resposta já dada
            objLinha.Producao_Declarada = objContexto.Ambiente switch
            {
                eUpdater_Ambiente.Producao_Provavel => "Sim",
                eUpdater_Ambiente.Declarado => objContexto.Declarado_Producao ? "Sim" : "Não",
                eUpdater_Ambiente.Nao_Identificado => objLinha.Producao_Declarada,
                _ => string.Empty
            };
        }

        /// <summary>
        /// sPadrao is only a fallback label. "não foi possível simular" appears only when no error
        /// was logged for the line during this check.
        /// </summary>
        private static void Marcar_Problema(clsUpdater_Fila_Linha objLinha, string sPadrao)
        {
            // a causa já registrada não pode se perder no texto padrão
            if (string.IsNullOrEmpty(objLinha.Problema)) objLinha.Problema = sPadrao;
            // Set whether or not the default text was used, so the line always ends as Problema.
            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Problema;
        }

        // o arquivo de procedures é um parâmetro a mais na mesma fila, sem outra grade
        private void Executar(eUpdater_Operacao eOperacao)
        {
            // Returns silently when there is no file, even though the button is already disabled
            // in that case.
            if (eOperacao == eUpdater_Operacao.So_Procedures && myArquivo == null) return;
            // So_Menus never gets the file, even when one is chosen. Completa passes myArquivo,
            // which can be null, and So_Procedures reaches this point only with a file.
            clsUpdater_Arquivo_Procedures? objArquivo =
                eOperacao == eUpdater_Operacao.So_Menus ? null : myArquivo;
            // The "only with packages" option applies only to a full update that has a file. In
            // every other case it is ignored.
            bool bSo_Com_Pacotes = eOperacao == eUpdater_Operacao.Completa && objArquivo != null && barCheckItem_So_Com_Pacotes.Checked;

            // Commits a pending "É Produção?" edit so that Motivo_Fora reads the value just
            // chosen.
            gridView_Fila.CloseEditor();
            gridView_Fila.UpdateCurrentRow();

            // A snapshot of the queue, so the run works through a fixed list of lines while the
            // grid refreshes.
            List<clsUpdater_Fila_Linha> listTodas = myLinhas.ToList();
            if (listTodas.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("A fila está vazia.\n\nUse \"Adicionar Bases\" para escolher as bases.", this);
                return;
            }

            // An empty Motivo_Fora means the line is eligible. The same call splits the queue and
            // explains why each left-out line is excluded.
            List<clsUpdater_Fila_Linha> listFila = listTodas.Where(x => string.IsNullOrEmpty(x.Motivo_Fora(eOperacao, objArquivo))).ToList();
            // Each line lands in exactly one of the two lists, as long as Motivo_Fora returns the
            // same text for the same arguments.
            List<clsUpdater_Fila_Linha> listFora = listTodas.Where(x => !string.IsNullOrEmpty(x.Motivo_Fora(eOperacao, objArquivo))).ToList();

            // Example: with 4 lines all left out, the notice says "Nenhuma das 4 bases…" and lists
            // one "Nome: motivo" line for each.
            if (listFila.Count == 0)
            {
                StringBuilder sbSemFila = new StringBuilder();
                foreach (clsUpdater_Fila_Linha objFora in listFora)
                {
                    sbSemFila.AppendLine($"{objFora.Nome}: {objFora.Motivo_Fora(eOperacao, objArquivo)}");
                }

                frmUpdater_Confirmacao.Avisar(this, "Fila de bases",
                    $"Nenhuma das {listFora.Count} bases da lista pode entrar na fila. O motivo de cada uma está acima.", sbSemFila.ToString().TrimEnd());
                return;
            }

            // If the user declines, nothing has been touched yet: no flags are set and no line
            // state has changed.
            if (!Confirmar(listFila, listFora, eOperacao, objArquivo, bSo_Com_Pacotes)) return;

            Iniciar_Execucao();
            // These four counters feed both the summary text and the choice of its log type.
            int iOK = 0, iRessalvas = 0, iErro = 0, iNao_Executada = 0;
            try
            {
                uscUpdater_Log1.Limpar();
                // The same session lock as in Conferir. It is held across the whole queue, not
                // taken again for each base.
                using var objBloqueio = Sessao.clsBloqueio_Sessao.Operacao();

                foreach (clsUpdater_Fila_Linha objLinha in listFila)
                {
                    // o pedido de parar vale depois da base atual
                    if (myParar)
                    {
                        // Lines skipped after a stop request are marked and counted, so the
                        // summary shows that the queue was cut short.
                        objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Nao_Executada;
                        iNao_Executada++;
                        continue;
                    }
                    // Any state other than 'O' or 'R' counts as an error.
                    switch (Executar_Base(objLinha, eOperacao, objArquivo, bSo_Com_Pacotes))
                    {
                        // 'O' and 'R' come only from Aplicar. A failed connection, a plan that is
                        // not built, or an exception all give 'E' inside Executar_Base.
                        case 'O': iOK++; break;
                        case 'R': iRessalvas++; break;
                        default: iErro++; break;
                    }
                }
            }
            finally
            {
                // The grid is refreshed and the buttons restored even when a line throws out of
                // the loop.
                Atualizar_Grade();
                Encerrar_Execucao();
            }

            // Example: 3 OK, 1 with reservations, no errors and 2 skipped give "Fila concluída: 3
            // OK, 1 com ressalvas, 0 com erro, 2 não executadas (fila parada)." with type Aviso.
            string sResumo = $"Fila concluída: {iOK} OK, {iRessalvas} com ressalvas, {iErro} com erro"
                + (iNao_Executada > 0 ? $", {iNao_Executada} não executadas (fila parada)" : string.Empty) + ".";
            // Any error outranks reservations and skipped lines. OK requires all three other
            // counts to be zero.
            eUpdater_Log_Tipo eTipo = iErro > 0 ? eUpdater_Log_Tipo.Erro
                : (iRessalvas > 0 || iNao_Executada > 0) ? eUpdater_Log_Tipo.Aviso : eUpdater_Log_Tipo.OK;
            uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs(sResumo, eTipo, false));

            if (eTipo == eUpdater_Log_Tipo.Erro)
                Util.Mensagem.Exibir_Erro(sResumo + "\n\nDuplo clique na linha da base abre o log dela.", this);
            else if (eTipo == eUpdater_Log_Tipo.Aviso)
                Util.Mensagem.Exibir_Aviso(sResumo + "\n\nDuplo clique na linha da base abre o log dela.", this);
            else
                Util.Mensagem.Exibir_Informacao(sResumo, this);

            // aplicado em alguma base que não é cópia na estação, oferece apagar o arquivo
            if (objArquivo != null
                && listFila.Any(x => x.Ambiente_Tipo != eUpdater_Ambiente.Copia_Estacao
                                     && (x.Situacao_Tipo == eUpdater_Fila_Situacao.OK || x.Situacao_Tipo == eUpdater_Fila_Situacao.Ressalvas))
                && objArquivo.Oferecer_Exclusao(this))
            {
                // Oferecer_Exclusao is reached only when a file was used and at least one line
                // that is not a station copy ended OK or with reservations. When it returns true,
                // the file is cleared, which also turns off "Só Procedures".
                Definir_Arquivo(null);
            }
        }

        /// <summary>
        /// Runs one base: connect, build the plan, then apply it. It returns 'O', 'R' or 'E' and
        /// records on the line the execution ID, the final version, the duration and the status.
        /// </summary>
        private char Executar_Base(clsUpdater_Fila_Linha objLinha, eUpdater_Operacao eOperacao,
            clsUpdater_Arquivo_Procedures? objArquivo, bool bSo_Com_Pacotes)
        {
            // Started before connecting, so the recorded duration covers connecting, planning and
            // applying.
            Stopwatch objRelogio = Stopwatch.StartNew();
            // Only the log and Problema are reset. Environment, version and package figures from
            // Conferir stay visible during the update.
            objLinha.Log.Clear();
            objLinha.Problema = string.Empty;
            objLinha.Situacao_Tipo = eUpdater_Fila_Situacao.Atualizando;
            // Shows the line as Atualizando before the blocking work begins.
            Atualizar_Grade();
            myLinha_Atual = objLinha;
            // The default is 'E'. A base that does not connect, or whose plan is not built, counts
            // as an error without throwing, and Aplicar is never called for it.
            char cEstado = 'E';
            try
            {
                // Connects again instead of reusing the Contexto kept by Conferir, so the update
                // works on fresh data.
                clsUpdater_Contexto objContexto = myUpdater.Conectar(objLinha.Base, true);
                if (objContexto.Conectado)
                {
                    clsUpdater_Plano objPlano = myUpdater.Montar_Plano(objContexto);
                    if (objPlano.Montado)
                    {
                        // The production flag and the char read from the line are passed to
                        // Aplicar together with the plan.
                        objLinha.Pegar_Ambiente(out bool bProducao, out char cAtendimento);

                        // com a opção marcada, a base sem pacote pendente fica sem o arquivo de procedures
                        clsUpdater_Arquivo_Procedures? objArquivo_Da_Base = objArquivo;
                        // This rule is checked again against the plan built now, not against the
                        // Pacotes count from Conferir. A base can therefore gain or lose the file
                        // compared with what the confirmation listed.
                        if (bSo_Com_Pacotes && objPlano.Linhas.Count == 0)
                        {
                            objArquivo_Da_Base = null;
                            string sIgnorado = "Sem pacote pendente: o arquivo de procedures não entra nesta base, como marcado em \"Procedures só em bases com pacotes\"";
                            objLinha.Log.AppendLine($"{DateTime.Now:dd/MM/yyyy HH:mm:ss} [OK] {sIgnorado}");
                            uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs($"[{objLinha.Nome}] {sIgnorado}", eUpdater_Log_Tipo.OK, false));
                        }

                        // The base-specific file goes in here. It is null when the package option
                        // removed it, or when the operation carries no file.
                        cEstado = myUpdater.Aplicar(objContexto, objPlano, eOperacao, objArquivo_Da_Base, bProducao, cAtendimento);
                        // An ID of zero or less is shown as an empty cell.
                        objLinha.Execucao = myUpdater.Ultima_Execucao_ID > 0 ? myUpdater.Ultima_Execucao_ID : null;
                        // Taken from the updater as it stands after this Aplicar call.
                        objLinha.Versao_Depois = myUpdater.Ultima_Versao_Depois;
                    }
                }
            }
            catch (Exception ex)
            {
                // The panel message is prefixed with the line name, like the routed messages,
                // because myLinha_Atual is still set at this point.
                uscUpdater_Log1.Registrar(new clsUpdater_Log_EventArgs($"[{objLinha.Nome}] Falha inesperada. {ex.Message}", eUpdater_Log_Tipo.Erro, false));
                // The line log gets the full exception text, while the shared panel gets only the
                // message.
                objLinha.Log.AppendLine(ex.ToString());
                // Set again because the exception can come after Aplicar has already returned 'O'
                // or 'R'. Any throw in this block therefore counts as an error.
                cEstado = 'E';
            }
            finally
            {
                // The current line is cleared before Situacao_Tipo is set, so anything logged
                // after this point reaches the panel only.
                myLinha_Atual = null;
                // Stopped in the finally block, so bases that failed also get a duration.
                objRelogio.Stop();
                // Example: 1 h 2 min 5 s is shown as "01:02:05".
                objLinha.Duracao = objRelogio.Elapsed.ToString(@"hh\:mm\:ss");
            }

            // Set after the finally block, so a line that threw still ends as Erro and not as
            // Atualizando.
            objLinha.Situacao_Tipo = cEstado switch
            {
                'O' => eUpdater_Fila_Situacao.OK,
                'R' => eUpdater_Fila_Situacao.Ressalvas,
                _ => eUpdater_Fila_Situacao.Erro
            };
            // Final refresh, so the grid shows the status and duration before the next base
            // starts.
            Atualizar_Grade();
            return cEstado;
        }

        /// <summary>
        /// Builds the confirmation text: the operation, file rules, each queued line with its
        /// details and warnings, and the lines left out. It returns true only when the user
        /// confirms. A queue made only of station copies gets a simple yes/no question; otherwise
        /// the full confirmation window opens.
        /// </summary>
        private bool Confirmar(List<clsUpdater_Fila_Linha> listFila, List<clsUpdater_Fila_Linha> listFora,
            eUpdater_Operacao eOperacao, clsUpdater_Arquivo_Procedures? objArquivo, bool bSo_Com_Pacotes)
        {
            // An empty string means there is no critical alert to show.
            string sAviso = string.Empty;
            // Lines that carry a low-compatibility warning are collected into one critical alert
            // shown at the top.
            List<clsUpdater_Fila_Linha> listAbaixo = listFila.Where(x => x.Contexto != null
                && !string.IsNullOrEmpty(x.Contexto.Aviso_Compat_Baixa)).ToList();
            if (listAbaixo.Count > 0)
            {
                StringBuilder sbAviso = new StringBuilder();
                // One sentence for all affected lines. Each name is followed by its maximum
                // compatibility level as described by SQLRestore.Descrever_Compat.
                sbAviso.Append($"CRÍTICO: {listAbaixo.Count} base(s) da fila em SQL Server abaixo do 2017, o mínimo do ATMOS. Partes da atualização podem falhar nelas, e o SQL Server desses clientes precisa ser atualizado: ");
                sbAviso.Append(string.Join(", ", listAbaixo.Select(x =>
                    $"{x.Nome} (compatibilidade máxima {SQLRestore.Descrever_Compat(x.Contexto!.Compat_Maximo)})")));
                sAviso = sbAviso.ToString();
            }

            // The first line states the operation. For Completa, its wording also says whether
            // procedures will be updated at all.
            StringBuilder sbTexto = new StringBuilder();
            switch (eOperacao)
            {
                case eUpdater_Operacao.So_Menus:
                    sbTexto.AppendLine("Operação: só menus e diretivas, base a base.");
                    break;
                case eUpdater_Operacao.So_Procedures:
                    sbTexto.AppendLine("Operação: só o arquivo de procedures, inteiro, base a base.");
                    break;
                default:
                    sbTexto.AppendLine(objArquivo == null
                        ? "Operação: atualização completa, base a base. Sem arquivo de procedures: as procedures não serão atualizadas."
                        : "Operação: atualização completa, base a base, e o arquivo de procedures por último em cada uma.");
                    break;
            }
            if (objArquivo != null)
                sbTexto.AppendLine($"Arquivo de procedures: {objArquivo.Descricao}. Lote com erro não para os outros.");
            // Example: 5 lines in the queue, 3 with Pacotes above zero, gives "o arquivo vai para
            // 3 das 5 bases". A line with a null Pacotes counts as having none.
            if (bSo_Com_Pacotes)
                sbTexto.AppendLine($"Procedures só em bases com pacotes: o arquivo vai para {listFila.Count(x => x.Pacotes > 0)} das {listFila.Count} bases, as que tinham pacote pendente no Conferir. A regra é conferida de novo em cada base, na hora de atualizar.");
            sbTexto.AppendLine("Erro numa base para só ela, e a fila segue para a próxima.");
            sbTexto.AppendLine();
            sbTexto.AppendLine($"Na fila ({listFila.Count}):");
            foreach (clsUpdater_Fila_Linha objLinha in listFila)
            {
                // The "é produção" answer is shown only where it can be given. Other lines show
                // just the environment text.
                string sAmbiente = objLinha.Producao_Respondivel
                    ? $"{objLinha.Ambiente}, é produção: {objLinha.Producao_Declarada}"
                    : objLinha.Ambiente;
                // Package and item counts are listed only for Completa, because the other
                // operations do not depend on them.
                string sDetalhe = eOperacao == eUpdater_Operacao.Completa
                    ? $", {objLinha.Pacotes} pacotes, {objLinha.Itens} itens"
                    : string.Empty;
                // A line with no package count from Conferir is treated as having no packages.
                if (bSo_Com_Pacotes && (objLinha.Pacotes ?? 0) == 0) sDetalhe += ", sem o arquivo de procedures";
                sbTexto.AppendLine($"  {objLinha.Nome} ({objLinha.Banco} em {objLinha.Servidor}): {sAmbiente}{sDetalhe}");
                // This tells the user the compatibility level will be raised before anything is
                // applied.
                if (objLinha.Contexto != null && objLinha.Contexto.Compat_Atual < objLinha.Contexto.Compat_Maximo)
                    sbTexto.AppendLine($"    Compatibilidade sobe de {objLinha.Contexto.Compat_Atual} para {objLinha.Contexto.Compat_Maximo} antes de aplicar.");
                if (objLinha.Contexto != null && !string.IsNullOrEmpty(objLinha.Contexto.Aviso_Compat_Baixa))
                    sbTexto.AppendLine($"    ATENÇÃO: SQL Server abaixo do 2017 (compatibilidade máxima {objLinha.Contexto.Compat_Maximo}). Partes da atualização podem falhar.");
                // File-age warnings need the context, so lines without one (those that did not
                // connect in Conferir) get no warning.
                if (objArquivo != null && objLinha.Contexto != null)
                {
                    // Lines that will not receive the file get no warning about its age. This is
                    // the last step of the loop, so nothing else is skipped.
                    if (bSo_Com_Pacotes && (objLinha.Pacotes ?? 0) <= 0) continue;
                    // An empty result means the file raises no age warning for this base.
                    string sVersaoScript = clsUpdater.Avisar_Arquivo_Antigo(objLinha.Contexto, objArquivo);
                    if (!string.IsNullOrEmpty(sVersaoScript)) sbTexto.AppendLine($"    {sVersaoScript}");
                }
            }
            // Lines left out are listed with their reasons even when the user goes ahead.
            if (listFora.Count > 0)
            {
                sbTexto.AppendLine();
                sbTexto.AppendLine($"Fora da fila ({listFora.Count}):");
                foreach (clsUpdater_Fila_Linha objFora in listFora)
                {
                    sbTexto.AppendLine($"  {objFora.Nome}: {objFora.Motivo_Fora(eOperacao, objArquivo)}");
                }
            }

            // só cópias na estação: pergunta simples
            if (!listFila.Any(x => x.Ambiente_Tipo != eUpdater_Ambiente.Copia_Estacao))
                return frmUpdater_Confirmacao.Perguntar(this, "Confirmar a fila",
                    $"Só cópias na estação. Confirma a fila de {listFila.Count} bases?", sbTexto.ToString().TrimEnd(), sAviso);

            using frmUpdater_Confirmacao frm = new();
            // The text is passed with the trailing newline removed. The two null arguments leave
            // the window's other inputs unset.
            frm.Carregar(frmUpdater_Confirmacao.eModo.Confirmar_Fila, sbTexto.ToString().TrimEnd(), null, null);
            frm.Definir_Alerta(sAviso);
            // Both checks are needed: the window returning OK on its own does not mean the answer
            // was yes.
            return frm.ShowDialog(this) == DialogResult.OK && frm.Resposta_Sim;
        }

        private void Iniciar_Execucao()
        {
            // The stop flag is reset at the start and at the end of each run, so a request never
            // carries over to the next run.
            myExecutando = true;
            myParar = false;
            // Disables everything except Parar, before any DoEvents can let a click through.
            Gerenciar_Botoes();
        }

        private void Encerrar_Execucao()
        {
            // Resets both flags before Gerenciar_Botoes, so Parar is disabled and the other
            // buttons come back.
            myExecutando = false;
            myParar = false;
            Gerenciar_Botoes();
        }

        /// <summary>
        /// Disposes only the designer's components container, then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds two ribbons stacked at the top, and below them a vertical split with the queue
        /// grid above and the shared log below. Four format rules color the Situação cell by
        /// matching its text, so changing the status wording would change the colors. The "É
        /// Produção?" combo allows only "Sim" or "Não" because its text editing is disabled.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmUpdater_Fila));
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_OK = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_OK = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Ressalvas = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Ressalvas = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Erro = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Erro = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            DevExpress.XtraGrid.GridFormatRule gridFormatRule_Andamento = new DevExpress.XtraGrid.GridFormatRule();
            DevExpress.XtraEditors.FormatConditionRuleExpression formatConditionRuleExpression_Andamento = new DevExpress.XtraEditors.FormatConditionRuleExpression();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ribbonControl_Fila = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Conferir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Menus = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Parar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Servidor = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Principal = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Lista = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Conferir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Executar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Parar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.barButtonItem_Arquivo = new DevExpress.XtraBars.BarButtonItem();
            this.barStaticItem_Arquivo = new DevExpress.XtraBars.BarStaticItem();
            this.barButtonItem_Procedures = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_So_Com_Pacotes = new DevExpress.XtraBars.BarCheckItem();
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
            this.barButtonItem_Remover,
            this.barButtonItem_Servidor});
            this.ribbonControl_Fila.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Fila.MaxItemId = 11;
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
            // barButtonItem_Servidor
            // 
            this.barButtonItem_Servidor.Caption = "Bases deste Servidor";
            this.barButtonItem_Servidor.Hint = "Lista as bases do ATMOS do SQL Server desta estação, lidas do próprio servidor e não do databases.xml, e leva para a lista as escolhidas, já conferidas. Só na máquina segura";
            this.barButtonItem_Servidor.Id = 10;
            this.barButtonItem_Servidor.Name = "barButtonItem_Servidor";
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
            this.ribbonPageGroup_Lista.ItemLinks.Add(this.barButtonItem_Servidor);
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
            // barCheckItem_So_Com_Pacotes
            // 
            this.barCheckItem_So_Com_Pacotes.Caption = "Procedures só em bases com pacotes";
            this.barCheckItem_So_Com_Pacotes.CheckBoxVisibility = DevExpress.XtraBars.CheckBoxVisibility.BeforeText;
            this.barCheckItem_So_Com_Pacotes.Hint = "Na atualização em fila, aplica o arquivo de procedures só nas bases que tinham pacote pendente. As outras recebem o resto da atualização sem o arquivo. Não vale para \"Só Procedures em Fila\"";
            this.barCheckItem_So_Com_Pacotes.Id = 8;
            this.barCheckItem_So_Com_Pacotes.Name = "barCheckItem_So_Com_Pacotes";
            // 
            // ribbonPageGroup_Procedures
            // 
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barButtonItem_Arquivo);
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barButtonItem_Procedures);
            this.ribbonPageGroup_Procedures.ItemLinks.Add(this.barCheckItem_So_Com_Pacotes);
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
            this.barStaticItem_Arquivo,
            this.barCheckItem_So_Com_Pacotes});
            this.ribbonControl_Procedures.Location = new System.Drawing.Point(0, 57);
            this.ribbonControl_Procedures.MaxItemId = 9;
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
            formatConditionRuleExpression_OK.Expression = "[Situacao] = 'OK'";
            formatConditionRuleExpression_OK.PredefinedName = "Green Fill, Green Text";
            gridFormatRule_OK.Rule = formatConditionRuleExpression_OK;
            gridFormatRule_Ressalvas.Column = this.gridColumn_Situacao;
            gridFormatRule_Ressalvas.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_Ressalvas.Name = "Format_Situacao_Ressalvas";
            formatConditionRuleExpression_Ressalvas.Expression = "[Situacao] = 'OK COM RESSALVAS' Or [Situacao] = 'NÃO EXECUTADA' Or StartsWith([Situacao], 'PRONTA - ATEN')";
            formatConditionRuleExpression_Ressalvas.PredefinedName = "Yellow Fill, Yellow Text";
            gridFormatRule_Ressalvas.Rule = formatConditionRuleExpression_Ressalvas;
            gridFormatRule_Erro.Column = this.gridColumn_Situacao;
            gridFormatRule_Erro.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_Erro.Name = "Format_Situacao_Erro";
            formatConditionRuleExpression_Erro.Expression = "[Situacao] = 'ERRO' Or StartsWith([Situacao], 'PROBLEMA')";
            formatConditionRuleExpression_Erro.PredefinedName = "Red Fill, Red Text";
            gridFormatRule_Erro.Rule = formatConditionRuleExpression_Erro;
            gridFormatRule_Andamento.Column = this.gridColumn_Situacao;
            gridFormatRule_Andamento.ColumnApplyTo = this.gridColumn_Situacao;
            gridFormatRule_Andamento.Name = "Format_Situacao_Andamento";
            formatConditionRuleExpression_Andamento.Expression = "[Situacao] = 'ATUALIZANDO...'";
            formatConditionRuleExpression_Andamento.PredefinedName = "Bold Text";
            gridFormatRule_Andamento.Rule = formatConditionRuleExpression_Andamento;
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
