/*
 * Edits a project's physical schedule in a DevExpress Gantt control. Carregar reads actions, links
 * and schedule options from one stored procedure, binds the action and link lists to the control,
 * and keeps Copiar snapshots of them as the originals. Cell edits, bar drags, drawn or chained
 * links and tree moves all end in Depois_Alterar, Depois_Ligacao or Reorganizar. These recompute
 * status, variance and predecessor text, and they enable Descartar while the screen differs from
 * the originals. The host form calls Validar, then Salvar inside its transaction, then
 * Depois_Salvar, which makes the saved state the new original and may reload it. The myAjustando
 * flag is shared by the handlers that check it, so values written by code do not trigger their
 * recalculation again.
 */
using CALTARIX;
using CALTARIX.Exceptions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGantt;
using DevExpress.XtraGantt.Chart.Item.Dependency;
using DevExpress.XtraGantt.Options;
using DevExpress.XtraTreeList.Nodes;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Util;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Tela do cronograma físico do projeto: ações e subações em hierarquia, um gráfico
    /// de Gantt na frente de cada uma, datas de início e fim previsto e real, percentual
    /// concluído, predecessoras com seus tipos (II, TT, IT) e atraso, marcos, restrições,
    /// caminho crítico e linha de base do planejado.
    ///
    /// Em Projeto, guarda o projeto; Carregar preenche a partir do banco de dados
    /// (descartando as alterações não salvas); Validar confere se há o que gravar e se
    /// tudo está coerente, avisando o problema e devolvendo false se a gravação deve
    /// ser cancelada; Salvar grava o que mudou e Depois_Salvar toma o estado gravado
    /// como original.
    /// </summary>
    public class uscProjeto_Cronograma_Gantt : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Only ID and Data_Inicio are read. ID is converted to int for every stored procedure
        /// call, and Data_Inicio is the default start of loaded actions without dates and of new
        /// root actions. Carregar clears the control when the project is null or its ID is blank.
        /// </summary>
        private clsProjeto myProjeto;

        /// <summary>
        /// Projeto do cronograma.
        /// </summary>
        public clsProjeto Projeto { set { myProjeto = value; } }

        /// <summary>
        /// Último segundo do dia: fim das barras e do expediente do calendário.
        /// </summary>
        private static readonly TimeSpan myFim_Do_Dia = new TimeSpan(23, 59, 59);

        /// <summary>
        /// Ações do cronograma carregadas, com o estado que está na tela.
        /// </summary>
        private List<Acao_Gantt> myAcoes = new List<Acao_Gantt>();

        /// <summary>
        /// Estado de cada ação quando foi carregada ou gravada pela última vez. O que difere
        /// disso é que será gravado.
        /// </summary>
        private Dictionary<string, Acao_Gantt> myOriginais = new Dictionary<string, Acao_Gantt>();

        /// <summary>
        /// Verdadeiro depois que o cronograma foi carregado.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// Verdadeiro enquanto o componente está ajustando a tela sozinho, para não
        /// recalcular por efeito colateral.
        /// </summary>
        private bool myAjustando = false;

        /// <summary>
        /// Número temporário das ações criadas nesta sessão, até serem salvas.
        /// </summary>
        private int myNovas = 0;

        /// <summary>
        /// Quando a linha de base foi fixada (nula sem linha de base).
        /// </summary>
        private DateTime? myBase_Data;

        private DateTime? myBase_Data_Original;

        /// <summary>
        /// Container for the designer components; it is disposed in Dispose when it is not null.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Ribbon items, pages, groups and Gantt columns are created in InitializeComponent. Their
        /// click and check handlers are attached in Inicializar_Componentes.
        /// </summary>
        private RibbonControl ribbonControl_Gantt;
        private BarButtonItem barButtonItem_Atualizar;
        private BarButtonItem barButtonItem_Expandir;
        private BarButtonItem barButtonItem_Recolher;
        private BarButtonItem barButtonItem_Aproximar;
        private BarButtonItem barButtonItem_Afastar;
        private BarButtonItem barButtonItem_Hoje;
        private BarButtonItem barButtonItem_Imprimir;
        private BarButtonItem barButtonItem_Descartar;
        private BarButtonItem barButtonItem_Nova_Acao;
        private BarButtonItem barButtonItem_Nova_Subacao;
        private BarButtonItem barButtonItem_Excluir;
        private BarButtonItem barButtonItem_Recuar;
        private BarButtonItem barButtonItem_Avancar;
        private BarButtonItem barButtonItem_Mover_Acima;
        private BarButtonItem barButtonItem_Mover_Abaixo;
        private RibbonPageGroup ribbonPageGroup_Editar;
        private RibbonPage ribbonPage_Gantt;
        private RibbonPageGroup ribbonPageGroup_Principal;
        private RibbonPageGroup ribbonPageGroup_Estrutura;
        private RibbonPageGroup ribbonPageGroup_Escala;
        private RibbonPageGroup ribbonPageGroup_Imprimir;
        private GanttControl ganttControl_Cronograma;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Numero;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Acao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Inicio;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Fim;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Real_Inicio;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Real_Fim;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Progresso;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Situacao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Predecessoras;
        private BarButtonItem barButtonItem_Vincular;
        private BarButtonItem barButtonItem_Desvincular;
        private BarCheckItem barCheckItem_Caminho_Critico;
        private BarCheckItem barCheckItem_Agendamento_Auto;
        private BarCheckItem barCheckItem_Dias_Uteis;
        private RibbonPageGroup ribbonPageGroup_Ligacoes;
        private RibbonPageGroup ribbonPageGroup_Agendamento;
        private BarButtonItem barButtonItem_Fixar_Base;
        private BarButtonItem barButtonItem_Limpar_Base;
        private RibbonPageGroup ribbonPageGroup_Linha_Base;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Base_Fim;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Desvio;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Marco;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Linha_Tempo;
        private BarCheckItem barCheckItem_Linha_Tempo;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Restricao;
        private RepositoryItemImageComboBox repositoryItemImageComboBox_Restricao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Restricao_Data;

        /// <summary>
        /// InitializeComponent must run first, because Inicializar_Componentes sets mappings and
        /// attaches handlers on the controls it creates.
        /// </summary>
        public uscProjeto_Cronograma_Gantt()
        {
            InitializeComponent();
            Inicializar_Componentes();
        }

        /// <summary>
        /// Liga os campos das ações e das ligações ao componente e trata os eventos da
        /// barra, da lista e do gráfico.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The strings are property names read from each object in DataSource (actions) and
            // DependencySource (links). ID and Pai_ID build the tree, and the chart fields drive
            // the bars, baseline bars, timeline flag and constraints. The grid columns take their
            // own FieldName set in InitializeComponent.
            ganttControl_Cronograma.TreeListMappings.KeyFieldName = "ID";
            ganttControl_Cronograma.TreeListMappings.ParentFieldName = "Pai_ID";
            ganttControl_Cronograma.ChartMappings.TextFieldName = "Acao";
            ganttControl_Cronograma.ChartMappings.StartDateFieldName = "Inicio";
            ganttControl_Cronograma.ChartMappings.FinishDateFieldName = "Fim";
            ganttControl_Cronograma.ChartMappings.ProgressFieldName = "Progresso";
            ganttControl_Cronograma.ChartMappings.BaselineStartDateFieldName = "Base_Inicio";
            ganttControl_Cronograma.ChartMappings.BaselineFinishDateFieldName = "Base_Fim";
            ganttControl_Cronograma.ChartMappings.VisibleInTimelineFieldName = "Linha_Tempo";
            ganttControl_Cronograma.ChartMappings.ConstraintTypeFieldName = "Restricao_Tipo";
            ganttControl_Cronograma.ChartMappings.ConstraintDateFieldName = "Restricao_Data";
            // Link fields map to Dependencia_Gantt. Atraso is a TimeSpan that Atraso_De_Dias and
            // Atraso_Em_Dias convert from and to database days.
            ganttControl_Cronograma.DependencyMappings.PredecessorFieldName = "Predecessora_ID";
            ganttControl_Cronograma.DependencyMappings.SuccessorFieldName = "Sucessora_ID";
            ganttControl_Cronograma.DependencyMappings.TypeFieldName = "Tipo";
            ganttControl_Cronograma.DependencyMappings.LagFieldName = "Atraso";

            // Critical tasks and their links take the skin's danger fill colour. The highlight
            // itself only turns on through the Caminho Crítico check item.
            ganttControl_Cronograma.Appearance.CriticalPathTask.BackColor = DXSkinColors.FillColors.Danger;
            ganttControl_Cronograma.Appearance.CriticalPathDependency.BackColor = DXSkinColors.FillColors.Danger;

            // Atualizar and Descartar do the same thing. They ask only when Tem_Alteracoes is
            // true, and on yes (or with nothing to lose) they reload everything from the database,
            // discarding screen edits.
            barButtonItem_Atualizar.ItemClick += (s, e) => { if (Confirmar_Descarte()) Carregar(); };
            barButtonItem_Descartar.ItemClick += (s, e) => { if (Confirmar_Descarte()) Carregar(); };
            barButtonItem_Nova_Acao.ItemClick += (s, e) => Nova_Acao(false);
            barButtonItem_Nova_Subacao.ItemClick += (s, e) => Nova_Acao(true);
            barButtonItem_Excluir.ItemClick += (s, e) => Excluir_Acao();
            barButtonItem_Recuar.ItemClick += (s, e) => Recuar_Acao();
            barButtonItem_Avancar.ItemClick += (s, e) => Avancar_Acao();
            // The -1 and +1 are the Ordem step that Mover_Acao looks for among the siblings.
            barButtonItem_Mover_Acima.ItemClick += (s, e) => Mover_Acao(-1);
            barButtonItem_Mover_Abaixo.ItemClick += (s, e) => Mover_Acao(1);
            barButtonItem_Fixar_Base.ItemClick += (s, e) => Fixar_Linha_Base();
            barButtonItem_Limpar_Base.ItemClick += (s, e) => Limpar_Linha_Base();
            barButtonItem_Vincular.ItemClick += (s, e) => Vincular_Acoes();
            barButtonItem_Desvincular.ItemClick += (s, e) => Desvincular_Acoes();

            // Critical path display is view only. It is not part of Tem_Alteracoes and Salvar does
            // not write it, so it resets to the designer state on each new control.
            barCheckItem_Caminho_Critico.CheckedChanged += (s, e) =>
            {
                ganttControl_Cronograma.OptionsView.CriticalPathHighlightMode = barCheckItem_Caminho_Critico.Checked ? CriticalPathHighlightMode.Single : CriticalPathHighlightMode.None;
            };

            // The option check items apply their view setting, then run Depois_Ligacao, whose last
            // step compares the flags with the loaded values and enables Descartar. The
            // myAjustando test skips this while Carregar sets the flags from the database, and
            // Carregar then applies them itself.
            barCheckItem_Linha_Tempo.CheckedChanged += (s, e) =>
            {
                if (myAjustando) return;
                Aplicar_Linha_Tempo(barCheckItem_Linha_Tempo.Checked);
                Depois_Ligacao();
            };

            // Cancels the context menu of the timeline area, so that area has no menu.
            ganttControl_Cronograma.TimelinePopupMenuShowing += (s, e) => e.Cancel = true;

            barCheckItem_Agendamento_Auto.CheckedChanged += (s, e) =>
            {
                if (myAjustando) return;
                Aplicar_Agendamento(barCheckItem_Agendamento_Auto.Checked);
                Depois_Ligacao();
            };

            // Rebuilds the work week and the holiday exceptions from myFeriados. Holidays apply
            // only while Dias Úteis is checked.
            barCheckItem_Dias_Uteis.CheckedChanged += (s, e) =>
            {
                if (myAjustando) return;
                Aplicar_Calendario(barCheckItem_Dias_Uteis.Checked);
                Depois_Ligacao();
            };

            barButtonItem_Expandir.ItemClick += (s, e) => ganttControl_Cronograma.ExpandAll();
            barButtonItem_Recolher.ItemClick += (s, e) => ganttControl_Cronograma.CollapseAll();
            barButtonItem_Aproximar.ItemClick += (s, e) => ganttControl_Cronograma.ZoomIn();
            barButtonItem_Afastar.ItemClick += (s, e) => ganttControl_Cronograma.ZoomOut();
            // Scrolls the chart to today. Carregar instead scrolls to the earliest action start.
            barButtonItem_Hoje.ItemClick += (s, e) => ganttControl_Cronograma.ScrollChartToDate(DateTime.Today);
            barButtonItem_Imprimir.ItemClick += (s, e) => ganttControl_Cronograma.ShowRibbonPrintPreview();

            // Writing to e.Node below raises CellValueChanged again. Setting myAjustando here
            // makes those nested calls return at once, and finally clears the flag even if a step
            // throws.
            ganttControl_Cronograma.CellValueChanged += (s, e) =>
            {
                if (myAjustando) return;

                myAjustando = true;
                try
                {
                    // An edited previsto start or finish refreshes the node so the bar and its
                    // dependent drawing follow the new date.
                    if (e.Column == treeListColumn_Inicio || e.Column == treeListColumn_Fim) ganttControl_Cronograma.RefreshNode(e.Node);

                    if (e.Column == treeListColumn_Marco)
                    {
                        string sID = ID_Do_No(e.Node);
                        Acao_Gantt objAcao = myAcoes.FirstOrDefault(a => a.ID == sID);

                        // When Marco is unchecked, the bar gets one full day, from Inicio to
                        // 23:59:59 of the start day through Fim_Barra. When Marco is checked, Fim
                        // collapses onto Inicio.
                        if (objAcao != null)
                        {
                            // o marco é um ponto: fim igual ao início, e aparece na linha do tempo
                            if (objAcao.Marco)
                            {
                                objAcao.Fim = objAcao.Inicio;
                                objAcao.Linha_Tempo = true;
                            }
                            else
                                objAcao.Fim = Fim_Barra(objAcao.Inicio.Date);

                            ganttControl_Cronograma.RefreshNode(e.Node);
                        }
                    }

                    if (e.Column == treeListColumn_Restricao || e.Column == treeListColumn_Restricao_Data)
                    {
                        string sID = ID_Do_No(e.Node);
                        Acao_Gantt objAcao = myAcoes.FirstOrDefault(a => a.ID == sID);

                        if (objAcao != null)
                        {
                            // restrição com data e sem data informada: toma o início (ou o fim, se prende o término)
                            DateTime? dData = objAcao.Restricao_Data;
                            // Types 0 and 1 carry no date. For a dated type without a date, the
                            // action's own date is used. Example: type 5 takes Fim and keeps that
                            // day at 23:59:59, while type 2 takes Inicio and keeps only its day at
                            // midnight.
                            if (objAcao.Restricao_Tipo >= 2 && !dData.HasValue) dData = Restricao_De_Termino(objAcao.Restricao_Tipo) ? objAcao.Fim : objAcao.Inicio;

                            DateTime? dNormalizada = Restricao_Normalizar(objAcao.Restricao_Tipo, dData);
                            // The value is written back only when normalizing changed it.
                            // Assigning a null for types 0 and 1 also clears a date the user typed
                            // there.
                            if (dNormalizada != objAcao.Restricao_Data)
                            {
                                objAcao.Restricao_Data = dNormalizada;
                                ganttControl_Cronograma.RefreshNode(e.Node);
                            }
                        }
                    }

                    // Entering a real finish marks the action 100% done. This matches
                    // Montar_Acoes, which loads Progresso 100 whenever prja_data_real_fim is
                    // filled.
                    if (e.Column == treeListColumn_Real_Fim && e.Value != null && e.Value != DBNull.Value) e.Node["Progresso"] = 100d;

                    // Out-of-range progress is clamped, so 120 becomes 100 and -5 becomes 0.
                    // Values already between 0 and 100 are left as typed.
                    if (e.Column == treeListColumn_Progresso && e.Value != null && e.Value != DBNull.Value)
                    {
                        double dProgresso = Convert.ToDouble(e.Value);
                        if (dProgresso < 0d || dProgresso > 100d) e.Node["Progresso"] = Math.Max(0d, Math.Min(100d, dProgresso));
                    }

                    // Recomputes status and variance for the edited row and refreshes the
                    // Descartar button. It runs for every column, including ones that none of the
                    // branches above handle.
                    Depois_Alterar(e.Node);
                }
                finally
                {
                    myAjustando = false;
                }
            };

            // Dragging a whole bar keeps the dates the control set and only recomputes status
            // through Depois_Alterar.
            ganttControl_Cronograma.TaskMoved += (s, e) => Depois_Alterar(e.ProcessedNode);

            // The control reports the dragged finish with the exact time where the mouse left it.
            // The steps below make milestones and day boundaries match what load and save expect.
            ganttControl_Cronograma.TaskFinishDateModified += (s, e) =>
            {
                if (e.ProcessedNode != null)
                {
                    DateTime dFim = Convert.ToDateTime(e.ProcessedNode["Fim"]);
                    DateTime dInicio = Convert.ToDateTime(e.ProcessedNode["Inicio"]);

                    // esticar um marco o transforma numa ação comum
                    if (Convert.ToBoolean(e.ProcessedNode["Marco"]) && dFim != dInicio)
                    {
                        myAjustando = true;
                        try
                        {
                            // Done under myAjustando so that the Marco branch of CellValueChanged
                            // does not run. That branch would reset Fim to a one-day bar and undo
                            // the drag.
                            e.ProcessedNode["Marco"] = false;
                        }
                        finally
                        {
                            myAjustando = false;
                        }
                    }

                    // fim arrastado até a meia-noite fica no último segundo do dia anterior
                    if (dFim.TimeOfDay == TimeSpan.Zero && dFim != dInicio)
                    {
                        // Example: a finish dropped at midnight at the start of day 5 becomes
                        // 23:59:59 on day 4, which Fim_Gravar later saves as day 4. If that second
                        // moves it before the start, the bar is reset to end on its start day.
                        dFim = dFim.AddSeconds(-1);
                        if (dFim < dInicio) dFim = Fim_Barra(dInicio.Date);

                        myAjustando = true;
                        try
                        {
                            e.ProcessedNode["Fim"] = dFim;
                        }
                        finally
                        {
                            myAjustando = false;
                        }
                    }
                }

                // Runs even when ProcessedNode is null. Depois_Alterar then only refreshes the
                // Descartar button.
                Depois_Alterar(e.ProcessedNode);
            };

            ganttControl_Cronograma.TaskProgressModified += (s, e) => Depois_Alterar(e.ProcessedNode);

            // Checks a link the user draws on the chart before the control accepts it. Setting
            // e.Cancel rejects it and the reason is shown.
            ganttControl_Cronograma.TaskDependencyModificationCompleted += (s, e) =>
            {
                // Removals and links with a missing end are not checked.
                if (e.ChangeType == ChangeType.Remove || e.PredecessorNode == null || e.SuccessorNode == null) return;

                // false because the new link is not in myLigacoes yet, so there is no own key for
                // Alcanca to skip.
                string sMotivo = Validar_Ligacao(ID_Do_No(e.PredecessorNode), ID_Do_No(e.SuccessorNode), false);
                if (sMotivo != null)
                {
                    e.Cancel = true;
                    Util.Mensagem.Exibir_Aviso(sMotivo);
                }
            };

            // Any accepted add, change or removal of a link rebuilds the Predecessoras column and
            // every status.
            ganttControl_Cronograma.TaskDependencyModified += (s, e) => Depois_Ligacao();

            // Only a double click on a dependency line in the chart opens the link dialog. Clicks
            // on bars or on the grid are ignored here.
            ganttControl_Cronograma.MouseDoubleClick += (s, e) =>
            {
                GanttControlHitInfo objHit = ganttControl_Cronograma.CalcHitInfo(e.Location);
                if (objHit == null || !objHit.InChart) return;

                GanttTaskDependencyInfo objInfo = objHit.ChartHitTest.ItemInfo as GanttTaskDependencyInfo;
                if (objInfo != null && objInfo.Dependency != null) Editar_Ligacao(objInfo.Dependency.Predecessor, objInfo.Dependency.Successor);
            };
        }

        /// <summary>
        /// Fixa o fim no último segundo do dia, para a barra das ações sempre cobrir o dia
        /// inteiro.
        /// </summary>
        internal static DateTime Fim_Barra(DateTime dFim)
        {
            // Any value at exactly midnight moves to 23:59:59 of the same day, so the bar covers
            // the whole day; other times pass unchanged. Example: 00:00 of a day becomes 23:59:59
            // of that day, while 10:30 stays 10:30.
            return (dFim.TimeOfDay == TimeSpan.Zero) ? dFim.Date.Add(myFim_Do_Dia) : dFim;
        }

        /// <summary>
        /// Tira a fração do dia que o componente coloca no fim da barra, para o fim gravado
        /// sair só com a data.
        /// </summary>
        private static DateTime Fim_Gravar(DateTime dFim)
        {
            // The inverse of Fim_Barra: a value at exactly 23:59:59 becomes midnight of the same
            // day, and other times pass unchanged. Salvar still applies .Date to the result.
            return (dFim.TimeOfDay == myFim_Do_Dia) ? dFim.Date : dFim;
        }

        /// <summary>
        /// Transforma o atraso das ligações em dias do banco no TimeSpan do componente. Um
        /// dia vale o expediente do calendário, da meia-noite até 23:59:59.
        /// </summary>
        private static TimeSpan Atraso_De_Dias(double dDias)
        {
            // One day equals 86,399 seconds, the length of the 00:00–23:59:59 work day set by
            // Aplicar_Calendario. Example: 2880 minutes in the database is 2.0 days, which gives
            // 172,798 seconds, two full calendar work days.
            return TimeSpan.FromTicks((long)Math.Round(dDias * myFim_Do_Dia.Ticks));
        }

        /// <summary>
        /// O inverso: o atraso do componente em dias do banco.
        /// </summary>
        private static double Atraso_Em_Dias(TimeSpan tsAtraso)
        {
            // Rounding is left to the callers: Salvar multiplies by 1440 and rounds to whole
            // minutes, so 172,798 seconds gives back exactly 2880.
            return (double)tsAtraso.Ticks / myFim_Do_Dia.Ticks;
        }

        /// <summary>
        /// Verdadeiro se a restrição prende o término (Não Terminar Antes/Depois e Deve
        /// Terminar em), e não o início.
        /// </summary>
        private static bool Restricao_De_Termino(int iTipo)
        {
            // Checks the combo values in InitializeComponent: 4, 5 and 7 are Não Terminar Antes
            // de, Não Terminar Depois de and Deve Terminar em. Types 2, 3 and 6 pin the start.
            return (iTipo == 4 || iTipo == 5 || iTipo == 7);
        }

        /// <summary>
        /// Normaliza a data da restrição: sem restrição (ou sem data, para um tipo desses)
        /// fica nula; e a data prende o início, ou o término às 23:59:59 quando a
        /// restrição é de término.
        /// </summary>
        private static DateTime? Restricao_Normalizar(int iTipo, DateTime? dData)
        {
            // Types 0 and 1 never keep a date, and neither does a dated type whose date is null.
            // The time of day given in dData is always discarded.
            if (iTipo < 2 || !dData.HasValue)
                return null;

            return Restricao_De_Termino(iTipo) ? Fim_Barra(dData.Value.Date) : dData.Value.Date;
        }

        /// <summary>
        /// Verdadeiro quando algo foi mudado e ainda não foi salvo.
        /// </summary>
        public bool Tem_Alteracoes
        {
            get
            {
                // Before the first successful load, and during a reload (Carregar clears
                // myCarregado first), nothing counts as changed.
                if (!myCarregado) return false;

                // Commits a value still in an open cell editor, so an edit not yet confirmed by
                // the user counts.
                ganttControl_Cronograma.PostEditor();

                // Covers new, changed and deleted actions, links, and the four saved options. It
                // calls Pegar_Alteradas and Pegar_Excluidas, so it walks all actions on each call.
                return Pegar_Alteradas().Count > 0
                    || Pegar_Excluidas().Count > 0
                    || Ligacoes_Alteradas()
                    || barCheckItem_Agendamento_Auto.Checked != myAgendamento_Auto_Original
                    || myBase_Data != myBase_Data_Original
                    || barCheckItem_Linha_Tempo.Checked != myLinha_Tempo_Original
                    || barCheckItem_Dias_Uteis.Checked != myDias_Uteis_Original;
            }
        }

        /// <summary>
        /// Returns null for a null node. Validar_Ligacao accepts null ids without complaint.
        /// </summary>
        private static string ID_Do_No(TreeListNode objNo)
        {
            return objNo == null ? null : Convert.ToString(objNo["ID"]);
        }

        #region Ligações (dependências)

        /// <summary>
        /// Option values as loaded or last saved. The Dias_Uteis default true matches the
        /// designer's Checked state before any load.
        /// </summary>
        private bool myAgendamento_Auto_Original = false;
        private bool myLinha_Tempo_Original = false;
        private bool myDias_Uteis_Original = true;

        /// <summary>
        /// Ligações carregadas, como estão na tela.
        /// </summary>
        private List<Dependencia_Gantt> myLigacoes = new List<Dependencia_Gantt>();

        /// <summary>
        /// Ligações como foram carregadas ou gravadas pela última vez.
        /// </summary>
        private Dictionary<string, Dependencia_Gantt> myLigacoes_Originais = new Dictionary<string, Dependencia_Gantt>();

        /// <summary>
        /// As ligações mudaram?
        /// </summary>
        private bool Ligacoes_Alteradas()
        {
            // A different count means a change, whatever the contents are.
            if (myLigacoes.Count != myLigacoes_Originais.Count) return true;

            foreach (Dependencia_Gantt objLigacao in myLigacoes)
            {
                Dependencia_Gantt objOriginal;
                // A link is changed if its key is not among the originals or if Igual reports that
                // it differs from the original with that key.
                if (!myLigacoes_Originais.TryGetValue(objLigacao.Chave, out objOriginal) || !objLigacao.Igual(objOriginal)) return true;
            }

            return false;
        }

        /// <summary>
        /// Verdadeiro se sAncestral está acima de sID na árvore.
        /// </summary>
        private bool E_Ancestral(string sAncestral, string sID)
        {
            // Climbs from sID through Pai_ID. An ID that is not in myAcoes, or a root, ends the
            // climb with false.
            Acao_Gantt objAcao = myAcoes.FirstOrDefault(a => a.ID == sID);

            // The guard stops the climb after 100 steps, so a cycle of parents cannot loop
            // forever.
            int iGuarda = 100;
            while (objAcao != null && objAcao.Pai_ID != null && iGuarda-- > 0)
            {
                if (objAcao.Pai_ID == sAncestral) return true;
                sID = objAcao.Pai_ID;
                objAcao = myAcoes.FirstOrDefault(a => a.ID == sID);
            }

            return false;
        }

        /// <summary>
        /// Depth-first search along links from sOrigem, true when sDestino is reachable. Example:
        /// with A→B and B→C, Alcanca(A, C) is true, so a new link C→A would close a circle.
        /// sIgnorar leaves out the link whose Chave equals it.
        /// </summary>
        private bool Alcanca(string sOrigem, string sDestino, string sIgnorar)
        {
            HashSet<string> hsVisitadas = new HashSet<string>();
            Stack<string> stkPendentes = new Stack<string>();
            stkPendentes.Push(sOrigem);

            while (stkPendentes.Count > 0)
            {
                string sAtual = stkPendentes.Pop();
                if (sAtual == sDestino) return true;
                // An action already visited is not expanded again, so existing circles in the
                // links do not loop.
                if (!hsVisitadas.Add(sAtual)) continue;

                foreach (Dependencia_Gantt objLigacao in myLigacoes.Where(l => l.Predecessora_ID == sAtual && l.Chave != sIgnorar))
                    stkPendentes.Push(objLigacao.Sucessora_ID);
            }

            return false;
        }

        /// <summary>
        /// Nulo se a ligação pode ser feita; senão, o motivo.
        /// </summary>
        private string Validar_Ligacao(string sPredecessora, string sSucessora, bool bJa_Existe)
        {
            // With a missing end there is nothing to check, and the link is allowed.
            if (sPredecessora == null || sSucessora == null) return null;

            Acao_Gantt objPredecessora = myAcoes.FirstOrDefault(a => a.ID == sPredecessora);
            Acao_Gantt objSucessora = myAcoes.FirstOrDefault(a => a.ID == sSucessora);
            // Built with ?. so an action that is not found shows blanks in the message instead of
            // throwing.
            string sTermos = "\"" + objPredecessora?.Numero + " " + objPredecessora?.Acao + "\" e \"" + objSucessora?.Numero + " " + objSucessora?.Acao + "\"";

            if (sPredecessora == sSucessora) return "Uma ação não pode depender dela mesma.";
            // A link between an action and any of its descendants is refused in both directions.
            if (E_Ancestral(sPredecessora, sSucessora) || E_Ancestral(sSucessora, sPredecessora)) return "As ações " + sTermos + " não podem ser ligadas: uma está dentro da outra. Ligue as subações entre si.";
            // For an existing link (bJa_Existe), the key predecessor>successor is skipped.
            // Otherwise the link would reach itself and every link would look like a circle.
            if (Alcanca(sSucessora, sPredecessora, bJa_Existe ? (sPredecessora + ">" + sSucessora) : null)) return "A ligação entre " + sTermos + " fecharia um círculo: uma acabaria dependendo dela mesma.";

            return null;
        }

        /// <summary>
        /// Recalcula as predecessoras e a situação de cada ação depois de mexer na lista de
        /// ligações.
        /// </summary>
        private void Depois_Ligacao()
        {
            // Predecessor texts are rebuilt first, because the loop below copies them to the
            // nodes.
            Atualizar_Predecessoras();

            myAjustando = true;
            try
            {
                // Every action's status is recomputed, not just the ones touched. Status depends
                // on today's date and on the originals, and fixing or clearing the baseline
                // changes all variances at once.
                foreach (Acao_Gantt objAcao in myAcoes)
                {
                    Calcular_Situacao(objAcao);

                    // Actions without a node in the control are skipped; their objects are still
                    // updated.
                    TreeListNode objNo = ganttControl_Cronograma.FindNodeByKeyID(objAcao.ID);
                    if (objNo == null) continue;

                    objNo["Predecessoras"] = objAcao.Predecessoras;
                    objNo["Situacao"] = objAcao.Situacao;
                    objNo["Desvio"] = objAcao.Desvio;
                    // The baseline values are written back to the nodes here, so Fixar_Linha_Base
                    // and Limpar_Linha_Base show on the chart.
                    objNo["Base_Inicio"] = objAcao.Base_Inicio;
                    objNo["Base_Fim"] = objAcao.Base_Fim;
                }
            }
            finally
            {
                myAjustando = false;
            }

            // Always the last step, so the button reflects the state after all node writes.
            barButtonItem_Descartar.Enabled = Tem_Alteracoes;
        }

        /// <summary>
        /// Monta a coluna de predecessoras (número da ação, tipo e atraso em dias), na
        /// ordem da numeração das ações.
        /// </summary>
        private void Atualizar_Predecessoras()
        {
            // The dictionary by ID lets each link find its predecessor's current number after
            // renumbering.
            Dictionary<string, Acao_Gantt> dicAcoes = myAcoes.ToDictionary(a => a.ID);
            Comparador_Numeracao objComparador = new Comparador_Numeracao();

            foreach (Acao_Gantt objAcao in myAcoes)
            {
                List<string> lstLigacoes = new List<string>();

                // Predecessors sort by their number with Comparador_Numeracao, so 2 comes before
                // 10. A link whose predecessor is not loaded sorts with an empty number and is
                // skipped just below.
                foreach (Dependencia_Gantt objLigacao in myLigacoes.Where(l => l.Sucessora_ID == objAcao.ID).OrderBy(l => dicAcoes.ContainsKey(l.Predecessora_ID) ? dicAcoes[l.Predecessora_ID].Numero : string.Empty, objComparador))
                {
                    Acao_Gantt objPredecessora;
                    if (!dicAcoes.TryGetValue(objLigacao.Predecessora_ID, out objPredecessora)) continue;

                    string sLigacao = objPredecessora.Numero;

                    // FinishToStart adds no suffix. The text for it is just the predecessor's
                    // number.
                    switch (objLigacao.Tipo)
                    {
                        case DependencyType.StartToStart: sLigacao += "II"; break;
                        case DependencyType.FinishToFinish: sLigacao += "TT"; break;
                        case DependencyType.StartToFinish: sLigacao += "IT"; break;
                    }

                    // The lag is rounded to one decimal and signed. Example: predecessor 2,
                    // FinishToFinish, 1.5 days gives "2TT+1.5d"; predecessor 3, FinishToStart,
                    // -0.5 days gives "3-0.5d"; zero lag adds nothing.
                    if (objLigacao.Atraso != TimeSpan.Zero) sLigacao += (objLigacao.Atraso > TimeSpan.Zero ? "+" : "-") + Math.Abs(Math.Round(Atraso_Em_Dias(objLigacao.Atraso), 1)).ToString("0.#") + "d";

                    lstLigacoes.Add(sLigacao);
                }

                objAcao.Predecessoras = string.Join("; ", lstLigacoes);
            }
        }

        /// <summary>
        /// Mostra ou esconde a linha do tempo acima do gráfico.
        /// </summary>
        private void Aplicar_Linha_Tempo(bool bVisivel)
        {
            // The timeline shows above the chart or not at all. Each action's own Linha_Tempo flag
            // decides whether it appears in it.
            ganttControl_Cronograma.OptionsTimeline.TimelinePosition = bVisivel ? TimelinePosition.Top : TimelinePosition.None;
        }

        private void Aplicar_Agendamento(bool bAutomatico)
        {
            // Switches the control between automatic and manual scheduling; the designer starts it
            // in Manual.
            ganttControl_Cronograma.OptionsBehavior.ScheduleMode = bAutomatico ? ScheduleMode.Auto : ScheduleMode.Manual;
        }

        /// <summary>
        /// Dias úteis ou calendário corrido. O expediente fica todo o dia: a jornada de
        /// trabalho não é rastreada no cronograma.
        /// </summary>
        private void Aplicar_Calendario(bool bDias_Uteis)
        {
            // Each of the seven days is redefined on every call, so switching back and forth
            // replaces the previous week.
            for (int iDia = 0; iDia < 7; iDia++)
            {
                System.DayOfWeek objDia = (System.DayOfWeek)iDia;
                // Example: with bDias_Uteis true, Saturday and Sunday become non-work days and the
                // other five work 00:00–23:59:59; with false, all seven days are work days.
                bool bUtil = !bDias_Uteis || (objDia != System.DayOfWeek.Saturday && objDia != System.DayOfWeek.Sunday);

                if (bUtil)
                    ganttControl_Cronograma.WorkWeek.Add(new DevExpress.XtraGantt.WorkDayOfWeek(objDia, new DevExpress.XtraGantt.Scheduling.WorkTime[] { new DevExpress.XtraGantt.Scheduling.WorkTime(TimeSpan.Zero, myFim_Do_Dia) }));
                else
                    ganttControl_Cronograma.WorkWeek.AddNonWorkDay(objDia);
            }

            // Old exceptions are cleared first, so turning Dias Úteis off leaves no holidays
            // behind.
            ganttControl_Cronograma.Exceptions.Clear();

            if (bDias_Uteis)
            {
                // Each holiday is a one-occurrence daily exception starting on that date, added in
                // date order.
                foreach (DateTime dtFeriado in myFeriados.OrderBy(d => d))
                    ganttControl_Cronograma.Exceptions.Add(new DevExpress.XtraGantt.Exceptions.DailyExceptionRule { StartDate = dtFeriado, Occurrences = 1 });
            }
        }

        /// <summary>
        /// Feriados da filial atual no intervalo das ações, com folga de um ano antes e
        /// três depois.
        /// </summary>
        private HashSet<DateTime> myFeriados = new HashSet<DateTime>();

        private void Carregar_Feriados(ConexaoSqlClient objConexao, List<Acao_Gantt> listAcoes)
        {
            // With no actions, the range is centered on today. Otherwise it runs from the earliest
            // start day to the latest finish day.
            DateTime dtMenor = listAcoes.Count > 0 ? listAcoes.Min(a => a.Inicio).Date : DateTime.Today;
            DateTime dtMaior = listAcoes.Count > 0 ? listAcoes.Max(a => a.Fim).Date : DateTime.Today;

            // Example: actions spanning one year give holidays from a year before the first start
            // to three years after the last finish. This leaves room for bars pushed later by
            // edits or auto scheduling.
            myFeriados = BriveVan.Objetos.clsCalendario.Listar_Datas_Feriados(objConexao, Logon.Filial_Atual?.ID, dtMenor.AddYears(-1), dtMaior.AddYears(3));
        }

        /// <summary>
        /// Liga em cadeia as ações selecionadas na lista (a 1ª antes da 2ª, a 2ª antes da
        /// 3ª...). Pares já ligados ficam como estão; os que não podem ser ligados ficam
        /// de fora, com o aviso do primeiro motivo.
        /// </summary>
        private void Vincular_Acoes()
        {
            // Does nothing before a load. The same guard protects the other ribbon commands that
            // change links or actions.
            if (!myCarregado) return;

            ganttControl_Cronograma.PostEditor();

            // a seleção do Gantt vem sem ordem certa, então pega a ordem em que aparecem na lista
            List<TreeListNode> lstNos = new List<TreeListNode>();
            // Nodes are ordered by their visible row index, so the chain follows the screen order,
            // whatever the click order was.
            foreach (TreeListNode objNo in ganttControl_Cronograma.Selection)
                lstNos.Add(objNo);
            lstNos = lstNos.OrderBy(n => ganttControl_Cronograma.GetVisibleIndexByNode(n)).ToList();

            if (lstNos.Count < 2)
            {
                Util.Mensagem.Exibir_Aviso("Selecione duas ou mais ações (Ctrl ou Shift + clique na lista) para vincular na ordem em que aparecem.");
                return;
            }

            string sErro = null;

            for (int iNo = 0; iNo < lstNos.Count - 1; iNo++)
            {
                string sPredecessora = ID_Do_No(lstNos[iNo]);
                string sSucessora = ID_Do_No(lstNos[iNo + 1]);

                // An existing link between the pair, of any type or lag, is left as it is.
                if (myLigacoes.Any(l => l.Predecessora_ID == sPredecessora && l.Sucessora_ID == sSucessora)) continue;

                string sMotivo = Validar_Ligacao(sPredecessora, sSucessora, false);
                // Only the first refusal is kept for the message; later pairs are still tried.
                if (sMotivo != null) { sErro = sErro ?? sMotivo; continue; }

                // New links are always FinishToStart with no lag. Type and lag are changed later
                // through a double click on the link.
                ganttControl_Cronograma.SetDependency(lstNos[iNo] as GanttControlNode, lstNos[iNo + 1] as GanttControlNode, DependencyType.FinishToStart, TimeSpan.Zero);
            }

            Depois_Ligacao();

            if (sErro != null) Util.Mensagem.Exibir_Aviso(sErro);
        }

        /// <summary>
        /// Abre a janela do tipo e do atraso de uma ligação já existente (o componente não
        /// abre a dele). Chega aqui no duplo clique sobre a ligação no gráfico.
        /// </summary>
        private void Editar_Ligacao(GanttControlNode objNo_Predecessora, GanttControlNode objNo_Sucessora)
        {
            // Double clicks before a load, or on a link with an unknown end, are ignored.
            if (!myCarregado || objNo_Predecessora == null || objNo_Sucessora == null) return;

            string sPredecessora = ID_Do_No(objNo_Predecessora);
            string sSucessora = ID_Do_No(objNo_Sucessora);

            Dependencia_Gantt objLigacao = myLigacoes.FirstOrDefault(l => l.Predecessora_ID == sPredecessora && l.Sucessora_ID == sSucessora);
            Acao_Gantt objAcao_Predecessora = myAcoes.FirstOrDefault(a => a.ID == sPredecessora);
            Acao_Gantt objAcao_Sucessora = myAcoes.FirstOrDefault(a => a.ID == sSucessora);

            if (objLigacao == null || objAcao_Predecessora == null || objAcao_Sucessora == null) return;

            // Atraso_Em_Dias converts the control's lag to days, and TimeSpan.FromDays gives the
            // dialog a span of that many 24-hour days. On return, Atraso_De_Dias(TotalDays)
            // converts it back. Example: a 2-day lag shows as 2 days and returns as the same
            // 172,798 seconds.
            using (frmProjeto_Ligacao objJanela = new frmProjeto_Ligacao(objAcao_Predecessora.Numero + "  " + objAcao_Predecessora.Acao, objAcao_Sucessora.Numero + "  " + objAcao_Sucessora.Acao, objLigacao.Tipo, TimeSpan.FromDays(Atraso_Em_Dias(objLigacao.Atraso))))
            {
                if (objJanela.ShowDialog(FindForm()) != DialogResult.OK) return;

                // The dialog either removes the link or resets its type and lag, both through the
                // control. Depois_Ligacao below refreshes the texts in both cases.
                if (objJanela.Excluir)
                    ganttControl_Cronograma.RemoveDependency(objNo_Predecessora, objNo_Sucessora);
                else
                    ganttControl_Cronograma.SetDependency(objNo_Predecessora, objNo_Sucessora, objJanela.Tipo, Atraso_De_Dias(objJanela.Atraso.TotalDays));
            }

            Depois_Ligacao();
        }

        /// <summary>
        /// Apaga todas as ligações das ações selecionadas na lista, sem perguntar.
        /// </summary>
        private void Desvincular_Acoes()
        {
            if (!myCarregado) return;

            HashSet<string> hsSelecionadas = new HashSet<string>();
            foreach (TreeListNode objNo in ganttControl_Cronograma.Selection)
                hsSelecionadas.Add(ID_Do_No(objNo));

            // Any link with either end selected is removed, including links to actions outside the
            // selection.
            List<Dependencia_Gantt> lstAlvo = myLigacoes.Where(l => hsSelecionadas.Contains(l.Predecessora_ID) || hsSelecionadas.Contains(l.Sucessora_ID)).ToList();

            foreach (Dependencia_Gantt objLigacao in lstAlvo)
            {
                GanttControlNode objPredecessora = ganttControl_Cronograma.FindNodeByKeyID(objLigacao.Predecessora_ID) as GanttControlNode;
                GanttControlNode objSucessora = ganttControl_Cronograma.FindNodeByKeyID(objLigacao.Sucessora_ID) as GanttControlNode;

                // Links are removed through the control when both nodes exist. A link whose node
                // is missing is dropped straight from myLigacoes.
                if (objPredecessora != null && objSucessora != null)
                    ganttControl_Cronograma.RemoveDependency(objPredecessora, objSucessora);
                else
                    myLigacoes.Remove(objLigacao);
            }

            Depois_Ligacao();
        }

        /// <summary>
        /// Fixa as datas previstas atuais de todas as ações como linha de base: o gráfico
        /// mostra, sob cada barra, o plano de hoje, para comparar com o realizado. Serve
        /// para fixar e para refixar.
        /// </summary>
        private void Fixar_Linha_Base()
        {
            // Nothing to fix before a load or with an empty schedule.
            if (!myCarregado || myAcoes.Count == 0) return;

            ganttControl_Cronograma.PostEditor();

            // The question shows the stored fix time when a baseline already exists, because
            // confirming replaces it.
            string sPergunta = myBase_Data == null
                ? "Fixar as datas previstas atuais de todas as ações como linha de base? Depois o gráfico mostra o plano de hoje sob cada barra, para comparar os atrasos."
                : "O cronograma já tem linha de base fixada em " + myBase_Data.Value.ToString("dd/MM/yyyy HH:mm") + ". Substituir pelas datas previstas atuais?";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sPergunta) != DialogResult.Yes) return;

            foreach (Acao_Gantt objAcao in myAcoes)
            {
                // Baseline takes the bar values, so a baseline finish keeps the 23:59:59 of
                // Fim_Barra. Salvar strips that through Fim_Gravar.
                objAcao.Base_Inicio = objAcao.Inicio;
                objAcao.Base_Fim = objAcao.Fim;
            }

            // The fix time is kept only in myBase_Data until Salvar. A change here is enough to
            // make Tem_Alteracoes true.
            myBase_Data = DateTime.Now;

            Depois_Ligacao();
            ganttControl_Cronograma.Refresh();
        }

        /// <summary>
        /// Apaga a linha de base de todas as ações, no projeto inteiro.
        /// </summary>
        private void Limpar_Linha_Base()
        {
            // Clearing is offered only when at least one action has a baseline date.
            if (!myCarregado || myAcoes.All(a => !a.Base_Inicio.HasValue && !a.Base_Fim.HasValue)) return;

            ganttControl_Cronograma.PostEditor();

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Apagar a linha de base de todas as ações? O gráfico deixa de mostrar o plano fixado.") != DialogResult.Yes) return;

            foreach (Acao_Gantt objAcao in myAcoes)
            {
                objAcao.Base_Inicio = null;
                objAcao.Base_Fim = null;
            }

            myBase_Data = null;

            Depois_Ligacao();
            ganttControl_Cronograma.Refresh();
        }

        #endregion

        #region Descarte de alterações com a ficha do projeto

        /// <summary>
        /// Pergunta antes de descartar as ações alteradas. Retorna verdadeiro se não há
        /// alterações ou se o usuário quer descartá-las.
        /// </summary>
        public bool Confirmar_Descarte()
        {
            // Nothing unsaved means no question, and the caller proceeds.
            if (!Tem_Alteracoes) return true;

            Trabalho.Descansar();

            return Util.Mensagem.Exibir_Pergunta_Sim_Nao("O cronograma tem alterações que ainda não foram salvas. Deseja descartá-las?") == DialogResult.Yes;
        }

        #endregion

        #region Carregar

        /// <summary>
        /// Recarrega o cronograma do banco. As alterações não salvas são perdidas (com a
        /// pergunta antes, no botão Atualizar).
        /// </summary>
        public void Carregar()
        {
            // Resets state first, so Tem_Alteracoes is false during the load and after a failed
            // load. Descartar stays disabled until something changes.
            myCarregado = false;
            myAcoes = new List<Acao_Gantt>();
            myOriginais = new Dictionary<string, Acao_Gantt>();
            myLigacoes = new List<Dependencia_Gantt>();
            myLigacoes_Originais = new Dictionary<string, Dependencia_Gantt>();
            barButtonItem_Descartar.Enabled = false;

            // Without a saved project there is nothing to read; both sources are unbound and
            // myCarregado stays false.
            if (myProjeto == null || string.IsNullOrWhiteSpace(myProjeto.ID))
            {
                ganttControl_Cronograma.DependencySource = null;
                ganttControl_Cronograma.DataSource = null;
                return;
            }

            ConexaoSqlClient objConexao = null;

            try
            {
                ganttControl_Cronograma.CALTARIX_Trabalho_Iniciar();

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Carregar");
                // The project ID must parse as an int here; Salvar makes the same conversion.
                objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, Convert.ToInt32(myProjeto.ID));

                objConexao.Carregar_Stored_Procedure(objSP);

                // 1ª tabela: as ações; 2ª: as ligações; 3ª: as opções do cronograma
                List<Acao_Gantt> lstAcoes = Montar_Acoes(objSP.Retorno_DataSet.Tables[0]);

                // IDs of the loaded actions, used to drop links that point outside them.
                HashSet<string> hsIDs = new HashSet<string>(lstAcoes.Select(a => a.ID));
                List<Dependencia_Gantt> lstLigacoes = new List<Dependencia_Gantt>();

                if (objSP.Retorno_DataSet.Tables.Count > 1)
                {
                    foreach (DataRow drLigacao in objSP.Retorno_DataSet.Tables[1].Rows)
                    {
                        Dependencia_Gantt objLigacao = new Dependencia_Gantt();
                        objLigacao.Predecessora_ID = drLigacao["prjad_predecessora_id"].ToString();
                        objLigacao.Sucessora_ID = drLigacao["prjad_sucessora_id"].ToString();
                        objLigacao.Tipo = Tipo_Do_Banco(Convert.ToInt32(drLigacao["prjad_tipo"]));
                        // Minutes are turned into days through division by 1440, then into
                        // calendar-day ticks. Example: 720 minutes gives 0.5 days.
                        objLigacao.Atraso = Atraso_De_Dias(Convert.ToInt32(drLigacao["prjad_atraso_minutos"]) / 1440.0);

                        // A link is kept only when both ends are loaded actions.
                        if (hsIDs.Contains(objLigacao.Predecessora_ID) && hsIDs.Contains(objLigacao.Sucessora_ID)) lstLigacoes.Add(objLigacao);
                    }
                }

                // Auto scheduling is on only when the third table has a row with a true
                // proj_agendamento_auto. It is off when the table, row or value is missing.
                bool bAgendamento_Auto = objSP.Retorno_DataSet.Tables.Count > 2 && objSP.Retorno_DataSet.Tables[2].Rows.Count > 0 && objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_agendamento_auto"] != DBNull.Value && Convert.ToBoolean(objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_agendamento_auto"]);
                myBase_Data = null;
                // The base date is read only when the column exists. Otherwise it stays null, the
                // state with no baseline.
                if (objSP.Retorno_DataSet.Tables.Count > 2 && objSP.Retorno_DataSet.Tables[2].Rows.Count > 0 && objSP.Retorno_DataSet.Tables[2].Columns.Contains("proj_base_data")) myBase_Data = Pegar_Data(objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_base_data"]);
                myBase_Data_Original = myBase_Data;

                bool bLinha_Tempo = objSP.Retorno_DataSet.Tables.Count > 2 && objSP.Retorno_DataSet.Tables[2].Rows.Count > 0 && objSP.Retorno_DataSet.Tables[2].Columns.Contains("proj_linha_tempo") && objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_linha_tempo"] != DBNull.Value && Convert.ToBoolean(objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_linha_tempo"]);
                // Working days are the default. Only a non-null proj_calendario equal to 1 selects
                // the continuous calendar, matching the 0/1 that Salvar writes.
                bool bDias_Uteis = !(objSP.Retorno_DataSet.Tables.Count > 2 && objSP.Retorno_DataSet.Tables[2].Rows.Count > 0 && objSP.Retorno_DataSet.Tables[2].Columns.Contains("proj_calendario") && objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_calendario"] != DBNull.Value) || Convert.ToInt32(objSP.Retorno_DataSet.Tables[2].Rows[0]["proj_calendario"]) != 1;

                // Holidays must be loaded before Aplicar_Calendario below, which reads myFeriados.
                Carregar_Feriados(objConexao, lstAcoes);

                // The flags are set under myAjustando so their CheckedChanged handlers skip their
                // work. Calling Depois_Ligacao there would use the previous project's lists.
                myAjustando = true;
                try
                {
                    barCheckItem_Agendamento_Auto.Checked = bAgendamento_Auto;
                    barCheckItem_Linha_Tempo.Checked = bLinha_Tempo;
                    barCheckItem_Dias_Uteis.Checked = bDias_Uteis;
                }
                finally
                {
                    myAjustando = false;
                }

                // Options are applied explicitly, because the handlers were muted above.
                Aplicar_Calendario(bDias_Uteis);
                Aplicar_Agendamento(bAgendamento_Auto);
                Aplicar_Linha_Tempo(bLinha_Tempo);

                myLinha_Tempo_Original = bLinha_Tempo;
                myDias_Uteis_Original = bDias_Uteis;

                // The link source is bound before the action source. Both are the same list
                // objects kept below in myLigacoes and myAcoes.
                ganttControl_Cronograma.DependencySource = lstLigacoes;
                ganttControl_Cronograma.DataSource = lstAcoes;
                ganttControl_Cronograma.ExpandAll();

                myAcoes = lstAcoes;
                myLigacoes = lstLigacoes;

                myAgendamento_Auto_Original = bAgendamento_Auto;
                // Predecessor texts are built before the originals are taken, so the snapshots
                // hold the same text as the screen.
                Atualizar_Predecessoras();

                // Snapshots from Copiar, keyed by action ID and by link Chave. Every later
                // comparison of what changed uses these.
                myOriginais = lstAcoes.ToDictionary(a => a.ID, a => a.Copiar());
                myLigacoes_Originais = lstLigacoes.ToDictionary(l => l.Chave, l => l.Copiar());
                // Set before Depois_Ligacao, so the Tem_Alteracoes call inside it really compares,
                // and finds nothing changed.
                myCarregado = true;

                Depois_Ligacao();

                // The chart opens at the earliest start instead of today.
                if (lstAcoes.Count > 0)
                    ganttControl_Cronograma.ScrollChartToDate(lstAcoes.Min(a => a.Inicio));
            }
            catch (Exception ex)
            {
                ganttControl_Cronograma.CALTARIX_Trabalho_Descansar();
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it is open; it is not disposed here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                ganttControl_Cronograma.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Monta a árvore das ações a partir da tabela do banco (uma raiz para cada ação
        /// sem ação-pai) e guarda cada ação como veio do banco, para saber depois o que
        /// mudou.
        /// </summary>
        private List<Acao_Gantt> Montar_Acoes(DataTable dtAcoes)
        {
            // Default start for actions with no previsto or real start: the project's start day,
            // or today when it is unset.
            DateTime dtProjeto = DateTime.Today;
            if (myProjeto.Data_Inicio != DateTime.MinValue) dtProjeto = myProjeto.Data_Inicio.Date;

            // Optional columns are tested once, so an older result set without them still loads.
            bool bTem_Pai = dtAcoes.Columns.Contains("prja_pai_id");
            bool bTem_Percentual = dtAcoes.Columns.Contains("prja_percentual");

            List<Acao_Gantt> lstAcoes = new List<Acao_Gantt>();

            foreach (DataRow drAcao in dtAcoes.Rows)
            {
                Acao_Gantt objAcao = new Acao_Gantt();
                objAcao.ID = drAcao["prja_pkey"].ToString();

                if (bTem_Pai && drAcao["prja_pai_id"] != DBNull.Value) objAcao.Pai_ID = drAcao["prja_pai_id"].ToString();

                // Pai_Gravado and Ordem_Gravada keep the database position. Salvar compares
                // against them to decide which actions to reposition.
                objAcao.Pai_Gravado = objAcao.Pai_ID;
                if (dtAcoes.Columns.Contains("prja_classificacao_ordem") && drAcao["prja_classificacao_ordem"] != DBNull.Value) objAcao.Ordem_Gravada = Convert.ToInt32(drAcao["prja_classificacao_ordem"]);
                objAcao.Numero = drAcao["prja_classificacao"].ToString().Trim();
                objAcao.Acao = drAcao["prja_descricao"].ToString();
                objAcao.Observacoes = drAcao["prja_memo"].ToString();
                objAcao.Real_Inicio = Pegar_Data(drAcao["prja_data_real_inicio"]);
                objAcao.Real_Fim = Pegar_Data(drAcao["prja_data_real_fim"]);

                DateTime? dPrevisto_Inicio = Pegar_Data(drAcao["prja_data_prev_inicio"]);
                DateTime? dPrevisto_Fim = Pegar_Data(drAcao["prja_data_prev_fim"]);
                // Recorded forecasts are kept apart from the bar dates. Calcular_Situacao uses
                // them, and Salvar writes them back unchanged when the bar was not moved.
                objAcao.Previsto_Inicio_Gravado = dPrevisto_Inicio;
                objAcao.Previsto_Fim_Gravado = dPrevisto_Fim;

                if (dtAcoes.Columns.Contains("prja_base_inicio"))
                {
                    objAcao.Base_Inicio = Pegar_Data(drAcao["prja_base_inicio"]);
                    DateTime? dBase_Fim = Pegar_Data(drAcao["prja_base_fim"]);
                    // A stored baseline finish is widened to the end of its day, like the bar
                    // finish.
                    objAcao.Base_Fim = dBase_Fim.HasValue ? Fim_Barra(dBase_Fim.Value) : (DateTime?)null;
                }

                // The start falls back in order. Example: no forecast start but a real start uses
                // the real start's day; neither uses dtProjeto.
                objAcao.Inicio = (dPrevisto_Inicio ?? objAcao.Real_Inicio ?? dtProjeto).Date;
                // Without a forecast finish, the bar covers only its start day. A finish before
                // the start is replaced by the end of the start day.
                objAcao.Fim = Fim_Barra((dPrevisto_Fim ?? objAcao.Inicio).Date);
                if (objAcao.Fim < objAcao.Inicio) objAcao.Fim = Fim_Barra(objAcao.Inicio.Date);
                if (objAcao.Fim < objAcao.Inicio) objAcao.Fim = objAcao.Inicio;

                if (dtAcoes.Columns.Contains("prja_marco") && drAcao["prja_marco"] != DBNull.Value) objAcao.Marco = Convert.ToBoolean(drAcao["prja_marco"]);
                if (dtAcoes.Columns.Contains("prja_linha_tempo") && drAcao["prja_linha_tempo"] != DBNull.Value) objAcao.Linha_Tempo = Convert.ToBoolean(drAcao["prja_linha_tempo"]);
                // A milestone is a point: Fim equals Inicio, whatever finish was stored.
                if (objAcao.Marco) objAcao.Fim = objAcao.Inicio;

                if (dtAcoes.Columns.Contains("prja_restricao_tipo") && drAcao["prja_restricao_tipo"] != DBNull.Value)
                {
                    objAcao.Restricao_Tipo = Convert.ToInt32(drAcao["prja_restricao_tipo"]);
                    objAcao.Restricao_Data = Restricao_Normalizar(objAcao.Restricao_Tipo, Pegar_Data(drAcao["prja_restricao_data"]));
                }


                // A real finish always means 100%. Otherwise the stored percentage is clamped to
                // 0–100, and a missing one gives 0.
                if (objAcao.Real_Fim != null)
                    objAcao.Progresso = 100;
                else if (bTem_Percentual && drAcao["prja_percentual"] != DBNull.Value)
                    objAcao.Progresso = Math.Max(0, Math.Min(100, Convert.ToDouble(drAcao["prja_percentual"])));
                else
                    objAcao.Progresso = 0;

                // bCarga makes the status use the recorded forecasts, since there are no originals
                // to compare with yet.
                Calcular_Situacao(objAcao, true);

                lstAcoes.Add(objAcao);
            }

            // ordem por numeração (1.3.9 antes de 1.3.10)
            lstAcoes = lstAcoes.OrderBy(a => a.Numero, new Comparador_Numeracao()).ThenBy(a => a.ID).ToList();

            // sem pai gravado válido, a árvore vem da numeração: raiz se não tem prefixo,
            // ou se o prefixo não é o número de nenhuma ação
            HashSet<string> hsIDs = new HashSet<string>(lstAcoes.Select(a => a.ID));
            // Number-to-action lookup for actions without a valid stored parent. With duplicate
            // numbers, the first in numbering order wins.
            Dictionary<string, Acao_Gantt> dicPorNumero = new Dictionary<string, Acao_Gantt>();
            foreach (Acao_Gantt objAcao in lstAcoes)
            {
                if (objAcao.Numero.Length > 0 && !dicPorNumero.ContainsKey(objAcao.Numero)) dicPorNumero.Add(objAcao.Numero, objAcao);
            }

            foreach (Acao_Gantt objAcao in lstAcoes)
            {
                // o pai gravado vale, desde que exista: corrigir a numeração não pode
                // mudar o organograma sozinho
                if (objAcao.Pai_ID != null && objAcao.Pai_ID != objAcao.ID && hsIDs.Contains(objAcao.Pai_ID)) continue;

                // Example: "1.3.2" gives the prefix "1.3"; if an action has that number, it
                // becomes the parent. "5" has no dot and becomes a root. The iPonto > 0 test makes
                // ".5" a root too.
                int iPonto = objAcao.Numero.LastIndexOf('.');
                Acao_Gantt objPai;
                // The objPai != objAcao test stops an action from becoming its own parent.
                objAcao.Pai_ID = iPonto > 0 && dicPorNumero.TryGetValue(objAcao.Numero.Substring(0, iPonto), out objPai) && objPai != objAcao ? objPai.ID : null;
            }

            // ordem entre irmãs: a gravada no banco; as sem ordem gravada vêm depois, na
            // ordem da numeração
            int iPosicao = 0;
            // Position in the numbering order, used to break ties among siblings.
            Dictionary<string, int> dicPosicao = lstAcoes.ToDictionary(a => a.ID, a => iPosicao++);
            foreach (IGrouping<string, Acao_Gantt> objGrupo in lstAcoes.GroupBy(a => a.Pai_ID ?? string.Empty))
            {
                int iOrdem = 1;
                // Example: siblings with stored orders 2, none and 1 get Ordem 1 (stored 1), 2
                // (stored 2) and 3 (none). Orders of 0 or less count as none.
                foreach (Acao_Gantt objAcao in objGrupo.OrderBy(a => a.Ordem_Gravada > 0 ? a.Ordem_Gravada : int.MaxValue).ThenBy(a => dicPosicao[a.ID]))
                    objAcao.Ordem = iOrdem++;
            }

            // árvore em profundidade, cada filha logo depois da pai, sem renumerar
            return Ordenar_Arvore(lstAcoes, false);
        }

        /// <summary>
        /// Coloca as ações em ordem de árvore (cada filha logo depois da pai, pela ordem
        /// delas). Se bRenumerar, refaz a numeração a partir da raiz pela ordem de cada
        /// uma (a 1ª filha da ação 3 vira 3.1; a que chegar a 10 vira 3.10).
        /// </summary>
        private static List<Acao_Gantt> Ordenar_Arvore(List<Acao_Gantt> listAcoes, bool bRenumerar)
        {
            // Used to treat children of a missing parent as roots.
            HashSet<string> hsIDs = new HashSet<string>(listAcoes.Select(a => a.ID));
            // Children are grouped by parent, and roots and orphans share the empty key.
            ILookup<string, Acao_Gantt> lkpFilhas = listAcoes.ToLookup(a => (a.Pai_ID != null && hsIDs.Contains(a.Pai_ID)) ? a.Pai_ID : string.Empty);

            List<Acao_Gantt> listOrdenada = new List<Acao_Gantt>();
            HashSet<string> hsVisitadas = new HashSet<string>();

            // Depth-first walk: each action is added, then its whole subtree, before its next
            // sibling.
            void Percorrer(string sPai_ID, string sPrefixo)
            {
                foreach (Acao_Gantt objAcao in lkpFilhas[sPai_ID].OrderBy(a => a.Ordem).ThenBy(a => a.ID))
                {
                    if (!hsVisitadas.Add(objAcao.ID)) continue; // ciclo de pais no banco: não entra nele

                    // Example: with renumbering, the first child of "3" becomes "3.1" and the
                    // tenth becomes "3.10". Without it, numbers stay as loaded.
                    if (bRenumerar) objAcao.Numero = sPrefixo + objAcao.Ordem.ToString();

                    listOrdenada.Add(objAcao);
                    Percorrer(objAcao.ID, objAcao.Numero + ".");
                }
            }

            Percorrer(string.Empty, string.Empty);
            // Actions not reached, such as those in a cycle of parents, are appended at the end so
            // none are lost.
            listOrdenada.AddRange(listAcoes.Where(a => !hsVisitadas.Contains(a.ID)));

            return listOrdenada;
        }

        /// <summary>
        /// Situação de uma ação: concluída (fim real gravado), em andamento (início real),
        /// atrasada (fim previsto no passado) ou não iniciada.
        /// </summary>
        private void Calcular_Situacao(Acao_Gantt objAcao, bool bCarga = false)
        {
            Acao_Gantt objOriginal;
            // During a load, or when Inicio and Fim match the original, the dates count as
            // unchanged. A new action, having no original, always counts as changed.
            bool bDatas_Mudaram = bCarga ? false : (!myOriginais.TryGetValue(objAcao.ID, out objOriginal) || objAcao.Inicio != objOriginal.Inicio || objAcao.Fim != objOriginal.Fim);
            // Unchanged dates are judged by the recorded forecast finish, which may be null. Moved
            // dates are judged by the bar finish.
            DateTime? dFim = bDatas_Mudaram ? (DateTime?)objAcao.Fim : objAcao.Previsto_Fim_Gravado;
            string sSituacao_Previsto = string.Empty;
            if (!bDatas_Mudaram)
            {
                // The suffix flags a missing or inverted recorded forecast, and only while the bar
                // dates are untouched.
                if (objAcao.Previsto_Inicio_Gravado == null || objAcao.Previsto_Fim_Gravado == null) sSituacao_Previsto = " (sem previsão)";
                else if (objAcao.Previsto_Fim_Gravado < objAcao.Previsto_Inicio_Gravado) sSituacao_Previsto = " (previsão com fim antes do início)";
            }
            // Variance in whole days between the bar finish and the baseline finish. Example: a
            // finish two days after the baseline gives 2, shown as "+2"; without a baseline it is
            // null.
            objAcao.Desvio = objAcao.Base_Fim == null ? (double?)null : (objAcao.Fim.Date - objAcao.Base_Fim.Value.Date).TotalDays;

            // Precedence: real finish, then real start, then a forecast finish before today, then
            // not started.
            if (objAcao.Real_Fim != null)
                objAcao.Situacao = "Concluída";
            else if (objAcao.Real_Inicio != null)
                objAcao.Situacao = "Em andamento";
            else if (dFim.HasValue && dFim.Value.Date < DateTime.Today)
                objAcao.Situacao = "Atrasada";
            else
                objAcao.Situacao = "Não iniciada";

            objAcao.Situacao += sSituacao_Previsto;
        }

        private static DateTime? Pegar_Data(object oValor)
        {
            // null and DBNull both mean no date.
            return (oValor == null || oValor == DBNull.Value) ? (DateTime?)null : Convert.ToDateTime(oValor);
        }

        #endregion

        #region Editar (estrutura da lista)

        /// <summary>
        /// Database codes 1, 2 and 3 map to the three non-default types. 0 and any unknown code
        /// become FinishToStart.
        /// </summary>
        private static DependencyType Tipo_Do_Banco(int iTipo)
        {
            switch (iTipo)
            {
                case 1: return DependencyType.StartToStart;
                case 2: return DependencyType.FinishToFinish;
                case 3: return DependencyType.StartToFinish;
                default: return DependencyType.FinishToStart;
            }
        }

        /// <summary>
        /// Inverse of Tipo_Do_Banco; FinishToStart is written as 0.
        /// </summary>
        private static int Tipo_Para_Banco(DependencyType enmTipo)
        {
            switch (enmTipo)
            {
                case DependencyType.StartToStart: return 1;
                case DependencyType.FinishToFinish: return 2;
                case DependencyType.StartToFinish: return 3;
                default: return 0;
            }
        }

        /// <summary>
        /// Devolve a ordem entre duas numerações pontuadas: compara item a item como
        /// número, assim 1.3.9 vem antes de 1.3.10 (com comparação de texto, não: "10"
        /// vem antes de "9").
        /// </summary>
        private class Comparador_Numeracao : IComparer<string>
        {
            /// <summary>
            /// Examples: "1.3.9" before "1.3.10", since the third items compare as 9 &lt; 10. "1.3"
            /// before "1.3.1", since the prefix is equal and the shorter comes first. "1.2" before
            /// "1.a", since a number precedes text. Null counts as an empty string.
            /// </summary>
            public int Compare(string x, string y)
            {
                string[] arrX = (x ?? string.Empty).Split('.');
                string[] arrY = (y ?? string.Empty).Split('.');

                for (int i = 0; i < Math.Min(arrX.Length, arrY.Length); i++)
                {
                    int iX, iY;
                    bool bNumero_X = int.TryParse(arrX[i], out iX);
                    bool bNumero_Y = int.TryParse(arrY[i], out iY);

                    int iComparar;
                    if (bNumero_X && bNumero_Y) iComparar = iX.CompareTo(iY);
                    else if (bNumero_X) iComparar = -1; // número antes de texto
                    else if (bNumero_Y) iComparar = 1;
                    else iComparar = string.Compare(arrX[i], arrY[i], StringComparison.OrdinalIgnoreCase);

                    if (iComparar != 0) return iComparar;
                }

                // When one number is a prefix of the other, the shorter sorts first, which puts a
                // parent before its children.
                return arrX.Length.CompareTo(arrY.Length);
            }
        }

        /// <summary>
        /// Refaz a ordem (1, 2, 3...) das filhas de sPai_ID, depois que uma delas saiu do
        /// grupo.
        /// </summary>
        private void Reordenar(string sPai_ID)
        {
            // Closes the gap left by an action that left the group. Example: orders 1, 3, 4 become
            // 1, 2, 3.
            int iOrdem = 1;
            foreach (Acao_Gantt objIrma in Irmas(sPai_ID))
                objIrma.Ordem = iOrdem++;
        }

        /// <summary>
        /// Coloca as ações em ordem de árvore, refaz a numeração pela posição que cada
        /// ação passou a ter, tira as ligações de ações que já não existem e atualiza a
        /// tela, com o foco em sID_Foco.
        /// </summary>
        private void Reorganizar(string sID_Foco)
        {
            // Renumbering here makes the Nº column follow the new tree. Salvar later sends the
            // Numero of new actions.
            List<Acao_Gantt> listOrdenada = Ordenar_Arvore(myAcoes, true);

            // The same list object is refilled instead of replaced, because the control's
            // DataSource still points to it.
            myAcoes.Clear();
            myAcoes.AddRange(listOrdenada);

            HashSet<string> hsIDs = new HashSet<string>(myAcoes.Select(a => a.ID));
            // Links to actions removed by Excluir_Acao are dropped here, before the control is
            // refreshed.
            myLigacoes.RemoveAll(l => !hsIDs.Contains(l.Predecessora_ID) || !hsIDs.Contains(l.Sucessora_ID));

            // as ligações saem enquanto a lista é atualizada e voltam depois, para o
            // gráfico redesenhá-las
            ganttControl_Cronograma.DependencySource = null;
            ganttControl_Cronograma.RefreshDataSource();
            ganttControl_Cronograma.DependencySource = myLigacoes;

            // Expands every node so a moved or new action is visible.
            ganttControl_Cronograma.ExpandAll();

            Depois_Ligacao();

            if (sID_Foco != null)
            {
                TreeListNode objNo = ganttControl_Cronograma.FindNodeByKeyID(sID_Foco);
                if (objNo != null) ganttControl_Cronograma.FocusedNode = objNo;
            }

            // Tem_Alteracoes is evaluated again after the focus change, which can post an editor
            // value.
            barButtonItem_Descartar.Enabled = Tem_Alteracoes;
        }

        /// <summary>
        /// Nova ação (no mesmo nível, logo depois da selecionada) ou nova subação (no
        /// início da ação selecionada).
        /// </summary>
        private void Nova_Acao(bool bSubacao)
        {
            // Creating actions needs a loaded project.
            if (!myCarregado) return;

            ganttControl_Cronograma.PostEditor();

            Acao_Gantt objFocada = Acao_Focada();

            if (bSubacao && objFocada == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione a ação em que a subação será criada.");
                return;
            }

            // ID temporário até ser gravada
            Acao_Gantt objNova = new Acao_Gantt();
            // Temporary IDs run "N1", "N2"... and are not reset by Carregar. Depois_Salvar reloads
            // when any of them remain, to pick up the database IDs.
            objNova.ID = "N" + (++myNovas).ToString();
            objNova.Acao = "Nova ação";
            objNova.Observacoes = string.Empty;
            objNova.Progresso = 0;

            if (bSubacao)
            {
                // mesma data da ação mãe: o usuário ajusta
                objNova.Pai_ID = objFocada.ID;
                // The new subaction is placed after the existing children of the focused action,
                // as the last one, and starts on its start day.
                objNova.Ordem = Irmas(objFocada.ID).Count + 1;
                objNova.Inicio = objFocada.Inicio.Date;
            }
            else if (objFocada == null)
            {
                objNova.Pai_ID = null;
                objNova.Ordem = Irmas(null).Count + 1;
                // With nothing focused, the new action becomes the last root and starts on the
                // project's start day, or today.
                objNova.Inicio = (myProjeto.Data_Inicio != DateTime.MinValue ? myProjeto.Data_Inicio.Date : DateTime.Today);
            }
            else
            {
                // logo depois da selecionada, começando no dia seguinte ao fim dela (o usuário ajusta)
                foreach (Acao_Gantt objIrma in Irmas(objFocada.Pai_ID).Where(a => a.Ordem > objFocada.Ordem)) objIrma.Ordem++;

                // The later siblings were shifted one place above, so the new action takes the
                // slot right after the focused one.
                objNova.Pai_ID = objFocada.Pai_ID;
                objNova.Ordem = objFocada.Ordem + 1;
                // One second after 23:59:59 is the next midnight. Example: focused action ending
                // at 23:59:59 on day 9 gives a start on day 10.
                objNova.Inicio = objFocada.Fim.AddSeconds(1).Date;
            }

            // The new bar covers one day, and its status is computed against no original.
            objNova.Fim = Fim_Barra(objNova.Inicio.Date);
            Calcular_Situacao(objNova);

            myAcoes.Add(objNova);

            // The list is re-sorted and renumbered, and the new action is focused.
            Reorganizar(objNova.ID);

            // Opens the editor on the Ação cell, so the placeholder text can be typed over at
            // once.
            ganttControl_Cronograma.FocusedColumn = treeListColumn_Acao;
            ganttControl_Cronograma.ShowEditor();
        }

        /// <summary>
        /// Exclui a ação selecionada e, nela, todas as que ficam subordinadas.
        /// </summary>
        private void Excluir_Acao()
        {
            // Nothing to delete without a focused action. The ID must be one of myAcoes.
            Acao_Gantt objFocada = Acao_Focada();
            if (objFocada == null) return;

            ganttControl_Cronograma.PostEditor();

            // The full subtree below the focused action, gathered before anything is removed.
            List<Acao_Gantt> lstDescendentes = Descendentes(objFocada.ID);

            string sMensagem = lstDescendentes.Count == 0
                ? "Excluir a ação \"" + objFocada.Acao + "\"?"
                : "Excluir a ação \"" + objFocada.Acao + "\" e as " + lstDescendentes.Count + " ações subordinadas a ela?";

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(sMensagem) != DialogResult.Yes) return;

            // seleciona a próxima ação da mesma hierarquia (ou a anterior, se for a última)
            List<Acao_Gantt> lstIrmas = Irmas(objFocada.Pai_ID);
            // Focus goes to the next sibling, else the previous one, else the parent, which is
            // null for a root.
            Acao_Gantt objVizinha = lstIrmas.FirstOrDefault(a => a.Ordem > objFocada.Ordem) ?? lstIrmas.LastOrDefault(a => a.Ordem < objFocada.Ordem);
            string sID_Foco = objVizinha != null ? objVizinha.ID : objFocada.Pai_ID;

            // Deleted actions leave only myAcoes. Pegar_Excluidas finds those that exist in the
            // originals, and Salvar deletes them from the database.
            myAcoes.Remove(objFocada);
            foreach (Acao_Gantt objAcao in lstDescendentes) myAcoes.Remove(objAcao);

            // Closes the gap among the remaining siblings before renumbering.
            Reordenar(objFocada.Pai_ID);

            Reorganizar(sID_Foco);
        }

        /// <summary>
        /// Subordina a ação selecionada à irmã anterior, como a última filha dela.
        /// </summary>
        private void Recuar_Acao()
        {
            // The focused action becomes the last child of its previous sibling. The first sibling
            // has no previous one and stays put.
            Acao_Gantt objFocada = Acao_Focada();

            if (objFocada == null) return;

            ganttControl_Cronograma.PostEditor();

            Acao_Gantt objAnterior = Irmas(objFocada.Pai_ID).LastOrDefault(a => a.Ordem < objFocada.Ordem);

            if (objAnterior == null) return;

            string sPai_Antigo = objFocada.Pai_ID;
            // Example: siblings 1, 2, 3 with 2 having two children; indenting 3 makes it 2.3, and
            // the old siblings keep 1 and 2.
            objFocada.Ordem = Irmas(objAnterior.ID).Count + 1;
            objFocada.Pai_ID = objAnterior.ID;

            Reordenar(sPai_Antigo);
            Reorganizar(objFocada.ID);
        }

        /// <summary>
        /// Sobe a ação selecionada um nível, para logo depois da ação a que estava
        /// subordinada.
        /// </summary>
        private void Avancar_Acao()
        {
            Acao_Gantt objFocada = Acao_Focada();

            if (objFocada == null || objFocada.Pai_ID == null) return;

            ganttControl_Cronograma.PostEditor();

            // A parent that is not among the actions stops the move.
            Acao_Gantt objPai = myAcoes.FirstOrDefault(a => a.ID == objFocada.Pai_ID);
            if (objPai == null) return;

            string sPai_Antigo = objFocada.Pai_ID;

            // abre espaço logo depois do pai, empurrando as irmãs dele que vinham depois
            foreach (Acao_Gantt objIrma in Irmas(objPai.Pai_ID).Where(a => a.Ordem > objPai.Ordem))
                objIrma.Ordem++;

            // Example: focused "2.3" under "2" becomes "3"; the old "3" becomes "4", and the
            // remaining children of "2" are reordered.
            objFocada.Pai_ID = objPai.Pai_ID;
            objFocada.Ordem = objPai.Ordem + 1;

            Reordenar(sPai_Antigo);
            Reorganizar(objFocada.ID);
        }

        /// <summary>
        /// Sobe (-1) ou desce (+1) a ação entre as ações da mesma hierarquia.
        /// </summary>
        private void Mover_Acao(int iDirecao)
        {
            Acao_Gantt objFocada = Acao_Focada();

            if (objFocada == null) return;

            ganttControl_Cronograma.PostEditor();

            // Only the adjacent sibling in the given direction is swapped. At either end nothing
            // happens.
            Acao_Gantt objVizinha = Irmas(objFocada.Pai_ID).FirstOrDefault(a => a.Ordem == objFocada.Ordem + iDirecao);

            if (objVizinha == null) return;

            // The two Ordem values swap. Example: orders 2 and 3 become 3 and 2, then Reorganizar
            // renumbers both subtrees.
            objVizinha.Ordem = objFocada.Ordem;
            objFocada.Ordem = objFocada.Ordem + iDirecao;

            Reorganizar(objFocada.ID);
        }

        /// <summary>
        /// The focused node's ID is looked up in myAcoes; null means no focus or an ID not present.
        /// </summary>
        private Acao_Gantt Acao_Focada()
        {
            if (ganttControl_Cronograma.FocusedNode == null) return null;

            string sID = Convert.ToString(ganttControl_Cronograma.FocusedNode["ID"]);
            return myAcoes.FirstOrDefault(a => a.ID == sID);
        }

        /// <summary>
        /// Children of sPai_ID in Ordem order; null gives the roots.
        /// </summary>
        private List<Acao_Gantt> Irmas(string sPai_ID)
        {
            return myAcoes.Where(a => a.Pai_ID == sPai_ID).OrderBy(a => a.Ordem).ToList();
        }

        /// <summary>
        /// Recursive, depth-first. An action with no children gives an empty list.
        /// </summary>
        private List<Acao_Gantt> Descendentes(string sID)
        {
            List<Acao_Gantt> lstDescendentes = new List<Acao_Gantt>();

            foreach (Acao_Gantt objFilha in Irmas(sID))
            {
                lstDescendentes.Add(objFilha);
                lstDescendentes.AddRange(Descendentes(objFilha.ID));
            }

            return lstDescendentes;
        }

        /// <summary>
        /// Recalcula a situação da ação que o usuário alterou e atualiza o Descartar.
        /// </summary>
        private void Depois_Alterar(TreeListNode objNo)
        {
            // Takes the action behind the node; an unknown node only refreshes Descartar.
            Acao_Gantt objAcao;
            if (objNo != null)
            {
                string sID = Convert.ToString(objNo["ID"]);
                objAcao = myAcoes.FirstOrDefault(a => a.ID == sID);

                if (objAcao != null)
                {
                    Calcular_Situacao(objAcao);

                    // Keeps the caller's flag. When called from CellValueChanged the flag is
                    // already true, and clearing it here would let the writes below re-enter that
                    // handler.
                    bool bAjustando = myAjustando;
                    myAjustando = true;
                    try
                    {
                        objNo["Situacao"] = objAcao.Situacao;
                        objNo["Desvio"] = objAcao.Desvio;
                    }
                    finally
                    {
                        myAjustando = bAjustando;
                    }
                }
            }

            barButtonItem_Descartar.Enabled = Tem_Alteracoes;
        }

        #endregion

        #region Salvar

        /// <summary>
        /// Ações que estavam no banco e foram excluídas da tela.
        /// </summary>
        private List<Acao_Gantt> Pegar_Excluidas()
        {
            // Only actions that came from the database can be excluded; deleted new actions simply
            // disappear.
            HashSet<string> hsNa_Tela = new HashSet<string>(myAcoes.Select(a => a.ID));
            return myOriginais.Values.Where(a => !hsNa_Tela.Contains(a.ID)).ToList();
        }

        /// <summary>
        /// Ações criadas ou alteradas nesta sessão (na ordem em que estão na lista).
        /// </summary>
        private List<Acao_Gantt> Pegar_Alteradas()
        {
            // New actions, having no original, always count; the rest count when Igual reports a
            // difference. Results come in tree order.
            List<Acao_Gantt> lstAlteradas = new List<Acao_Gantt>();

            foreach (Acao_Gantt objAcao in myAcoes)
            {
                Acao_Gantt objOriginal;
                if (!myOriginais.TryGetValue(objAcao.ID, out objOriginal) || !objAcao.Igual(objOriginal)) lstAlteradas.Add(objAcao);
            }

            return lstAlteradas;
        }

        /// <summary>
        /// Confere as ações alteradas e as ligações. Retorna false, depois de avisar o
        /// problema, se a gravação deve ser cancelada.
        /// </summary>
        public bool Validar()
        {
            // Nothing to save means nothing to check.
            if (!Tem_Alteracoes) return true;

            foreach (Acao_Gantt objAcao in Pegar_Alteradas())
            {
                Acao_Gantt objOriginal;
                // Real dates are checked only on new actions or when they changed. An action
                // already stored with inconsistent real dates can still be saved when other fields
                // are edited.
                bool bReal_Mudou = !myOriginais.TryGetValue(objAcao.ID, out objOriginal) || objAcao.Real_Inicio != objOriginal.Real_Inicio || objAcao.Real_Fim != objOriginal.Real_Fim;
                string sErro = string.Empty;

                // The first failing rule is reported: missing description, then forecast order,
                // then real dates.
                if (string.IsNullOrWhiteSpace(objAcao.Acao)) sErro = "Informe a descrição da ação.";
                else if (objAcao.Fim < objAcao.Inicio) sErro = "Na ação \"" + objAcao.Acao + "\" o fim previsto está antes do início previsto.";
                else if (bReal_Mudou && objAcao.Real_Inicio != null && objAcao.Real_Fim != null && objAcao.Real_Fim.Value < objAcao.Real_Inicio.Value) sErro = "Na ação \"" + objAcao.Acao + "\" o fim real está antes do início real.";
                else if (bReal_Mudou && objAcao.Real_Fim != null && objAcao.Real_Inicio == null) sErro = "Na ação \"" + objAcao.Acao + "\" o fim real foi informado sem o início real.";

                if (sErro.Length > 0)
                {
                    // Focuses the failing row so the user sees which action the message refers to.
                    TreeListNode objNo = ganttControl_Cronograma.FindNodeByKeyID(objAcao.ID);
                    if (objNo != null) ganttControl_Cronograma.FocusedNode = objNo;

                    Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(sErro);
                    return false;
                }
            }

            // ligações que fecham círculo ou ligam uma ação a uma subação dela
            foreach (Dependencia_Gantt objLigacao in myLigacoes)
            {
                // All links are rechecked, each skipping itself in the circle test. A single
                // circle stops the save.
                string sErro = Validar_Ligacao(objLigacao.Predecessora_ID, objLigacao.Sucessora_ID, true);
                if (sErro != null)
                {
                    Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso(sErro + " Desvincule antes de salvar.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Grava no banco o que mudou. Chamado pela gravação da ficha, dentro da mesma
        /// transação das demais tabelas do projeto.
        /// </summary>
        public void Salvar(ConexaoSqlClient objConexao)
        {
            // With no changes, nothing is written and no stored procedure runs.
            if (!Tem_Alteracoes) return;

            int iProj_PKey = Convert.ToInt32(myProjeto.ID);
            List<Acao_Gantt> lstAlteradas = Pegar_Alteradas();
            List<Acao_Gantt> lstExcluidas = Pegar_Excluidas();

            // ações criadas nesta sessão, ainda sem ID do banco
            List<Acao_Gantt> lstNovas = myAcoes.Where(a => !myOriginais.ContainsKey(a.ID)).ToList();

            // a posição na árvore mudou: há ações novas, excluídas ou que trocaram de pai
            // ou de ordem
            bool bOrdem_Mudou = lstNovas.Count > 0 || lstExcluidas.Count > 0 || lstAlteradas.Any(a => myOriginais.ContainsKey(a.ID) && (a.Pai_ID != myOriginais[a.ID].Pai_ID || a.Ordem != myOriginais[a.ID].Ordem));

            // ID da tela para o ID do banco
            Dictionary<string, int> dicIDs = new Dictionary<string, int>();
            // Old actions map their numeric ID to itself. New actions are added as they are
            // inserted, so later calls can use dicIDs for any action.
            foreach (Acao_Gantt objAcao in myAcoes.Where(a => myOriginais.ContainsKey(a.ID))) dicIDs[objAcao.ID] = Convert.ToInt32(objAcao.ID);

            try
            {
                // insere as ações novas, na ordem da árvore: a pai antes das filhas
                foreach (Acao_Gantt objAcao in lstNovas)
                {
                    // Insertion follows myAcoes, which is in tree order, so a new parent gets its
                    // database ID before its new children look it up.
                    Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Inserir_Acao");
                    objSP.Adicionar_Parametro_Retorno("@chave", SqlDbType.Int);
                    objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                    // The parent is sent as its database ID. For a new parent, this comes from the
                    // insert just before.
                    objSP.Adicionar_Parametro("@prja_pai_id", SqlDbType.Int, objAcao.Pai_ID == null ? (object)DBNull.Value : dicIDs[objAcao.Pai_ID]);
                    objSP.Adicionar_Parametro("@prja_classificacao_ordem", SqlDbType.Int, objAcao.Ordem);
                    objSP.Adicionar_Parametro("@prja_classificacao", SqlDbType.VarChar, objAcao.Numero);
                    // New actions send the bar dates: start day, and finish day with the
                    // end-of-day time removed.
                    Adicionar_Parametros_Campos(objSP, objAcao, objAcao.Inicio.Date, Fim_Gravar(objAcao.Fim).Date);

                    objConexao.Executar_Stored_Procedure(objSP);

                    // The returned key replaces the temporary "N" ID in dicIDs for later parents
                    // and links.
                    dicIDs[objAcao.ID] = Convert.ToInt32(objSP.Retorno_Valor);
                }

                foreach (Acao_Gantt objAcao in lstAlteradas.Where(a => myOriginais.ContainsKey(a.ID)))
                {
                    Acao_Gantt objOriginal = myOriginais[objAcao.ID];

                    // Actions whose fields Campos_Iguais reports as equal to the original are not
                    // sent here; position changes are handled below.
                    if (objAcao.Campos_Iguais(objOriginal))
                        continue;

                    // datas previstas que não foram mexidas vão como estavam gravadas
                    DateTime? dData_Inicio = objAcao.Previsto_Inicio_Gravado;
                    // Untouched dates are sent as recorded, even when null. An action saved
                    // without a forecast keeps no forecast, not the fallback bar dates from load.
                    DateTime? dData_Fim = objAcao.Previsto_Fim_Gravado;
                    if (objAcao.Inicio != objOriginal.Inicio || objAcao.Fim != objOriginal.Fim)
                    {
                        dData_Inicio = objAcao.Inicio.Date;
                        dData_Fim = Fim_Gravar(objAcao.Fim).Date;
                    }

                    Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Salvar_Acao");
                    objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                    objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, dicIDs[objAcao.ID]);
                    Adicionar_Parametros_Campos(objSP, objAcao, dData_Inicio, dData_Fim);
                    // Baseline and restriction are always written for an updated action.
                    objSP.Adicionar_Parametro("@gravar_base", SqlDbType.Bit, true);
                    objSP.Adicionar_Parametro("@gravar_restricao", SqlDbType.Bit, true);

                    objConexao.Executar_Stored_Procedure(objSP);
                }

                // reposiciona as ações já gravadas que trocaram de pai ou de ordem
                if (bOrdem_Mudou)
                {
                    // Every old action is checked against its stored position, not against the
                    // snapshot, so only real moves are sent.
                    foreach (Acao_Gantt objAcao in myAcoes.Where(a => myOriginais.ContainsKey(a.ID)))
                    {
                        // Unmoved actions are skipped. Example: Pai_ID and Ordem both equal
                        // Pai_Gravado and Ordem_Gravada.
                        if (objAcao.Pai_ID == objAcao.Pai_Gravado && objAcao.Ordem == objAcao.Ordem_Gravada) continue;

                        Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Posicionar_Acao");
                        objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                        objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, dicIDs[objAcao.ID]);
                        objSP.Adicionar_Parametro("@prja_pai_id", SqlDbType.Int, objAcao.Pai_ID == null ? (object)DBNull.Value : dicIDs[objAcao.Pai_ID]);
                        objSP.Adicionar_Parametro("@prja_classificacao_ordem", SqlDbType.Int, objAcao.Ordem);

                        objConexao.Executar_Stored_Procedure(objSP);
                    }
                }

                // ligações que saíram
                foreach (Dependencia_Gantt objOriginal in myLigacoes_Originais.Values.ToList())
                {
                    // A removed link is found by its key no longer being on screen. Links to
                    // deleted actions are removed here, before the actions are.
                    if (myLigacoes.Any(l => l.Chave == objOriginal.Chave)) continue;

                    Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Excluir_Dependencia");
                    objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                    objSP.Adicionar_Parametro("@prjad_predecessora_id", SqlDbType.Int, Convert.ToInt32(objOriginal.Predecessora_ID));
                    objSP.Adicionar_Parametro("@prjad_sucessora_id", SqlDbType.Int, Convert.ToInt32(objOriginal.Sucessora_ID));

                    objConexao.Executar_Stored_Procedure(objSP);
                }

                foreach (Dependencia_Gantt objLigacao in myLigacoes)
                {
                    Dependencia_Gantt objOriginal;
                    // Unchanged links are skipped. New ones and those with another type or lag are
                    // sent.
                    if (myLigacoes_Originais.TryGetValue(objLigacao.Chave, out objOriginal) && objLigacao.Igual(objOriginal)) continue;

                    Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Salvar_Dependencia");
                    objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                    // IDs das ações no banco, não os da tela
                    objSP.Adicionar_Parametro("@prjad_predecessora_id", SqlDbType.Int, dicIDs[objLigacao.Predecessora_ID]);
                    objSP.Adicionar_Parametro("@prjad_sucessora_id", SqlDbType.Int, dicIDs[objLigacao.Sucessora_ID]);
                    objSP.Adicionar_Parametro("@prjad_tipo", SqlDbType.TinyInt, Tipo_Para_Banco(objLigacao.Tipo));
                    // Lag in whole minutes. Example: 1.5 calendar days gives 2160.
                    objSP.Adicionar_Parametro("@prjad_atraso_minutos", SqlDbType.Int, (int)Math.Round(Atraso_Em_Dias(objLigacao.Atraso) * 1440.0));

                    objConexao.Executar_Stored_Procedure(objSP);
                }

                // opções do cronograma: agendamento automático, linha de base, linha do tempo e calendário
                if (barCheckItem_Agendamento_Auto.Checked != myAgendamento_Auto_Original
                    || myBase_Data != myBase_Data_Original
                    || barCheckItem_Linha_Tempo.Checked != myLinha_Tempo_Original
                    || barCheckItem_Dias_Uteis.Checked != myDias_Uteis_Original)
                {
                    // One row holds all four options, so all are written when any one changed.
                    Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Salvar_Opcoes");
                    objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                    objSP.Adicionar_Parametro("@proj_agendamento_auto", SqlDbType.Bit, barCheckItem_Agendamento_Auto.Checked);
                    objSP.Adicionar_Parametro("@proj_base_data", SqlDbType.DateTime, (object)myBase_Data ?? DBNull.Value);
                    // The base date is written only when it changed, through the @gravar_base
                    // flag.
                    objSP.Adicionar_Parametro("@gravar_base", SqlDbType.Bit, myBase_Data != myBase_Data_Original);
                    objSP.Adicionar_Parametro("@proj_linha_tempo", SqlDbType.Bit, barCheckItem_Linha_Tempo.Checked);
                    // 0 means working days and 1 continuous, matching how Carregar reads
                    // proj_calendario.
                    objSP.Adicionar_Parametro("@proj_calendario", SqlDbType.TinyInt, barCheckItem_Dias_Uteis.Checked ? 0 : 1);

                    objConexao.Executar_Stored_Procedure(objSP);
                }

                // as excluídas saem da mais funda para a raiz: as filhas antes da pai
                if (bOrdem_Mudou)
                {
                    // Deepest first by the loaded tree, so children are deleted before their
                    // parents.
                    foreach (Acao_Gantt objAcao in lstExcluidas.OrderByDescending(a => Profundidade_Original(a)))
                    {
                        Stored_Procedure objSP = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Excluir_Acao");
                        objSP.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);
                        objSP.Adicionar_Parametro("@prja_pkey", SqlDbType.Int, Convert.ToInt32(objAcao.ID));

                        objConexao.Executar_Stored_Procedure(objSP);
                    }

                    // refaz a classificação das ações do projeto
                    Stored_Procedure objSP_Renumerar = new Stored_Procedure("sp_uscProjeto_Cronograma_Gantt_Renumerar");
                    // After structural changes, the stored procedure renumbers the project's
                    // actions in the database; Depois_Salvar reloads to show them.
                    objSP_Renumerar.Adicionar_Parametro("@proj_pkey", SqlDbType.Int, iProj_PKey);

                    objConexao.Executar_Stored_Procedure(objSP_Renumerar);
                }
            }
            catch (Microsoft.Data.SqlClient.SqlException ex) when (ex.Number == 52210)
            {
                // A SqlException with that number is rethrown as a MensagemInformativa_Exception
                // with the same message. Other exceptions pass through unchanged.
                throw new MensagemInformativa_Exception(ex.Message);
            }
        }

        /// <summary>
        /// Fields shared by insert and update; forecast dates come from the caller because new and
        /// changed actions send different values.
        /// </summary>
        private static void Adicionar_Parametros_Campos(Stored_Procedure objSP, Acao_Gantt objAcao, DateTime? dPrevisto_Inicio, DateTime? dPrevisto_Fim)
        {
            objSP.Adicionar_Parametro("@prja_marco", SqlDbType.Bit, objAcao.Marco);
            objSP.Adicionar_Parametro("@prja_linha_tempo", SqlDbType.Bit, objAcao.Linha_Tempo);
            // The restriction is normalized again here, then reduced to its day. A finish
            // restriction at 23:59:59 is stored as midnight of that day.
            DateTime? dRestricao_Data = Restricao_Normalizar(objAcao.Restricao_Tipo, objAcao.Restricao_Data);
            objSP.Adicionar_Parametro("@prja_restricao_tipo", SqlDbType.TinyInt, objAcao.Restricao_Tipo);
            objSP.Adicionar_Parametro("@prja_restricao_data", SqlDbType.DateTime, dRestricao_Data == null ? (object)DBNull.Value : dRestricao_Data.Value.Date);
            objSP.Adicionar_Parametro("@prja_base_inicio", SqlDbType.DateTime, (object)objAcao.Base_Inicio ?? DBNull.Value);
            // The baseline finish goes through Fim_Gravar, so the 23:59:59 added on load is not
            // stored.
            objSP.Adicionar_Parametro("@prja_base_fim", SqlDbType.DateTime, objAcao.Base_Fim == null ? (object)DBNull.Value : Fim_Gravar(objAcao.Base_Fim.Value));
            objSP.Adicionar_Parametro("@prja_descricao", SqlDbType.VarChar, objAcao.Acao.Trim());
            objSP.Adicionar_Parametro("@prja_memo", SqlDbType.VarChar, objAcao.Observacoes ?? string.Empty);
            objSP.Adicionar_Parametro("@prja_data_prev_inicio", SqlDbType.DateTime, (object)dPrevisto_Inicio ?? DBNull.Value);
            objSP.Adicionar_Parametro("@prja_data_prev_fim", SqlDbType.DateTime, (object)dPrevisto_Fim ?? DBNull.Value);
            objSP.Adicionar_Parametro("@prja_data_real_inicio", SqlDbType.DateTime, (object)objAcao.Real_Inicio ?? DBNull.Value);
            objSP.Adicionar_Parametro("@prja_data_real_fim", SqlDbType.DateTime, (object)objAcao.Real_Fim ?? DBNull.Value);
            // Progress is clamped to 0–100 and rounded to two decimals. Example: 33.3333 is sent
            // as 33.33.
            objSP.Adicionar_Parametro("@prja_percentual", SqlDbType.Decimal, Math.Round((decimal)Math.Max(0, Math.Min(100, objAcao.Progresso)), 2));
            objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID);
        }

        /// <summary>
        /// Quantas ações há acima desta na árvore como foi carregada do banco.
        /// </summary>
        private int Profundidade_Original(Acao_Gantt objAcao)
        {
            // Depth counted through the original parents, so an action deleted with its parent
            // still knows its loaded depth.
            int iNivel = 0;
            Acao_Gantt objOriginal;
            string sPai = objAcao.Pai_ID;

            // Stops at a root, at a parent not in the originals, or after 100 levels.
            while (sPai != null && iNivel < 100 && myOriginais.TryGetValue(sPai, out objOriginal))
            {
                iNivel++;
                sPai = objOriginal.Pai_ID;
            }

            return iNivel;
        }

        /// <summary>
        /// Tudo que estava na tela foi gravado: vira o estado original.
        /// </summary>
        public void Depois_Salvar()
        {
            // Without a load there is no state to promote.
            if (!myCarregado) return;

            // Screen state becomes the new original, so Tem_Alteracoes turns false and Descartar
            // is disabled.
            myOriginais = myAcoes.ToDictionary(a => a.ID, a => a.Copiar());
            myLigacoes_Originais = myLigacoes.ToDictionary(l => l.Chave, l => l.Copiar());
            myAgendamento_Auto_Original = barCheckItem_Agendamento_Auto.Checked;
            myBase_Data_Original = myBase_Data;
            myLinha_Tempo_Original = barCheckItem_Linha_Tempo.Checked;
            myDias_Uteis_Original = barCheckItem_Dias_Uteis.Checked;
            // Then reloads when the control is visible in a parent, or when temporary "N" IDs
            // remain. The database keys and renumbering exist only in the database until then.
            barButtonItem_Descartar.Enabled = false;

            // recarrega para pegar os IDs das ações novas e a numeração refeita no banco
            if ((Visible && Parent != null) || myAcoes.Any(a => a.ID.StartsWith("N"))) Carregar();
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, then the base control.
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
        /// Builds the ribbon with its items, one Cronograma page with eight groups, and the Gantt
        /// control with fifteen columns. The restriction combo's values 0 to 7 are the types read
        /// by Restricao_De_Termino and Restricao_Normalizar.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Cronograma_Gantt));
            this.ribbonControl_Gantt = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Atualizar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Expandir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recolher = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Aproximar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Afastar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Hoje = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Imprimir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Descartar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Nova_Acao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Nova_Subacao = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Recuar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Avancar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Mover_Acima = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Mover_Abaixo = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Vincular = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Desvincular = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Caminho_Critico = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Agendamento_Auto = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem_Dias_Uteis = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem_Fixar_Base = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Limpar_Base = new DevExpress.XtraBars.BarButtonItem();
            this.barCheckItem_Linha_Tempo = new DevExpress.XtraBars.BarCheckItem();
            this.ribbonPage_Gantt = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup_Principal = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Editar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Estrutura = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Ligacoes = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Agendamento = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Linha_Base = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Escala = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup_Imprimir = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ganttControl_Cronograma = new DevExpress.XtraGantt.GanttControl();
            this.treeListColumn_Numero = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Acao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Inicio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Real_Inicio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Real_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Progresso = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Situacao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Predecessoras = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Base_Fim = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Desvio = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Marco = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Linha_Tempo = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Restricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.repositoryItemImageComboBox_Restricao = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.treeListColumn_Restricao_Data = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Gantt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl_Cronograma)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Restricao)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl_Gantt
            // 
            this.ribbonControl_Gantt.AllowMinimizeRibbon = false;
            this.ribbonControl_Gantt.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Gantt.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Gantt.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Gantt.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Gantt.ExpandCollapseItem,
            this.barButtonItem_Atualizar,
            this.barButtonItem_Expandir,
            this.barButtonItem_Recolher,
            this.barButtonItem_Aproximar,
            this.barButtonItem_Afastar,
            this.barButtonItem_Hoje,
            this.barButtonItem_Imprimir,
            this.barButtonItem_Descartar,
            this.barButtonItem_Nova_Acao,
            this.barButtonItem_Nova_Subacao,
            this.barButtonItem_Excluir,
            this.barButtonItem_Recuar,
            this.barButtonItem_Avancar,
            this.barButtonItem_Mover_Acima,
            this.barButtonItem_Mover_Abaixo,
            this.barButtonItem_Vincular,
            this.barButtonItem_Desvincular,
            this.barCheckItem_Caminho_Critico,
            this.barCheckItem_Agendamento_Auto,
            this.barButtonItem_Fixar_Base,
            this.barButtonItem_Limpar_Base,
            this.barCheckItem_Linha_Tempo,
            this.barCheckItem_Dias_Uteis});
            this.ribbonControl_Gantt.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl_Gantt.MaxItemId = 24;
            this.ribbonControl_Gantt.Name = "ribbonControl_Gantt";
            this.ribbonControl_Gantt.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage_Gantt});
            this.ribbonControl_Gantt.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Gantt.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Gantt.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Gantt.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Gantt.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Gantt.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Gantt.ShowQatLocationSelector = false;
            this.ribbonControl_Gantt.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Gantt.Size = new System.Drawing.Size(1019, 57);
            this.ribbonControl_Gantt.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Gantt.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Atualizar
            // 
            this.barButtonItem_Atualizar.Caption = "Atualizar";
            this.barButtonItem_Atualizar.Id = 1;
            this.barButtonItem_Atualizar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Atualizar.ImageOptions.SvgImage")));
            this.barButtonItem_Atualizar.Name = "barButtonItem_Atualizar";
            // 
            // barButtonItem_Expandir
            // 
            this.barButtonItem_Expandir.Caption = "Expandir";
            this.barButtonItem_Expandir.Id = 2;
            this.barButtonItem_Expandir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Expandir.ImageOptions.SvgImage")));
            this.barButtonItem_Expandir.Name = "barButtonItem_Expandir";
            // 
            // barButtonItem_Recolher
            // 
            this.barButtonItem_Recolher.Caption = "Recolher";
            this.barButtonItem_Recolher.Id = 3;
            this.barButtonItem_Recolher.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recolher.ImageOptions.SvgImage")));
            this.barButtonItem_Recolher.Name = "barButtonItem_Recolher";
            // 
            // barButtonItem_Aproximar
            // 
            this.barButtonItem_Aproximar.Caption = "Aproximar";
            this.barButtonItem_Aproximar.Id = 4;
            this.barButtonItem_Aproximar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Aproximar.ImageOptions.SvgImage")));
            this.barButtonItem_Aproximar.Name = "barButtonItem_Aproximar";
            // 
            // barButtonItem_Afastar
            // 
            this.barButtonItem_Afastar.Caption = "Afastar";
            this.barButtonItem_Afastar.Id = 5;
            this.barButtonItem_Afastar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Afastar.ImageOptions.SvgImage")));
            this.barButtonItem_Afastar.Name = "barButtonItem_Afastar";
            // 
            // barButtonItem_Hoje
            // 
            this.barButtonItem_Hoje.Caption = "Hoje";
            this.barButtonItem_Hoje.Id = 6;
            this.barButtonItem_Hoje.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Hoje.ImageOptions.SvgImage")));
            this.barButtonItem_Hoje.Name = "barButtonItem_Hoje";
            // 
            // barButtonItem_Imprimir
            // 
            this.barButtonItem_Imprimir.Caption = "Imprimir";
            this.barButtonItem_Imprimir.Id = 7;
            this.barButtonItem_Imprimir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Imprimir.ImageOptions.SvgImage")));
            this.barButtonItem_Imprimir.Name = "barButtonItem_Imprimir";
            // 
            // barButtonItem_Descartar
            // 
            this.barButtonItem_Descartar.Caption = "Descartar Alterações";
            this.barButtonItem_Descartar.Enabled = false;
            this.barButtonItem_Descartar.Id = 8;
            this.barButtonItem_Descartar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Descartar.ImageOptions.SvgImage")));
            this.barButtonItem_Descartar.Name = "barButtonItem_Descartar";
            // 
            // barButtonItem_Nova_Acao
            // 
            this.barButtonItem_Nova_Acao.Caption = "Nova Ação";
            this.barButtonItem_Nova_Acao.Id = 9;
            this.barButtonItem_Nova_Acao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Acao.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_Acao.Name = "barButtonItem_Nova_Acao";
            // 
            // barButtonItem_Nova_Subacao
            // 
            this.barButtonItem_Nova_Subacao.Caption = "Nova Subação";
            this.barButtonItem_Nova_Subacao.Id = 10;
            this.barButtonItem_Nova_Subacao.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Nova_Subacao.ImageOptions.SvgImage")));
            this.barButtonItem_Nova_Subacao.Name = "barButtonItem_Nova_Subacao";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Excluir";
            this.barButtonItem_Excluir.Id = 11;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Recuar
            // 
            this.barButtonItem_Recuar.Caption = "Recuar";
            this.barButtonItem_Recuar.Id = 12;
            this.barButtonItem_Recuar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Recuar.ImageOptions.SvgImage")));
            this.barButtonItem_Recuar.Name = "barButtonItem_Recuar";
            // 
            // barButtonItem_Avancar
            // 
            this.barButtonItem_Avancar.Caption = "Avançar";
            this.barButtonItem_Avancar.Id = 13;
            this.barButtonItem_Avancar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Avancar.ImageOptions.SvgImage")));
            this.barButtonItem_Avancar.Name = "barButtonItem_Avancar";
            // 
            // barButtonItem_Mover_Acima
            // 
            this.barButtonItem_Mover_Acima.Caption = "Mover para Cima";
            this.barButtonItem_Mover_Acima.Id = 14;
            this.barButtonItem_Mover_Acima.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mover_Acima.ImageOptions.SvgImage")));
            this.barButtonItem_Mover_Acima.Name = "barButtonItem_Mover_Acima";
            // 
            // barButtonItem_Mover_Abaixo
            // 
            this.barButtonItem_Mover_Abaixo.Caption = "Mover para Baixo";
            this.barButtonItem_Mover_Abaixo.Id = 15;
            this.barButtonItem_Mover_Abaixo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Mover_Abaixo.ImageOptions.SvgImage")));
            this.barButtonItem_Mover_Abaixo.Name = "barButtonItem_Mover_Abaixo";
            // 
            // barButtonItem_Vincular
            // 
            this.barButtonItem_Vincular.Caption = "Vincular";
            this.barButtonItem_Vincular.Id = 16;
            this.barButtonItem_Vincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Vincular.ImageOptions.SvgImage")));
            this.barButtonItem_Vincular.Name = "barButtonItem_Vincular";
            // 
            // barButtonItem_Desvincular
            // 
            this.barButtonItem_Desvincular.Caption = "Desvincular";
            this.barButtonItem_Desvincular.Id = 17;
            this.barButtonItem_Desvincular.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Desvincular.ImageOptions.SvgImage")));
            this.barButtonItem_Desvincular.Name = "barButtonItem_Desvincular";
            // 
            // barCheckItem_Caminho_Critico
            // 
            this.barCheckItem_Caminho_Critico.Caption = "Caminho Crítico";
            this.barCheckItem_Caminho_Critico.Id = 18;
            this.barCheckItem_Caminho_Critico.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Caminho_Critico.ImageOptions.SvgImage")));
            this.barCheckItem_Caminho_Critico.Name = "barCheckItem_Caminho_Critico";
            // 
            // barCheckItem_Agendamento_Auto
            // 
            this.barCheckItem_Agendamento_Auto.Caption = "Agendamento Automático";
            this.barCheckItem_Agendamento_Auto.Id = 19;
            this.barCheckItem_Agendamento_Auto.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Agendamento_Auto.ImageOptions.SvgImage")));
            this.barCheckItem_Agendamento_Auto.Name = "barCheckItem_Agendamento_Auto";
            // 
            // barCheckItem_Dias_Uteis
            // 
            this.barCheckItem_Dias_Uteis.Caption = "Dias Úteis";
            this.barCheckItem_Dias_Uteis.Checked = true;
            this.barCheckItem_Dias_Uteis.Id = 23;
            this.barCheckItem_Dias_Uteis.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Dias_Uteis.ImageOptions.SvgImage")));
            this.barCheckItem_Dias_Uteis.Name = "barCheckItem_Dias_Uteis";
            // 
            // barButtonItem_Fixar_Base
            // 
            this.barButtonItem_Fixar_Base.Caption = "Fixar Linha de Base";
            this.barButtonItem_Fixar_Base.Id = 20;
            this.barButtonItem_Fixar_Base.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Fixar_Base.ImageOptions.SvgImage")));
            this.barButtonItem_Fixar_Base.Name = "barButtonItem_Fixar_Base";
            // 
            // barButtonItem_Limpar_Base
            // 
            this.barButtonItem_Limpar_Base.Caption = "Limpar Linha de Base";
            this.barButtonItem_Limpar_Base.Id = 21;
            this.barButtonItem_Limpar_Base.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Limpar_Base.ImageOptions.SvgImage")));
            this.barButtonItem_Limpar_Base.Name = "barButtonItem_Limpar_Base";
            // 
            // barCheckItem_Linha_Tempo
            // 
            this.barCheckItem_Linha_Tempo.Caption = "Linha do Tempo";
            this.barCheckItem_Linha_Tempo.Id = 22;
            this.barCheckItem_Linha_Tempo.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barCheckItem_Linha_Tempo.ImageOptions.SvgImage")));
            this.barCheckItem_Linha_Tempo.Name = "barCheckItem_Linha_Tempo";
            // 
            // ribbonPage_Gantt
            // 
            this.ribbonPage_Gantt.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup_Principal,
            this.ribbonPageGroup_Editar,
            this.ribbonPageGroup_Estrutura,
            this.ribbonPageGroup_Ligacoes,
            this.ribbonPageGroup_Agendamento,
            this.ribbonPageGroup_Linha_Base,
            this.ribbonPageGroup_Escala,
            this.ribbonPageGroup_Imprimir});
            this.ribbonPage_Gantt.Name = "ribbonPage_Gantt";
            this.ribbonPage_Gantt.Text = "Cronograma";
            // 
            // ribbonPageGroup_Principal
            // 
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Atualizar);
            this.ribbonPageGroup_Principal.ItemLinks.Add(this.barButtonItem_Descartar);
            this.ribbonPageGroup_Principal.Name = "ribbonPageGroup_Principal";
            this.ribbonPageGroup_Principal.Text = "Principal";
            // 
            // ribbonPageGroup_Editar
            // 
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Nova_Acao);
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Nova_Subacao);
            this.ribbonPageGroup_Editar.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup_Editar.Name = "ribbonPageGroup_Editar";
            this.ribbonPageGroup_Editar.Text = "Editar";
            // 
            // ribbonPageGroup_Estrutura
            // 
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Recuar);
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Avancar);
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Mover_Acima);
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Mover_Abaixo);
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Expandir, true);
            this.ribbonPageGroup_Estrutura.ItemLinks.Add(this.barButtonItem_Recolher);
            this.ribbonPageGroup_Estrutura.Name = "ribbonPageGroup_Estrutura";
            this.ribbonPageGroup_Estrutura.Text = "Estrutura";
            // 
            // ribbonPageGroup_Ligacoes
            // 
            this.ribbonPageGroup_Ligacoes.ItemLinks.Add(this.barButtonItem_Vincular);
            this.ribbonPageGroup_Ligacoes.ItemLinks.Add(this.barButtonItem_Desvincular);
            this.ribbonPageGroup_Ligacoes.Name = "ribbonPageGroup_Ligacoes";
            this.ribbonPageGroup_Ligacoes.Text = "Ligações";
            // 
            // ribbonPageGroup_Agendamento
            // 
            this.ribbonPageGroup_Agendamento.ItemLinks.Add(this.barCheckItem_Caminho_Critico);
            this.ribbonPageGroup_Agendamento.ItemLinks.Add(this.barCheckItem_Agendamento_Auto);
            this.ribbonPageGroup_Agendamento.ItemLinks.Add(this.barCheckItem_Dias_Uteis);
            this.ribbonPageGroup_Agendamento.Name = "ribbonPageGroup_Agendamento";
            this.ribbonPageGroup_Agendamento.Text = "Agendamento";
            // 
            // ribbonPageGroup_Linha_Base
            // 
            this.ribbonPageGroup_Linha_Base.ItemLinks.Add(this.barButtonItem_Fixar_Base);
            this.ribbonPageGroup_Linha_Base.ItemLinks.Add(this.barButtonItem_Limpar_Base);
            this.ribbonPageGroup_Linha_Base.Name = "ribbonPageGroup_Linha_Base";
            this.ribbonPageGroup_Linha_Base.Text = "Linha de Base";
            // 
            // ribbonPageGroup_Escala
            // 
            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Aproximar);
            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Afastar);
            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barButtonItem_Hoje);
            this.ribbonPageGroup_Escala.ItemLinks.Add(this.barCheckItem_Linha_Tempo);
            this.ribbonPageGroup_Escala.Name = "ribbonPageGroup_Escala";
            this.ribbonPageGroup_Escala.Text = "Escala";
            // 
            // ribbonPageGroup_Imprimir
            // 
            this.ribbonPageGroup_Imprimir.ItemLinks.Add(this.barButtonItem_Imprimir);
            this.ribbonPageGroup_Imprimir.Name = "ribbonPageGroup_Imprimir";
            this.ribbonPageGroup_Imprimir.Text = "Imprimir";
            // 
            // ganttControl_Cronograma
            // 
            this.ganttControl_Cronograma.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.ganttControl_Cronograma.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Numero,
            this.treeListColumn_Acao,
            this.treeListColumn_Inicio,
            this.treeListColumn_Fim,
            this.treeListColumn_Real_Inicio,
            this.treeListColumn_Real_Fim,
            this.treeListColumn_Progresso,
            this.treeListColumn_Situacao,
            this.treeListColumn_Predecessoras,
            this.treeListColumn_Base_Fim,
            this.treeListColumn_Desvio,
            this.treeListColumn_Marco,
            this.treeListColumn_Linha_Tempo,
            this.treeListColumn_Restricao,
            this.treeListColumn_Restricao_Data});
            this.ganttControl_Cronograma.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ganttControl_Cronograma.Location = new System.Drawing.Point(0, 57);
            this.ganttControl_Cronograma.Name = "ganttControl_Cronograma";
            this.ganttControl_Cronograma.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.Manual;
            this.ganttControl_Cronograma.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl_Cronograma.OptionsCustomization.AllowModifyProgress = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl_Cronograma.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl_Cronograma.OptionsSelection.MultiSelect = true;
            this.ganttControl_Cronograma.OptionsView.AutoWidth = false;
            this.ganttControl_Cronograma.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemImageComboBox_Restricao});
            this.ganttControl_Cronograma.Size = new System.Drawing.Size(1019, 332);
            this.ganttControl_Cronograma.SplitterPosition = 560;
            this.ganttControl_Cronograma.TabIndex = 1;
            this.ganttControl_Cronograma.TreeListMappings.HierarchyColumn = this.treeListColumn_Acao;
            // 
            // treeListColumn_Numero
            // 
            this.treeListColumn_Numero.Caption = "Nº";
            this.treeListColumn_Numero.FieldName = "Numero";
            this.treeListColumn_Numero.Name = "treeListColumn_Numero";
            this.treeListColumn_Numero.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Numero.Visible = true;
            this.treeListColumn_Numero.VisibleIndex = 0;
            this.treeListColumn_Numero.Width = 50;
            // 
            // treeListColumn_Acao
            // 
            this.treeListColumn_Acao.Caption = "Ação";
            this.treeListColumn_Acao.FieldName = "Acao";
            this.treeListColumn_Acao.Name = "treeListColumn_Acao";
            this.treeListColumn_Acao.Visible = true;
            this.treeListColumn_Acao.VisibleIndex = 1;
            this.treeListColumn_Acao.Width = 200;
            // 
            // treeListColumn_Inicio
            // 
            this.treeListColumn_Inicio.Caption = "Início Previsto";
            this.treeListColumn_Inicio.FieldName = "Previsto_Inicio";
            this.treeListColumn_Inicio.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Inicio.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Inicio.Name = "treeListColumn_Inicio";
            this.treeListColumn_Inicio.Visible = true;
            this.treeListColumn_Inicio.VisibleIndex = 2;
            this.treeListColumn_Inicio.Width = 85;
            // 
            // treeListColumn_Fim
            // 
            this.treeListColumn_Fim.Caption = "Fim Previsto";
            this.treeListColumn_Fim.FieldName = "Previsto_Fim";
            this.treeListColumn_Fim.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Fim.Name = "treeListColumn_Fim";
            this.treeListColumn_Fim.Visible = true;
            this.treeListColumn_Fim.VisibleIndex = 3;
            this.treeListColumn_Fim.Width = 85;
            // 
            // treeListColumn_Real_Inicio
            // 
            this.treeListColumn_Real_Inicio.Caption = "Início Real";
            this.treeListColumn_Real_Inicio.FieldName = "Real_Inicio";
            this.treeListColumn_Real_Inicio.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Real_Inicio.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Real_Inicio.Name = "treeListColumn_Real_Inicio";
            this.treeListColumn_Real_Inicio.Visible = true;
            this.treeListColumn_Real_Inicio.VisibleIndex = 4;
            this.treeListColumn_Real_Inicio.Width = 85;
            // 
            // treeListColumn_Real_Fim
            // 
            this.treeListColumn_Real_Fim.Caption = "Fim Real";
            this.treeListColumn_Real_Fim.FieldName = "Real_Fim";
            this.treeListColumn_Real_Fim.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Real_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Real_Fim.Name = "treeListColumn_Real_Fim";
            this.treeListColumn_Real_Fim.Visible = true;
            this.treeListColumn_Real_Fim.VisibleIndex = 5;
            this.treeListColumn_Real_Fim.Width = 85;
            // 
            // treeListColumn_Progresso
            // 
            this.treeListColumn_Progresso.Caption = "% Concluído";
            this.treeListColumn_Progresso.FieldName = "Progresso";
            this.treeListColumn_Progresso.Format.FormatString = "{0:N0}%";
            this.treeListColumn_Progresso.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Progresso.Name = "treeListColumn_Progresso";
            this.treeListColumn_Progresso.Visible = true;
            this.treeListColumn_Progresso.VisibleIndex = 6;
            this.treeListColumn_Progresso.Width = 70;
            // 
            // treeListColumn_Situacao
            // 
            this.treeListColumn_Situacao.Caption = "Situação";
            this.treeListColumn_Situacao.FieldName = "Situacao";
            this.treeListColumn_Situacao.Name = "treeListColumn_Situacao";
            this.treeListColumn_Situacao.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Situacao.Visible = true;
            this.treeListColumn_Situacao.VisibleIndex = 7;
            this.treeListColumn_Situacao.Width = 110;
            // 
            // treeListColumn_Predecessoras
            // 
            this.treeListColumn_Predecessoras.Caption = "Predecessoras";
            this.treeListColumn_Predecessoras.FieldName = "Predecessoras";
            this.treeListColumn_Predecessoras.Name = "treeListColumn_Predecessoras";
            this.treeListColumn_Predecessoras.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Predecessoras.Visible = true;
            this.treeListColumn_Predecessoras.VisibleIndex = 8;
            this.treeListColumn_Predecessoras.Width = 90;
            // 
            // treeListColumn_Base_Fim
            // 
            this.treeListColumn_Base_Fim.Caption = "Fim (Base)";
            this.treeListColumn_Base_Fim.FieldName = "Base_Fim";
            this.treeListColumn_Base_Fim.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Base_Fim.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Base_Fim.Name = "treeListColumn_Base_Fim";
            this.treeListColumn_Base_Fim.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Base_Fim.Visible = true;
            this.treeListColumn_Base_Fim.VisibleIndex = 9;
            this.treeListColumn_Base_Fim.Width = 85;
            // 
            // treeListColumn_Desvio
            // 
            this.treeListColumn_Desvio.Caption = "Desvio (dias)";
            this.treeListColumn_Desvio.FieldName = "Desvio";
            this.treeListColumn_Desvio.Format.FormatString = "+0;-0;0";
            this.treeListColumn_Desvio.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn_Desvio.Name = "treeListColumn_Desvio";
            this.treeListColumn_Desvio.OptionsColumn.AllowEdit = false;
            this.treeListColumn_Desvio.Visible = true;
            this.treeListColumn_Desvio.VisibleIndex = 10;
            this.treeListColumn_Desvio.Width = 80;
            // 
            // treeListColumn_Marco
            // 
            this.treeListColumn_Marco.Caption = "Marco";
            this.treeListColumn_Marco.FieldName = "Marco";
            this.treeListColumn_Marco.Name = "treeListColumn_Marco";
            this.treeListColumn_Marco.Visible = true;
            this.treeListColumn_Marco.VisibleIndex = 11;
            this.treeListColumn_Marco.Width = 50;
            // 
            // treeListColumn_Linha_Tempo
            // 
            this.treeListColumn_Linha_Tempo.Caption = "Linha do Tempo";
            this.treeListColumn_Linha_Tempo.FieldName = "Linha_Tempo";
            this.treeListColumn_Linha_Tempo.Name = "treeListColumn_Linha_Tempo";
            this.treeListColumn_Linha_Tempo.Visible = true;
            this.treeListColumn_Linha_Tempo.VisibleIndex = 12;
            this.treeListColumn_Linha_Tempo.Width = 90;
            // 
            // treeListColumn_Restricao
            // 
            this.treeListColumn_Restricao.Caption = "Restrição";
            this.treeListColumn_Restricao.ColumnEdit = this.repositoryItemImageComboBox_Restricao;
            this.treeListColumn_Restricao.FieldName = "Restricao_Tipo";
            this.treeListColumn_Restricao.Name = "treeListColumn_Restricao";
            this.treeListColumn_Restricao.Visible = true;
            this.treeListColumn_Restricao.VisibleIndex = 13;
            this.treeListColumn_Restricao.Width = 150;
            // 
            // repositoryItemImageComboBox_Restricao
            // 
            this.repositoryItemImageComboBox_Restricao.AutoHeight = false;
            this.repositoryItemImageComboBox_Restricao.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBox_Restricao.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("O Mais Breve Possível", 0, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("O Mais Tarde Possível", 1, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciar Antes de", 2, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Iniciar Depois de", 3, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Terminar Antes de", 4, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Não Terminar Depois de", 5, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Deve Iniciar em", 6, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Deve Terminar em", 7, -1)});
            this.repositoryItemImageComboBox_Restricao.Name = "repositoryItemImageComboBox_Restricao";
            // 
            // treeListColumn_Restricao_Data
            // 
            this.treeListColumn_Restricao_Data.Caption = "Data da Restrição";
            this.treeListColumn_Restricao_Data.FieldName = "Restricao_Data";
            this.treeListColumn_Restricao_Data.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn_Restricao_Data.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn_Restricao_Data.Name = "treeListColumn_Restricao_Data";
            this.treeListColumn_Restricao_Data.Visible = true;
            this.treeListColumn_Restricao_Data.VisibleIndex = 14;
            this.treeListColumn_Restricao_Data.Width = 95;
            // 
            // uscProjeto_Cronograma_Gantt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ganttControl_Cronograma);
            this.Controls.Add(this.ribbonControl_Gantt);
            this.Name = "uscProjeto_Cronograma_Gantt";
            this.Size = new System.Drawing.Size(1019, 389);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Gantt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl_Cronograma)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBox_Restricao)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
