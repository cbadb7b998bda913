/*
 * Provides the user control for a technical-assistance task. In the "new" flow it collects
 * contract, requester, watchers, project, responsible and interested employees, GUT values and a
 * first interaction, and saves them in one transaction. In the "edit" flow it shows a stored task
 * read-only, with its interactions and internal notes. Reads for a contract's contacts and
 * projects, for the task and for the focused row's text go through Task.Run. Each result is
 * applied on the UI thread only if myContrato_Em_Leitura or myInteracao_Focada still holds the id
 * it was started for. Contract and employee lists sit in static caches shared by every instance.
 * Carregar needs CALTARIX_Tarefa set first; a successful save raises CALTARIX_Fechar, and new
 * interactions and corrections raise CALTARIX_Tarefa_Alterada.
 */
using DevExpress.Utils.Menu;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

using Microsoft.Data.SqlClient;

using System;
using System.Data;
using System.Drawing;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

using CALTARIX;
using CALTARIX.Exceptions;
using CALTARIX.Extensions;
using CALTARIX.Resources;

using BriveVan.Componentes.CALTARIXFormularios;
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Objetos;
using BriveVan.Objetos.CALTARIXAdmin;

using ValroZa.Idiomas;

namespace ValroZa.Ocorrencias
{
    // USC com o formulario da tarefa de assistencia tecnica.
    // Quando CALTARIX_Tarefa vazia, fluxo de "nova"; caso contrario, fluxo de "editar".
    public class uscCALTARIX_Tarefa : UserControl
    {
        // myCarregando desliga a re-leitura dos dados do contrato durante o preenchimento.
        private bool myCarregando = false;

        /// <summary>
        /// Shown in both correction dialogs. The checks themselves run in the stored procedure
        /// called by Corrigir; a rule error returns as 50001.
        /// </summary>
        private const string cntInstrucao_Correcao = "Só quem escreveu corrige, em até 24 horas e antes de outra pessoa responder. Depois de 15 minutos, a versão anterior fica guardada.";

        // Cache das listas de contratos e funcionarios (renovado a cada 10 minutos).
        private static DataTable myCache_Contratos = null;
        /// <summary>
        /// These are static and shared by every instance, and both are replaced together. The age
        /// check in Carregar_Cache_Listas only tests myCache_Contratos for null.
        /// </summary>
        private static DataTable myCache_Funcionarios = null;
        /// <summary>
        /// Example: loaded at 09:00, a screen opened at 09:09 reuses the lists and one opened at
        /// 09:10 reads them again.
        /// </summary>
        private static DateTime myCache_Data = DateTime.MinValue;

        /// <summary>
        /// Holds the cocit_id of the last focused row (negative for a note), or empty when no row
        /// is focused. Async reads compare against it to drop results that arrive late.
        /// </summary>
        private string myInteracao_Focada = string.Empty;
        /// <summary>
        /// The last contract asked of Carregar_Dados_Contrato. Only the read whose id still matches
        /// applies its result, so the latest request wins.
        /// </summary>
        private string myContrato_Em_Leitura = string.Empty;

        /// <summary>
        /// Sent with CALTARIX_Fechar after a new task is saved. The host decides what to do from
        /// Tipo_Fechamento.
        /// </summary>
        public class Fechar_EventArgs : EventArgs
        {
            /// <summary>
            /// The tab page that hosts the control, taken from Parent at the moment the event is
            /// raised, so the host can close or keep that page.
            /// </summary>
            public XtraTabPage TabPage { get; set; }
            /// <summary>
            /// The same instance held in the control's CALTARIX_Tarefa property, including the
            /// watcher objects added to its Observadores list during the save.
            /// </summary>
            public clsCALTARIX_Admin_Ocorrencia CALTARIX_Tarefa { get; set; }
            /// <summary>
            /// Carries which of the three save buttons was clicked; the control saves the same way
            /// for all three and only reports the choice.
            /// </summary>
            public eTpFechamento Tipo_Fechamento { get; set; }

            /// <summary>
            /// One value per save button: Salvar e Fechar, Salvar e Manter and Salvar e Novo, in
            /// that order.
            /// </summary>
            public enum eTpFechamento
            {
                /// <summary>
                /// Sent by the Salvar e Fechar button.
                /// </summary>
                Fechar_Apenas = 0,
                /// <summary>
                /// Sent by the Salvar e Manter button.
                /// </summary>
                Fechar_e_Manter = 1,
                /// <summary>
                /// Sent by the Salvar e Novo button.
                /// </summary>
                Fechar_e_Novo = 2
            }
        }

        /// <summary>
        /// Null means the "new" flow. It is set by _Salvar once the task is saved and set back to
        /// null if the save fails. Carregar requires it.
        /// </summary>
        public clsCALTARIX_Admin_Ocorrencia CALTARIX_Tarefa { get; set; }

        /// <summary>
        /// Raised only from barButtonItem_Salvar, after Salvar returns true. With no handler
        /// attached, the task is saved and the screen stays as it is.
        /// </summary>
        public event EventHandler<Fechar_EventArgs> CALTARIX_Fechar;
        /// <summary>
        /// Raised after a new interaction, a text correction of an interaction or a subject
        /// correction; internal notes never raise it.
        /// </summary>
        public event EventHandler CALTARIX_Tarefa_Alterada;

        /// <summary>
        /// Builds the controls, fills the lists from the static cache, then wires the handlers for
        /// the contract picker, the interaction grid and the ribbon buttons. The correction buttons
        /// are wired later, in Criar_Ribbon_Correcao.
        /// </summary>
        public uscCALTARIX_Tarefa()
        {
            // Must come first, because Inicializar_Componentes configures the controls created
            // here.
            this.InitializeComponent();
            // Runs before any handler below is attached, so the picker and combo setup it does
            // can't start a contract read or a grid text load.
            this.Inicializar_Componentes();

            // Each change of visibility checks whether the grid has fallen out of step with its
            // table. Religar_Interacoes returns at once while the control is hidden.
            this.VisibleChanged += new EventHandler((s, e) => this.Religar_Interacoes());

            // Every user change of the contract starts a new read. Because myContrato_Em_Leitura
            // is overwritten each time, earlier reads that are still running drop their results.
            this.searchLookUpEdit_Contrato.EditValueChanged += new EventHandler(async (s, e) =>
            {
                // Pre_Preencher and Preencher_Tarefa turn the flag on while they set the contract
                // themselves, so their own assignment does not start a second, competing read.
                if (myCarregando) return;

                // A cleared picker passes null, which Carregar_Dados_Contrato treats as empty and
                // answers by emptying the contact, watcher and project lists without a database
                // call.
                await this.Carregar_Dados_Contrato(this.searchLookUpEdit_Contrato.EditValue?.ToString());
            });

            // The handler is async, so several text reads can be in flight when the user moves
            // quickly through the grid. Each read compares its captured id with myInteracao_Focada
            // before it touches the editor.
            this.gridView_Interacoes.FocusedRowChanged += new FocusedRowChangedEventHandler(async (s, e) =>
            {
                // A negative handle means no data row is focused, so the editor is emptied.
                if (this.gridView_Interacoes.FocusedRowHandle < 0)
                {
                    // Clearing the id here also makes any read still in flight discard its text
                    // when it returns.
                    this.myInteracao_Focada = string.Empty;
                    this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.HtmlText = string.Empty;

                    return;
                }
                // The signed cocit_id as a string, negative for an internal note. The same string
                // is captured by the read and compared when it returns.
                string sCocit_ID = this.gridView_Interacoes.GetFocusedRowCellValue("cocit_id").ToString();
                // Written before the await, so a later focus change overwrites it and the earlier
                // read sees the mismatch.
                this.myInteracao_Focada = sCocit_ID;

                // a leitura do texto roda fora da thread de UI; o controle so e
                // alimentado depois, ja na volta pro contexto de UI.
                this.caltarixRichEditControl1.CALTARIX_Trabalho_Iniciar();
                try
                {
                    // Ler_Texto_Interacao opens and closes its own connection and touches no
                    // control, so it can run on a worker thread.
                    string sDescricao = await Task.Run(() => Ler_Texto_Interacao(sCocit_ID));

                    // mudou de interacao enquanto lia: descarta, o proximo foco carrega o certo.
                    if (this.IsDisposed || this.myInteracao_Focada != sCocit_ID) return;

                    // The viewer is put back to read-only after each load, so the text can't be
                    // edited in place.
                    this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.ReadOnly = false;
                    this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.HtmlText = sDescricao;
                    this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.ReadOnly = true;
                }
                catch (Exception ex)
                {
                    // An error from a read that is no longer current is swallowed, so the user
                    // only sees errors for the row that is still focused.
                    if (!this.IsDisposed && this.myInteracao_Focada == sCocit_ID)
                    {
                        this.caltarixRichEditControl1.CALTARIX_Trabalho_Descansar();
                        Util.Mensagem.Exibir_Erro(ex.Message);
                    }
                }
                finally
                {
                    // The busy state is cleared only by the read that is still current; a newer
                    // read owns the indicator.
                    if (!this.IsDisposed && this.myInteracao_Focada == sCocit_ID)
                    {
                        this.caltarixRichEditControl1.CALTARIX_Trabalho_Descansar();
                    }
                }
            });

            // Opens the contact form for the client of the chosen contract. In the "new" flow, it
            // then refreshes the contact list so the new contact can be picked.
            this.simpleButton_Contato_Novo.Click += new EventHandler(async (s, e) =>
            {
                // sem contrato o contato seria criado sem cliente: o cadastro de contato
                // amarra o contato ao cliente do contrato, entao o botao so faz sentido apos escolher.
                if (this.searchLookUpEdit_Contrato.EditValue == null)
                {
                    Util.Mensagem.Exibir_Aviso("Escolha o contrato antes de cadastrar o contato. O contato fica ligado ao cliente do contrato.", this);

                    return;
                }

                // Declared outside the try so both the catch and the finally can close it.
                ConexaoSqlClient objConexao_Procura = null;
                try
                {
                    objConexao_Procura = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                    // The contract is loaded only to get its Cliente, which the contact form is
                    // bound to.
                    var objContrato_Procura = new clsCALTARIX_Admin_Contrato_Servico(GlobalUtil.Sessao.Sessao_Atual, objConexao_Procura);
                    // EditValue is the conts_id, because the picker's ValueMember is conts_id.
                    objContrato_Procura.ID = this.searchLookUpEdit_Contrato.EditValue.ToString();

                    // If the contract can't be loaded, nothing is opened; the finally still closes
                    // the connection.
                    if (!objContrato_Procura.Carregar())
                        return;

                    // The using disposes the dialog whether or not a contact was saved; the dialog
                    // result is not checked.
                    using (var frmCadastroContato = new frmContato(true, false))
                    {
                        frmCadastroContato.Carregar_Cliente(objContrato_Procura.Cliente);
                        // Modal, so the contract reload below waits until the dialog is closed.
                        frmCadastroContato.ShowDialog();
                    }
                }
                catch (Exception ex)
                {
                    // The finally calls it again; Fechar_Conexao skips a connection that is no
                    // longer open.
                    Fechar_Conexao(objConexao_Procura);

                    Util.Mensagem.Exibir_Erro(ex.Message);
                }
                finally
                {
                    Fechar_Conexao(objConexao_Procura);
                }

                // Only in the "new" flow. The reload clears the chosen requester, watchers and
                // project, so the user picks them again from the refreshed list. In the edit flow
                // the contract is read-only and the list is not refreshed.
                if (this.CALTARIX_Tarefa == null)
                {
                    await this.Carregar_Dados_Contrato(this.searchLookUpEdit_Contrato.EditValue?.ToString());
                }
            });

            // False opens the dialog for a customer-facing interaction, saved through the
            // interaction class.
            this.barButtonItem_Nova_Interacao.ItemClick += new ItemClickEventHandler((s, e) =>
            {
                this.Nova_Interacao(false);
            });

            // True opens the same dialog as an internal note, which is stored in its own table
            // through Gravar_Nota_Interna.
            this.barButtonItem_Nova_Nota_Interna.ItemClick += new ItemClickEventHandler((s, e) =>
            {
                this.Nova_Interacao(true);
            });

            // Shares only the focused interaction; with no row focused the click does nothing.
            this.barButtonItem_Compartilhar_Selecionada.ItemClick += new ItemClickEventHandler((s, e) =>
            {
                if (this.gridView_Interacoes.FocusedRowHandle < 0)
                    return;

                // nota interna nao e enviada ao cliente
                if (Convert.ToInt32(this.gridView_Interacoes.GetFocusedRowCellValue("cocit_id")) < 0)
                {
                    Util.Mensagem.Exibir_Aviso("Nota interna não é enviada ao cliente. Escolha uma interação.", this);

                    return;
                }

                // carrega HTML + template e abre o Outlook
                GlobalUtil.Trabalho.Iniciar(true);
                // This runs synchronously on the UI thread between the busy calls; Compartilhar
                // also clears the busy state when it fails.
                this.Compartilhar(this.gridView_Interacoes.GetFocusedRowCellValue("cocit_id").ToString());
                // Compartilhar catches its own exceptions, so this line is also reached after a
                // failure.
                GlobalUtil.Trabalho.Descansar();
            });

            // Uses CALTARIX_Tarefa.ID inside Compartilhar, so it works only once a task exists;
            // Novo hides the ribbon that holds this button.
            this.barButtonItem_Compartilhar_Todas.ItemClick += new ItemClickEventHandler((s, e) =>
            {
                GlobalUtil.Trabalho.Iniciar(true);
                // An empty id shares every interaction of the task, never the internal notes.
                this.Compartilhar("");
                GlobalUtil.Trabalho.Descansar();
            });

            // The three buttons share one path and differ only in the closing kind passed to the
            // host.
            this.barButtonItem_Salvar_Fechar.ItemClick += new ItemClickEventHandler((s, e) => this.barButtonItem_Salvar(Fechar_EventArgs.eTpFechamento.Fechar_Apenas));
            // Salvar e Manter follows the same path as Salvar e Fechar.
            this.barButtonItem_Salvar_Manter.ItemClick += new ItemClickEventHandler((s, e) => this.barButtonItem_Salvar(Fechar_EventArgs.eTpFechamento.Fechar_e_Manter));
            // Salvar e Novo follows the same path as Salvar e Fechar.
            this.barButtonItem_Salvar_Novo.ItemClick += new ItemClickEventHandler((s, e) => this.barButtonItem_Salvar(Fechar_EventArgs.eTpFechamento.Fechar_e_Novo));
        }

