/*
 * Shows the messages of one e-mail box in a grid, with a period filter above it and the selected
 * message's content beside it. Definir_Caixa must run before Carregar, which returns early while
 * no box is set. Carregar reads the filter, fetches the list and the box total on a worker thread,
 * fills the grid and then schedules the focused message to load. Focus changes restart a short
 * timer, so only the row that ends up focused is loaded, also off the UI thread. Two generation
 * counters make late results from superseded loads get dropped, and the ribbon buttons stay
 * disabled while a list load is running.
 */
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using DevExpress.XtraWaitForm;
using System;
using System.Data;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Utilitario.Email {
    public partial class uscEmail_Explorer_Mensagens : XtraUserControl {
        // Declaração da RibbonControl
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Both buttons stay null until Criar_Ribbon runs, so Gerenciar_Ribbon checks each one
        /// before enabling or disabling it.
        /// </summary>
        private BarButtonItem myBotao_Receber;
        private BarButtonItem myBotao_Reenviar;

        // Caixa de e-mail em exibição
        private clsEmail_Caixa myEmail_Caixa;

        // Colunas carregadas em todas as caixas, exibidas só nas caixas de envio
        private GridColumn gridColumn_Tentativas;
        private GridColumn gridColumn_Ultimo_Erro;

        // Período selecionado (compartilhado com as demais pastas)
        private PanelControl panelControl_Filtro;
        /// <summary>
        /// The item order of this combo must match the numeric values of ePeriodo, because the
        /// selected index is cast straight to the enum and the enum is cast back to set the index.
        /// </summary>
        private ComboBoxEdit comboBoxEdit_Periodo;
        private DateEdit dateEdit_De;
        private DateEdit dateEdit_Ate;
        private SimpleButton simpleButton_Atualizar;
        private LabelControl labelControl_Total;

        /// <summary>
        /// Definir_Caixa replaces this default. When it assigns the shared instance, a period
        /// change made here changes the same object every other folder holding that instance reads
        /// on its next load.
        /// </summary>
        private Filtro_Periodo myFiltro = new Filtro_Periodo();
        /// <summary>
        /// Set while Exibir_Filtro writes to the editors, so that their change handlers return at
        /// once instead of starting another load.
        /// </summary>
        private bool myAtualizando_Filtro;

        // Proteção contra cargas atrasadas
        private int myCarga_Lista = 0;
        /// <summary>
        /// Incremented on each message load. A load whose number no longer matches this counter
        /// when it finishes discards its result, so a slow earlier load cannot replace a later one.
        /// </summary>
        private int myCarga_Email = 0;

        // Cancela a consulta da lista em andamento quando uma nova carga é iniciada
        private CancellationTokenSource myCts_Lista = null;

        // Indica uma carga da lista em andamento
        private bool myCarregando_Lista = false;

        /// <summary>
        /// Created with the designer container, so it is disposed together with it. The 250 ms
        /// interval is the quiet time a focus change must last before the message loads.
        /// </summary>
        private System.Windows.Forms.Timer myTimer_Email;
        /// <summary>
        /// The single message viewer, reused for every message and created again only if it has
        /// been disposed.
        /// </summary>
        private uscEmail_Explorer_Email myUscEmail;

        /// <summary>
        /// Null until Definir_Caixa runs.
        /// </summary>
        public clsEmail_Caixa Email_Caixa {
            get { return myEmail_Caixa; }
        }

        /// <summary>
        /// Stays -1 until a load returns a second table holding the box total.
        /// </summary>
        public int Total_Caixa { get; private set; } = -1;

        // Disparado quando o total de mensagens da caixa é recarregado
        public event EventHandler Total_Carregado;

        // Disparado após o reenvio de mensagens para outra caixa
        public event EventHandler Caixas_Alteradas;

        // Filtro de período aplicado (pode ser compartilhado entre as pastas)
        public class Filtro_Periodo {
            /// <summary>
            /// The numeric values are combo indexes: 0 is the first item ("Últimos 7 dias") and 5
            /// the last ("Personalizado").
            /// </summary>
            public enum ePeriodo {
                Ultimos_7_Dias = 0,
                Ultimos_30_Dias = 1,
                Ultimos_90_Dias = 2,
                Ultimos_12_Meses = 3,
                Tudo = 4,
                Personalizado = 5
            }

            /// <summary>
            /// Defaults used whenever a new filter is created without setting these values, for
            /// example when no shared filter is passed in.
            /// </summary>
            public ePeriodo Periodo { get; set; } = ePeriodo.Ultimos_30_Dias;
            /// <summary>
            /// Evaluated when the object is built, so the default custom range covers the 30 days
            /// before that day.
            /// </summary>
            public DateTime Personalizado_De { get; set; } = DateTime.Today.AddDays(-30);
            public DateTime Personalizado_Ate { get; set; } = DateTime.Today;

            // Data mínima do período (nula, para o período "Tudo")
            public DateTime? Data_Inicial {
                get {
                    // Every bound is counted back from today at midnight. For example,
                    // Ultimos_7_Dias at any time today gives midnight seven days earlier, whatever
                    // the current hour.
                    if (Periodo == ePeriodo.Ultimos_7_Dias) return DateTime.Today.AddDays(-7);
                    if (Periodo == ePeriodo.Ultimos_30_Dias) return DateTime.Today.AddDays(-30);
                    if (Periodo == ePeriodo.Ultimos_90_Dias) return DateTime.Today.AddDays(-90);
                    // Counts whole calendar months rather than 365 days, so the span differs in
                    // leap years.
                    if (Periodo == ePeriodo.Ultimos_12_Meses) return DateTime.Today.AddMonths(-12);
                    // .Date drops any time part, so the range starts at midnight of the chosen
                    // day.
                    if (Periodo == ePeriodo.Personalizado) return Personalizado_De.Date;
                    return null;
                }
            }

            // Data máxima do período (nula, exceto para o período personalizado)
            public DateTime? Data_Final {
                get {
                    // Fixed periods have no upper bound and reach up to the newest message. Only
                    // the custom range is cut at its end date.
                    if (Periodo == ePeriodo.Personalizado) return Personalizado_Ate.Date;
                    return null;
                }
            }
        }

        /// <summary>
        /// InitializeComponent must run first, because the timer is added to the designer container
        /// and the handlers below use designer controls.
        /// </summary>
        public uscEmail_Explorer_Mensagens() {
            InitializeComponent();

            // Aguarda o foco assentar antes de carregar o e-mail
            myTimer_Email = new System.Windows.Forms.Timer(components) { Interval = 250 };
            // Stopping inside Tick makes the timer fire once per schedule rather than repeatedly.
            myTimer_Email.Tick += (s, e) => {
                myTimer_Email.Stop();
                Carregar_Email_Focado();
            };

            // Each focus change restarts the timer, so moving quickly through rows loads only the
            // row where focus stops.
            gridView_Mensagem.FocusedRowChanged += (s, e) => Agendar_Carga_Email();

            // Adds the extra columns and the filter panel that the designer file does not create.
            Inicializar_Componentes();
        }

        // Recebe o período compartilhado e a caixa a exibir
        public void Definir_Caixa(clsEmail_Caixa objCaixa, Filtro_Periodo objFiltro_Compartilhado) {
            // Only stores the box and the filter. Nothing is loaded until Carregar is called.
            myEmail_Caixa = objCaixa;

            // As caixas de saída e de erro usam filtro próprio, começando em todo o período
            if (objCaixa.Caixa_Saida || objCaixa.Caixa_Erro || objFiltro_Compartilhado == null) {
                // Outbox and error boxes get a private filter starting at "Tudo". Any other box
                // gets a private 30-day filter only when no shared filter is given.
                myFiltro = new Filtro_Periodo {
                    Periodo = objCaixa.Caixa_Saida || objCaixa.Caixa_Erro ? Filtro_Periodo.ePeriodo.Tudo : Filtro_Periodo.ePeriodo.Ultimos_30_Dias
                };
            } else {
                // Stores the reference, not a copy, so this folder and the others read and write
                // the same period.
                myFiltro = objFiltro_Compartilhado;
            }
        }

        // Atualiza a lista com F5
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
            // Returning true marks the key as handled, so F5 is not passed on to other controls.
            if (keyData == Keys.F5) {
                Carregar();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        void Inicializar_Componentes() {

            // Atributos para configuração da UI do GridView do componente
            var objParametros = new ExtGridView.GridView_Atributos {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Mensagem, objParametros);

            // Assunto exibido na linha de pré-visualização
            gridView_Mensagem.PreviewFieldName = "email_assunto";
            // The preview row shows the value of the PreviewFieldName field under each grid row.
            gridView_Mensagem.OptionsView.ShowPreview = true;
            // Runs once per row, letting each row set its own preview height.
            gridView_Mensagem.MeasurePreviewHeight += (s, e) => {
                // Mensagens sem assunto não geram pré-visualização
                if (gridView_Mensagem.GetRowPreviewDisplayText(e.RowHandle).IsNullOrWhiteSpace()) {
                    // A height of 1 hides the preview of a row with no subject, while rows with a
                    // subject keep the default height.
                    e.RowHeight = 1;
                }
            };

            // Referência das imagens e inserção das opções para o RepositoryItemImageComboBox
            repositoryItemImageComboBox_Anexo.SmallImages = svgImageCollection;
            // Maps the Anexo field: the value 0 shows no image (index -1).
            repositoryItemImageComboBox_Anexo.Items.Add(new ImageComboBoxItem(string.Empty, 0, -1));
            // The value 1 shows image 0 of svgImageCollection, the attachment icon. Any other
            // value has no matching item.
            repositoryItemImageComboBox_Anexo.Items.Add(new ImageComboBoxItem(string.Empty, 1, 0));

            // Created hidden. Ajustar_Colunas shows it only for outbox and error boxes, so the
            // stored procedure's columns are bound in every box but displayed only there.
            gridColumn_Tentativas = new GridColumn {
                Name = "gridColumn_Tentativas",
                FieldName = "email_tentativas",
                Caption = "Tentativas",
                Visible = false,
                Width = 70
            };
            gridColumn_Tentativas.OptionsColumn.FixedWidth = true;
            gridColumn_Tentativas.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Tentativas.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;

            gridColumn_Ultimo_Erro = new GridColumn {
                Name = "gridColumn_Ultimo_Erro",
                FieldName = "email_erros_resumo",
                Caption = "Último Erro",
                Visible = false,
                Width = 150
            };

            // Columns have to be in the view's collection before their Visible flag can show them.
            gridView_Mensagem.Columns.AddRange(new GridColumn[] {
                gridColumn_Tentativas,
                gridColumn_Ultimo_Erro
            });

            // Called last, so the filter panel is added after the grid and its columns are
            // configured.
            Criar_Filtro_Periodo();
        }

        void Criar_Filtro_Periodo() {

            // The 46-pixel height matches the fixed height of the layout item holding this panel:
            // one row of editors plus the total label.
            panelControl_Filtro = new PanelControl {
                Name = "panelControl_Filtro",
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Size = new System.Drawing.Size(416, 46)
            };

            comboBoxEdit_Periodo = new ComboBoxEdit {
                Name = "comboBoxEdit_Periodo",
                Location = new System.Drawing.Point(0, 2),
                Size = new System.Drawing.Size(118, 20)
            };
            // The text can't be typed, so the selected index always points to one of the six
            // listed periods.
            comboBoxEdit_Periodo.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            comboBoxEdit_Periodo.Properties.Items.AddRange(new object[] {
                "Últimos 7 dias",
                "Últimos 30 dias",
                "Últimos 90 dias",
                "Últimos 12 meses",
                "Tudo",
                "Personalizado"
            });

            dateEdit_De = new DateEdit {
                Name = "dateEdit_De",
                Location = new System.Drawing.Point(122, 2),
                Size = new System.Drawing.Size(92, 20)
            };

            var labelControl_Ate = new LabelControl {
                Name = "labelControl_Ate",
                Text = "a",
                Location = new System.Drawing.Point(218, 5)
            };

            dateEdit_Ate = new DateEdit {
                Name = "dateEdit_Ate",
                Location = new System.Drawing.Point(230, 2),
                Size = new System.Drawing.Size(92, 20)
            };

            simpleButton_Atualizar = new SimpleButton {
                Name = "simpleButton_Atualizar",
                Text = "Atualizar",
                Location = new System.Drawing.Point(326, 1),
                Size = new System.Drawing.Size(80, 22)
            };

            labelControl_Total = new LabelControl {
                Name = "labelControl_Total",
                Text = string.Empty,
                Location = new System.Drawing.Point(2, 27)
            };

            panelControl_Filtro.Controls.AddRange(new Control[] {
                comboBoxEdit_Periodo,
                dateEdit_De,
                labelControl_Ate,
                dateEdit_Ate,
                simpleButton_Atualizar,
                labelControl_Total
            });

            // Min and max heights of 46 keep the filter strip at a fixed height. A max width of 0
            // leaves the width unconstrained, so the strip stretches across the column.
            var layoutControlItem_Filtro = new LayoutControlItem(layoutControl_Principal, panelControl_Filtro) {
                Name = "layoutControlItem_Filtro",
                TextVisible = false,
                SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom,
                MinSize = new System.Drawing.Size(5, 46),
                MaxSize = new System.Drawing.Size(0, 46)
            };
            // Places the filter item above the grid item, in the same column left of the splitter.
            layoutControlItem_Filtro.Move(layoutControlItem1, DevExpress.XtraLayout.Utils.InsertType.Top);

            comboBoxEdit_Periodo.SelectedIndexChanged += (s, e) => {
                // Skips changes made by Exibir_Filtro. Without this check, Carregar, which calls
                // Exibir_Filtro, would start a second load.
                if (myAtualizando_Filtro) return;

                // Relies on the item order matching the enum, for example index 5 becomes
                // Personalizado.
                myFiltro.Periodo = (Filtro_Periodo.ePeriodo)comboBoxEdit_Periodo.SelectedIndex;

                // Refreshes the date editors first, which turns them on only for the custom range,
                // then loads.
                Exibir_Filtro();
                Carregar();
            };

            // Both date editors share one handler. It only loads once both dates are filled in.
            dateEdit_De.EditValueChanged += (s, e) => Alterar_Personalizado();
            dateEdit_Ate.EditValueChanged += (s, e) => Alterar_Personalizado();

            // Reloads with the current filter, the same as pressing F5.
            simpleButton_Atualizar.Click += (s, e) => Carregar();
        }

        void Alterar_Personalizado() {
            // Ignores writes made by Exibir_Filtro.
            if (myAtualizando_Filtro) return;
            // In a fixed period the date editors only display the computed bounds and are
            // disabled, so their changes are ignored.
            if (myFiltro.Periodo != Filtro_Periodo.ePeriodo.Personalizado) return;
            // While only one date is filled in, nothing is stored or loaded.
            if (dateEdit_De.EditValue == null || dateEdit_Ate.EditValue == null) return;

            // Stores dates only, without any time, which matches the .Date bounds used by the
            // filter.
            myFiltro.Personalizado_De = dateEdit_De.DateTime.Date;
            myFiltro.Personalizado_Ate = dateEdit_Ate.DateTime.Date;

            Carregar();
        }

        /// <summary>
        /// Copies the filter into the editors. The flag is reset in finally, so an exception cannot
        /// leave the change handlers silenced for good.
        /// </summary>
        void Exibir_Filtro() {
            myAtualizando_Filtro = true;

            try {
                // Can raise SelectedIndexChanged, which the flag makes return at once.
                comboBoxEdit_Periodo.SelectedIndex = (int)myFiltro.Periodo;

                var bPersonalizado = myFiltro.Periodo == Filtro_Periodo.ePeriodo.Personalizado;

                dateEdit_De.Enabled = bPersonalizado;
                dateEdit_Ate.Enabled = bPersonalizado;

                if (bPersonalizado) {
                    dateEdit_De.DateTime = myFiltro.Personalizado_De;
                    dateEdit_Ate.DateTime = myFiltro.Personalizado_Ate;
                } else {
                    // For a fixed period the From editor shows the computed start, for example
                    // today minus 90 days for "Últimos 90 dias". For "Tudo" it is blank.
                    if (myFiltro.Data_Inicial.HasValue) {
                        dateEdit_De.DateTime = myFiltro.Data_Inicial.Value;
                    } else {
                        dateEdit_De.EditValue = null;
                    }

                    // Fixed periods have no end date, so the To editor is always blank for them.
                    dateEdit_Ate.EditValue = null;
                }
            } finally {
                myAtualizando_Filtro = false;
            }
        }

        /// <summary>
        /// Can be called again before a previous load finishes. Each call takes a new generation
        /// number and cancels the previous token, and only the newest call updates the grid, the
        /// total, the progress panel and the buttons.
        /// </summary>
        public async void Carregar() {
            if (myEmail_Caixa == null) return;

            // For example, the first call gets 1. If the user changes the period before it
            // returns, the second call gets 2, and when load 1 finishes it sees 1 != 2 and exits
            // without touching the grid.
            var iCarga = ++myCarga_Lista;

            // Cancela a consulta anterior, mesmo que ela ainda não tenha começado seu trabalho
            myCts_Lista?.Cancel();
            // A new source for each load. The token only keeps Task.Run from starting a delegate
            // that has not begun yet.
            myCts_Lista = new CancellationTokenSource();
            var objCancelamento = myCts_Lista.Token;

            // Syncs the editors with the filter, which another folder sharing it may have changed.
            Exibir_Filtro();
            Ajustar_Colunas();

            // Snapshot do período, para uma troca no meio da carga não misturar os filtros
            var sCaixa_ID = myEmail_Caixa.ID;
            // Copied into locals so that the worker thread never reads myFiltro, which the UI can
            // change during the query.
            var dData_Inicial = myFiltro.Data_Inicial;
            var dData_Final = myFiltro.Data_Final;

            // Disables Receber and Reenviar until this load, or a newer one, finishes.
            myCarregando_Lista = true;
            Gerenciar_Ribbon();
            gridControl_Mensagem.CALTARIX_Trabalho_Iniciar_ProgressPanel();

            try {
                // Consulta executada fora da thread da UI
                var objResultado = await Task.Run(
                    () => Consultar_Mensagens(sCaixa_ID, dData_Inicial, dData_Final),
                    objCancelamento);

                // Outra carga começou enquanto a consulta rodava
                if (iCarga != myCarga_Lista) return;

                // The first result table feeds the grid. Its column names must match the FieldName
                // values of the grid columns.
                gridControl_Mensagem.DataSource = objResultado.Tables[0];

                // A second table, when present, holds the box total in a column named Total.
                var objTabela_Total = objResultado.Tables.Count > 1 ? objResultado.Tables[1] : null;
                var iQtde_Periodo = objResultado.Tables[0].Rows.Count;
                // Without a total table, the count of rows in the period stands in for the box
                // total, and Total_Caixa keeps its old value with no event raised.
                var iTotal_Caixa = iQtde_Periodo;

                if (objTabela_Total != null && objTabela_Total.Rows.Count > 0) {
                    // Total_Caixa changes, and listeners are told, only when the query returns a
                    // total row.
                    iTotal_Caixa = Convert.ToInt32(objTabela_Total.Rows[0]["Total"]);

                    // Atualiza o contador da pasta
                    Total_Caixa = iTotal_Caixa;
                    Total_Carregado?.Invoke(this, EventArgs.Empty);
                }

                // Exibir_Total reads myFiltro.Periodo at this point, not the snapshot taken when
                // the load started.
                Exibir_Total(iQtde_Periodo, iTotal_Caixa);

                // Focou a primeira linha ao carregar: carrega o e-mail também
                Agendar_Carga_Email();
            } catch (OperationCanceledException) {
                // Uma nova carga começou: descarta o resultado
            } catch (Exception objErro) {
                // An error from a superseded load is dropped without a message.
                if (iCarga == myCarga_Lista) {
                    labelControl_Total.Text = "Não foi possível carregar a lista.";

                    new caltarixErro().CALTARIX_Processar_Erro(objErro, null);
                }
            } finally {
                // Só a carga mais recente libera a lista e os botões
                if (iCarga == myCarga_Lista) {
                    // A load that was superseded leaves the flag and the panel alone, because the
                    // newest load resets them when it finishes.
                    myCarregando_Lista = false;

                    Descansar_ProgressPanel(gridControl_Mensagem);
                    Gerenciar_Ribbon();
                }
            }
        }

        // Consulta roda fora da UI: a conexão é descartada aqui dentro
        static DataSet Consultar_Mensagens(string sCaixa_ID, DateTime? dData_Inicial, DateTime? dData_Final) {
            // Static and fed only with plain values, so it can run on a worker thread without
            // touching any control. It opens and closes its own connection.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var objSP = new CALTARIX.Stored_Procedure("sp_uscEmail_Explorer_Mensagens_Atualizar_Grid");
                objSP.Adicionar_Parametro("@email_emcai_id", SqlDbType.Int, sCaixa_ID);
                // A missing bound is sent as DBNull, so "Tudo" sends both dates as NULL and a
                // fixed period sends only @Data_Final as NULL.
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, dData_Inicial.HasValue ? (object)dData_Inicial.Value : DBNull.Value);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, dData_Final.HasValue ? (object)dData_Final.Value : DBNull.Value);

                objConexao.Carregar_Stored_Procedure(objSP);

                return objSP.Retorno_DataSet;
            } finally {
                // The connection is closed in finally, so it is closed whether the procedure
                // succeeds or throws.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) {
                    objConexao.Fechar();
                }
            }
        }

        // De aparece na Caixa de Entrada e Para nas demais
        void Ajustar_Colunas() {
            // Inbox rows show the sender and every other box shows the recipient, never both.
            if (myEmail_Caixa.Caixa_Entrada) {
                gridColumn_De.Visible = true;
                gridColumn_Para.Visible = false;
            } else {
                gridColumn_De.Visible = false;
                gridColumn_Para.Visible = true;
            }

            // Tentativas e último erro só fazem sentido nas caixas de envio
            var bErros = myEmail_Caixa.Caixa_Saida || myEmail_Caixa.Caixa_Erro;

            gridColumn_Tentativas.Visible = bErros;
            gridColumn_Ultimo_Erro.Visible = bErros;

            // Sem checkbox de seleção nas demais caixas: só a Caixa de Erros reenvia em lote
            var bSelecao = myEmail_Caixa.Caixa_Erro;

            // The options are rewritten only when the mode changes, for example when moving from
            // the outbox into the error box, instead of on every reload.
            if (gridView_Mensagem.OptionsSelection.MultiSelect != bSelecao) {
                gridView_Mensagem.OptionsSelection.MultiSelect = bSelecao;

                if (bSelecao) {
                    gridView_Mensagem.OptionsSelection.MultiSelectMode = GridMultiSelectMode.CheckBoxRowSelect;
                    // Clicking a row outside the checkbox keeps the rows already checked, so a
                    // batch selection is not lost by clicking.
                    gridView_Mensagem.OptionsSelection.ResetSelectionClickOutsideCheckboxSelector = false;
                    gridView_Mensagem.OptionsSelection.CheckBoxSelectorColumnWidth = 30;
                }
            }
        }

        void Exibir_Total(int iQtde_Periodo, int iTotal_Caixa) {
            // "Tudo" has no separate period count, so only the box total is shown. N0 adds group
            // separators from the current culture, for example "1.234" with a pt-BR culture.
            if (myFiltro.Periodo == Filtro_Periodo.ePeriodo.Tudo) {
                labelControl_Total.Text = $"{iTotal_Caixa:N0} mensagens na caixa";
                return;
            }

            // For example, 0 messages in the last 7 days out of 50 in the box asks the user to
            // widen the period.
            if (iQtde_Periodo == 0 && iTotal_Caixa > 0) {
                labelControl_Total.Text = $"Nenhuma mensagem no período ({iTotal_Caixa:N0} na caixa). Amplie o período.";
                return;
            }

            // For example, 12 messages in the period out of 50 gives "12 no período, de 50 na
            // caixa".
            labelControl_Total.Text = $"{iQtde_Periodo:N0} no período, de {iTotal_Caixa:N0} na caixa";
        }

        /// <summary>
        /// Stop followed by Start restarts the full 250 ms wait, so bursts of focus changes
        /// collapse into one load.
        /// </summary>
        void Agendar_Carga_Email() {
            myTimer_Email.Stop();
            myTimer_Email.Start();
        }

        /// <summary>
        /// Like Carregar, it takes a generation number, so only the most recent focus shows its
        /// message or an error.
        /// </summary>
        async void Carregar_Email_Focado() {
            var iCarga = ++myCarga_Email;

            object objEmail_ID = null;

            // Negative handles, such as group rows or no focus, have no email_id and are handled
            // as empty.
            if (gridView_Mensagem.FocusedRowHandle >= 0) {
                objEmail_ID = gridView_Mensagem.GetFocusedRowCellValue("email_id");
            }

            // With no message to show, any progress panel is removed and the viewer is cleared
            // with a null message.
            if ((objEmail_ID == null) || (objEmail_ID == DBNull.Value)) {
                Descansar_ProgressPanel(xtraUserControl_Email);
                Exibir_Email(null);
                return;
            }

            var sEmail_Id = objEmail_ID.ToString();

            // A superseded load leaves the panel up, and the newest load removes it.
            xtraUserControl_Email.CALTARIX_Trabalho_Iniciar_ProgressPanel();

            try {
                // Carrega a mensagem fora da thread da UI
                var objEmail = await Task.Run(() => Carregar_Mensagem(sEmail_Id));

                // Outro foco começou enquanto o corpo era carregado
                if (iCarga != myCarga_Email) return;

                // Runs on the UI thread after the await, so the viewer can be changed safely.
                Exibir_Email(objEmail);
            } catch (Exception objErro) {
                if (iCarga == myCarga_Email) {
                    new caltarixErro().CALTARIX_Processar_Erro(objErro, null);
                }
            } finally {
                // Only the newest message load removes the progress panel.
                if (iCarga == myCarga_Email) {
                    Descansar_ProgressPanel(xtraUserControl_Email);
                }
            }
        }

        // Roda fora da UI: a conexão é descartada aqui dentro
        static clsEmail Carregar_Mensagem(string sEmail_Id) {
            // Static and run off the UI thread. The message is loaded while the connection is
            // open, and the connection is closed before the object is returned.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                var objEmail = new clsEmail(Util.Sessao.Sessao_Atual, objConexao) {
                    ID = sEmail_Id
                };

                // Runs while the connection is still open, since the connection is closed right
                // after in finally.
                objEmail.Carregar();

                return objEmail;
            } finally {
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) {
                    objConexao.Fechar();
                }
            }
        }

        void Exibir_Email(clsEmail objEmail) {
            // The viewer is created on first use or again after disposal, and otherwise reused for
            // every message.
            if ((myUscEmail == null) || myUscEmail.IsDisposed) {
                myUscEmail = new uscEmail_Explorer_Email();
            }

            // The host's children are cleared and the viewer added only when it is not already
            // there, which avoids rebuilding on every focus change.
            if (myUscEmail.Parent != xtraUserControl_Email) {
                xtraUserControl_Email.Controls.Clear();
                xtraUserControl_Email.Controls.Add(myUscEmail);
            }

            // A null message is passed on as is, and Carregar on the viewer then shows it.
            myUscEmail.Email = objEmail;
            myUscEmail.Carregar();
        }

        // Remove o ProgressPanel e libera o contador de usos do método de extensão
        static void Descansar_ProgressPanel(Control objControle) {
            // Looked up before the extension call, so this instance can still be disposed after
            // that call runs.
            var objProgress = objControle.Controls.OfType<ProgressPanel>().FirstOrDefault();

            // Must run once for each start call on the same control so that the panel is taken
            // down.
            objControle.CALTARIX_Trabalho_Descansar_ProgressPanel();

            if (objProgress != null) {
                objProgress.Dispose();
            }
        }

        void Gerenciar_Ribbon() {
            // Does nothing until a box is set, leaving the buttons in their current state.
            if (myEmail_Caixa == null) return;

            if (myBotao_Receber != null) {
                // Receber is enabled only for the inbox and Reenviar only for the error box, and
                // both are off while a list load runs.
                myBotao_Receber.Enabled = myEmail_Caixa.Caixa_Entrada && !myCarregando_Lista;
            }

            if (myBotao_Reenviar != null) {
                myBotao_Reenviar.Enabled = myEmail_Caixa.Caixa_Erro && !myCarregando_Lista;
            }
        }

        // Cria a ribbon desta aba
        public void Criar_Ribbon(RibbonPage objRibbonPage) {
            // Kept so the ribbon this tab uses stays reachable from the control.
            myRibbonControl = objRibbonPage.Ribbon;

            // Cria o grupo da página
            var objRibbonGroup_Principal = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonGroup_Principal.Tag = "##";

            myBotao_Receber = objRibbonGroup_Principal.CALTARIX_Criar_Botao("Receber Mensagens", "barButtonItem_Receber_Mensagem", CALTARIX.Resources.Packs._1040213_UI_SVG._1040213_028_download);
            // Handlers are attached only here, so the buttons do nothing until Criar_Ribbon runs.
            myBotao_Receber.ItemClick += ObjBotao_Receber_Mensagens_ItemClick;

            myBotao_Reenviar = objRibbonGroup_Principal.CALTARIX_Criar_Botao("Reenviar", "barButtonItem_Reenviar_Mensagem", CALTARIX.Resources.Packs._2218515_Email_SVG._2218515_045_sent);
            myBotao_Reenviar.ItemClick += ObjBotao_Reenviar_Mensagens_ItemClick;

            // Cria o grupo da página
            var objRibbonGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonGroup_Fechar.Tag = "##";

            var objBotao_Fechar = objRibbonGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (object sender, ItemClickEventArgs s) => {
                ParentForm.Close();
            };

            // Applies the enabled state right away, since a box may already be set before the
            // ribbon exists.
            Gerenciar_Ribbon();
        }

        // Abre a janela de recebimento sempre na conta da caixa em exibição
        void ObjBotao_Receber_Mensagens_ItemClick(object sender, ItemClickEventArgs e) {
            // Repeats the checks behind the enabled state, so a click that reaches the handler
            // while it does not apply is ignored.
            if ((myEmail_Caixa == null) || !myEmail_Caixa.Caixa_Entrada || myCarregando_Lista) return;

            var objRecebimento = new frmEmail_Explorer_Receber { Email_Conta = myEmail_Caixa.Conta };
            // Modal: the reload below waits until the dialog closes, whatever the dialog returns.
            objRecebimento.ShowDialog();

            // Recarrega a caixa após o recebimento
            Carregar();
        }

        // Devolve à Caixa de Saída as mensagens selecionadas
        void ObjBotao_Reenviar_Mensagens_ItemClick(object sender, ItemClickEventArgs e) {
            // The same guard as the button state: the error box only, and no list load running.
            if ((myEmail_Caixa == null) || !myEmail_Caixa.Caixa_Erro || myCarregando_Lista) return;

            // Takes the email_id values to send back. With no rows chosen, the count is 0 and the
            // user is warned.
            var lstEmail_ID = gridView_Mensagem.CALTARIX_Pegar_Chaves("email_id", false);

            if (lstEmail_ID.Count == 0) {
                Util.Mensagem.Exibir_Aviso("Selecione ao menos um e-mail para reenviar.");
                return;
            }

            // Declining stops here, before any connection opens, and nothing is reloaded.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao($"Devolver {lstEmail_ID.Count} e-mail(s) para a Caixa de Saída? Eles serão enviados na próxima execução do serviço de envio, com as tentativas zeradas.") == DialogResult.No) {
                return;
            }

            CALTARIX.ConexaoSqlClient objConexao = null;

            try {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // Counts the messages whose Reenviar returned false, so a single warning can
                // report them together.
                var iNao_Reenviados = 0;

                foreach (var sEmail_Id in lstEmail_ID) {
                    var objEmail = new clsEmail(Util.Sessao.Sessao_Atual, objConexao) {
                        ID = sEmail_Id
                    };

                    // Each message gets its own clsEmail on the one shared connection. A false
                    // result does not stop the loop.
                    if (!objEmail.Reenviar()) iNao_Reenviados++;
                }

                // Shown only when at least one message failed. Messages that succeeded stay
                // returned.
                if (iNao_Reenviados > 0) {
                    Util.Mensagem.Exibir_Aviso($"{iNao_Reenviados} e-mail(s) não foram devolvidos: já não estavam em \"Erros de Envio\" (outro usuário pode tê-los reenviado) ou a conta não tem Caixa de Saída.");
                }
            } catch (Exception objErro) {
                new caltarixErro().CALTARIX_Processar_Erro(objErro, null);
            } finally {
                // The shared connection is closed once, after the loop, in finally.
                if ((objConexao != null) && (objConexao.Estado_Conexao == ConnectionState.Open)) {
                    objConexao.Fechar();
                }
            }

            // Recarrega a lista e avisa as demais pastas
            Carregar();
            // Reached after both success and a caught error, so the list reloads and the other
            // folders are told to refresh their counts in either case.
            Caixas_Alteradas?.Invoke(this, EventArgs.Empty);
        }
    }
}
