/*
 * Hosts a single-sheet DevExpress spreadsheet where the user edits a set of preloaded rows and
 * columns, with a footer grid that lists errors and warnings. CALTARIX_Carregar copies the columns
 * and rows, builds an Edicao_Planilha_Rodada over them and writes the sheet once. After that, each
 * cell change, paste or fill restarts a 200 ms timer whose tick runs Executar_Rodada. The round
 * reads the whole sheet, lets the rodada compare it with the original values and validate it, and
 * then refreshes colours, tooltips and the grid from the differences and errors it returns.
 * Confirmar, called from the hosting form, validates at once, passes the changes to
 * CALTARIX_Aplicar, and keeps blocking refusals as errors until the refused value changes. The
 * flags myCarregado and myEscrevendo, together with the mark lookups, coordinate the sheet events,
 * the timer and the drawing callbacks, so nothing runs until the load has finished.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Global;
using BriveVan.Negocios.Edicao_Planilha;
using DevExpress.LookAndFeel;
using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraSpreadsheet;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace BriveVan.Componentes.CALTARIXEdicaoPlanilha
{
    /// <summary>
    /// Loaded once through CALTARIX_Carregar and used until disposed; another data set needs a new
    /// instance of the control.
    /// </summary>
    public class CALTARIXEdicaoPlanilha : XtraUserControl
    {
        /// <summary>
        /// Default for CALTARIX_Limite_Linhas, which is handed to the rodada as Limite_Linhas
        /// during the load.
        /// </summary>
        public const int cntLimite_Linhas_Padrao = 2000;
        /// <summary>
        /// Protection password used by every Protect and Unprotect call on the sheet;
        /// Montar_Planilha and Restaurar_Travadas must use the same value, or locked cells could
        /// not be rewritten.
        /// </summary>
        private const string cntSenha_Protecao = "CALTARIX_EDICAO_PLANILHA";
        /// <summary>
        /// Debounce delay: a round runs only after 200 ms pass with no further edit event
        /// restarting the timer.
        /// </summary>
        private const int cntEspera_Rodada_ms = 200;
        /// <summary>
        /// Row 0 of the sheet holds the column titles, so data row j of myLinhas sits at sheet row
        /// j + 1; every conversion between sheet and data indices adds or subtracts this constant.
        /// </summary>
        private const int cntPrimeira_Linha_Dados = 1;

        /// <summary>
        /// Copies of the loaded columns and rows; their order defines the column and row indices
        /// used everywhere else in the control.
        /// </summary>
        private List<Edicao_Planilha_Coluna> myColunas = new List<Edicao_Planilha_Coluna>();
        private List<Edicao_Planilha_Linha> myLinhas = new List<Edicao_Planilha_Linha>();
        /// <summary>
        /// Null until CALTARIX_Carregar runs; it holds the original values and each cell's
        /// editability, and it does the comparison and validation in every round.
        /// </summary>
        private Edicao_Planilha_Rodada myRodada;
        /// <summary>
        /// Results of the last round; both lists are replaced as a whole near the end of
        /// Executar_Rodada, and the errors are ordered blocking first.
        /// </summary>
        private IList<Edicao_Planilha_Diferenca> myDiferencas = new List<Edicao_Planilha_Diferenca>();
        private IList<Edicao_Planilha_Erro> myErros = new List<Edicao_Planilha_Erro>();
        /// <summary>
        /// Refusals returned by CALTARIX_Aplicar; each one is turned back into a blocking error in
        /// every later round while the refused value stays in the cell.
        /// </summary>
        private readonly List<Recusa> myRecusas = new List<Recusa>();
        /// <summary>
        /// Error marks keyed by Posicao(row, column); Mapear_Marcas builds them, and cell drawing
        /// and tooltips read them.
        /// </summary>
        private readonly Dictionary<long, Marca> myMarcas = new Dictionary<long, Marca>();
        /// <summary>
        /// Positions of the cells changed in the last round; used only to choose the changed-cell
        /// background.
        /// </summary>
        private readonly HashSet<long> myAlteradas = new HashSet<long>();
        private readonly Timer myTimer_Rodada = new Timer();
        /// <summary>
        /// Becomes true only after the sheet is fully built; until then rounds, tooltips, colours
        /// and navigation do nothing.
        /// </summary>
        private bool myCarregado;
        /// <summary>
        /// True while this control writes to the sheet itself, so CellValueChanged does not
        /// schedule a round for those writes.
        /// </summary>
        private bool myEscrevendo;
        /// <summary>
        /// Set by the paste and fill events and cleared at the end of every round, so the
        /// locked-cells warning appears only for rounds caused by those operations.
        /// </summary>
        private bool myAvisar_Travadas;
        /// <summary>
        /// Running total of the differences accepted by CALTARIX_Aplicar across every confirmation.
        /// </summary>
        private int myAplicadas;
        private string myOrigem_Rodada = string.Empty;
        /// <summary>
        /// Stays a cancelled result unless Confirmar reaches its final step, which closes with a
        /// confirmed result.
        /// </summary>
        private Edicao_Planilha_Resultado myResultado = Edicao_Planilha_Resultado.Cancelado();

        /// <summary>
        /// Background colours taken from the active skin by Calcular_Cores and recomputed whenever
        /// the skin changes.
        /// </summary>
        private Color myCor_Titulo = Color.Empty;
        private Color myCor_Travada = Color.Empty;
        private Color myCor_Alterada = Color.Empty;
        private Color myCor_Erro = Color.Empty;
        private Color myCor_Aviso = Color.Empty;

        private IContainer components;
        private LabelControl labelControl_Instrucoes;
        private SpreadsheetControl spreadsheetControl1;
        private PanelControl panelControl_Rodape;
        private GridControl gridControl_Erros;
        private GridView gridView_Erros;
        private GridColumn gridColumn_Linha;
        private GridColumn gridColumn_Coluna;
        private GridColumn gridColumn_Tipo;
        private GridColumn gridColumn_Mensagem;
        private LabelControl labelControl_Contador;
        private ToolTipController toolTipController1;

        #region Propriedades

        /// <summary> Limite de segurança do volume carregado. </summary>
        [DefaultValue(cntLimite_Linhas_Padrao)]
        public int CALTARIX_Limite_Linhas { get; set; } = cntLimite_Linhas_Padrao;

        /// <summary>
        /// The caller's rules, combined at load time with the screen's own rules (Regras_Tela);
        /// setting this after CALTARIX_Carregar does not change the rodada that was already built.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEdicao_Planilha_Regras CALTARIX_Regras { get; set; }

        /// <summary>
        /// Queried through Regras_Tela for each cell; a null delegate or a null result means the
        /// screen gives no lock reason.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<Edicao_Planilha_Linha, Edicao_Planilha_Coluna, string> CALTARIX_Motivo_Celula_Travada { get; set; }

        /// <summary>
        /// Receives the final result on confirmation and returns refusals. An entry with an empty
        /// Campo refuses every change in its row, a blocking entry becomes a persistent refusal,
        /// and a non-blocking one leaves the change pending. When this is null, Confirmar closes
        /// without an application step.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<Edicao_Planilha_Resultado, IList<Edicao_Planilha_Erro>> CALTARIX_Aplicar { get; set; }

        /// <summary>
        /// These three events are raised from inside the rodada's validation through Regras_Tela;
        /// handlers add entries to the error list in their event args, and any exception they throw
        /// is returned to the rodada instead of propagating.
        /// </summary>
        public event EventHandler<CALTARIXEdicaoPlanilha_Validar_Celula_EventArgs> CALTARIX_Validar_Celula;
        public event EventHandler<CALTARIXEdicaoPlanilha_Validar_Linha_EventArgs> CALTARIX_Validar_Linha;
        public event EventHandler<CALTARIXEdicaoPlanilha_Validar_Lote_EventArgs> CALTARIX_Validar_Lote;
        /// <summary>
        /// Receives timestamped trace lines about events, rounds and timings.
        /// </summary>
        public event Action<string> CALTARIX_Diagnostico;

        [DefaultValue("")]
        public string CALTARIX_Instrucoes
        {
            // Reflects the label text, which the setter stores as empty when given null.
            get { return labelControl_Instrucoes.Text; }
            set
            {
                // Null is stored as empty text, and blank text hides the instruction label so it
                // takes no space above the sheet.
                labelControl_Instrucoes.Text = value ?? string.Empty;
                labelControl_Instrucoes.Visible = !string.IsNullOrWhiteSpace(value);
            }
        }

        /// <summary>
        /// Never null, because the field starts out as a cancelled result.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Edicao_Planilha_Resultado CALTARIX_Resultado => myResultado;

        /// <summary> Alterações já aplicadas por Aplicar, do documento inteiro. </summary>
        [Browsable(false)]
        public int CALTARIX_Alteracoes_Aplicadas => myAplicadas;

        /// <summary> Tempo da carga, em ms. </summary>
        [Browsable(false)]
        public double CALTARIX_Tempo_Abertura_ms { get; private set; }

        /// <summary> Tempo da última rodada, em ms. </summary>
        [Browsable(false)]
        public double CALTARIX_Tempo_Ultima_Rodada_ms { get; private set; }

        [Browsable(false)]
        public int CALTARIX_Quantidade_Alteracoes => myDiferencas.Count;

        /// <summary>
        /// Counts only the blocking errors; the number of warnings is myErros.Count minus this
        /// value.
        /// </summary>
        [Browsable(false)]
        public int CALTARIX_Quantidade_Erros => myErros.Count(e => e.Bloqueia);

        #endregion

        #region Construtor

        public CALTARIXEdicaoPlanilha()
        {
            // The designer controls must exist before Inicializar_Componentes attaches handlers to
            // them.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            // Gives the instruction label the informational style with a highlighted background.
            labelControl_Instrucoes.CALTARIX_Estilo_Informativo(
                ExtLabelControl.eTipo_Informativo.Informacao,
                ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            labelControl_Instrucoes.Visible = false;

            Ajustar_Planilha();
            Ajustar_Painel();

            // Each tick stops the timer first, so a burst of edits produces exactly one round;
            // Agendar_Rodada starts the timer again for the next edit.
            myTimer_Rodada.Interval = cntEspera_Rodada_ms;
            myTimer_Rodada.Tick += (s, e) =>
            {
                myTimer_Rodada.Stop();
                Executar_Rodada();
            };

            // Kept in a variable so the same delegate can be removed from the static StyleChanged
            // event on disposal; otherwise the static event would keep this control referenced.
            EventHandler Skin_Trocado = (s, e) =>
            {
                Calcular_Cores();
                spreadsheetControl1.Refresh();
            };

            UserLookAndFeel.Default.StyleChanged += Skin_Trocado;

            // Stops the timer before disposing it, so no queued tick runs a round on a disposed
            // control.
            Disposed += (s, e) =>
            {
                UserLookAndFeel.Default.StyleChanged -= Skin_Trocado;
                myTimer_Rodada.Stop();
                myTimer_Rodada.Dispose();
            };

            Calcular_Cores();
        }

        /// <summary> Ajusta a planilha: formatos, cores e o que o usuário pode ou não fazer. </summary>
        private void Ajustar_Planilha()
        {
            // Formatos em português brasileiro: vírgula como separador decimal, barra nas datas.
            spreadsheetControl1.Options.Culture = new CultureInfo("pt-BR");

            // Um documento, uma aba: o usuário não pode criar nem apagar aba nenhuma.
            spreadsheetControl1.Options.TabSelector.Visibility = SpreadsheetElementVisibility.Hidden;

            // Every capability set below is applied to this behavior object, which belongs to the
            // control's options.
            SpreadsheetBehaviorOptions myBehavior = spreadsheetControl1.Options.Behavior;

            // Estrutura da planilha: o usuário não pode mexer.
            myBehavior.Worksheet.Insert = DocumentCapability.Disabled;
            myBehavior.Worksheet.Delete = DocumentCapability.Disabled;
            myBehavior.Worksheet.Rename = DocumentCapability.Disabled;
            myBehavior.Worksheet.Hide = DocumentCapability.Disabled;
            myBehavior.Worksheet.Unhide = DocumentCapability.Disabled;
            myBehavior.Worksheet.TabColor = DocumentCapability.Disabled;

            myBehavior.Row.Insert = DocumentCapability.Disabled;
            myBehavior.Row.Delete = DocumentCapability.Disabled;
            myBehavior.Row.Hide = DocumentCapability.Disabled;
            myBehavior.Row.Unhide = DocumentCapability.Disabled;
            myBehavior.Column.Insert = DocumentCapability.Disabled;
            myBehavior.Column.Delete = DocumentCapability.Disabled;
            myBehavior.Column.Hide = DocumentCapability.Disabled;
            myBehavior.Column.Unhide = DocumentCapability.Disabled;

            myBehavior.Cut = DocumentCapability.Disabled;
            myBehavior.Drag = DocumentCapability.Disabled;
            myBehavior.Drop = DocumentCapability.Disabled;
            myBehavior.MoveRange = DocumentCapability.Disabled;
            myBehavior.Open = DocumentCapability.Disabled;
            myBehavior.Save = DocumentCapability.Disabled;
            myBehavior.SaveAs = DocumentCapability.Disabled;
            myBehavior.Print = DocumentCapability.Disabled;
            myBehavior.CreateNew = DocumentCapability.Disabled;
            myBehavior.FreezePanes = DocumentCapability.Disabled;

            // Copiar e colar podem; a colagem é sempre só de valores
            // (ver ClipboardDataObtained e CopiedRangePasting).
            myBehavior.Copy = DocumentCapability.Enabled;
            myBehavior.Paste = DocumentCapability.Enabled;

            // Alça de preenchimento: arrastar o canto de seleção repete o valor. Gera valor puro.
            myBehavior.FillHandle.Enabled = true;

            // Cores da planilha acompanham o skin ativo do tema do sistema (ver Calcular_Cores).
            myBehavior.UseSkinColors = true;

            // Área de transferência externa (colar / colar especial)
            spreadsheetControl1.ClipboardDataObtained += (s, e) =>
            {
                // Clipboard content from outside is pasted as values only, so formulas and
                // formatting from other programs never reach the sheet.
                e.Flags = PasteSpecial.Values;
                Diagnostico("ClipboardDataObtained: colagem externa forçada para só valor");
            };

            // Cópia interna (colar o que foi copiado na própria planilha)
            spreadsheetControl1.CopiedRangePasting += (s, e) =>
            {
                // Values drops the formulas and formats of the copied range, and IsCut false
                // leaves the source cells in place.
                e.PasteSpecialFlags = PasteSpecial.Values;
                e.IsCut = false;
                Diagnostico("CopiedRangePasting: colagem interna forçada para só valor");
            };

            // Alteração de valor em qualquer célula
            spreadsheetControl1.CellValueChanged += (s, e) =>
            {
                // Writes from Montar_Planilha and Restaurar_Travadas would otherwise schedule
                // another round, and restoring locked cells would then trigger rounds repeatedly.
                if (myEscrevendo)
                {
                    return;
                }

                Diagnostico($"CellValueChanged: linha {e.RowIndex + 1}, coluna {e.ColumnIndex + 1}, ação {e.Action}");
                Agendar_Rodada("alteração de célula");
            };

            // Disparado ANTES da rodada que pode travar a célula: por isso só ativa flag
            spreadsheetControl1.ClipboardDataPasted += (s, e) =>
            {
                Diagnostico("ClipboardDataPasted");

                // The paste may have written over locked cells; the round that follows restores
                // them and, because of this flag, tells the user once.
                myAvisar_Travadas = true;
                Agendar_Rodada("colagem externa");
            };

            spreadsheetControl1.CopiedRangePasted += (s, e) =>
            {
                Diagnostico("CopiedRangePasted");

                myAvisar_Travadas = true;
                Agendar_Rodada("colagem interna");
            };

            spreadsheetControl1.AfterFillRange += (s, e) =>
            {
                Diagnostico("AfterFillRange");

                myAvisar_Travadas = true;
                Agendar_Rodada("preenchimento");
            };

            // Digitação em célula travada (a planilha bloqueia a entrada): mensagem em vez de erro.
            spreadsheetControl1.ProtectionWarning += (s, e) =>
            {
                // Handled suppresses the spreadsheet's own protection message; the reason comes
                // from Motivo_Travada instead.
                e.Handled = true;
                Diagnostico("ProtectionWarning");
                Avisar_Celula_Travada();
            };

            // Fundo das células travadas, das células problemáticas e das alteradas.
            spreadsheetControl1.CustomDrawCellBackground += (s, e) =>
            {
                // Runs for every painted cell, so Cor_Celula does only dictionary and set lookups
                // that Mapear_Marcas prepared.
                Color myCor = Cor_Celula(e.Cell.RowIndex, e.Cell.ColumnIndex);

                if (myCor != Color.Empty)
                {
                    e.BackColor = myCor;
                }
            };

            // Dica na própria célula, pelo mecanismo de ToolTipController de sempre.
            spreadsheetControl1.ToolTipController = toolTipController1;

            toolTipController1.GetActiveObjectInfo += (s, e) =>
            {
                // Only the sheet shows these tooltips, and only after the load, because Texto_Dica
                // reads myRodada.
                if (e.SelectedControl != spreadsheetControl1 || !myCarregado)
                {
                    return;
                }

                // Converts the mouse position to a sheet cell; a point outside any cell gives null
                // and no tooltip.
                Cell myCelula = spreadsheetControl1.GetCellFromPoint(new PointF(e.ControlMousePosition.X, e.ControlMousePosition.Y));

                if (myCelula == null)
                {
                    return;
                }

                string myTexto = Texto_Dica(myCelula.RowIndex, myCelula.ColumnIndex);

                if (myTexto.Length == 0)
                {
                    return;
                }

                // The object key includes the row and column, so moving to another cell produces a
                // new tooltip instead of keeping the previous text.
                e.Info = new ToolTipControlInfo($"{myCelula.RowIndex}|{myCelula.ColumnIndex}", myTexto);
            };
        }

        /// <summary> Erros e avisos: mesmos componentes e configuração de sempre. </summary>
        private void Ajustar_Painel()
        {
            // Read-only error list with zebra rows and horizontal lines, and with no filter,
            // search, grouping panel, footer or selection checkboxes.
            ExtGridView.GridView_Atributos myAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };

            gridView_Erros.CALTARIX_Ajustar_UI(myAtributos);

            // Starts with an empty typed list so the grid is bound before the first load fills it.
            gridControl_Erros.DataSource = new List<Item_Painel>();

            gridView_Erros.DoubleClick += (s, e) =>
            {
                DXMouseEventArgs myMouse = e as DXMouseEventArgs;

                if (myMouse == null)
                {
                    return;
                }

                // Clicks on the header or on blank space fail the InRow check and are ignored.
                GridHitInfo myHit = gridView_Erros.CalcHitInfo(myMouse.Location);

                if (!myHit.InRow)
                {
                    return;
                }

                // Reads the focused row, which the click has just moved to the clicked row;
                // indices of -1 are handled by Ir_Para.
                if (gridView_Erros.GetFocusedRow() is Item_Painel myItem)
                {
                    Ir_Para(myItem.Indice_Linha, myItem.Indice_Coluna);
                }
            };
        }

        private void Calcular_Cores()
        {
            // Colours come from the skin's window and window-text colours and from its Question,
            // Danger and Warning fill colours, each blended towards the window background.
            UserLookAndFeel myLookAndFeel = spreadsheetControl1.LookAndFeel;

            Color myCor_Celula = LookAndFeelHelper.GetSystemColor(myLookAndFeel, SystemColors.Window);
            Color myCor_Texto = LookAndFeelHelper.GetSystemColor(myLookAndFeel, SystemColors.WindowText);

            myCor_Titulo = LookAndFeelHelper.GetSystemColor(myLookAndFeel, SystemColors.Control);
            // Locked cells take 10% of the text colour: on a white window with black text, each
            // channel is 255 + (0 - 255) × 0.10 = 229.5, which rounds to 230.
            myCor_Travada = Misturar(myCor_Celula, myCor_Texto, 0.10);
            myCor_Alterada = Misturar(myCor_Celula, DevExpress.Utils.Colors.DXSkinColorHelper.GetDXSkinColor(DXSkinColors.FillColors.Question, myLookAndFeel), 0.18);
            myCor_Erro = Misturar(myCor_Celula, DevExpress.Utils.Colors.DXSkinColorHelper.GetDXSkinColor(DXSkinColors.FillColors.Danger, myLookAndFeel), 0.35);
            myCor_Aviso = Misturar(myCor_Celula, DevExpress.Utils.Colors.DXSkinColorHelper.GetDXSkinColor(DXSkinColors.FillColors.Warning, myLookAndFeel), 0.35);
        }

        private static Color Misturar(Color objBase, Color objCor, double dPeso)
        {
            // Linear blend for each RGB channel: a weight of 0 returns objBase and a weight of 1
            // returns objCor. Alpha is not carried over, so the three-argument FromArgb makes the
            // result opaque.
            Func<int, int, int> Mistura = (iBase, iCor) => (int)Math.Round(iBase + ((iCor - iBase) * dPeso));

            return Color.FromArgb(Mistura(objBase.R, objCor.R), Mistura(objBase.G, objCor.G), Mistura(objBase.B, objCor.B));
        }

        #endregion

        #region Carga

        /// <summary>
        /// Carrega colunas e linhas na planilha. Só funciona uma vez: o valor original de cada
        /// linha fica registrado aqui, e é com ele que as alterações são comparadas.
        /// </summary>
        public Exception CALTARIX_Carregar(IList<Edicao_Planilha_Coluna> colunas, IList<Edicao_Planilha_Linha> linhas)
        {
            // Every failure, including a second call, is returned as an Exception instead of being
            // thrown, so the caller must check the return value.
            try
            {
                if (myCarregado)
                {
                    return new InvalidOperationException("Edição em planilha: o componente já foi carregado. Use um componente novo para outra carga.");
                }

                Stopwatch myRelogio = Stopwatch.StartNew();

                // Null lists become empty ones, and ToList makes new lists, so later changes to
                // the caller's list do not shift the sheet's indices.
                myColunas = colunas == null ? new List<Edicao_Planilha_Coluna>() : colunas.ToList();
                myLinhas = linhas == null ? new List<Edicao_Planilha_Linha>() : linhas.ToList();

                // The composite puts the screen rules alongside CALTARIX_Regras, so both the
                // caller's rules and the event handlers take part in each round.
                myRodada = new Edicao_Planilha_Rodada(myColunas, myLinhas,
                    new Edicao_Planilha_Regras_Composta(CALTARIX_Regras, new Regras_Tela(this)))
                {
                    Limite_Linhas = CALTARIX_Limite_Linhas
                };

                // If the rodada returns an error, the sheet stays unbuilt and myCarregado stays
                // false, so a later call is not refused as a second load.
                Exception myErro = myRodada.Carregar();

                if (myErro != null)
                {
                    return myErro;
                }

                Montar_Planilha();

                // Set after Montar_Planilha, so events raised while the sheet is being built are
                // ignored by the myCarregado checks.
                myCarregado = true;

                // No round has run yet, so the counter reads "0 alteração(ões), 0 erro(s), 0
                // aviso(s)" plus the double-click hint.
                Atualizar_Painel();

                CALTARIX_Tempo_Abertura_ms = myRelogio.Elapsed.TotalMilliseconds;

                Diagnostico($"Carga: {myLinhas.Count} linhas, {myColunas.Count} colunas, {CALTARIX_Tempo_Abertura_ms:N0} ms");

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
        }

        /// <summary> Monta a aba única: cabeçalho, formatos e proteções. Sem fórmula. </summary>
        private void Montar_Planilha()
        {
            IWorkbook myDocumento = spreadsheetControl1.Document;
            Worksheet myPlanilha = myDocumento.Worksheets[0];

            int myQtdLinhas = myLinhas.Count;
            // Original values laid out [row, column] in the same order as myLinhas and myColunas.
            object[,] myValores = myRodada.Valores_Planilha();

            // myEscrevendo and BeginUpdate cover every write below, and the finally block resets
            // both even if a write fails.
            myEscrevendo = true;

            spreadsheetControl1.BeginUpdate();

            try
            {
                for (int i = 0; i < myColunas.Count; i++)
                {
                    Edicao_Planilha_Coluna myColuna = myColunas[i];

                    Cell myCabecalho = myPlanilha.Cells[0, i];

                    // The title row gets the display names in bold; because it is never unlocked,
                    // it becomes read-only once the sheet is protected.
                    myCabecalho.Value = myColuna.Nome_Exibicao;
                    myCabecalho.Font.FontStyle = SpreadsheetFontStyle.Bold;

                    myPlanilha.Columns[i].WidthInCharacters = Largura(myColuna);

                    // Data area of column i, from sheet row 1 down to sheet row myQtdLinhas.
                    CellRange myFaixa = myPlanilha.Range.FromLTRB(i, cntPrimeira_Linha_Dados, i, cntPrimeira_Linha_Dados + myQtdLinhas - 1);

                    myFaixa.NumberFormat = Formato(myColuna);

                    if (myColuna.Multilinha)
                    {
                        myFaixa.Alignment.WrapText = true;
                    }

                    // Quando parte da coluna é travada, desbloqueia célula a célula:
                    // desbloquear a coluna inteira destravaria a parte travada.
                    int myEditaveis = 0;

                    // Counts the editable cells so the whole range can be unlocked in one call
                    // when all are editable; when none are editable, the range stays locked.
                    for (int j = 0; j < myQtdLinhas; j++)
                    {
                        if (myRodada.Editavel(j, i))
                        {
                            myEditaveis++;
                        }
                    }

                    if (myEditaveis == myQtdLinhas)
                    {
                        myFaixa.Protection.Locked = false;
                    }
                    else if (myEditaveis > 0)
                    {
                        for (int j = 0; j < myQtdLinhas; j++)
                        {
                            if (myRodada.Editavel(j, i))
                            {
                                // Unlocks only the editable cells of a mixed column, leaving its
                                // other cells locked.
                                myPlanilha.Cells[cntPrimeira_Linha_Dados + j, i].Protection.Locked = false;
                            }
                        }
                    }
                }

                for (int myLinha = 0; myLinha < myQtdLinhas; myLinha++)
                {
                    for (int myColuna = 0; myColuna < myColunas.Count; myColuna++)
                    {
                        // Values are written after the formats, so each cell is stored under its
                        // column's number format.
                        Escrever(myPlanilha.Cells[cntPrimeira_Linha_Dados + myLinha, myColuna], myValores[myLinha, myColuna]);
                    }
                }

                // Freezes the title row so it stays visible while scrolling.
                myPlanilha.FreezeRows(0);

                // From here on, only the cells unlocked above accept typing; locked cells raise
                // ProtectionWarning instead.
                myPlanilha.Protect(cntSenha_Protecao, WorksheetProtectionPermissions.Default);

                // Selection starts on the first data row, in the first editable column.
                myPlanilha.SelectedCell = myPlanilha.Cells[cntPrimeira_Linha_Dados, Primeira_Coluna_Editavel()];

                // Carga nunca entra no Ctrl+Z.
                myDocumento.History.Clear();
            }
            finally
            {
                spreadsheetControl1.EndUpdate();
                myEscrevendo = false;
            }
        }

        private static double Largura(Edicao_Planilha_Coluna coluna)
        {
            // An explicit Largura_Caracteres wins; otherwise a default is chosen by type, never
            // narrower than the title plus two characters. For example, a Lista column whose
            // longest description has 12 characters gets min(30, 2 + 12) = 14, and a text column
            // with Tamanho_Maximo 5 gets max(10, min(40, 5)) = 10.
            if (coluna.Largura_Caracteres > 0)
            {
                return coluna.Largura_Caracteres;
            }

            int myLargura;

            switch (coluna.Tipo)
            {
                case eEdicao_Planilha_Tipo.Inteiro:
                    myLargura = 10;
                    break;

                case eEdicao_Planilha_Tipo.Numero:
                    myLargura = 14;
                    break;

                case eEdicao_Planilha_Tipo.Data:
                    myLargura = 12;
                    break;

                case eEdicao_Planilha_Tipo.Lista:
                    // An empty or null list counts as 10 characters, and a null item counts as a
                    // description of length 0.
                    myLargura = Math.Min(30, 2 + (coluna.Lista == null || coluna.Lista.Count == 0 ? 10 : coluna.Lista.Max(i => (i?.Descricao ?? string.Empty).Length)));
                    break;

                default:
                    if (coluna.Multilinha)
                    {
                        myLargura = 40;
                    }
                    else if (coluna.Tamanho_Maximo > 0)
                    {
                        myLargura = Math.Max(10, Math.Min(40, coluna.Tamanho_Maximo));
                    }
                    else
                    {
                        myLargura = 25;
                    }
                    break;
            }

            return Math.Max(myLargura, coluna.Nome_Exibicao.Length + 2);
        }

        private static string Formato(Edicao_Planilha_Coluna coluna)
        {
            // An explicit Formato wins. Otherwise Numero with Casas_Decimais 2 gives "#,##0.00"
            // and with 0 gives "#,##0", Inteiro gives "0", Data gives "dd/mm/yyyy", and every
            // other type gets the text format "@".
            if (!string.IsNullOrWhiteSpace(coluna.Formato))
            {
                return coluna.Formato;
            }

            switch (coluna.Tipo)
            {
                case eEdicao_Planilha_Tipo.Inteiro:
                    return "0";
                case eEdicao_Planilha_Tipo.Numero:
                    return coluna.Casas_Decimais > 0 ? "#,##0." + new string('0', coluna.Casas_Decimais) : "#,##0";
                case eEdicao_Planilha_Tipo.Data:
                    return "dd/mm/yyyy";
                default:
                    return "@"; // texto puro: preserva zeros à esquerda e códigos como 005.201.08
            }
        }

        /// <summary> Escreve valor puro (nunca fórmula), incluindo zerar o que estava preenchido. </summary>
        private static void Escrever(Cell objCelula, object valor)
        {
            // Null clears the cell instead of writing empty text or zero, so a cleared value reads
            // back as null in Ler.
            if (valor == null)
            {
                objCelula.Value = CellValue.Empty;
                return;
            }

            objCelula.SetValue(valor);
        }

        /// <summary> Converte a célula no dado dentro das regras: vazio nunca vira espaço ou zero. </summary>
        private static object Ler(Cell objCelula)
        {
            // Maps the cell to null, DateTime, double or string, checked in that order; any other
            // kind of value falls back to its ToString text.
            CellValue myValor = objCelula.Value;

            if (myValor == null || myValor.IsEmpty)
            {
                return null;
            }

            if (myValor.IsDateTime)
            {
                return myValor.DateTimeValue;
            }

            if (myValor.IsNumeric)
            {
                return myValor.NumericValue;
            }

            if (myValor.IsText)
            {
                return myValor.TextValue;
            }

            return myValor.ToString();
        }

        private int Primeira_Coluna_Editavel()
        {
            // A column qualifies only if it is editable and has no fixed lock reason; when none
            // qualifies, column 0 is returned.
            for (int i = 0; i < myColunas.Count; i++)
            {
                if (myColunas[i].Editavel && string.IsNullOrWhiteSpace(myColunas[i].Motivo_Travada))
                {
                    return i;
                }
            }

            return 0;
        }

        #endregion

        #region Rodada

        /// <summary> Uma rodada por vez, depois que a digitação para. </summary>
        private void Agendar_Rodada(string sOrigem)
        {
            // Ignored before the load. Each call restarts the 200 ms wait, so a burst of edits
            // runs one round that carries the origin of the last call.
            if (!myCarregado)
            {
                return;
            }

            myOrigem_Rodada = sOrigem;

            myTimer_Rodada.Stop();
            myTimer_Rodada.Start();
        }

        private bool Executar_Rodada()
        {
            // Returns false when the control is not loaded or the round fails; failures are
            // reported through Processar_Erro, not thrown. The finally block always clears the
            // paste flag and the origin, whatever the outcome.
            if (!myCarregado || myRodada == null)
            {
                return false;
            }

            try
            {
                Stopwatch myRelogio = Stopwatch.StartNew();

                Worksheet myPlanilha = spreadsheetControl1.Document.Worksheets[0];

                int myQtdLinhas = myLinhas.Count;
                int myQtdColunas = myColunas.Count;

                // Snapshot of the whole data area, [row, column], in the layout that the rodada
                // also uses for its original values.
                object[,] myValores = new object[myQtdLinhas, myQtdColunas];

                List<Edicao_Planilha_Posicao> myFormulas = new List<Edicao_Planilha_Posicao>();
                List<Edicao_Planilha_Posicao> myComecaramCom = new List<Edicao_Planilha_Posicao>();

                for (int myLinha = 0; myLinha < myQtdLinhas; myLinha++)
                {
                    for (int myColuna = 0; myColuna < myQtdColunas; myColuna++)
                    {
                        Cell myCelula = myPlanilha.Cells[cntPrimeira_Linha_Dados + myLinha, myColuna];

                        // Every cell is read, locked ones included, so the rodada can detect
                        // changes to locked cells and have them restored.
                        myValores[myLinha, myColuna] = Ler(myCelula);

                        // Formula checks apply only to editable cells; locked cells are restored
                        // to their original value anyway.
                        if (!myRodada.Editavel(myLinha, myColuna))
                        {
                            continue;
                        }

                        if (myCelula.HasFormula)
                        {
                            myFormulas.Add(new Edicao_Planilha_Posicao(myLinha, myColuna));
                        }
                        else if (myValores[myLinha, myColuna] is string s && s.TrimStart().StartsWith("="))
                        {
                            myComecaramCom.Add(new Edicao_Planilha_Posicao(myLinha, myColuna));
                        }
                    }
                }

                // The rodada compares the snapshot with the original values, runs the rules and
                // returns this round's differences and errors.
                Exception myErroExec = myRodada.Executar(myValores, out IList<Edicao_Planilha_Diferenca> myDiferencas_Rodada, out IList<Edicao_Planilha_Erro> myErros_Rodada);

                if (myErroExec != null)
                {
                    GlobalUtil.Erros.Processar_Erro(myErroExec);
                    return false;
                }

                // Copied into lists so the formula handling and the refusals can remove and add
                // entries.
                List<Edicao_Planilha_Diferenca> myDifs = myDiferencas_Rodada.ToList();
                List<Edicao_Planilha_Erro> myErs = myErros_Rodada.ToList();

                foreach (Edicao_Planilha_Posicao myPos in myComecaramCom)
                {
                    string myChave = myLinhas[myPos.Linha].Chave;
                    string myCampo = myColunas[myPos.Coluna].Campo;

                    // Matching is by row key and field name, the same identity the rodada uses for
                    // its differences and errors.
                    bool myTrocada = myDifs.Any(d => d.Chave == myChave && d.Campo == myCampo);
                    bool myProtegida = myErs.Any(e => e.Chave == myChave && e.Campo == myCampo);

                    if (myTrocada || myProtegida)
                    {
                        myFormulas.Add(myPos);
                    }
                }

                foreach (Edicao_Planilha_Posicao myFormula in myFormulas)
                {
                    string myChave = myLinhas[myFormula.Linha].Chave;
                    string myCampo = myColunas[myFormula.Coluna].Campo;

                    // A formula cell keeps neither its difference nor its other errors; only the
                    // single blocking formula error remains, so the change can never be applied.
                    myDifs.RemoveAll(d => d.Chave == myChave && d.Campo == myCampo);
                    myErs.RemoveAll(e => e.Chave == myChave && e.Campo == myCampo);

                    myErs.Add(new Edicao_Planilha_Erro(myChave, myCampo,
                        "A célula tem uma fórmula. Digite ou cole só o valor.", eEdicao_Planilha_Gravidade.Erro));
                }

                // Refusals are checked against the differences after the formula cells have been
                // removed.
                Marcar_Recusas(myDifs, myErs);

                // Locked cells are restored before the new results are stored; these writes
                // schedule no further round because myEscrevendo is set.
                int myTravadasRestauradas = Restaurar_Travadas(myPlanilha);

                myDiferencas = myDifs;
                // OrderBy is stable, so blocking errors come first and each group keeps the
                // rodada's order; the grid and Ir_Para_Primeiro_Erro depend on this list.
                myErros = myErs.OrderBy(e => e.Bloqueia ? 0 : 1).ToList();

                // The marks, the grid and the repaint must follow the assignments above, because
                // all three read myDiferencas and myErros.
                Mapear_Marcas();

                Atualizar_Painel();

                spreadsheetControl1.Refresh();

                CALTARIX_Tempo_Ultima_Rodada_ms = myRelogio.Elapsed.TotalMilliseconds;

                Diagnostico($"Rodada ({myOrigem_Rodada}): {CALTARIX_Tempo_Ultima_Rodada_ms:N0} ms, {myDiferencas.Count} alteração(ões), " +
                    $"{CALTARIX_Quantidade_Erros} erro(s), {myErros.Count - CALTARIX_Quantidade_Erros} aviso(s), " +
                    $"{myTravadasRestauradas} célula(s) travada(s) restaurada(s)");

                // Colagem em célula travada: recado uma vez só, fora da rodada.
                if (myTravadasRestauradas > 0 && myAvisar_Travadas)
                {
                    string mySAviso = $"{myTravadasRestauradas} célula(s) travada(s) não foram alteradas e ficaram com o valor original.";

                    // BeginInvoke shows the message after the current handler returns, so the
                    // modal box does not block inside the timer tick.
                    BeginInvoke(new Action(() => GlobalUtil.Mensagem.Exibir_Aviso(mySAviso)));
                }

                return true;
            }
            catch (Exception ex)
            {
                GlobalUtil.Erros.Processar_Erro(ex);
                return false;
            }
            finally
            {
                myAvisar_Travadas = false;
                myOrigem_Rodada = string.Empty;
            }
        }

        /// <summary> Recusa que persiste entre rodadas, enquanto o valor recusado continuar na célula. </summary>
        private class Recusa
        {
            public string Chave = string.Empty;
            /// <summary>
            /// Chave and Coluna identify the refused cell; Coluna also provides the type that
            /// Iguais uses in later rounds.
            /// </summary>
            public Edicao_Planilha_Coluna Coluna;
            /// <summary>
            /// The refused new value; the refusal lasts only while the cell still holds a value
            /// equal to it.
            /// </summary>
            public object Valor;
            public string Mensagem = string.Empty;
        }

        /// <summary> Uma recusa da aplicação vira, em toda rodada seguinte, alteração recusada: nada a aplicar, na coluna, com o motivo. </summary>
        private void Marcar_Recusas(List<Edicao_Planilha_Diferenca> diferencas, List<Edicao_Planilha_Erro> erros)
        {
            // Walks backwards so RemoveAt does not skip entries. For example, if 10 was refused
            // and the cell still holds 10, the difference is removed and a blocking "Recusada ao
            // aplicar" error is added; if the user types 11 or restores the original value, the
            // refusal is dropped and 11 is validated normally.
            for (int i = myRecusas.Count - 1; i >= 0; i--)
            {
                Recusa myRecusa = myRecusas[i];

                Edicao_Planilha_Diferenca myDif = diferencas
                    .FirstOrDefault(x => x.Chave == myRecusa.Chave && x.Campo == myRecusa.Coluna.Campo);

                // O valor mudou de novo (ou ficou igual): a recusa vale só para o valor recusado.
                if (myDif == null || !Edicao_Planilha_Conversor.Iguais(myRecusa.Coluna, myDif.Valor_Novo, myRecusa.Valor))
                {
                    myRecusas.RemoveAt(i);
                    continue;
                }

                diferencas.Remove(myDif);

                // The refused value stays a blocking error, which keeps CALTARIX_Validar false
                // until the user changes it.
                erros.Add(new Edicao_Planilha_Erro(myRecusa.Chave, myRecusa.Coluna.Campo,
                    "Recusada ao aplicar: " + myRecusa.Mensagem, eEdicao_Planilha_Gravidade.Erro));
            }
        }

        /// <summary> Devolve as células travadas alteradas ao valor original da planilha. </summary>
        private int Restaurar_Travadas(Worksheet objPlanilha)
        {
            // Returns how many locked cells were rewritten with their original value, or 0 without
            // touching the sheet.
            IList<Edicao_Planilha_Posicao> myTravadas = myRodada.Celulas_Travadas_Alteradas;

            if (myTravadas.Count == 0)
            {
                return 0;
            }

            myEscrevendo = true;

            spreadsheetControl1.BeginUpdate();

            try
            {
                // Locked cells cannot be written while the sheet is protected, so protection is
                // lifted only for these writes and set again before EndUpdate.
                objPlanilha.Unprotect(cntSenha_Protecao);

                foreach (Edicao_Planilha_Posicao myTravada in myTravadas)
                {
                    Escrever(objPlanilha.Cells[cntPrimeira_Linha_Dados + myTravada.Linha, myTravada.Coluna],
                        myRodada.Valor_Planilha(myTravada.Linha, myTravada.Coluna));
                }

                objPlanilha.Protect(cntSenha_Protecao, WorksheetProtectionPermissions.Default);
            }
            finally
            {
                spreadsheetControl1.EndUpdate();
                myEscrevendo = false;
            }

            // Lists at most the first ten positions, which keeps the trace line short.
            Diagnostico($"Restauradas {myTravadas.Count} célula(s) travada(s): " + string.Join(" ", myTravadas.Take(10)));

            return myTravadas.Count;
        }

        #endregion

        #region Marcas

        private static long Posicao(int iLinha, int iColuna)
        {
            // Packs the row and column into one key, where column + 1 lets -1 (an error for the
            // whole row) map to 0. For example, row 3 and column 2 give 300003, and a whole-row
            // error on row 3 gives 300000. Keys stay distinct while column + 1 is below 100000.
            return ((long)iLinha * 100000) + (iColuna + 1);
        }

        /// <summary> Chave/campo do domínio viram posição na planilha, uma vez por rodada. </summary>
        private void Mapear_Marcas()
        {
            // Rebuilds both lookups from scratch after each round. Errors whose Chave matches no
            // row are skipped here but are still listed in the grid as "(todas)".
            myMarcas.Clear();
            myAlteradas.Clear();

            foreach (Edicao_Planilha_Diferenca myDiferenca in myDiferencas)
            {
                myAlteradas.Add(Posicao(myRodada.Indice_Linha(myDiferenca.Chave), myRodada.Indice_Coluna(myDiferenca.Campo)));
            }

            foreach (Edicao_Planilha_Erro myErro in myErros)
            {
                int myLinhaOriginal = myRodada.Indice_Linha(myErro.Chave);

                if (myLinhaOriginal < 0)
                {
                    continue;
                }

                // An error with no field is stored under column -1, which Marca_Da_Celula shows on
                // the row's first column.
                int myColuna = string.IsNullOrEmpty(myErro.Campo) ? -1 : myRodada.Indice_Coluna(myErro.Campo);

                long myPosicao = Posicao(myLinhaOriginal, myColuna);

                if (!myMarcas.TryGetValue(myPosicao, out Marca myMarca))
                {
                    myMarca = new Marca();

                    myMarcas.Add(myPosicao, myMarca);
                }

                // Several errors on one cell share a single mark: their messages are joined by new
                // lines, and one blocking error makes the whole mark blocking.
                myMarca.Mensagem = myMarca.Mensagem.Length == 0 ? myErro.Mensagem : myMarca.Mensagem + Environment.NewLine + myErro.Mensagem;
                myMarca.Bloqueia |= myErro.Bloqueia;
            }
        }

        private Marca Marca_Da_Celula(int iLinhaOriginal, int iColuna)
        {
            // Row indices here are data indices, that is, the sheet row minus
            // cntPrimeira_Linha_Dados.
            if (myMarcas.TryGetValue(Posicao(iLinhaOriginal, iColuna), out Marca myMarca))
            {
                return myMarca;
            }

            // Erro da linha inteira (sem campo) marca a primeira coluna da linha.
            if (iColuna == 0 && myMarcas.TryGetValue(Posicao(iLinhaOriginal, -1), out myMarca))
            {
                return myMarca;
            }

            return null;
        }

        #endregion

        #region Célula: cor, dica e mensagem de célula travada

        /// <summary> Cor da célula da planilha (DevExpress), na etapa de desenho.</summary>
        private Color Cor_Celula(int iLinha_Planilha, int iColuna)
        {
            // Precedence is title row, then error or warning mark, then locked cell, then changed
            // cell; Color.Empty keeps the sheet's default background. Cells beyond the loaded rows
            // or columns also keep the default.
            if (!myCarregado || iColuna >= myColunas.Count || iLinha_Planilha > myLinhas.Count)
            {
                return Color.Empty;
            }

            if (iLinha_Planilha < cntPrimeira_Linha_Dados)
            {
                return myCor_Titulo;
            }

            int myLinha = iLinha_Planilha - cntPrimeira_Linha_Dados;

            Marca myMarca = Marca_Da_Celula(myLinha, iColuna);

            if (myMarca != null)
            {
                return myMarca.Bloqueia ? myCor_Erro : myCor_Aviso;
            }

            if (!myRodada.Editavel(myLinha, iColuna))
            {
                return myCor_Travada;
            }

            return myAlteradas.Contains(Posicao(myLinha, iColuna)) ? myCor_Alterada : Color.Empty;
        }

        /// <summary> Motivo da célula estar travada, em qualquer ponto da área (rolando); vazio se não tem.</summary>
        private string Motivo_Travada(int iLinha_Planilha, int iColuna)
        {
            // Used when the user types into a locked cell, so it also explains the title row and
            // cells outside the loaded area; inside that area the reason comes from the rodada and
            // may be empty.
            if (iLinha_Planilha < cntPrimeira_Linha_Dados)
            {
                return "A linha de títulos não pode ser alterada.";
            }

            int myLinha = iLinha_Planilha - cntPrimeira_Linha_Dados;

            if (myLinha >= myLinhas.Count || iColuna >= myColunas.Count)
            {
                return "Fora da área de edição. Só as linhas e colunas carregadas aceitam alteração.";
            }

            return myRodada.Motivo_Travada(myLinha, iColuna);
        }

        /// <summary> Texto da dica da célula: mensagem do erro, motivo da trava ou vazio.</summary>
        private string Texto_Dica(int iLinha_Planilha, int iColuna)
        {
            // Returns empty for the title row and for cells outside the loaded area, which
            // suppresses the tooltip; error messages take precedence over the lock reason.
            if (iLinha_Planilha < cntPrimeira_Linha_Dados || iLinha_Planilha > myLinhas.Count || iColuna >= myColunas.Count)
            {
                return string.Empty;
            }

            int myLinha = iLinha_Planilha - cntPrimeira_Linha_Dados;

            Marca myMarca = Marca_Da_Celula(myLinha, iColuna);

            if (myMarca != null)
            {
                return myMarca.Mensagem;
            }

            return myRodada.Motivo_Travada(myLinha, iColuna);
        }

        /// <summary> Mensagem de célula travada da digitação direta; fora da etapa de desenho. </summary>
        private void Avisar_Celula_Travada()
        {
            // Falls back to a generic text when there is no active cell or no reason; the message
            // is shown through BeginInvoke, after the protection-warning event has returned.
            Cell myCelula = spreadsheetControl1.ActiveCell;

            string myMotivo = myCelula == null ? string.Empty : Motivo_Travada(myCelula.RowIndex, myCelula.ColumnIndex);

            if (string.IsNullOrWhiteSpace(myMotivo))
            {
                myMotivo = "Parte da área está travada e não pode ser alterada.";
            }

            BeginInvoke(new Action(() => GlobalUtil.Mensagem.Exibir_Aviso(myMotivo)));
        }

        #endregion

        #region Painel de erros e avisos

        /// <summary> Contador e mensagem são os mesmos da rodada; a lista segue os erros da rodada. </summary>
        private void Atualizar_Painel()
        {
            // Rebuilds the grid list from myErros in the same order and rewrites the counter
            // without running a round. For example, 3 differences, 2 blocking errors, 1 warning
            // and 5 earlier applications give "3 alteração(ões), 2 erro(s), 1 aviso(s), 5 já
            // aplicada(s)".
            List<Item_Painel> myItens = new List<Item_Painel>();

            foreach (Edicao_Planilha_Erro myErro in myErros)
            {
                // An index stays -1 when the row or field is unknown; the grid then shows
                // "(todas)" for the row or an empty column name.
                int myLinhaOriginal = myRodada == null ? -1 : myRodada.Indice_Linha(myErro.Chave);
                int myColuna = myRodada == null || string.IsNullOrEmpty(myErro.Campo) ? -1 : myRodada.Indice_Coluna(myErro.Campo);

                myItens.Add(new Item_Painel
                {
                    Linha = myLinhaOriginal >= 0 ? myLinhas[myLinhaOriginal].Nome_Exibicao : "(todas)",
                    Coluna = myColuna >= 0 ? myColunas[myColuna].Nome_Exibicao : string.Empty,
                    Tipo = myErro.Bloqueia ? "Erro" : "Aviso",
                    Mensagem = myErro.Mensagem,
                    Indice_Linha = myLinhaOriginal,
                    Indice_Coluna = myColuna
                });
            }

            gridControl_Erros.DataSource = myItens;

            int myBloqueios = CALTARIX_Quantidade_Erros;

            string mySContador = $"{myDiferencas.Count} alteração(ões), {myBloqueios} erro(s), {myErros.Count - myBloqueios} aviso(s)";

            if (myAplicadas > 0)
            {
                mySContador += $", {myAplicadas} já aplicada(s)";
            }

            labelControl_Contador.Text = mySContador + ". Duplo clique na lista leva até a célula.";
        }

        /// <summary> Vai para a célula, rola até aparecer e coloca o foco na planilha. </summary>
        private void Ir_Para(int iLinha_Original, int iColuna)
        {
            // Ignores unknown rows, and an unknown column falls back to the first editable column.
            // It scrolls only if the cell is off-screen, leaving three rows above and one column
            // to the left: data row 49 is sheet row 50, so the view scrolls to row 47, and never
            // above row 1.
            if (!myCarregado || iLinha_Original < 0 || iLinha_Original >= myLinhas.Count)
            {
                return;
            }

            int myColuna = iColuna >= 0 && iColuna < myColunas.Count ? iColuna : Primeira_Coluna_Editavel();

            Worksheet myPlanilha = spreadsheetControl1.Document.Worksheets[0];
            Cell myCelula = myPlanilha.Cells[cntPrimeira_Linha_Dados + iLinha_Original, myColuna];

            myPlanilha.SelectedCell = myCelula;

            CellRange myVisivel = spreadsheetControl1.VisibleRange;

            if (myVisivel == null || !myVisivel.IsIntersecting(myCelula))
            {
                myPlanilha.ScrollTo(Math.Max(cntPrimeira_Linha_Dados, myCelula.RowIndex - 3), Math.Max(0, myColuna - 1));
            }

            spreadsheetControl1.Focus();
        }

        private void Ir_Para_Primeiro_Erro()
        {
            // Because myErros is ordered blocking first, this picks the first blocking error in
            // the rodada's order; an error with no field lands on the first editable column.
            Edicao_Planilha_Erro myErro = myErros.FirstOrDefault(e => e.Bloqueia);

            if (myErro == null || myRodada == null)
            {
                return;
            }

            int myColuna = string.IsNullOrEmpty(myErro.Campo) ? -1 : myRodada.Indice_Coluna(myErro.Campo);

            Ir_Para(myRodada.Indice_Linha(myErro.Chave), myColuna);
        }

        private void Diagnostico(string sTexto)
        {
            // Timestamps have millisecond precision, so the debounce delay and the round timings
            // can be followed in the trace.
            CALTARIX_Diagnostico?.Invoke($"{DateTime.Now:HH:mm:ss.fff} {sTexto}");
        }

        #endregion

        #region Validar, exibir e fechar

        /// <summary>
        /// Faz a rodada na hora e diz se a planilha pode ser aplicada: nenhum erro bloqueante.
        /// Usado pelo Ok do formulário (posso fechar?) e pelo Ok da View.
        /// </summary>
        public bool CALTARIX_Validar()
        {
            // Closes an open cell editor first, so the value being typed is committed and read by
            // the round.
            if (spreadsheetControl1.IsCellEditorActive)
            {
                spreadsheetControl1.CloseCellEditor(CellEditorEnterValueMode.Default);
            }

            // Cancels a pending tick, so the same edits do not produce a second round right after
            // this one.
            myTimer_Rodada.Stop();

            // Keeps the origin of a round that was already scheduled; otherwise this round is
            // labelled as a validation.
            if (myOrigem_Rodada.Length == 0)
            {
                myOrigem_Rodada = "validação";
            }

            if (!Executar_Rodada())
            {
                return false;
            }

            // Warnings never block; only blocking errors make the result false.
            return CALTARIX_Quantidade_Erros == 0;
        }

        /// <summary> Abre a planilha em uma janela própria. </summary>
        public bool CALTARIX_Exibir_Janela(string sTitulo, string sInstrucoes)
        {
            // Returns false without showing anything if the control is not loaded; otherwise the
            // return value is whether the dialog closed with OK. Non-blank instructions replace
            // the current ones, and blank ones keep them.
            if (!myCarregado)
            {
                GlobalUtil.Mensagem.Exibir_Aviso("A planilha não foi carregada.");
                return false;
            }

            if (!string.IsNullOrWhiteSpace(sInstrucoes))
            {
                CALTARIX_Instrucoes = sInstrucoes;
            }

            using (frmEdicao_Planilha myForm = new frmEdicao_Planilha(this, sTitulo))
            {
                DialogResult myResultado = myForm.ShowDialog();

                // Takes the control out of the form before the using block disposes it. Disposing
                // a form disposes its child controls, and the caller still needs this control
                // afterwards, for example to read CALTARIX_Resultado.
                myForm.Controls.Remove(this);

                return myResultado == DialogResult.OK;
            }
        }

        internal enum eConfirmacao
        {
            /// <summary>
            /// Outcome of Confirmar: stay in the window, close with a result, or close because
            /// nothing changed.
            /// </summary>
            Ficar = 0,
            Fechar_Confirmado = 1,
            Fechar_Sem_Alteracao = 2
        }

        /// <summary> O Ok da planilha: valida, pede para corrigir, chama o Aplicar e marca as recusadas. </summary>
        internal eConfirmacao Confirmar()
        {
            // Blocking errors and application problems keep the window open; the window closes as
            // confirmed only after a full application, or when there is nothing new but changes
            // were applied earlier.
            if (!CALTARIX_Validar())
            {
                // The count message and the jump appear only when blocking errors exist; a round
                // that fails with none simply keeps the window open.
                if (CALTARIX_Quantidade_Erros > 0)
                {
                    GlobalUtil.Mensagem.Exibir_Aviso($"Há {CALTARIX_Quantidade_Erros} erro(s) na planilha. Corrija antes de confirmar. A lista abaixo da planilha mostra cada um.");

                    Ir_Para_Primeiro_Erro();
                }

                return eConfirmacao.Ficar;
            }

            // Reached only with no blocking errors; warnings alone never stop the confirmation.
            if (myDiferencas.Count == 0)
            {
                // Nada novo a aplicar, mas já aplicada antes é sim e fecha; não alterada nenhuma é não.
                if (myAplicadas > 0)
                {
                    return eConfirmacao.Fechar_Confirmado;
                }

                GlobalUtil.Mensagem.Exibir_Aviso("Nenhuma célula foi alterada.");

                return eConfirmacao.Fechar_Sem_Alteracao;
            }

            // The final result is built from the differences and errors of the round that
            // CALTARIX_Validar has just run.
            Edicao_Planilha_Resultado myResultadoFinal = Edicao_Planilha_Rodada.Resultado(myDiferencas, myErros);

            // Aplicar: não aplicada conta como ainda não aplicada, logo a alteração fica pendente.
            if (CALTARIX_Aplicar != null)
            {
                IList<Edicao_Planilha_Erro> myAplicar;

                try
                {
                    // A null return counts as no refusals, so every difference is accepted.
                    myAplicar = CALTARIX_Aplicar(myResultadoFinal) ?? new List<Edicao_Planilha_Erro>();
                }
                catch (Exception ex)
                {
                    // Aceitar is never reached on this path, so every difference stays pending for
                    // the next OK.
                    GlobalUtil.Erros.Processar_Erro(ex);

                    GlobalUtil.Mensagem.Exibir_Aviso("A aplicação foi interrompida e pode ter ficado pela metade. Confira o documento antes de salvar.");

                    return eConfirmacao.Ficar;
                }

                List<Edicao_Planilha_Erro> myRecusasAplicar = myAplicar.Where(e => e != null).ToList();

                // A refusal matches a difference by Chave and either the same Campo or an empty
                // Campo, which refuses every change in that row.
                Func<Edicao_Planilha_Diferenca, Edicao_Planilha_Erro> RecusaDe = d =>
                    myRecusasAplicar.FirstOrDefault(e => e.Chave == d.Chave && (string.IsNullOrEmpty(e.Campo) || e.Campo == d.Campo));

                List<Edicao_Planilha_Diferenca> myAceitas = new List<Edicao_Planilha_Diferenca>();
                int myQtdRecusadas = 0;
                int myQtdPendentes = 0;

                foreach (Edicao_Planilha_Diferenca myDiferenca in myResultadoFinal.Diferencas)
                {
                    Edicao_Planilha_Erro myRecusa = RecusaDe(myDiferenca);

                    if (myRecusa == null)
                    {
                        myAceitas.Add(myDiferenca);
                    }
                    else if (myRecusa.Bloqueia)
                    {
                        // Blocking refusals are remembered together with the refused value, so
                        // Marcar_Recusas keeps flagging them in later rounds.
                        myRecusas.Add(new Recusa
                        {
                            Coluna = myDiferenca.Coluna,
                            Chave = myDiferenca.Chave,
                            Valor = myDiferenca.Valor_Novo,
                            Mensagem = myRecusa.Mensagem
                        });

                        myQtdRecusadas++;
                    }
                    else
                    {
                        // Non-blocking refusals are neither accepted nor remembered, so the next
                        // round reports them again as pending differences.
                        myQtdPendentes++;
                    }
                }

                // Só o que foi aplicado sai da pendência; o resto continua alterado e aplicável.
                myRodada.Aceitar(myAceitas);

                // Only the accepted differences become the new baseline; refused and pending ones
                // still differ from it in the next round.
                myAplicadas += myAceitas.Count;

                Diagnostico($"Aplicar: {myAceitas.Count} aceita(s), {myQtdRecusadas} recusada(s), {myQtdPendentes} pendente(s)");

                // For example, with 5 differences, 3 accepted, 1 blocking refusal and 1 pending,
                // myAplicadas grows by 3, the round runs again to show the refusal, and the window
                // stays open.
                if (myAceitas.Count < myResultadoFinal.Diferencas.Count)
                {
                    // Recusada marca a linha e pede a próxima; não aplicada volta e pede de novo.
                    myOrigem_Rodada = "recusa do aplicar";
                    // Runs again at once, so the accepted cells lose their changed colour and the
                    // refusals appear before the message is shown.
                    Executar_Rodada();

                    string mySAviso = $"{myAceitas.Count} alteração(ões) aplicada(s).";

                    if (myQtdRecusadas > 0)
                    {
                        mySAviso += $" {myQtdRecusadas} recusada(s): estão marcadas na planilha, com o motivo. Corrija ou volte o valor original.";
                    }

                    if (myQtdPendentes > 0)
                    {
                        mySAviso += $" {myQtdPendentes} não aplicada(s) por um erro inesperado: continuam na planilha, e o Ok tenta de novo.";
                    }

                    GlobalUtil.Mensagem.Exibir_Aviso(mySAviso);

                    if (myQtdRecusadas > 0)
                    {
                        Ir_Para_Primeiro_Erro();
                    }

                    return eConfirmacao.Ficar;
                }
            }

            // Reached when everything was applied or when there is no application step; this is
            // the only place CALTARIX_Resultado changes.
            myResultado = myResultadoFinal;

            return eConfirmacao.Fechar_Confirmado;
        }

        /// <summary> O Cancelar da planilha: confirma se perde algo, na tela ou na tela anterior. </summary>
        internal bool Pode_Cancelar()
        {
            // Validation runs only to refresh the counts, and its result is ignored. After earlier
            // applications the user must confirm closing with those changes kept; otherwise the
            // question is asked only when changes or blocking errors remain.
            CALTARIX_Validar();

            bool myTemPendencia = myDiferencas.Count > 0 || CALTARIX_Quantidade_Erros > 0;

            if (myAplicadas > 0)
            {
                return GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao(
                    $"{myAplicadas} alteração(ões) já foram aplicadas ao documento e continuam nele." +
                    (myTemPendencia ? " As demais serão descartadas." : string.Empty) +
                    " Fechar a planilha?") == GlobalUtil.Mensagem.WindowsDialogResult.Yes;
            }

            return !myTemPendencia || GlobalUtil.Mensagem.Exibir_Pergunta_Sim_Nao("Descartar as alterações feitas na planilha?") == GlobalUtil.Mensagem.WindowsDialogResult.Yes;
        }

        #endregion

        #region Eventos

        private void Disparar_Validar_Celula(CALTARIXEdicaoPlanilha_Validar_Celula_EventArgs e)
        {
            // Raised only when handlers are attached; with none, the matching validation adds no
            // errors.
            CALTARIX_Validar_Celula?.Invoke(this, e);
        }

        private void Disparar_Validar_Linha(CALTARIXEdicaoPlanilha_Validar_Linha_EventArgs e)
        {
            CALTARIX_Validar_Linha?.Invoke(this, e);
        }

        private void Disparar_Validar_Lote(CALTARIXEdicaoPlanilha_Validar_Lote_EventArgs e)
        {
            CALTARIX_Validar_Lote?.Invoke(this, e);
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, which owns the tooltip controller; the timer and
            // the skin hook are released by the Disposed handler set in Inicializar_Componentes.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The spreadsheet is added first, so WinForms docks the title label at the top and the
        /// footer panel at the bottom before the Fill spreadsheet takes the remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            labelControl_Instrucoes = new LabelControl();
            spreadsheetControl1 = new SpreadsheetControl();
            panelControl_Rodape = new PanelControl();
            gridControl_Erros = new GridControl();
            gridView_Erros = new GridView();
            gridColumn_Linha = new GridColumn();
            gridColumn_Coluna = new GridColumn();
            gridColumn_Tipo = new GridColumn();
            gridColumn_Mensagem = new GridColumn();
            labelControl_Contador = new LabelControl();
            toolTipController1 = new ToolTipController(components);
            ((ISupportInitialize)panelControl_Rodape).BeginInit();
            panelControl_Rodape.SuspendLayout();
            ((ISupportInitialize)gridControl_Erros).BeginInit();
            ((ISupportInitialize)gridView_Erros).BeginInit();
            SuspendLayout();
            //
            // labelControl_Instrucoes
            //
            labelControl_Instrucoes.Dock = DockStyle.Top;
            labelControl_Instrucoes.Location = new Point(0, 0);
            labelControl_Instrucoes.Name = "labelControl_Instrucoes";
            labelControl_Instrucoes.Padding = new Padding(6);
            labelControl_Instrucoes.Size = new Size(900, 25);
            labelControl_Instrucoes.TabIndex = 0;
            //
            // spreadsheetControl1
            //
            spreadsheetControl1.Dock = DockStyle.Fill;
            spreadsheetControl1.Location = new Point(0, 25);
            spreadsheetControl1.Name = "spreadsheetControl1";
            spreadsheetControl1.Size = new Size(900, 405);
            spreadsheetControl1.TabIndex = 1;
            //
            // panelControl_Rodape
            //
            panelControl_Rodape.Controls.Add(gridControl_Erros);
            panelControl_Rodape.Controls.Add(labelControl_Contador);
            panelControl_Rodape.Dock = DockStyle.Bottom;
            panelControl_Rodape.Location = new Point(0, 430);
            panelControl_Rodape.Name = "panelControl_Rodape";
            panelControl_Rodape.Size = new Size(900, 170);
            panelControl_Rodape.TabIndex = 2;
            //
            // gridControl_Erros
            //
            gridControl_Erros.Dock = DockStyle.Fill;
            gridControl_Erros.Location = new Point(2, 25);
            gridControl_Erros.MainView = gridView_Erros;
            gridControl_Erros.Name = "gridControl_Erros";
            gridControl_Erros.Size = new Size(896, 143);
            gridControl_Erros.TabIndex = 1;
            gridControl_Erros.ViewCollection.AddRange(new BaseView[] { gridView_Erros });
            //
            // gridView_Erros
            //
            gridView_Erros.Columns.AddRange(new GridColumn[] { gridColumn_Linha, gridColumn_Coluna, gridColumn_Tipo, gridColumn_Mensagem });
            gridView_Erros.GridControl = gridControl_Erros;
            gridView_Erros.Name = "gridView_Erros";
            //
            // gridColumn_Linha
            //
            gridColumn_Linha.Caption = "Linha";
            gridColumn_Linha.FieldName = "Linha";
            gridColumn_Linha.Name = "gridColumn_Linha";
            gridColumn_Linha.Visible = true;
            gridColumn_Linha.VisibleIndex = 0;
            gridColumn_Linha.Width = 180;
            //
            // gridColumn_Coluna
            //
            gridColumn_Coluna.Caption = "Coluna";
            gridColumn_Coluna.FieldName = "Coluna";
            gridColumn_Coluna.Name = "gridColumn_Coluna";
            gridColumn_Coluna.Visible = true;
            gridColumn_Coluna.VisibleIndex = 1;
            gridColumn_Coluna.Width = 140;
            //
            // gridColumn_Tipo
            //
            gridColumn_Tipo.Caption = "Tipo";
            gridColumn_Tipo.FieldName = "Tipo";
            gridColumn_Tipo.Name = "gridColumn_Tipo";
            gridColumn_Tipo.Visible = true;
            gridColumn_Tipo.VisibleIndex = 2;
            gridColumn_Tipo.Width = 60;
            //
            // gridColumn_Mensagem
            //
            gridColumn_Mensagem.Caption = "Mensagem";
            gridColumn_Mensagem.FieldName = "Mensagem";
            gridColumn_Mensagem.Name = "gridColumn_Mensagem";
            gridColumn_Mensagem.Visible = true;
            gridColumn_Mensagem.VisibleIndex = 3;
            gridColumn_Mensagem.Width = 500;
            //
            // labelControl_Contador
            //
            labelControl_Contador.Dock = DockStyle.Top;
            labelControl_Contador.Location = new Point(2, 2);
            labelControl_Contador.Name = "labelControl_Contador";
            labelControl_Contador.Padding = new Padding(4);
            labelControl_Contador.Size = new Size(896, 23);
            labelControl_Contador.TabIndex = 0;
            //
            // CALTARIXEdicaoPlanilha
            //
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(spreadsheetControl1);
            Controls.Add(panelControl_Rodape);
            Controls.Add(labelControl_Instrucoes);
            Name = "CALTARIXEdicaoPlanilha";
            Size = new Size(900, 600);
            ((ISupportInitialize)panelControl_Rodape).EndInit();
            panelControl_Rodape.ResumeLayout(false);
            ((ISupportInitialize)gridControl_Erros).EndInit();
            ((ISupportInitialize)gridView_Erros).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region Classes internas

        /// <summary> Item do painel de erros e avisos. </summary>
        public class Item_Painel
        {
            /// <summary>
            /// The four public properties are bound by FieldName to the four grid columns.
            /// </summary>
            public string Linha { get; set; } = string.Empty;
            public string Coluna { get; set; } = string.Empty;
            public string Tipo { get; set; } = string.Empty;
            public string Mensagem { get; set; } = string.Empty;

            /// <summary>
            /// Indices into myLinhas and myColunas, or -1 when unknown; the double-click uses them
            /// to reach the cell, and the grid does not show them.
            /// </summary>
            internal int Indice_Linha = -1;
            internal int Indice_Coluna = -1;
        }

        /// <summary>
        /// As regras da tela: o motivo de célula travada e os eventos de validação
        /// de célula, linha e lote.
        /// </summary>
        private class Regras_Tela : IEdicao_Planilha_Regras
        {
            /// <summary>
            /// The owning control, whose delegate and events provide these rules.
            /// </summary>
            private readonly CALTARIXEdicaoPlanilha myDono;

            public Regras_Tela(CALTARIXEdicaoPlanilha dono)
            {
                myDono = dono;
            }

            public string Motivo_Celula_Travada(Edicao_Planilha_Linha linha, Edicao_Planilha_Coluna coluna)
            {
                // An empty string means the screen gives no lock reason for this cell.
                return myDono.CALTARIX_Motivo_Celula_Travada?.Invoke(linha, coluna) ?? string.Empty;
            }

            public Exception Validar_Celula(Edicao_Planilha_Celula celula, IList<Edicao_Planilha_Erro> erros)
            {
                // Handler exceptions are caught and returned as values, in line with the
                // interface's error-return style that the rodada receives.
                try
                {
                    myDono.Disparar_Validar_Celula(new CALTARIXEdicaoPlanilha_Validar_Celula_EventArgs(celula, erros));

                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }

            public Exception Validar_Linha(Edicao_Planilha_Linha_Editada linha, IList<Edicao_Planilha_Erro> erros)
            {
                try
                {
                    myDono.Disparar_Validar_Linha(new CALTARIXEdicaoPlanilha_Validar_Linha_EventArgs(linha, erros));

                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }

            public Exception Validar_Lote(IList<Edicao_Planilha_Linha_Editada> linhas, IList<Edicao_Planilha_Erro> erros)
            {
                try
                {
                    myDono.Disparar_Validar_Lote(new CALTARIXEdicaoPlanilha_Validar_Lote_EventArgs(linhas, erros));

                    return null;
                }
                catch (Exception ex)
                {
                    return ex;
                }
            }
        }

        /// <summary> Marca de uma célula: mensagem(ns) e se bloqueia. </summary>
        private class Marca
        {
            /// <summary>
            /// True if any error merged into this mark is blocking; it selects the error colour
            /// instead of the warning colour.
            /// </summary>
            public bool Bloqueia;
            /// <summary>
            /// Starts empty, so the first message is stored without a leading line break.
            /// </summary>
            public string Mensagem = string.Empty;
        }

        #endregion
    }
}