        // Fecha a conexao (com rollback) se ela ainda estiver aberta.
        private static void Fechar_Conexao(ConexaoSqlClient objConexao)
        {
            // Covers a connection that was never obtained (null) and one already closed, so it can
            // be called more than once.
            if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                objConexao.Fechar_e_Rollback();
        }

        /// <summary>
        /// Only the "new" flow saves here. In the edit flow Carregar hides the save group, so this
        /// never runs there.
        /// </summary>
        private void barButtonItem_Salvar(Fechar_EventArgs.eTpFechamento tpFechamento)
        {
            // After the first successful save the property is set, so later clicks on the same
            // screen fall through here and never create a second task.
            if (this.CALTARIX_Tarefa == null)
            {
                // a tarefa nova precisa de texto na primeira interacao
                if (this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.Text.Trim().IsNullOrWhiteSpace())
                {
                    // Text is trimmed before the check, so an editor holding only spaces or line
                    // breaks counts as empty.
                    Util.Mensagem.Exibir_Aviso("É obrigatório informar texto na primeira interação da tarefa.", this);

                    return;
                }

                // The first-interaction text is checked first, then the field validation; the task
                // is saved only after both pass.
                if (!this.caltarixValidacao.CALTARIX_Executar_Validacao())
                    return;

                // Salvar shows its own error message, so a false result just stops here without
                // raising CALTARIX_Fechar.
                if (!this.Salvar())
                    return;

                // Raised only after a successful save, and the task in the args already has its
                // ID.
                var eArgs = new Fechar_EventArgs();
                // Passed through unchanged; the host reads it to decide whether to close, keep or
                // reopen the page.
                eArgs.Tipo_Fechamento = tpFechamento;
                eArgs.CALTARIX_Tarefa = this.CALTARIX_Tarefa;
                // Null when the control is not placed directly on an XtraTabPage.
                eArgs.TabPage = this.Parent as XtraTabPage;

                // No handler attached means the task is saved and nothing closes.
                this.CALTARIX_Fechar?.Invoke(this, eArgs);
            }
        }

        /// <summary>
        /// Sets the grid look, loads or reuses the static lists, fills the pickers with their
        /// placeholders and registers the required fields. It runs once, from the constructor.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // A read-only grid without filter row, footer, group panel or row indicator, with
            // zebra rows and horizontal lines only.
            ExtGridView.GridView_Atributos atributos = new ExtGridView.GridView_Atributos();
            atributos.Editavel = DevExpress.Utils.DefaultBoolean.False;
            atributos.Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True;
            atributos.Quebrar_Linha_Row = false;
            atributos.Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True;
            atributos.Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False;
            atributos.Exibir_Checkbox_Selecao = false;
            atributos.Exibir_Foco_Na_Selecao = true;
            this.gridView_Interacoes.CALTARIX_Ajustar_UI(atributos);

            // No catch here: a database failure while loading the lists leaves the constructor.
            Carregar_Cache_Listas();

            // The picker shows the client name and stores conts_id; that stored value is what the
            // handlers and _Salvar read as the contract id.
            this.searchLookUpEdit_Contrato.Properties.DisplayMember = "Cliente";
            this.searchLookUpEdit_Contrato.Properties.ValueMember = "conts_id";
            // Each instance binds its own copy, so work on the bound table never reaches the
            // shared static cache or other open screens.
            this.searchLookUpEdit_Contrato.Properties.DataSource = myCache_Contratos.Copy();

            // Shown while EditValue is null, which is also what the contact button tests before
            // opening the form.
            this.searchLookUpEdit_Contrato.Properties.NullText = "[NENHUM CONTRATO SELECIONADO]";

            // BeginUpdate and EndUpdate keep the combo from redrawing while every employee is
            // added.
            this.comboBoxEdit_Responsavel.Properties.BeginUpdate();
            // Index 0 must stay this placeholder with key "0". _Salvar treats SelectedIndex > 0 as
            // "responsible chosen" and leaves it unset otherwise.
            this.comboBoxEdit_Responsavel.Properties.Items.Add(new Dicionario("0", "<SEM RESPONSÁVEL>"));
            // Employees are added in the order the stored procedure returns them, each keyed by
            // empl_pkey.
            foreach (DataRow drFuncionario in myCache_Funcionarios.Rows)
                this.comboBoxEdit_Responsavel.Properties.Items.Add(new Dicionario(drFuncionario["empl_pkey"].ToString(), drFuncionario["empl_desc"].ToString()));
            this.comboBoxEdit_Responsavel.Properties.EndUpdate();
            this.comboBoxEdit_Responsavel.SelectedIndex = 0;

            this.comboBoxEdit_Interessado.Properties.BeginUpdate();
            // Same rule as the responsible list: index 0 means no interested employee.
            this.comboBoxEdit_Interessado.Properties.Items.Add(new Dicionario("0", "<SEM INTERESSADO>"));
            foreach (DataRow drFuncionario in myCache_Funcionarios.Rows)
                this.comboBoxEdit_Interessado.Properties.Items.Add(new Dicionario(drFuncionario["empl_pkey"].ToString(), drFuncionario["empl_desc"].ToString()));
            this.comboBoxEdit_Interessado.Properties.EndUpdate();
            this.comboBoxEdit_Interessado.SelectedIndex = 0;

            // Typing is disabled, so only the two listed values can be chosen.
            this.comboBoxEdit_Visivel.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Visivel.Properties.BeginUpdate();
            // The order matters: _Salvar saves visible when SelectedIndex == 0, so "SIM" must stay
            // first.
            this.comboBoxEdit_Visivel.Properties.Items.Add(new Dicionario("1", "SIM"));
            this.comboBoxEdit_Visivel.Properties.Items.Add(new Dicionario("0", "NÃO"));
            this.comboBoxEdit_Visivel.Properties.EndUpdate();
            this.comboBoxEdit_Visivel.SelectedIndex = 0;

            // Fills the three GUT combos. _Salvar converts their keys with Convert.ToInt16, so
            // each key given to an item has to be numeric.
            frmAlterar_GUT.Preencher_Combos(this.comboBoxEdit_GUT_Gravidade, this.comboBoxEdit_GUT_Urgencia, this.comboBoxEdit_GUT_Tendencia);

            // cria o popup do LookUp de contrato antes de o usuario abri-lo
            typeof(PopupBaseEdit)
                .GetMethod("GetPopupForm", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(this.searchLookUpEdit_Contrato, null);

            // Shown while no project is chosen. The clear button lets the user return to this
            // state, which leaves Projeto null in _Salvar.
            this.searchLookUpEdit_Projeto.Properties.NullText = "[SEM PROJETO VINCULADO]";
            this.searchLookUpEdit_Projeto.Properties.ShowClearButton = true;

            // Replaces the fixed date set in the designer.
            this.dateEdit_Emissao.DateTime = DateTime.Now;

            // These seven controls are the ones registered with the validator. Responsible,
            // interested, project, watchers and visibility are not registered.
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.textEdit_Assunto, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.searchLookUpEdit_Contrato, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_Contato, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.dateEdit_Emissao, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_GUT_Gravidade, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_GUT_Urgencia, "");
            this.caltarixValidacao.CALTARIX_Adicionar_Controle(this.comboBoxEdit_GUT_Tendencia, "");
        }

        // Monta no Outlook o e-mail com uma interacao (cocit_id informado) ou todas da tarefa.
        private void Compartilhar(string sCocit_ID = "")
        {
            // Builds the mail in three parts: the header template, one block per interaction, then
            // the Outlook addressing. All reads share this one connection.
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // A fresh instance bound to this connection, so the screen's own CALTARIX_Tarefa
                // object is not changed by the reload.
                var objTarefa = new clsCALTARIX_Admin_Ocorrencia(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // The task is reloaded from the database so the header uses the stored project. If
                // it is not found, nothing is built and no mail opens.
                objTarefa.ID = this.CALTARIX_Tarefa.ID;
                if (objTarefa.Carregar())
                {
                    // The header comes first, and each interaction block is appended to it in
                    // query order.
                    string sBodyTable = this.Pegar_HTML_Cabecalho(objConexao, objTarefa);

                    StringBuilder sbSql = new StringBuilder();
                    // Pessoa falls back to the contact name when no employee is linked, so agent
                    // entries show the employee and customer entries show the contact.
                    sbSql.Append("SELECT cocit_id, cocit_data, ISNULL(empl_desc, cont_desc) AS Pessoa, cocit_descricao ");
                    sbSql.Append("FROM CALTARIX_Admin_Ocorrencia_Interacao ");
                    sbSql.Append("LEFT JOIN Contact ON cocit_usuario_cont_id = cont_id ");
                    sbSql.Append("LEFT JOIN Employee ON cocit_agente_empl_fkey = empl_pkey ");
                    // An empty id means every interaction of the task. In both cases only the
                    // interaction table is read, so internal notes never reach the e-mail.
                    if (sCocit_ID.IsNullOrWhiteSpace())
                        sbSql.Append($"WHERE cocit_cocrr_id = {Convert.ToInt32(this.CALTARIX_Tarefa.ID)} ");
                    else
                        sbSql.Append($"WHERE cocit_id = {Convert.ToInt32(sCocit_ID)} ");
                    // Newest first in the body, while the header shows the oldest interaction
                    // (ascending order in Pegar_HTML_Cabecalho).
                    sbSql.Append("ORDER BY cocit_data DESC");

                    // Tables[0] holds the only result set. An empty result leaves the body as the
                    // header alone.
                    var dtInteracoes = objConexao.Carregar_DataSet(sbSql.ToString()).Tables[0];
                    foreach (DataRow drInteracao in dtInteracoes.Rows)
                        sBodyTable += this.Pegar_HTML_Interacao(objConexao, drInteracao);

                    // Outlook failures go to Processar_Erro instead of the message box. The outer
                    // finally still closes the connection.
                    try
                    {
                        // Creates the mail through the Outlook COM interop, so Outlook has to be
                        // available on the machine.
                        var mailMessage = (Microsoft.Office.Interop.Outlook._MailItem)new Microsoft.Office.Interop.Outlook.ApplicationClass().CreateItem(Microsoft.Office.Interop.Outlook.OlItemType.olMailItem);
                        var olInspector = mailMessage.GetInspector;

                        // The subject comes from the text on screen, not from the reloaded task.
                        // Example: task 123 with subject "Erro" gives "[CALTARIX WorkFlow #123]
                        // Erro".
                        mailMessage.Subject = "[CALTARIX WorkFlow #" + this.CALTARIX_Tarefa.ID + "] " + this.textEdit_Assunto.Text.Trim();
                        // The HTML format is set before HTMLBody is filled.
                        mailMessage.BodyFormat = Microsoft.Office.Interop.Outlook.OlBodyFormat.olFormatHTML;
                        mailMessage.HTMLBody = sBodyTable;

                        // To is the requester's e-mail. When no row comes back, To is left empty
                        // for the user to fill in.
                        var dsContatoEnviar = objConexao.Carregar_DataSet("SELECT cont_emai FROM CALTARIX_Admin_Ocorrencia INNER JOIN Contact ON cocrr_solicitante_cont_id = cont_id WHERE cocrr_id = " + Convert.ToInt32(this.CALTARIX_Tarefa.ID));
                        // Only the first row is used if more than one comes back.
                        if (dsContatoEnviar.Tables[0].Rows.Count > 0)
                            mailMessage.To = dsContatoEnviar.Tables[0].Rows[0]["cont_emai"].ToString();

                        // Built up from the watcher rows below; it stays empty when the task has
                        // no watchers.
                        string sContatosEnviarCopia = string.Empty;
                        // Watchers go to CC joined with a trailing ";", for example "e1;e2;". With
                        // no watchers, CC is not set.
                        dsContatoEnviar = objConexao.Carregar_DataSet("SELECT cont_emai FROM CALTARIX_Admin_Ocorrencia_Observadores INNER JOIN Contact ON coobs_cont_id = cont_id WHERE coobs_cocrr_id = " + Convert.ToInt32(this.CALTARIX_Tarefa.ID));
                        foreach (DataRow drContato in dsContatoEnviar.Tables[0].Rows)
                            sContatosEnviarCopia += drContato["cont_emai"].ToString() + ";";
                        if (!string.IsNullOrWhiteSpace(sContatosEnviarCopia))
                            mailMessage.CC = sContatosEnviarCopia;

                        // Display opens the message for review instead of sending it.
                        mailMessage.Display();
                    }
                    catch (Exception ex)
                    {
                        GlobalUtil.Trabalho.Descansar();
                        GlobalUtil.Erros.Processar_Erro(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                Fechar_Conexao(objConexao);

                GlobalUtil.Trabalho.Descansar();
                Util.Mensagem.Exibir_Erro(ex.Message);
            }
            finally
            {
                Fechar_Conexao(objConexao);
            }
        }

        /// <summary>
        /// Fills the interaction block template, read from parameter
        /// CALTARIX_ADMIN_INTERACAO_EMAIL_BODY_INTERACAO, with the date as dd/MM/yyyy HH:mm, the
        /// person and the stored HTML content. The template is read again for each row, and
        /// String.Replace changes every occurrence of a placeholder. The content goes in unencoded,
        /// since it is already HTML.
        /// </summary>
        private string Pegar_HTML_Interacao(ConexaoSqlClient objConexao, DataRow drInteracao)
        {
            return clsParametro.Pegar(objConexao, "CALTARIX_ADMIN_INTERACAO_EMAIL_BODY_INTERACAO",  "").Valor
                .Replace("@DATA", Convert.ToDateTime(drInteracao["cocit_data"]).ToString("dd/MM/yyyy HH:mm"))
                .Replace("@PESSOA", drInteracao["Pessoa"].ToString())
                .Replace("@CONTEUDO", drInteracao["cocit_descricao"].ToString());
        }

        /// <summary>
        /// The header takes the date and person of the oldest interaction, with ties broken by
        /// cocit_id. Both stay empty when the task has no interactions.
        /// </summary>
        private string Pegar_HTML_Cabecalho(ConexaoSqlClient objConexao, clsCALTARIX_Admin_Ocorrencia objTarefa)
        {
            // A query like the one in Compartilhar, limited to the first row.
            StringBuilder sbSql = new StringBuilder();
            sbSql.Append("SELECT TOP 1 cocit_data, ISNULL(empl_desc, cont_desc) AS Pessoa ");
            sbSql.Append("FROM CALTARIX_Admin_Ocorrencia_Interacao ");
            sbSql.Append("LEFT JOIN Contact ON cocit_usuario_cont_id = cont_id ");
            sbSql.Append("LEFT JOIN Employee ON cocit_agente_empl_fkey = empl_pkey ");
            sbSql.Append($"WHERE cocit_cocrr_id = {Convert.ToInt32(objTarefa.ID)} ");
            sbSql.Append("ORDER BY cocit_data, cocit_id");

            // Runs on the caller's connection, which stays open for the interaction query that
            // follows.
            DataSet dsCabecalho = objConexao.Carregar_DataSet(sbSql.ToString());
            string sData = string.Empty;
            string sPessoa = string.Empty;
            if (dsCabecalho.Tables[0].Rows.Count > 0)
            {
                sData = Convert.ToDateTime(dsCabecalho.Tables[0].Rows[0]["cocit_data"]).ToString("dd/MM/yyyy HH:mm");
                sPessoa = dsCabecalho.Tables[0].Rows[0]["Pessoa"].ToString();
            }

            // The header template comes from parameter CALTARIX_ADMIN_INTERACAO_EMAIL_BODY_INICIO.
            // Each Replace below changes every occurrence of its placeholder, and a placeholder
            // missing from the template is simply skipped.
            string sTableBody = clsParametro.Pegar(objConexao, "CALTARIX_ADMIN_INTERACAO_EMAIL_BODY_INICIO", "").Valor;
            sTableBody = sTableBody.Replace("@DATA", sData);
            sTableBody = sTableBody.Replace("@PESSOA", sPessoa);
            // @NUMERO gets the task ID exactly as stored, with no formatting.
            sTableBody = sTableBody.Replace("@NUMERO", objTarefa.ID);
            // Without a project, the placeholder text goes into @PROJETO.
            if (objTarefa.Projeto != null) sTableBody = sTableBody.Replace("@PROJETO", objTarefa.Projeto.Nome);
            else sTableBody = sTableBody.Replace("@PROJETO", "<NÃO ESPECIFICADO>");

            return sTableBody;
        }

        /// <summary>
        /// Fills the requester combo and the watcher tokens from the same contact rows, so after
        /// this call both offer the same contacts, keyed by cont_id.
        /// </summary>
        private void Preencher_Contatos_e_Observadores(DataTable dtContatos)
        {
            // BeginUpdate on both lists before clearing, so neither redraws until all rows are in.
            this.tokenEdit_Observadores.Properties.BeginUpdate();
            this.comboBoxEdit_Contato.Properties.BeginUpdate();

            // Clearing drops the entries of the previous contract before the new ones are added.
            this.tokenEdit_Observadores.Properties.Tokens.Clear();
            this.comboBoxEdit_Contato.Properties.Items.Clear();

            foreach (DataRow drContato in dtContatos.Rows)
            {
                // The key is the cont_id, which _Salvar reads back with Dicionario.Pegar_Chave for
                // the requester.
                this.comboBoxEdit_Contato.Properties.Items.Add(new Dicionario(drContato["cont_id"].ToString(), drContato["Contato"].ToString()));
                this.tokenEdit_Observadores.Properties.Tokens.Add(new TokenEditToken()
                    {
                        Description = drContato["Contato"].ToString(),
                        Value = drContato["cont_id"].ToString()
                    }
                );
            }

            this.comboBoxEdit_Contato.Properties.EndUpdate();
            this.tokenEdit_Observadores.Properties.EndUpdate();
        }

        /// <summary>
        /// Binds the given table as it is. Its proj_pkey value is what _Salvar stores as the
        /// project id.
        /// </summary>
        private void Preencher_Projetos(DataTable dtProjetos)
        {
            this.searchLookUpEdit_Projeto.Properties.DisplayMember = "proj_nome";
            this.searchLookUpEdit_Projeto.Properties.ValueMember = "proj_pkey";
            // Replacing the data source does not clear EditValue; Carregar_Dados_Contrato clears
            // it before calling this.
            this.searchLookUpEdit_Projeto.Properties.DataSource = dtProjetos;
        }

        // Recalcula contato/observadores/projetos de um contrato.
        // A leitura do banco roda numa Task; o resultado e aplicado na volta pra thread da UI.
        private async Task Carregar_Dados_Contrato(string sConts_ID)
        {
            // Requester, watchers and project are cleared before the read, so a contract change
            // always discards them, even when the read then fails.
            this.comboBoxEdit_Contato.EditValue = null;
            this.tokenEdit_Observadores.EditValue = null;
            this.searchLookUpEdit_Projeto.EditValue = null;

            // This is set before the empty check so that clearing the contract also makes any read
            // still in flight drop its result.
            this.myContrato_Em_Leitura = sConts_ID ?? string.Empty;

            // An empty contract empties the lists without a database call.
            if (string.IsNullOrWhiteSpace(sConts_ID))
            {
                // The busy indicator is never started on this path, so there is nothing to clear.
                this.comboBoxEdit_Contato.Properties.Items.Clear();
                this.tokenEdit_Observadores.Properties.Tokens.Clear();
                this.searchLookUpEdit_Projeto.Properties.DataSource = null;

                return;
            }

            // Busy indicator on the whole control while the read runs.
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                // Only the contacts (2) and projects (3) are used here; the other tables come back
                // empty or unused when there is no task id.
                var dsTarefa = await Task.Run(() => Ler_Tarefa(null, sConts_ID));

                // usuario pode ter mudado de contrato, fechado a tela ou
                // disparado outra busca enquanto a Task consultava o banco.
                if (this.IsDisposed || this.myContrato_Em_Leitura != sConts_ID) return;

                // Table indexes follow the order of the stored procedure's result sets.
                this.Preencher_Contatos_e_Observadores(dsTarefa.Tables[2]);
                this.Preencher_Projetos(dsTarefa.Tables[3]);
            }
            catch (Exception ex)
            {
                // Errors are shown even when a newer contract read has started, unlike the
                // focus-change read, which drops errors that are out of date.
                if (!this.IsDisposed)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Mensagem.Exibir_Erro(ex.Message);
                }
            }
            finally
            {
                // Also runs after the early returns above.
                if (!this.IsDisposed) this.CALTARIX_Trabalho_Descansar();
            }
        }

        // Le a tarefa (tabela 0), observadores (1), contatos (2), projetos (3) e interacoes (4).
        // Thread-safe: so opera banco e resultado, sem tocar em controles da UI.
        private static DataSet Ler_Tarefa(string sCocrr_ID, string sConts_ID)
        {
            // Static and free of control access, so it can run inside Task.Run. Each call opens
            // and closes its own connection.
            ConexaoSqlClient con = null;
            try
            {
                con = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // Both ids are optional. Carregar and Carregar_Interacoes pass only the task id,
                // and Carregar_Dados_Contrato passes only the contract id.
                var sp = new Stored_Procedure("sp_ADMIN_uscCALTARIX_Tarefa_Carregar");
                // A null or blank id becomes DBNull, so the procedure receives SQL NULL rather
                // than an empty string.
                sp.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, !string.IsNullOrWhiteSpace(sCocrr_ID) ? sCocrr_ID : (object)DBNull.Value, false);
                sp.Adicionar_Parametro("@conts_id", SqlDbType.Int, !string.IsNullOrWhiteSpace(sConts_ID) ? sConts_ID : (object)DBNull.Value, false);
                // Carregar_Stored_Procedure fills sp.Retorno_DataSet. A DataSet keeps its data
                // after the connection is closed, so returning it after the finally is fine.
                con.Carregar_Stored_Procedure(sp);

                return sp.Retorno_DataSet;
            }
            finally
            {
                Fechar_Conexao(con);
            }
        }

        // Le o texto completo (HTML) de uma interacao de tarefa (cocit_id > 0) ou de uma
        // nota interna (cocit_id < 0 -> conot_id = valor absoluto).
        private static string Ler_Texto_Interacao(string sCocit_ID)
        {
            // Same open-and-close pattern as Ler_Tarefa, so it can run on a worker thread.
            ConexaoSqlClient con = null;
            try
            {
                con = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // A value that is not numeric throws. Example: -42 reads note 42 and 42 reads
                // interaction 42.
                int iId = Convert.ToInt32(sCocit_ID);
                // Both queries alias the column as Texto, so the row is read the same way below
                // whichever table was used.
                string sSql = iId < 0
                    ? $"SELECT conot_descricao AS Texto FROM CALTARIX_Admin_Ocorrencia_Nota WHERE conot_id = {-iId}"
                    : $"SELECT cocit_descricao AS Texto FROM CALTARIX_Admin_Ocorrencia_Interacao WHERE cocit_id = {iId}";

                DataSet dsRetorno = con.Carregar_DataSet(sSql);
                // A missing row gives an empty text, so the editor shows blank.
                if (dsRetorno.Tables[0].Rows.Count == 0)
                    return string.Empty;

                // A database NULL gives an empty string through ToString.
                return dsRetorno.Tables[0].Rows[0]["Texto"].ToString();
            }
            finally
            {
                Fechar_Conexao(con);
            }
        }

        /// <summary>
        /// Loads the contract and employee lists into the static caches when they are empty or at
        /// least 10 minutes old, and otherwise returns at once. It runs on the calling thread and
        /// lets database errors propagate after the connection is closed.
        /// </summary>
        private static void Carregar_Cache_Listas()
        {
            // The first call after the program starts always loads, because the cache is still
            // null.
            if (myCache_Contratos != null)
            {
                // TotalMinutes is fractional, so 9.99 still reuses the cache and exactly 10
                // reloads it.
                if (DateTime.Now.Subtract(myCache_Data).TotalMinutes < 10) return;
            }

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // Two stored procedures run on the same connection, contracts first.
                Stored_Procedure objSP = new Stored_Procedure("sp_ADMIN_frmCALTARIX_Tarefa_Carregar_Contratos");
                objConexao.Carregar_Stored_Procedure(objSP);
                // The contracts stay in a local until the employee read also succeeds, so a
                // failure leaves both caches and the timestamp as they were, and the two lists
                // never come from different loads.
                var dtContratos = objSP.Retorno_DataSet.Tables[0];

                objSP = new Stored_Procedure("sp_ADMIN_frmCALTARIX_Tarefa_Carregar_Funcionarios");
                objConexao.Carregar_Stored_Procedure(objSP);

                myCache_Contratos = dtContratos;
                myCache_Funcionarios = objSP.Retorno_DataSet.Tables[0];
                // The timestamp is taken after both reads, so the 10 minutes count from the end of
                // a load.
                myCache_Data = DateTime.Now;
            }
            finally
            {
                Fechar_Conexao(objConexao);
            }
        }

        // Fluxo de "nova tarefa": esconde o grid e a ribbon de interacoes.
        public void Novo()
        {
            // The grid and its ribbon are hidden because a new task has no interactions; the
            // editor stays visible for the first one.
            this.layoutControlGroup_Interacoes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // Hiding this item also hides the new interaction, note, share and correction buttons,
            // which sit on the interaction ribbon inside it.
            this.layoutControlItem_Ribbon_Interacoes.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.caltarixValidacao.CALTARIX_Executar_Validacao(false);
        }

        /// <summary>
        /// Copies date, contract, requester, responsible, interested, project and watchers from an
        /// existing task into the fields; subject, GUT values and visibility keep their current
        /// values. Being async void, it returns to the caller at the first await, before the
        /// requester and the rest are set.
        /// </summary>
        public async void Pre_Preencher(clsCALTARIX_Admin_Ocorrencia tarefa)
        {
            // The task must carry a Contrato, a Solicitante and an Observadores list, because each
            // is used without a null check.
            this.dateEdit_Emissao.DateTime = tarefa.Data_Emissao;

            // o EditValue dispara o handler asalrerao de re-leitura dos contatos/observadores;
            // o flag evita que a re-leitura rode em paralelo e sombreie o preenchimento
            this.myCarregando = true;
            // The EditValueChanged handler returns at once while the flag is set, so the only
            // contract read is the awaited one below.
            this.searchLookUpEdit_Contrato.EditValue = tarefa.Contrato.ID;
            this.myCarregando = false;

            // Clears requester, watchers and project, and refills the lists for this contract
            // before the values below are positioned.
            await this.Carregar_Dados_Contrato(tarefa.Contrato.ID);
            // If another contract was chosen while the read ran, the rest of the task is not
            // applied, so it can't land on the wrong contract's lists.
            if (this.IsDisposed || this.myContrato_Em_Leitura != tarefa.Contrato.ID) return;

            // The requester is looked up in the contacts just loaded for this contract.
            this.comboBoxEdit_Contato.CALTARIX_Posicionar_Item(tarefa.Solicitante.ID, -1);

            if (tarefa.Responsavel != null)
            {
                this.comboBoxEdit_Responsavel.CALTARIX_Posicionar_Item(tarefa.Responsavel.ID, -1);
            }
            else
            {
                this.comboBoxEdit_Responsavel.SelectedIndex = 0;
            }

            if (tarefa.Interessado != null)
            {
                this.comboBoxEdit_Interessado.CALTARIX_Posicionar_Item(tarefa.Interessado.ID, -1);
            }
            else
            {
                this.comboBoxEdit_Interessado.SelectedIndex = 0;
            }

            if (tarefa.Projeto != null)
                this.searchLookUpEdit_Projeto.EditValue = tarefa.Projeto.ID;
            else
                this.searchLookUpEdit_Projeto.EditValue = null;

            // Ids are joined with "|", for example "12|15|", and the separator is switched to
            // match. The designer default is ",".
            string sObservadores = string.Empty;
            // A trailing "|" follows each id; an empty list leaves the string empty.
            foreach (clsCALTARIX_Admin_Ocorrencia_Observadores objObservador in tarefa.Observadores)
                sObservadores += objObservador.Contato.ID + "|";

            this.tokenEdit_Observadores.Properties.EditMode = TokenEditMode.Manual;
            this.tokenEdit_Observadores.Properties.Separators.Clear();
            this.tokenEdit_Observadores.Properties.Separators.Add("|");

            // The ids refer to the token Values that Preencher_Contatos_e_Observadores added for
            // this contract.
            this.tokenEdit_Observadores.EditValue = sObservadores;
        }

        /// <summary>
        /// The flag is not set here, so this triggers the async contract read like a user choice.
        /// </summary>
        public void Pre_Preencher_Contrato(string sID_Contrato)
        {
            // A null or empty id goes through the same handler, which then empties the contact,
            // watcher and project lists.
            this.searchLookUpEdit_Contrato.EditValue = sID_Contrato;
        }

        /// <summary>
        /// Switches the control to the edit flow. It locks the header fields, adds the correction
        /// group, hides the editor toolbars and then reads the task off the UI thread. Being async
        /// void, it returns at the first await, so the fields are filled after the caller has moved
        /// on.
        /// </summary>
        public async void Carregar()
        {
            // Thrown before any control is changed, so a missing task leaves the screen untouched.
            if (this.CALTARIX_Tarefa == null)
                throw Erros.Traduzir_Erro(new CampoNaoPreenchido_Exception("CALTARIX_Tarefa"));

            // Visibility, like the other header fields, can't be changed once the task exists.
            // Only the subject changes, through Corrigir_Assunto.
            this.comboBoxEdit_Visivel.ReadOnly = true;
            // Hiding the save group makes barButtonItem_Salvar unreachable in the edit flow.
            this.ribbonPageGroup_Salvar.Visible = false;

            this.dateEdit_Emissao.ReadOnly = true;
            this.searchLookUpEdit_Contrato.ReadOnly = true;
            this.searchLookUpEdit_Projeto.ReadOnly = true;
            this.comboBoxEdit_Responsavel.ReadOnly = true;
            this.comboBoxEdit_Interessado.ReadOnly = true;
            this.comboBoxEdit_GUT_Gravidade.ReadOnly = true;
            this.comboBoxEdit_GUT_Urgencia.ReadOnly = true;
            this.comboBoxEdit_GUT_Tendencia.ReadOnly = true;
            this.comboBoxEdit_Contato.ReadOnly = true;
            this.tokenEdit_Observadores.ReadOnly = true;
            this.textEdit_Assunto.ReadOnly = true;

            this.Criar_Ribbon_Correcao();

            // The editor's toolbars are hidden because it only displays; changes go through the
            // correction dialogs.
            var objBarManager = this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.MenuManager as BarManager;
            if (objBarManager != null)
            {
                foreach (Bar objBotao in objBarManager.Bars)
                    objBotao.Visible = false;
            }

            // The id is taken before the Task starts, so the read uses the task as it was at that
            // moment.
            string sID = this.CALTARIX_Tarefa.ID;
            this.CALTARIX_Trabalho_Iniciar();
            try
            {
                var dsTarefa = await Task.Run(() => Ler_Tarefa(sID, null));
                // A disposed control returns without touching anything, and the finally skips it
                // as well.
                if (this.IsDisposed) return;

                // When the task is not found, only a warning is shown and the fields stay empty.
                if (dsTarefa.Tables[0].Rows.Count == 0)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Mensagem.Exibir_Aviso("A tarefa " + sID + " não foi encontrada. Atualize a lista e tente de novo.", this);

                    return;
                }

                // Runs on the UI thread after the await, so it can set the controls directly.
                this.Preencher_Tarefa(dsTarefa);
            }
            catch (Exception ex)
            {
                if (!this.IsDisposed)
                {
                    this.CALTARIX_Trabalho_Descansar();
                    Util.Mensagem.Exibir_Erro(ex.Message);
                }
            }
            finally
            {
                if (!this.IsDisposed) this.CALTARIX_Trabalho_Descansar();
            }
        }

        // Abre a conexao e chama _Salvar; em erro descarta a tarefa e exibe a mensagem.
        private bool Salvar()
        {
            // Busy indicator for the whole save; the finally clears it on every path.
            GlobalUtil.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // _Salvar begins and commits its own transaction. A throw before the commit leaves
                // the transaction open for Fechar_Conexao to roll back.
                this._Salvar(objConexao);
            }
            catch (Exception e)
            {
                // On failure the task reference is dropped, so the screen stays in the "new" flow
                // and the next save creates the task again. Fechar_Conexao rolls back the open
                // transaction, so the task, its first interaction and its watchers are never kept
                // in part.
                this.CALTARIX_Tarefa = null;

                Fechar_Conexao(objConexao);

                GlobalUtil.Trabalho.Descansar();
                Util.Mensagem.Exibir_Erro(e.Message);

                return false;
            }
            finally
            {
                Fechar_Conexao(objConexao);

                GlobalUtil.Trabalho.Descansar();
            }

            // Reached only when _Salvar returned without throwing.
            return true;
        }

        /// <summary>
        /// Builds the task from the fields, then, in one transaction, saves it, its first
        /// interaction and one row per selected watcher, and commits. Any exception before the
        /// commit leaves the transaction uncommitted for Salvar to roll back.
        /// </summary>
        private void _Salvar(ConexaoSqlClient objConexao)
        {
            var objTarefa = new clsCALTARIX_Admin_Ocorrencia(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            // The contract is required by the validation list, so EditValue is set whenever Salvar
            // is reached.
            objTarefa.Contrato = new clsCALTARIX_Admin_Contrato_Servico(null) { ID = this.searchLookUpEdit_Contrato.EditValue.ToString() };
            // Every task saved here gets type "1" and situation "0"; the screen offers no choice
            // for either.
            objTarefa.Tipo_Ocorrencia = new clsCALTARIX_Admin_Ocorrencia_Tipo(null) { ID = "1" };
            // Pegar_Chave reads the cont_id key of the chosen requester item.
            objTarefa.Solicitante = new clsContato(null) { ID = Dicionario.Pegar_Chave(this.comboBoxEdit_Contato.SelectedItem) };
            // The same date is used again below as the date of the first interaction.
            objTarefa.Data_Emissao = this.dateEdit_Emissao.DateTime;
            if (this.searchLookUpEdit_Projeto.EditValue != null)
                objTarefa.Projeto = new clsProjeto(null) { ID = this.searchLookUpEdit_Projeto.EditValue.ToString() };
            objTarefa.Assunto = this.textEdit_Assunto.Text.Trim();
            // Index 0 is the placeholder, so the responsible and the interested are left null when
            // not chosen.
            if (this.comboBoxEdit_Responsavel.SelectedIndex > 0)
                objTarefa.Responsavel = new clsFuncionario(null) { ID = Dicionario.Pegar_Chave(this.comboBoxEdit_Responsavel.SelectedItem) };
            if (this.comboBoxEdit_Interessado.SelectedIndex > 0)
                objTarefa.Interessado = new clsFuncionario(null) { ID = Dicionario.Pegar_Chave(this.comboBoxEdit_Interessado.SelectedItem) };
            // The GUT keys are converted before Transacao_Begin, so a key that is not numeric
            // throws and nothing is written.
            objTarefa.GUT_Gravidade = (clsCALTARIX_Admin_Ocorrencia.eGUT_Gravidade)Convert.ToInt16(Dicionario.Pegar_Chave(this.comboBoxEdit_GUT_Gravidade.SelectedItem));
            objTarefa.GUT_Urgencia = (clsCALTARIX_Admin_Ocorrencia.eGUT_Urgencia)Convert.ToInt16(Dicionario.Pegar_Chave(this.comboBoxEdit_GUT_Urgencia.SelectedItem));
            objTarefa.GUT_Tendencia = (clsCALTARIX_Admin_Ocorrencia.eGUT_Tendencia)Convert.ToInt16(Dicionario.Pegar_Chave(this.comboBoxEdit_GUT_Tendencia.SelectedItem));
            objTarefa.Situacao = new clsCALTARIX_Admin_Ocorrencia_Situacao(null) { ID = "0" };
            // Ticket code and ticket id are both zero for tasks created here.
            objTarefa.Ticket_Codigo = 0;
            // "SIM" is index 0.
            objTarefa.Visivel_ao_Cliente = this.comboBoxEdit_Visivel.SelectedIndex == 0;
            objTarefa.Ticket_ID = 0;

            // Salvar + interacao inicial + observadores fazem parte de "criar tarefa";
            // sem a transacao seria possivel criar a ocorrencia sem interacao (ou vice-versa).
            objConexao.Transacao_Begin();
            // Writes the task row on the same connection, inside the transaction just begun. The
            // interaction and watchers below refer to this task.
            objTarefa.Salvar();
            // The reference is set before the interaction and watchers are written; if one of
            // those throws, Salvar sets it back to null.
            this.CALTARIX_Tarefa = objTarefa;

            var objInteracao = new clsCALTARIX_Admin_Ocorrencia_Interacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
            objInteracao.Ocorrencia = objTarefa;
            // The first interaction carries the emission date, not the save time.
            objInteracao.Data = this.dateEdit_Emissao.DateTime;
            // No customer user is set, so the first interaction is recorded as written by the
            // logged-in employee.
            objInteracao.Usuario_Cliente = null;
            objInteracao.Agente = GlobalUtil.Logon.Usuario_Logado.Funcionario;
            // The first interaction's text is the main editor, which stays visible in the "new"
            // flow.
            objInteracao.Descricao = this.caltarixRichEditControl1.CALTARIX_Controle_RichEditControl.HtmlText;
            objInteracao.Salvar();

            // Only the selected tokens become watchers; the token list itself holds every contact
            // of the contract.
            for (int i = 0; i < this.tokenEdit_Observadores.Properties.SelectedItems.Count; i++)
            {
                var objObservador = new clsCALTARIX_Admin_Ocorrencia_Observadores(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objObservador.Ocorrencia = objTarefa;
                // The token's Value is the cont_id string set in
                // Preencher_Contatos_e_Observadores.
                objObservador.Contato = new clsContato(GlobalUtil.Sessao.Sessao_Atual) { ID = this.tokenEdit_Observadores.Properties.SelectedItems[i].Value.ToString() };
                objObservador.Inserir();

                // Also kept on the in-memory task, so the CALTARIX_Fechar args carry the watchers.
                objTarefa.Observadores.Add(objObservador);
            }

            objConexao.Transacao_Commit(false);
        }

        // Preenche os campos com a tarefa (tabela 0), observadores (1), contatos (2), projetos (3) e interacoes (4).
        private void Preencher_Tarefa(DataSet dsTarefa)
        {
            // Only the first row of table 0 is used; Carregar has already checked that it is not
            // empty.
            DataRow drTarefa = dsTarefa.Tables[0].Rows[0];

            // The flag stays set for the whole fill because setting the contract below would
            // otherwise start the async contract read, which clears requester, watchers and
            // project and would wipe the values set here.
            this.myCarregando = true;
            try
            {
                this.dateEdit_Emissao.DateTime = Convert.ToDateTime(drTarefa["cocrr_data_emissao"]);
                this.searchLookUpEdit_Contrato.EditValue = drTarefa["cocrr_conts_id"].ToString();

                this.Preencher_Contatos_e_Observadores(dsTarefa.Tables[2]);
                this.Preencher_Projetos(dsTarefa.Tables[3]);

                // Must come after Preencher_Contatos_e_Observadores, because the requester is
                // positioned in the list that call just filled.
                this.comboBoxEdit_Contato.CALTARIX_Posicionar_Item(drTarefa["cocrr_solicitante_cont_id"].ToString(), -1);
                this.textEdit_Assunto.Text = drTarefa["cocrr_assunto"].ToString();

                if (drTarefa["cocrr_responsavel_empl_fkey"] == DBNull.Value)
                {
                    this.comboBoxEdit_Responsavel.SelectedIndex = 0;
                }
                else
                {
                    this.comboBoxEdit_Responsavel.CALTARIX_Posicionar_Item(drTarefa["cocrr_responsavel_empl_fkey"].ToString(), 0);
                }

                if (drTarefa["cocrr_interessado_empl_fkey"] == DBNull.Value)
                {
                    comboBoxEdit_Interessado.SelectedIndex = 0;
                }
                else
                {
                    this.comboBoxEdit_Interessado.CALTARIX_Posicionar_Item(drTarefa["cocrr_interessado_empl_fkey"].ToString(), 0);
                }

                if (drTarefa["cocrr_proj_fkey"] == DBNull.Value)
                    this.searchLookUpEdit_Projeto.EditValue = null;
                else
                    this.searchLookUpEdit_Projeto.EditValue = drTarefa["cocrr_proj_fkey"].ToString();

                // The stored GUT numbers are matched as strings against the combo keys.
                this.comboBoxEdit_GUT_Gravidade.CALTARIX_Posicionar_Item(drTarefa["cocrr_gut_gravidade"].ToString(), -1);
                this.comboBoxEdit_GUT_Urgencia.CALTARIX_Posicionar_Item(drTarefa["cocrr_gut_urgencia"].ToString(), -1);
                this.comboBoxEdit_GUT_Tendencia.CALTARIX_Posicionar_Item(drTarefa["cocrr_gut_tendencia"].ToString(), -1);

                // The stored flag becomes the key of the visibility list: true gives "1" and false
                // gives "0".
                this.comboBoxEdit_Visivel.CALTARIX_Posicionar_Item(Convert.ToBoolean(drTarefa["cocrr_visivel_cliente"]) ? "1" : "0", -1);

                string sObservadores = string.Empty;
                // Table 1 holds only the task's current watchers.
                DataTable dtObservadores = dsTarefa.Tables[1];
                this.tokenEdit_Observadores.Properties.BeginUpdate();
                // In the edit flow the tokens hold only the current watchers, not every contact of
                // the contract.
                this.tokenEdit_Observadores.Properties.Tokens.Clear();
                foreach (DataRow drObservador in dtObservadores.Rows)
                {
                    this.tokenEdit_Observadores.Properties.Tokens.Add(new TokenEditToken()
                        {
                            Description = drObservador["Contato"].ToString(),
                            Value = drObservador["cont_id"].ToString()
                        }
                    );

                    sObservadores += string.Format("{0}|", drObservador["cont_id"]);
                }
                this.tokenEdit_Observadores.Properties.EndUpdate();

                this.tokenEdit_Observadores.Properties.EditMode = TokenEditMode.Manual;
                this.tokenEdit_Observadores.Properties.Separators.Clear();
                this.tokenEdit_Observadores.Properties.Separators.Add("|");
                // The EditValue uses the same "|"-joined format as Pre_Preencher.
                this.tokenEdit_Observadores.EditValue = sObservadores;

                // Binding the interactions makes FocusedRowChanged load the text of the focused
                // row.
                this.gridControl_Interacoes.DataSource = dsTarefa.Tables[4];
            }
            finally
            {
                // Reset in finally, so an exception while filling can't leave later contract
                // changes ignored.
                this.myCarregando = false;
            }
        }

        // Grupo "Correção" na ribbon principal e eventos de "Corrigir Texto" e "Versões Anteriores";
        // criado so na edicao, quando existe tarefa.
        private void Criar_Ribbon_Correcao()
        {
            // The group goes on ribbonPage1, the page whose save group Carregar hides.
            var objGrupo = this.ribbonPage1.CALTARIX_Criar_Grupo("Correção", "ribbonPageGroup_Correcao");
            objGrupo.Tag = "##";

            // The subject button is created here in code, unlike the text and versions buttons,
            // which come from the interaction ribbon.
            var objBotao_Assunto = objGrupo.CALTARIX_Criar_Botao("Corrigir\nAssunto", "barButtonItem_Corrigir_Assunto", Icones_16.Editar, Icones_32.Editar, null, true, false);
            // Subject correction sits on the main ribbon, while text correction and versions sit
            // on the interaction ribbon.
            objBotao_Assunto.ItemClick += new ItemClickEventHandler((s, e) => { this.Corrigir_Assunto(); });

            // Handlers are attached only here, so "Corrigir Texto" and "Versões Anteriores" do
            // nothing until Carregar has run.
            this.barButtonItem_Corrigir_Texto.ItemClick += new ItemClickEventHandler((s, e) => { this.Corrigir_Texto(); });
            this.barButtonItem_Versoes.ItemClick += new ItemClickEventHandler((s, e) => { this.Exibir_Versoes(); });

            // sem imagem SVG do designer, usa os icones da biblioteca
            if (this.barButtonItem_Corrigir_Texto.ImageOptions.SvgImage == null)
            {
                this.barButtonItem_Corrigir_Texto.ImageOptions.Image = Icones_16.Editar;
                this.barButtonItem_Corrigir_Texto.ImageOptions.LargeImage = Icones_32.Editar;
            }

            // sem imagem SVG do designer, usa os icones da biblioteca
            if (this.barButtonItem_Versoes.ImageOptions.SvgImage == null)
            {
                this.barButtonItem_Versoes.ImageOptions.Image = Icones_16.Relogio_1;
                this.barButtonItem_Versoes.ImageOptions.LargeImage = Icones_32.Relogio_1;
            }
        }

        // interacao focada no grid: cocit_id positivo = tarefa, negativo = nota interna
        // (conot_id = valor absoluto).
        private void Corrigir_Texto()
        {
            // With no row focused there is nothing to correct, so no procedure call is made.
            if (this.gridView_Interacoes.FocusedRowHandle < 0)
            {
                Util.Mensagem.Exibir_Aviso("Escolha na lista a interação ou a nota a corrigir.", this);

                return;
            }

            // The sign picks the target and the absolute value is the key. Example: -42 gives
            // ("N", "42") and 42 gives ("I", "42"). The signed id is still used for the read in
            // step 2.
            int cocit_id = Convert.ToInt32(this.gridView_Interacoes.GetFocusedRowCellValue("cocit_id"));
            string sTipo = cocit_id < 0 ? "N" : "I";

            // 1. trava: so quem escreveu, na janela de 24h, sem outra interacao.
            if (!this.Corrigir(sTipo, Math.Abs(cocit_id).ToString(), string.Empty, true))
                return;

            // 2. conteudo atual em HTML, pro editor abrir com o texto ja apresentado
            string sDescricao;
            try
            {
                // This read is synchronous on the UI thread, unlike the read done on focus change.
                sDescricao = Ler_Texto_Interacao(cocit_id.ToString());
            }
            catch (Exception e)
            {
                // A failed read stops before the editor opens, and nothing is written.
                Util.Mensagem.Exibir_Erro(e.Message);

                return;
            }

            // 3. editor rich-edit
            if (!this.caltarixFormularios.CALTARIX_Exibir_Janela_RichEdit_HTML("Corrigir Texto", cntInstrucao_Correcao, true, ref sDescricao))
                return;

            // 4. grava, ja validando de novo (alguem pode ter mandado mensagem durante a edicao)
            if (!this.Corrigir(sTipo, Math.Abs(cocit_id).ToString(), sDescricao, false))
                return;

            // Rebinds the grid from a fresh read, so the list matches the stored rows after the
            // correction.
            this.Carregar_Interacoes();

            // so a interacao altera a tarefa; a nota interna nao
            if (sTipo == "I")
                this.CALTARIX_Tarefa_Alterada?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Same three steps as Corrigir_Texto: check, edit, save with a second check. The key is
        /// the task id with type "A".
        /// </summary>
        private void Corrigir_Assunto()
        {
            // The first call passes true for @Somente_Validar and an empty new value, with the
            // task id as the key.
            if (!this.Corrigir("A", this.CALTARIX_Tarefa.ID, string.Empty, true))
                return;

            // The dialog opens with the subject as shown on screen, untrimmed.
            string sAssunto = this.textEdit_Assunto.Text;
            if (!this.caltarixFormularios.CALTARIX_Exibir_Janela_TextEdit("Corrigir Assunto", cntInstrucao_Correcao, true, ref sAssunto, false))
                return;

            // The trimmed subject is what gets saved and then shown.
            if (!this.Corrigir("A", this.CALTARIX_Tarefa.ID, sAssunto.Trim(), false))
                return;

            this.textEdit_Assunto.Text = sAssunto.Trim();
            // Raised only after the stored procedure has accepted the change.
            this.CALTARIX_Tarefa_Alterada?.Invoke(this, EventArgs.Empty);
        }

        // true/false se gravou; erro de regra (50001) vira aviso.
        private bool Corrigir(string sTipo, string sID, string sNovo, bool bSomente_Validar = false)
        {
            // Busy state for the whole call; every exit path clears it in finally.
            GlobalUtil.Trabalho.Iniciar(true);

            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                // One procedure serves all three kinds. Callers pass @Tipo "I" for an interaction,
                // "N" for a note or "A" for the subject, with @ID always the positive key.
                Stored_Procedure spCorrigir = new Stored_Procedure("sp_ADMIN_Ocorrencia_Corrigir");
                spCorrigir.Adicionar_Parametro("@Tipo", SqlDbType.Char, sTipo, false);
                spCorrigir.Adicionar_Parametro("@ID", SqlDbType.Int, sID, false);
                spCorrigir.Adicionar_Parametro("@Novo", SqlDbType.VarChar, sNovo, false);
                // The logged-in employee is sent so the procedure can apply its rule on who may
                // correct.
                spCorrigir.Adicionar_Parametro("@empl_pkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.Funcionario.ID, false);
                spCorrigir.Adicionar_Parametro("@Somente_Validar", SqlDbType.Bit, bSomente_Validar, false);
                // Executar runs the procedure without reading a result set; success here is simply
                // the absence of an exception.
                objConexao.Executar_Stored_Procedure(spCorrigir);
            }
            catch (SqlException ex) when (ex.Number == 50001)
            {
                Fechar_Conexao(objConexao);

                GlobalUtil.Trabalho.Descansar();
                // The procedure's own message is shown as a warning, so its wording reaches the
                // user unchanged.
                Util.Mensagem.Exibir_Aviso(ex.Message, this);

                return false;
            }
            catch (Exception e)
            {
                Fechar_Conexao(objConexao);

                GlobalUtil.Trabalho.Descansar();
                Util.Mensagem.Exibir_Erro(e.Message);

                return false;
            }
            finally
            {
                Fechar_Conexao(objConexao);

                GlobalUtil.Trabalho.Descansar();
            }

            return true;
        }

        /// <summary>
        /// Reads the saved versions of the task on the UI thread and shows them in one HTML window,
        /// one block per version, in the order the procedure returns them.
        /// </summary>
        private void Exibir_Versoes()
        {
            DataSet dsVersoes;
            ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                Stored_Procedure spVersoes = new Stored_Procedure("sp_ADMIN_Ocorrencia_Versoes");
                // Only the task id is sent. The returned rows tell the kinds of correction apart
                // through the O_Que column.
                spVersoes.Adicionar_Parametro("@cocrr_id", SqlDbType.Int, this.CALTARIX_Tarefa.ID, false);
                objConexao.Carregar_Stored_Procedure(spVersoes);

                // Read before the finally closes the connection; the DataSet stays usable after
                // that.
                dsVersoes = spVersoes.Retorno_DataSet;
            }
            catch (Exception e)
            {
                Fechar_Conexao(objConexao);
                Util.Mensagem.Exibir_Erro(e.Message);

                return;
            }
            finally
            {
                Fechar_Conexao(objConexao);
            }

            // With no rows only a warning is shown. Corrections made in the first 15 minutes leave
            // no version.
            if (dsVersoes.Tables[0].Rows.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Esta tarefa não tem correções com versão guardada. Correção feita nos primeiros 15 minutos não guarda versão.", this);

                return;
            }

            var sbVersoes = new StringBuilder();
            foreach (DataRow dr in dsVersoes.Tables[0].Rows)
            {
                // Date, kind and author are HTML-encoded because they are placed inside the
                // markup.
                sbVersoes.Append($"<p><b>{Convert.ToDateTime(dr["coves_data"]):dd/MM/yyyy HH:mm} | {WebUtility.HtmlEncode(dr["O_Que"].ToString())} | corrigida por {WebUtility.HtmlEncode(dr["Quem"].ToString())}</b></p>");

                // Subject versions are plain text, so they are encoded inside a paragraph. Text
                // versions are stored as HTML and are appended as they are.
                if (dr["O_Que"].ToString() == "Assunto")
                    sbVersoes.Append("<p>" + WebUtility.HtmlEncode(dr["Anterior"].ToString()) + "</p>");
                else
                    sbVersoes.Append(dr["Anterior"].ToString());

                // A horizontal rule after each version separates the blocks.
                sbVersoes.Append("<hr>");
            }

            this.caltarixFormularios.CALTARIX_Exibir_Janela_HTML("Versões Anteriores", "Textos antes de cada correção, da mais recente para a mais antiga. As imagens não são guardadas na versão.", sbVersoes.ToString());
        }

        // Abre o frmInteracao e grava a interacao ou a nota interna.
        private void Nova_Interacao(bool bNota_Interna)
        {
            // A new dialog is created for each click and disposed at the end, whether or not it
            // was confirmed.
            var frmInteracao = new frmInteracao();
            // The interaction title comes from Mensagens_Telas, while the note title is fixed
            // text.
            frmInteracao.Text = bNota_Interna ? "Nova Nota Interna" : Mensagens_Telas.Especifico_CALTARIX_Tarefas_Nova_Interacao_Titulo;
            frmInteracao.Nota_Interna = bNota_Interna;
            frmInteracao.Instrucoes = Mensagens_Telas.Especifico_CALTARIX_Tarefas_Nova_Interacao_Mensagem;
            frmInteracao.Preenchimento_Obrigatorio = true;
            frmInteracao.richEditControl_Texto.HtmlText = string.Empty;

            // Only OK writes anything; cancel just disposes the form.
            if (frmInteracao.ShowDialog() == DialogResult.OK)
            {
                // Busy indicator on the grid alone, since the rest of the screen is untouched.
                this.gridControl_Interacoes.CALTARIX_Trabalho_Iniciar();

                ConexaoSqlClient objConexao = null;
                try
                {
                    objConexao = GlobalUtil.CALTARIXAdmin.Pegar_Conexao();

                    // Notes go through the insert procedure, while interactions go through the
                    // interaction class.
                    if (frmInteracao.Nota_Interna)
                    {
                        // Date and HTML come from the dialog; the author is the logged-in
                        // employee, set inside Gravar_Nota_Interna.
                        Gravar_Nota_Interna(objConexao, this.CALTARIX_Tarefa.ID, frmInteracao.Data, frmInteracao.richEditControl_Texto.HtmlText);
                    }
                    else
                    {
                        var objInteracao = new clsCALTARIX_Admin_Ocorrencia_Interacao(GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        // The interaction points at the same task instance that the screen holds.
                        objInteracao.Ocorrencia = this.CALTARIX_Tarefa;
                        objInteracao.Data = frmInteracao.Data;
                        objInteracao.Usuario_Cliente = null;
                        objInteracao.Agente = GlobalUtil.Logon.Usuario_Logado.Funcionario;
                        objInteracao.Descricao = frmInteracao.richEditControl_Texto.HtmlText;
                        objInteracao.Salvar();
                    }

                    // The connection is closed before the reload because Carregar_Interacoes opens
                    // its own. The later Fechar_Conexao calls skip a closed connection.
                    Fechar_Conexao(objConexao);

                    // A failure in this reload goes to the catch below even though the interaction
                    // was already saved.
                    this.Carregar_Interacoes();

                    // interacao nova altera a tarefa; a nota interna nao
                    if (!frmInteracao.Nota_Interna)
                        this.CALTARIX_Tarefa_Alterada?.Invoke(this, EventArgs.Empty);
                }
                catch (Exception e)
                {
                    Fechar_Conexao(objConexao);

                    this.gridControl_Interacoes.CALTARIX_Trabalho_Descansar();
                    Util.Mensagem.Exibir_Erro(e.Message);
                }
                finally
                {
                    Fechar_Conexao(objConexao);

                    this.gridControl_Interacoes.CALTARIX_Trabalho_Descansar();
                }
            }

            frmInteracao.Dispose();
        }

        // Rebinda o grid de interacoes quando o controle fica visivel e a contagem de linhas
        // exibidas difere da tabela, restaurando o foco na interacao que estava focada.
        private void Religar_Interacoes()
        {
            // Only runs once the control is visible and bound to a DataTable; while the control is
            // hidden or unbound, nothing is done.
            if (!this.Visible || !(this.gridControl_Interacoes.DataSource is DataTable dtInteracoes))
                return;

            // When the counts already match, the grid is left alone and keeps its focus.
            if (this.gridView_Interacoes.DataRowCount == dtInteracoes.Rows.Count)
                return;

            // interacao focada, para restaurar o foco depois do rebind
            string sMemoria_ID = this.myInteracao_Focada;

            // Setting the data source to null and then back forces the grid to rebuild its rows
            // from the table. Assigning the same table again would not do that.
            this.gridControl_Interacoes.DataSource = null;
            this.gridControl_Interacoes.DataSource = dtInteracoes;

            // An empty id means no row was focused, so there is no focus to restore.
            if (!string.IsNullOrEmpty(sMemoria_ID))
            {
                // LocateByValue gives a negative handle when the id is no longer in the table, and
                // then the focus is left where the rebind put it.
                int iLinha = this.gridView_Interacoes.LocateByValue("cocit_id", Convert.ToInt32(sMemoria_ID));
                if (iLinha >= 0) this.gridView_Interacoes.FocusedRowHandle = iLinha;
            }
        }

        // Re-le a tarefa atual e rebinda apenas o grid de interacoes, preservando os campos editados do form.
        private void Carregar_Interacoes()
        {
            // Unlike Carregar, this read runs synchronously on the UI thread and has no catch, so
            // errors go to the caller.
            DataSet dsTarefa = Ler_Tarefa(this.CALTARIX_Tarefa.ID, null);

            // Binding a new table also gives Religar_Interacoes a new table to compare the grid
            // against on the next visibility change.
            this.gridControl_Interacoes.DataSource = dsTarefa.Tables[4];
        }

        #region "Nova Interação + Compartilhar"

        // Grava uma nota interna da tarefa.
        internal static void Gravar_Nota_Interna(ConexaoSqlClient objConexao, string sCocrr_ID, DateTime dData, string sDescricao_Html)
        {
            // The caller owns the connection and closes it; this method only runs the insert on
            // it.
            Stored_Procedure spInserir = new Stored_Procedure("sp_ADMIN_Ocorrencia_Nota_Inserir");
            spInserir.Adicionar_Parametro("@conot_cocrr_id", SqlDbType.Int, sCocrr_ID, false);
            // The date comes from the caller, not from the server clock.
            spInserir.Adicionar_Parametro("@conot_data", SqlDbType.DateTime, dData, false);
            spInserir.Adicionar_Parametro("@conot_agente_empl_fkey", SqlDbType.Char, GlobalUtil.Logon.Usuario_Logado.Funcionario.ID, false);
            spInserir.Adicionar_Parametro("@conot_descricao", SqlDbType.VarChar, sDescricao_Html, false);
            // @chave is registered as the procedure's return parameter.
            spInserir.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
            objConexao.Executar_Stored_Procedure(spInserir);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Container that owns the validator and the forms helper; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Main;
        private DevExpress.XtraEditors.TokenEdit tokenEdit_Observadores;
        private DevExpress.XtraEditors.TextEdit textEdit_Assunto;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Interessado;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Contato_Novo;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Responsavel;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GUT_Tendencia;
        private DevExpress.XtraEditors.DateEdit dateEdit_Emissao;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GUT_Urgencia;
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Projeto;
        /// <summary>
        /// Popup view of the project lookup, showing only proj_nome.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Contato;
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_GUT_Gravidade;
        /// <summary>
        /// Contract picker; its EditValue drives the contract read and is locked by Carregar.
        /// </summary>
        private DevExpress.XtraEditors.SearchLookUpEdit searchLookUpEdit_Contrato;
        /// <summary>
        /// Popup view of the contract picker, showing contract number and client, with the
        /// description column hidden.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView searchLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        /// <summary>
        /// Main editor: where the first interaction is typed in the "new" flow, and the read-only
        /// viewer of the focused row in the edit flow.
        /// </summary>
        private BriveVan.Componentes.CALTARIXRichEditControl.CALTARIXRichEditControl caltarixRichEditControl1;
        /// <summary>
        /// Grid of interactions and notes, bound to table 4 of the task read.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Interacoes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Interacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        /// <summary>
        /// Hidden column for cocit_id, the value the focus, share and correction handlers read from
        /// the focused row.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Hidden by Novo, since a new task has no interactions yet.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Interacoes;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Main;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar_Fechar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar_Novo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Salvar_Manter;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        /// <summary>
        /// Hidden by Carregar, which is why barButtonItem_Salvar can't be reached in the edit flow.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Salvar;
        private DevExpress.XtraEditors.PanelControl panelControl_Interacoes_Ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Interacoes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_Interacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Nova_Nota_Interna;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compartilhar_Todas;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Compartilhar_Selecionada;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Corrigir_Texto;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Versoes;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage_Interacoes;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Interacao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Compartilhar;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Correcao_Interacao;
        /// <summary>
        /// Holds the interaction ribbon; Novo hides it together with the grid group.
        /// </summary>
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Ribbon_Interacoes;
        private DevExpress.XtraLayout.SplitterItem splitterItem_Interacoes;
        /// <summary>
        /// Validator with the seven required controls registered in Inicializar_Componentes.
        /// </summary>
        private BriveVan.Componentes.CALTARIXValidacao caltarixValidacao;
        /// <summary>
        /// Helper that opens the correction dialogs and the versions window.
        /// </summary>
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        /// <summary>
        /// Visibility choice, with "SIM" at index 0 and "NÃO" at index 1.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit comboBoxEdit_Visivel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;

        /// <summary>
        /// Disposes the components container, which holds the validator and the forms helper; the
        /// base call disposes the child controls.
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
        /// Creates and lays out the controls. The main ribbon with the save group is on top,
        /// followed by the header fields and the GUT group, then the interaction ribbon, and
        /// finally the grid beside the editor with a splitter between them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCALTARIX_Tarefa));
            this.layoutControl_Main = new DevExpress.XtraLayout.LayoutControl();
            this.panelControl_Interacoes_Ribbon = new DevExpress.XtraEditors.PanelControl();
            this.ribbonControl_Interacoes = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Nova_Interacao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Nova_Nota_Interna = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Compartilhar_Todas = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Compartilhar_Selecionada = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Corrigir_Texto = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Versoes = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage_Interacoes = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Interacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Compartilhar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Correcao_Interacao = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.comboBoxEdit_Visivel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.ribbonControl_Main = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Salvar_Fechar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar_Novo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Salvar_Manter = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Salvar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.caltarixRichEditControl1 = new BriveVan.Componentes.CALTARIXRichEditControl.CALTARIXRichEditControl();
            this.gridControl_Interacoes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Interacoes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.tokenEdit_Observadores = new DevExpress.XtraEditors.TokenEdit();
            this.textEdit_Assunto = new DevExpress.XtraEditors.TextEdit();
            this.comboBoxEdit_Interessado = new DevExpress.XtraEditors.ComboBoxEdit();
            this.simpleButton_Contato_Novo = new DevExpress.XtraEditors.SimpleButton();
            this.comboBoxEdit_Responsavel = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_GUT_Tendencia = new DevExpress.XtraEditors.ComboBoxEdit();
            this.dateEdit_Emissao = new DevExpress.XtraEditors.DateEdit();
            this.comboBoxEdit_GUT_Urgencia = new DevExpress.XtraEditors.ComboBoxEdit();
            this.searchLookUpEdit_Projeto = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.comboBoxEdit_Contato = new DevExpress.XtraEditors.ComboBoxEdit();
            this.comboBoxEdit_GUT_Gravidade = new DevExpress.XtraEditors.ComboBoxEdit();
            this.searchLookUpEdit_Contrato = new DevExpress.XtraEditors.SearchLookUpEdit();
            this.searchLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup_Interacoes = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem_Ribbon_Interacoes = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem_Interacoes = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.caltarixValidacao = new BriveVan.Componentes.CALTARIXValidacao(this.components);
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).BeginInit();
            this.layoutControl_Main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Interacoes_Ribbon)).BeginInit();
            this.panelControl_Interacoes_Ribbon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Interacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Visivel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Main)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Interacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Interacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Observadores.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Interessado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Responsavel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GUT_Tendencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GUT_Urgencia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Projeto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GUT_Gravidade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Contrato.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Interacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ribbon_Interacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Interacoes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Main
            // 
            this.layoutControl_Main.Controls.Add(this.panelControl_Interacoes_Ribbon);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Visivel);
            this.layoutControl_Main.Controls.Add(this.caltarixRichEditControl1);
            this.layoutControl_Main.Controls.Add(this.gridControl_Interacoes);
            this.layoutControl_Main.Controls.Add(this.tokenEdit_Observadores);
            this.layoutControl_Main.Controls.Add(this.textEdit_Assunto);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Interessado);
            this.layoutControl_Main.Controls.Add(this.simpleButton_Contato_Novo);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Responsavel);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_GUT_Tendencia);
            this.layoutControl_Main.Controls.Add(this.dateEdit_Emissao);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_GUT_Urgencia);
            this.layoutControl_Main.Controls.Add(this.searchLookUpEdit_Projeto);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_Contato);
            this.layoutControl_Main.Controls.Add(this.comboBoxEdit_GUT_Gravidade);
            this.layoutControl_Main.Controls.Add(this.searchLookUpEdit_Contrato);
            this.layoutControl_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Main.Location = new System.Drawing.Point(0, 57);
            this.layoutControl_Main.Name = "layoutControl_Main";
            this.layoutControl_Main.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1124, 296, 650, 400);
            this.layoutControl_Main.Root = this.Root;
            this.layoutControl_Main.Size = new System.Drawing.Size(1173, 629);
            this.layoutControl_Main.TabIndex = 7;
            this.layoutControl_Main.Text = "layoutControl1";
            // 
            // panelControl_Interacoes_Ribbon
            // 
            this.panelControl_Interacoes_Ribbon.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Interacoes_Ribbon.Controls.Add(this.ribbonControl_Interacoes);
            this.panelControl_Interacoes_Ribbon.Location = new System.Drawing.Point(4, 150);
            this.panelControl_Interacoes_Ribbon.Name = "panelControl_Interacoes_Ribbon";
            this.panelControl_Interacoes_Ribbon.Size = new System.Drawing.Size(1165, 57);
            this.panelControl_Interacoes_Ribbon.TabIndex = 18;
            // 
            // ribbonControl_Interacoes
            // 
            this.ribbonControl_Interacoes.AllowMinimizeRibbon = false;
            this.ribbonControl_Interacoes.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Interacoes.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.ribbonControl_Interacoes.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Interacoes.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Interacoes.ExpandCollapseItem,
            this.barButtonItem_Nova_Interacao,
            this.barButtonItem_Nova_Nota_Interna,
            this.barButtonItem_Compartilhar_Todas,
            this.barButtonItem_Compartilhar_Selecionada,
            this.barButtonItem_Corrigir_Texto,
            this.barButtonItem_Versoes});
            this.ribbonControl_Interacoes.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Interacoes.MaxItemId = 7;
            this.ribbonControl_Interacoes.Name = "ribbonControl_Interacoes";
            this.ribbonControl_Interacoes.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Interacoes});
            this.ribbonControl_Interacoes.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Interacoes.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Interacoes.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Interacoes.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Interacoes.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Interacoes.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Interacoes.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Interacoes.ShowQatLocationSelector = false;
            this.ribbonControl_Interacoes.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Interacoes.Size = new System.Drawing.Size(1165, 57);
            // 
            // 
            // 
            this.ribbonControl_Interacoes.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Interacoes.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Nova_Interacao
            // 
            this.barButtonItem_Nova_Interacao.Caption = "Nova Interação";
            this.barButtonItem_Nova_Interacao.Id = 1;
            this.barButtonItem_Nova_Interacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Interacao.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_Interacao.Name = "barButtonItem_Nova_Interacao";
            // 
            // barButtonItem_Nova_Nota_Interna
            // 
            this.barButtonItem_Nova_Nota_Interna.Caption = "Nova Nota Interna";
            this.barButtonItem_Nova_Nota_Interna.Id = 6;
            this.barButtonItem_Nova_Nota_Interna.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Nota_Interna.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_Nota_Interna.Name = "barButtonItem_Nova_Nota_Interna";
            // 
            // barButtonItem_Compartilhar_Todas
            // 
            this.barButtonItem_Compartilhar_Todas.Caption = "Compartilhar Todas";
            this.barButtonItem_Compartilhar_Todas.Id = 2;
            this.barButtonItem_Compartilhar_Todas.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Compartilhar_Todas.ImageOptions.SvgImage")));
            this.barButtonItem_Compartilhar_Todas.Name = "barButtonItem_Compartilhar_Todas";
            // 
            // barButtonItem_Compartilhar_Selecionada
            // 
            this.barButtonItem_Compartilhar_Selecionada.Caption = "Compartilhar Selecionada";
            this.barButtonItem_Compartilhar_Selecionada.Id = 3;
            this.barButtonItem_Compartilhar_Selecionada.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Compartilhar_Selecionada.ImageOptions.SvgImage")));
            this.barButtonItem_Compartilhar_Selecionada.Name = "barButtonItem_Compartilhar_Selecionada";
            // 
            // barButtonItem_Corrigir_Texto
            // 
            this.barButtonItem_Corrigir_Texto.Caption = "Corrigir Texto";
            this.barButtonItem_Corrigir_Texto.Id = 4;
            this.barButtonItem_Corrigir_Texto.Name = "barButtonItem_Corrigir_Texto";
            // 
            // barButtonItem_Versoes
            // 
            this.barButtonItem_Versoes.Caption = "Versões Anteriores";
            this.barButtonItem_Versoes.Id = 5;
            this.barButtonItem_Versoes.Name = "barButtonItem_Versoes";
            // 
            // ribbonPage_Interacoes
            // 
            this.ribbonPage_Interacoes.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Interacao,
            this.ribbonPageGroup_Compartilhar,
            this.ribbonPageGroup_Correcao_Interacao});
            this.ribbonPage_Interacoes.Name = "ribbonPage_Interacoes";
            this.ribbonPage_Interacoes.Text = "Interações";
            // 
            // ribbonPageGroup_Interacao
            // 
            this.ribbonPageGroup_Interacao.ItemLinks.Add(this.barButtonItem_Nova_Interacao);
            this.ribbonPageGroup_Interacao.ItemLinks.Add(this.barButtonItem_Nova_Nota_Interna);
            this.ribbonPageGroup_Interacao.Name = "ribbonPageGroup_Interacao";
            this.ribbonPageGroup_Interacao.Text = "Interação";
            // 
            // ribbonPageGroup_Compartilhar
            // 
            this.ribbonPageGroup_Compartilhar.ItemLinks.Add(this.barButtonItem_Compartilhar_Todas);
            this.ribbonPageGroup_Compartilhar.ItemLinks.Add(this.barButtonItem_Compartilhar_Selecionada);
            this.ribbonPageGroup_Compartilhar.Name = "ribbonPageGroup_Compartilhar";
            this.ribbonPageGroup_Compartilhar.Text = "Compartilhar";
            // 
            // ribbonPageGroup_Correcao_Interacao
            // 
            this.ribbonPageGroup_Correcao_Interacao.ItemLinks.Add(this.barButtonItem_Corrigir_Texto);
            this.ribbonPageGroup_Correcao_Interacao.ItemLinks.Add(this.barButtonItem_Versoes);
            this.ribbonPageGroup_Correcao_Interacao.Name = "ribbonPageGroup_Correcao_Interacao";
            this.ribbonPageGroup_Correcao_Interacao.Text = "Correção";
            // 
            // comboBoxEdit_Visivel
            // 
            this.comboBoxEdit_Visivel.Location = new System.Drawing.Point(755, 4);
            this.comboBoxEdit_Visivel.MenuManager = this.ribbonControl_Main;
            this.comboBoxEdit_Visivel.Name = "comboBoxEdit_Visivel";
            this.comboBoxEdit_Visivel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Visivel.Size = new System.Drawing.Size(66, 20);
            this.comboBoxEdit_Visivel.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Visivel.TabIndex = 17;
            // 
            // ribbonControl_Main
            // 
            this.ribbonControl_Main.AllowMinimizeRibbon = false;
            this.ribbonControl_Main.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            // 
            // 
            // 
            this.ribbonControl_Main.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Main.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Main.ExpandCollapseItem,
            this.barButtonItem_Salvar_Fechar,
            this.barButtonItem_Salvar_Novo,
            this.barButtonItem_Salvar_Manter});
            this.ribbonControl_Main.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Main.MaxItemId = 22;
            this.ribbonControl_Main.Name = "ribbonControl_Main";
            this.ribbonControl_Main.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl_Main.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Main.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Main.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Main.ShowQatLocationSelector = false;
            this.ribbonControl_Main.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Main.Size = new System.Drawing.Size(1173, 57);
            // 
            // 
            // 
            this.ribbonControl_Main.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Main.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Salvar_Fechar
            // 
            this.barButtonItem_Salvar_Fechar.Caption = "Salvar e Fechar";
            this.barButtonItem_Salvar_Fechar.Id = 18;
            this.barButtonItem_Salvar_Fechar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar_Fechar.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar_Fechar.Name = "barButtonItem_Salvar_Fechar";
            // 
            // barButtonItem_Salvar_Novo
            // 
            this.barButtonItem_Salvar_Novo.Caption = "Salvar e Novo";
            this.barButtonItem_Salvar_Novo.Id = 19;
            this.barButtonItem_Salvar_Novo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar_Novo.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar_Novo.Name = "barButtonItem_Salvar_Novo";
            // 
            // barButtonItem_Salvar_Manter
            // 
            this.barButtonItem_Salvar_Manter.Caption = "Salvar e Manter";
            this.barButtonItem_Salvar_Manter.Id = 20;
            this.barButtonItem_Salvar_Manter.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Salvar_Manter.ImageOptions.SvgImage")));
            this.barButtonItem_Salvar_Manter.Name = "barButtonItem_Salvar_Manter";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Salvar});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup_Salvar
            // 
            this.ribbonPageGroup_Salvar.ItemLinks.Add(this.barButtonItem_Salvar_Manter);
            this.ribbonPageGroup_Salvar.ItemLinks.Add(this.barButtonItem_Salvar_Fechar);
            this.ribbonPageGroup_Salvar.ItemLinks.Add(this.barButtonItem_Salvar_Novo);
            this.ribbonPageGroup_Salvar.Name = "ribbonPageGroup_Salvar";
            this.ribbonPageGroup_Salvar.Text = "ribbonPageGroup1";
            // 
            // caltarixRichEditControl1
            // 
            this.caltarixRichEditControl1.CALTARIX_HTML = resources.GetString("caltarixRichEditControl1.CALTARIX_HTML");
            this.caltarixRichEditControl1.CALTARIX_Texto = "";
            this.caltarixRichEditControl1.Location = new System.Drawing.Point(214, 211);
            this.caltarixRichEditControl1.Name = "caltarixRichEditControl1";
            this.caltarixRichEditControl1.Size = new System.Drawing.Size(955, 414);
            this.caltarixRichEditControl1.TabIndex = 8;
            // 
            // gridControl_Interacoes
            // 
            this.gridControl_Interacoes.Location = new System.Drawing.Point(7, 235);
            this.gridControl_Interacoes.MainView = this.gridView_Interacoes;
            this.gridControl_Interacoes.Name = "gridControl_Interacoes";
            this.gridControl_Interacoes.Size = new System.Drawing.Size(190, 387);
            this.gridControl_Interacoes.TabIndex = 16;
            this.gridControl_Interacoes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Interacoes});
            // 
            // gridView_Interacoes
            // 
            this.gridView_Interacoes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn5,
            this.gridColumn6});
            this.gridView_Interacoes.GridControl = this.gridControl_Interacoes;
            this.gridView_Interacoes.Name = "gridView_Interacoes";
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Data";
            this.gridColumn1.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn1.FieldName = "cocit_data";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Pessoa";
            this.gridColumn5.FieldName = "Pessoa";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 1;
            this.gridColumn5.Width = 126;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "ID";
            this.gridColumn6.FieldName = "cocit_id";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // tokenEdit_Observadores
            // 
            this.tokenEdit_Observadores.Location = new System.Drawing.Point(88, 102);
            this.tokenEdit_Observadores.Name = "tokenEdit_Observadores";
            this.tokenEdit_Observadores.Properties.Separators.AddRange(new string[] {
            ","});
            this.tokenEdit_Observadores.Size = new System.Drawing.Size(733, 20);
            this.tokenEdit_Observadores.StyleController = this.layoutControl_Main;
            this.tokenEdit_Observadores.TabIndex = 11;
            // 
            // textEdit_Assunto
            // 
            this.textEdit_Assunto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textEdit_Assunto.Location = new System.Drawing.Point(88, 126);
            this.textEdit_Assunto.Name = "textEdit_Assunto";
            this.textEdit_Assunto.Size = new System.Drawing.Size(1081, 20);
            this.textEdit_Assunto.StyleController = this.layoutControl_Main;
            this.textEdit_Assunto.TabIndex = 13;
            // 
            // comboBoxEdit_Interessado
            // 
            this.comboBoxEdit_Interessado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Interessado.Location = new System.Drawing.Point(503, 78);
            this.comboBoxEdit_Interessado.Name = "comboBoxEdit_Interessado";
            this.comboBoxEdit_Interessado.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Interessado.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Interessado.Size = new System.Drawing.Size(318, 20);
            this.comboBoxEdit_Interessado.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Interessado.TabIndex = 11;
            // 
            // simpleButton_Contato_Novo
            // 
            this.simpleButton_Contato_Novo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Contato_Novo.Location = new System.Drawing.Point(736, 28);
            this.simpleButton_Contato_Novo.Name = "simpleButton_Contato_Novo";
            this.simpleButton_Contato_Novo.Size = new System.Drawing.Size(85, 22);
            this.simpleButton_Contato_Novo.StyleController = this.layoutControl_Main;
            this.simpleButton_Contato_Novo.TabIndex = 15;
            this.simpleButton_Contato_Novo.Text = "Novo";
            // 
            // comboBoxEdit_Responsavel
            // 
            this.comboBoxEdit_Responsavel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Responsavel.Location = new System.Drawing.Point(88, 78);
            this.comboBoxEdit_Responsavel.Name = "comboBoxEdit_Responsavel";
            this.comboBoxEdit_Responsavel.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Responsavel.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Responsavel.Size = new System.Drawing.Size(344, 20);
            this.comboBoxEdit_Responsavel.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Responsavel.TabIndex = 9;
            // 
            // comboBoxEdit_GUT_Tendencia
            // 
            this.comboBoxEdit_GUT_Tendencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_GUT_Tendencia.Location = new System.Drawing.Point(921, 85);
            this.comboBoxEdit_GUT_Tendencia.Name = "comboBoxEdit_GUT_Tendencia";
            this.comboBoxEdit_GUT_Tendencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_GUT_Tendencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_GUT_Tendencia.Size = new System.Drawing.Size(236, 20);
            this.comboBoxEdit_GUT_Tendencia.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_GUT_Tendencia.TabIndex = 5;
            // 
            // dateEdit_Emissao
            // 
            this.dateEdit_Emissao.EditValue = new System.DateTime(2018, 11, 29, 21, 27, 23, 0);
            this.dateEdit_Emissao.Location = new System.Drawing.Point(88, 4);
            this.dateEdit_Emissao.Name = "dateEdit_Emissao";
            this.dateEdit_Emissao.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEdit_Emissao.Size = new System.Drawing.Size(84, 20);
            this.dateEdit_Emissao.StyleController = this.layoutControl_Main;
            this.dateEdit_Emissao.TabIndex = 3;
            // 
            // comboBoxEdit_GUT_Urgencia
            // 
            this.comboBoxEdit_GUT_Urgencia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_GUT_Urgencia.Location = new System.Drawing.Point(921, 61);
            this.comboBoxEdit_GUT_Urgencia.Name = "comboBoxEdit_GUT_Urgencia";
            this.comboBoxEdit_GUT_Urgencia.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_GUT_Urgencia.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_GUT_Urgencia.Size = new System.Drawing.Size(236, 20);
            this.comboBoxEdit_GUT_Urgencia.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_GUT_Urgencia.TabIndex = 3;
            // 
            // searchLookUpEdit_Projeto
            // 
            this.searchLookUpEdit_Projeto.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLookUpEdit_Projeto.Location = new System.Drawing.Point(88, 54);
            this.searchLookUpEdit_Projeto.Name = "searchLookUpEdit_Projeto";
            this.searchLookUpEdit_Projeto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Projeto.Properties.PopupView = this.gridView1;
            this.searchLookUpEdit_Projeto.Size = new System.Drawing.Size(733, 20);
            this.searchLookUpEdit_Projeto.StyleController = this.layoutControl_Main;
            this.searchLookUpEdit_Projeto.TabIndex = 7;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn7});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Projeto";
            this.gridColumn7.FieldName = "proj_nome";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 0;
            // 
            // comboBoxEdit_Contato
            // 
            this.comboBoxEdit_Contato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_Contato.Location = new System.Drawing.Point(88, 28);
            this.comboBoxEdit_Contato.Name = "comboBoxEdit_Contato";
            this.comboBoxEdit_Contato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_Contato.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Contato.Size = new System.Drawing.Size(644, 20);
            this.comboBoxEdit_Contato.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_Contato.TabIndex = 5;
            // 
            // comboBoxEdit_GUT_Gravidade
            // 
            this.comboBoxEdit_GUT_Gravidade.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxEdit_GUT_Gravidade.Location = new System.Drawing.Point(921, 37);
            this.comboBoxEdit_GUT_Gravidade.Name = "comboBoxEdit_GUT_Gravidade";
            this.comboBoxEdit_GUT_Gravidade.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboBoxEdit_GUT_Gravidade.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_GUT_Gravidade.Size = new System.Drawing.Size(236, 20);
            this.comboBoxEdit_GUT_Gravidade.StyleController = this.layoutControl_Main;
            this.comboBoxEdit_GUT_Gravidade.TabIndex = 1;
            // 
            // searchLookUpEdit_Contrato
            // 
            this.searchLookUpEdit_Contrato.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchLookUpEdit_Contrato.Location = new System.Drawing.Point(218, 4);
            this.searchLookUpEdit_Contrato.Name = "searchLookUpEdit_Contrato";
            this.searchLookUpEdit_Contrato.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.searchLookUpEdit_Contrato.Properties.PopupView = this.searchLookUpEdit1View;
            this.searchLookUpEdit_Contrato.Size = new System.Drawing.Size(366, 20);
            this.searchLookUpEdit_Contrato.StyleController = this.layoutControl_Main;
            this.searchLookUpEdit_Contrato.TabIndex = 1;
            // 
            // searchLookUpEdit1View
            // 
            this.searchLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn4,
            this.gridColumn2,
            this.gridColumn3});
            this.searchLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.searchLookUpEdit1View.Name = "searchLookUpEdit1View";
            this.searchLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.searchLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Cliente";
            this.gridColumn4.FieldName = "Cliente";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 1;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Contrato";
            this.gridColumn2.FieldName = "conts_numero";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Descrição";
            this.gridColumn3.FieldName = "conts_descricao";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlGroup1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem9,
            this.layoutControlItem5,
            this.layoutControlItem10,
            this.layoutControlItem8,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.layoutControlGroup_Interacoes,
            this.layoutControlItem14,
            this.layoutControlItem18,
            this.layoutControlItem_Ribbon_Interacoes,
            this.splitterItem_Interacoes});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.Root.Size = new System.Drawing.Size(1173, 629);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.searchLookUpEdit_Contrato;
            this.layoutControlItem1.Location = new System.Drawing.Point(172, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(412, 24);
            this.layoutControlItem1.Text = "Cliente:";
            this.layoutControlItem1.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(37, 13);
            this.layoutControlItem1.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(821, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Size = new System.Drawing.Size(348, 122);
            this.layoutControlGroup1.Text = "Matriz GUT";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.comboBoxEdit_GUT_Gravidade;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem2.Text = "Gravidade:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.comboBoxEdit_GUT_Urgencia;
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(324, 24);
            this.layoutControlItem3.Text = "Urgência:";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.comboBoxEdit_GUT_Tendencia;
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 48);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(324, 29);
            this.layoutControlItem4.Text = "Tendência:";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.comboBoxEdit_Contato;
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(732, 26);
            this.layoutControlItem6.Text = "Solicitante:";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.simpleButton_Contato_Novo;
            this.layoutControlItem7.Location = new System.Drawing.Point(732, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(89, 26);
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.comboBoxEdit_Responsavel;
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 74);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(432, 24);
            this.layoutControlItem9.Text = "Responsável:";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.dateEdit_Emissao;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(172, 24);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(172, 24);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(172, 24);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Emissão:";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.comboBoxEdit_Interessado;
            this.layoutControlItem10.Location = new System.Drawing.Point(432, 74);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(389, 24);
            this.layoutControlItem10.Text = "Interessado:";
            this.layoutControlItem10.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem10.TextSize = new System.Drawing.Size(62, 13);
            this.layoutControlItem10.TextToControlDistance = 5;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.searchLookUpEdit_Projeto;
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 50);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(821, 24);
            this.layoutControlItem8.Text = "Projeto:";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.textEdit_Assunto;
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 122);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(1169, 24);
            this.layoutControlItem11.Text = "Assunto:";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.tokenEdit_Observadores;
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 98);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(821, 24);
            this.layoutControlItem12.Text = "Observadores:";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(72, 13);
            // 
            // layoutControlGroup_Interacoes
            // 
            this.layoutControlGroup_Interacoes.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem13});
            this.layoutControlGroup_Interacoes.Location = new System.Drawing.Point(0, 207);
            this.layoutControlGroup_Interacoes.Name = "layoutControlGroup_Interacoes";
            this.layoutControlGroup_Interacoes.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup_Interacoes.Size = new System.Drawing.Size(200, 418);
            this.layoutControlGroup_Interacoes.Text = "Interações";
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.gridControl_Interacoes;
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem13.Name = "layoutControlItem13";
            this.layoutControlItem13.Size = new System.Drawing.Size(194, 391);
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.caltarixRichEditControl1;
            this.layoutControlItem14.Location = new System.Drawing.Point(210, 207);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(959, 418);
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layoutControlItem18.AppearanceItemCaption.ForeColor = System.Drawing.Color.DarkRed;
            this.layoutControlItem18.AppearanceItemCaption.Options.UseFont = true;
            this.layoutControlItem18.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlItem18.Control = this.comboBoxEdit_Visivel;
            this.layoutControlItem18.Location = new System.Drawing.Point(584, 0);
            this.layoutControlItem18.MaxSize = new System.Drawing.Size(237, 0);
            this.layoutControlItem18.MinSize = new System.Drawing.Size(237, 24);
            this.layoutControlItem18.Name = "layoutControlItem18";
            this.layoutControlItem18.Size = new System.Drawing.Size(237, 24);
            this.layoutControlItem18.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem18.Text = "Visível na Central do Cliente?";
            this.layoutControlItem18.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.AutoSize;
            this.layoutControlItem18.TextSize = new System.Drawing.Size(162, 13);
            this.layoutControlItem18.TextToControlDistance = 5;
            // 
            // layoutControlItem_Ribbon_Interacoes
            // 
            this.layoutControlItem_Ribbon_Interacoes.Control = this.panelControl_Interacoes_Ribbon;
            this.layoutControlItem_Ribbon_Interacoes.Location = new System.Drawing.Point(0, 146);
            this.layoutControlItem_Ribbon_Interacoes.MaxSize = new System.Drawing.Size(0, 61);
            this.layoutControlItem_Ribbon_Interacoes.MinSize = new System.Drawing.Size(104, 61);
            this.layoutControlItem_Ribbon_Interacoes.Name = "layoutControlItem_Ribbon_Interacoes";
            this.layoutControlItem_Ribbon_Interacoes.Size = new System.Drawing.Size(1169, 61);
            this.layoutControlItem_Ribbon_Interacoes.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem_Ribbon_Interacoes.TextVisible = false;
            // 
            // splitterItem_Interacoes
            // 
            this.splitterItem_Interacoes.Location = new System.Drawing.Point(200, 207);
            this.splitterItem_Interacoes.Name = "splitterItem_Interacoes";
            this.splitterItem_Interacoes.Size = new System.Drawing.Size(10, 418);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Size = new System.Drawing.Size(214, 253);
            this.layoutControlGroup2.TextVisible = false;
            // 
            // caltarixValidacao
            // 
            this.caltarixValidacao.CALTARIX_ParentForm = null;
            // 
            // uscCALTARIX_Tarefa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Main);
            this.Controls.Add(this.ribbonControl_Main);
            this.Name = "uscCALTARIX_Tarefa";
            this.Size = new System.Drawing.Size(1173, 686);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Main)).EndInit();
            this.layoutControl_Main.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Interacoes_Ribbon)).EndInit();
            this.panelControl_Interacoes_Ribbon.ResumeLayout(false);
            this.panelControl_Interacoes_Ribbon.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Interacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Visivel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Main)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Interacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Interacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tokenEdit_Observadores.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Assunto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Interessado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Responsavel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GUT_Tendencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEdit_Emissao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GUT_Urgencia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Projeto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_Contato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxEdit_GUT_Gravidade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit_Contrato.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.searchLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup_Interacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Ribbon_Interacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem_Interacoes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
