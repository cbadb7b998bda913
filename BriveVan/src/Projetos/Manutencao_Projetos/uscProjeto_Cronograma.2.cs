/*
 * Shows a project's actions as a tree in a tree list beside a Gantt chart of their planned and
 * actual dates, and saves edits back through the action objects. Setting Projeto stores the
 * project and enables the editing buttons, and Carregar then rebuilds the tree from the project's
 * actions and redraws the chart. The chart reads its dates from the tree cells, not from the
 * objects, so after any add or remove the tree is always reloaded before the chart. A cell edit
 * passes through three handlers in turn: ShowingEditor decides whether the cell may open,
 * ValidatingEditor checks the value and rewrites dates as dd/MM/yyyy text, and CellValueChanged
 * saves one field and redraws the chart. Add and remove empty the project's cached action list so
 * that the next Carregar_Acoes reloads it through myProjeto.Carregar.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Projetos.Manutencao_Projetos
{
    /// <summary>
    /// Representa o painel de cronograma para os projetos.
    /// </summary>
    public partial class uscProjeto_Cronograma : UserControl
    {
        #region [ CAMPOS => Gerais ]

        /// <summary>
        /// Projeto que será mostrado na tela.
        /// </summary>
        private BriveVan.Objetos.clsProjeto myProjeto = null;

        /// <summary>
        /// Projeto que será mostrado na tela.
        /// </summary>
        public BriveVan.Objetos.clsProjeto Projeto
        {
            // There is only a setter, so the project cannot be read back through this property.
            // Assigning it enables the four buttons that Inicializar_Componentes disabled.
            set
            {
                // The stored reference is what Carregar_Acoes reloads and Adicionar_Acao takes the
                // project ID from. Assigning it loads nothing, so Carregar must be called
                // afterwards to fill the screen.
                myProjeto = value;
                this.simpleButton_Adicionar.Enabled = true;
                this.simpleButton_Adicionar_Filho.Enabled = true;
                this.simpleButton_Remover.Enabled = true;
                this.simpleButton_Limpar.Enabled = true;
            }
        }

        public string Nome_Projeto { get; set; }
        public string Nome_Cliente { get; set; }

        /// <summary>
        /// Rótulo utilizado para dervir o Chart.
        /// </summary>
        private string myRotulo_Chart_Serie_Planejado = "Planejado";

        /// <summary>
        /// Rótulo utilizado para dervir o Chart.
        /// </summary>
        private string myRotulo_Chart_Serie_Realizado = "Realizado";

        /// <summary>
        /// Rótulo utilizado para dervir o Chart.
        /// </summary>
        private string myRotulo_Chart_Progresso = "Progresso Atual";

        /// <summary>
        /// Rótulo utilizado para dervir o Chart.
        /// </summary>
        private string myRotulo_Chart_Texto_Lateral = "Etapas do Processo";

        #endregion

        #region [ CONSTRUTOR ]

        /// <summary>
        /// Cria uma nova instância do componente.
        /// </summary>
        public uscProjeto_Cronograma()
        {
            // The designer setup must run first so that the columns and buttons exist before
            // Inicializar_Componentes configures them and the handlers below are attached.
            this.InitializeComponent();
            this.Inicializar_Componentes();

            // These three events form the edit pipeline. ShowingEditor filters the columns,
            // ValidatingEditor normalizes the text, and CellValueChanged persists the accepted
            // value.
            this.treeList_Acao.ShowingEditor += treeList_Acao_ShowingEditor;
            this.treeList_Acao.CellValueChanged += treeList_Acao_CellValueChanged;
            this.treeList_Acao.ValidatingEditor += treeList_Acao_ValidatingEditor;

            // Adds a top-level action. Passing null makes Adicionar_Acao use the parameterless
            // Salvar. The tree is reloaded before the chart because Carregar_Grafico reads the
            // node cells.
            this.simpleButton_Adicionar.Click += (s, e) =>
            {
                //
                // Adiciona a ação primária.
                //
                this.Adicionar_Acao(null);
                this.Carregar_Acoes();
                this.Carregar_Grafico();
            };
            // A child needs a focused parent row. The new action is saved under that parent, and
            // then the tree and chart are rebuilt just as for a top-level add.
            this.simpleButton_Adicionar_Filho.Click += (s, e) =>
            {
                //
                // Adiciona a ação subordinada em relação ao nó pai selecionamos.
                //
                if (this.treeList_Acao.FocusedNode == null)
                {
                    // The handler stops here without saving anything when no row is focused.
                    Util.Mensagem.Exibir_Aviso("Clique primeiro sobre a ação pai e em seguida clique nesta opção para criar a ação subordinada.");
                    return;
                }
                // The parent is loaded from the database by the ID kept in the focused node's Tag,
                // so Adicionar_Acao receives a loaded object rather than the grid row.
                BriveVan.Objetos.clsProjeto_Acao objAcao_Pai = new BriveVan.Objetos.clsProjeto_Acao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objAcao_Pai.ID = this.treeList_Acao.FocusedNode.Tag.ToString();
                objAcao_Pai.Carregar();

                this.Adicionar_Acao(objAcao_Pai);
                this.Carregar_Acoes();
                this.Carregar_Grafico();
            };
            // Removes the focused action after the user confirms. Only leaf rows can be removed.
            this.simpleButton_Remover.Click += (s, e) =>
            {
                // With no focused row the click does nothing and asks no question.
                if (this.treeList_Acao.FocusedNode == null) return;
                // Answering No to the confirmation leaves the data and the screen unchanged.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == System.Windows.Forms.DialogResult.No) return;

                // A parent cannot be deleted while it has children. They must be removed first,
                // one level at a time from the bottom up.
                if (this.treeList_Acao.FocusedNode.HasChildren)
                {
                    Util.Mensagem.Exibir_Aviso("Esta ação possui ações filhas dependentes que precisam ser excluídas primeiro.");
                    return;
                }

                // The delete and the reload are bracketed by the paired extension calls
                // CALTARIX_Trabalho_Iniciar and CALTARIX_Trabalho_Descansar on the tree list.
                this.treeList_Acao.CALTARIX_Trabalho_Iniciar();
                BriveVan.Objetos.clsProjeto_Acao objAcao = new BriveVan.Objetos.clsProjeto_Acao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                // The Tag holds the action ID that every node receives in Carregar_Acoes, so it
                // identifies the record to delete.
                objAcao.ID = this.treeList_Acao.FocusedNode.Tag.ToString();
                objAcao.Excluir();
                // The cached action list is emptied before the reload. Carregar_Acoes then calls
                // myProjeto.Carregar and builds the tree from whatever Acoes holds after that
                // call.
                this.myProjeto.Acoes.Clear();
                this.Carregar_Acoes();
                this.Carregar_Grafico();
                this.treeList_Acao.CALTARIX_Trabalho_Descansar();
            };
            this.simpleButton_Imprimir_TreeList.Click += (s, e) =>
            {
                // The print preview is built from the tree list control itself, so it uses the
                // rows and expansion state the tree currently has.
                this.treeList_Acao.ShowRibbonPrintPreview();
            };
            this.simpleButton_Imprimir_Chart.Click += (s, e) =>
            {
                // The chart is printed as currently drawn. The designer sets its print size mode
                // to Zoom.
                this.chartControl_Grafico.ShowRibbonPrintPreview();
            };
            this.simpleButton_FullScreen.Click += (s, e) =>
            {
                // This instance of the chart control is handed to the full-screen form helper
                // together with the flag true.
                BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios objForm_Chart = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios();
                objForm_Chart.CALTARIX_Exibir_Tela_Chart(this.chartControl_Grafico, true);
            };
            // Switching between weekly, monthly and daily only redraws the chart. The grid
            // alignment is chosen inside Carregar_Grafico from SelectedIndex, so the tree is not
            // reloaded.
            this.radioGroup_Variacao.SelectedIndexChanged += (s, e) =>
            {
                this.Carregar_Grafico();
            };
        }

        /// <summary>
        /// Faz a inicialização (configuração) dos componentes sendo exibidos na tela.
        /// </summary>
        private void Inicializar_Componentes()
        {
            //
            // TreeList
            //
            this.treeList_Acao.OptionsBehavior.EnableFiltering = true;
            // An auto-filter row is shown above the tree, and the Extended mode is set for
            // filtering.
            this.treeList_Acao.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Acao.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            // Columns[0] is the ID column by designer order. Its filter matches by substring, so
            // typing 12 keeps IDs such as 112 and 120.
            this.treeList_Acao.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

            // Buttons that change data start disabled. Only the Projeto setter enables them, so no
            // add or remove can run before a project is assigned.
            this.simpleButton_Adicionar.Enabled = false;
            this.simpleButton_Adicionar_Filho.Enabled = false;
            this.simpleButton_Remover.Enabled = false;
            this.simpleButton_Limpar.Enabled = false;
        }

        #endregion

        #region [ TREELIST => Eventos ]

        /// <summary>
        /// Runs before an edited value is committed. It rejects input by setting e.Valid to false.
        /// For date columns it rewrites e.Value into the dd/MM/yyyy text that CellValueChanged and
        /// the chart later read with ParseExact.
        /// </summary>
        private void treeList_Acao_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            // The check chosen depends on the focused column's FieldName. Any column not matched
            // here, such as Observações, is accepted without checks.
            if (this.treeList_Acao.FocusedColumn.FieldName == "Ação")
            {
                //
                // Testa a descrição da ação para ver se está em branco.
                //
                if (String.IsNullOrWhiteSpace(e.Value.ToString()))
                {
                    // A blank or whitespace-only description is refused, so every saved action
                    // keeps some description text.
                    e.ErrorText = "Descrição inválida";
                    e.Valid = false;
                }
            }
            else
            if (this.treeList_Acao.FocusedColumn.FieldName == "Previsão Início" || this.treeList_Acao.FocusedColumn.FieldName == "Previsão Fim")
            {
                //
                // Testa e Converte para localidade pt-BR da data prevista.
                DateTime dtData;
                // Planned dates are required. Text that does not parse is refused, and so is an
                // empty value.
                if (!DateTime.TryParse(e.Value.ToString(), out dtData))
                {
                    e.ErrorText = "Data inválida";
                    e.Valid = false;
                }
                else
                {
                    // A date that parses but has a year before 1900 is refused as well.
                    if (dtData.Year < 1900)
                    {
                        e.ErrorText = "Data inválida";
                        // A valid date is replaced by its dd/MM/yyyy text, so the cell always
                        // holds the exact pattern that later ParseExact calls expect.
                        e.Valid = false;
                    }
                    else
                        e.Value = dtData.ToString("dd/MM/yyyy");
                }
            }
            else if (this.treeList_Acao.FocusedColumn.FieldName == "Real Início" || this.treeList_Acao.FocusedColumn.FieldName == "Real Fim")
            {
                //
                // Testa e Converte para localidade pt-BR da data real.
                DateTime dtData;
                // Real dates are optional. Unparseable text is an error only when it is not blank.
                if (!DateTime.TryParse(e.Value.ToString(), out dtData))
                {
                    if (!String.IsNullOrWhiteSpace(e.Value.ToString()))
                    {
                        e.ErrorText = "Data inválida";
                        e.Valid = false;
                    }
                    else
                    {
                        // A blank entry becomes String.Empty. CellValueChanged turns that into
                        // DateTime.MinValue, which clears the stored real date.
                        e.Value = String.Empty;
                    }
                }
                else
                {
                    // A real date with a year before 1900 is refused in the same way as a planned
                    // date.
                    if (dtData.Year < 1900)
                    {
                        e.ErrorText = "Data inválida";
                        e.Valid = false;
                    }
                    else
                        e.Value = dtData.ToString("dd/MM/yyyy");
                }
            }
        }

        /// <summary>
        /// Saves the one field that was edited on the action named by the node's Tag, then redraws
        /// the chart. It relies on ValidatingEditor having left dates as dd/MM/yyyy text or as an
        /// empty string.
        /// </summary>
        private void treeList_Acao_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList objGrid = (DevExpress.XtraTreeList.TreeList)sender;
            // These are the same six field names as the editable list in ShowingEditor. ID and
            // Valorização are not among them, so they are never saved from this handler.
            string[] sColunasSalvaveis = new string[] { "Ação", "Previsão Início", "Previsão Fim", "Real Início", "Real Fim", "Observações" };

            Boolean bSalvavel = false;
            foreach (string s in sColunasSalvaveis)
            {
                // Both sides go through ToUpper, so the field name is matched without regard to
                // case.
                if (s.ToUpper() == objGrid.FocusedColumn.FieldName.ToUpper())
                {
                    bSalvavel = true;
                }
            }

            if (bSalvavel)
            {
                // Only the ID and the one edited property are set on this new object before the
                // matching Atualizar_ call for that field.
                BriveVan.Objetos.clsProjeto_Acao objAcao = new BriveVan.Objetos.clsProjeto_Acao(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
                objAcao.ID = e.Node.Tag.ToString();
                if (e.Column.FieldName == "Ação")
                {
                    objAcao.Descricao = e.Value.ToString();
                    objAcao.Atualizar_Descricao();
                }
                else if (e.Column.FieldName == "Previsão Início")
                {
                    // The exact dd/MM/yyyy pattern matches the text written by ValidatingEditor
                    // and by Carregar_Acoes.
                    objAcao.Data_Prevista_Inicio = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    objAcao.Atualizar_Data_Prevista_Inicio();
                }
                else if (e.Column.FieldName == "Previsão Fim")
                {
                    objAcao.Data_Prevista_Fim = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);
                    objAcao.Atualizar_Data_Prevista_Fim();
                }
                else if (e.Column.FieldName == "Real Início")
                {
                    // An empty cell is stored as DateTime.MinValue. That is the same marker
                    // Carregar_Acoes turns back into an empty cell on the next load.
                    if (e.Value.ToString() == String.Empty)
                        objAcao.Data_Real_Inicio = DateTime.MinValue;
                    else
                        objAcao.Data_Real_Inicio = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);

                    objAcao.Atualizar_Data_Real_Inicio();
                }
                else if (e.Column.FieldName == "Real Fim")
                {
                    // Real Fim follows the same rule: an empty cell clears the end date through
                    // the MinValue marker.
                    if (e.Value.ToString() == String.Empty)
                        objAcao.Data_Real_Fim = DateTime.MinValue;
                    else
                        objAcao.Data_Real_Fim = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture);

                    objAcao.Atualizar_Data_Real_Fim();
                }
                else if (e.Column.FieldName == "Observações")
                {
                    objAcao.Observacoes = e.Value.ToString();
                    objAcao.Atualizar_Observacoes();
                }

                // Only the chart is redrawn. The tree already shows the edited value, so it is not
                // reloaded.
                this.Carregar_Grafico();
            }
        }

        /// <summary>
        /// Cancels in-place editing for any column missing from the list, which keeps the ID and
        /// Valorização cells read-only in the grid.
        /// </summary>
        private void treeList_Acao_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //
            // Cria array de colunas que podem ser editáveis.
            //
            DevExpress.XtraTreeList.TreeList objGrid = (DevExpress.XtraTreeList.TreeList)sender;
            string[] sColunasEditaveis = new string[] { "Ação", "Previsão Início", "Previsão Fim", "Real Início", "Real Fim", "Observações" };

            Boolean bEditavel = false;
            foreach (string s in sColunasEditaveis)
            {
                if (s.ToUpper() == objGrid.FocusedColumn.FieldName.ToUpper())
                {
                    bEditavel = true;
                }
            }

            // Setting e.Cancel stops the editor from opening, so no validation or save follows for
            // that cell.
            if (!bEditavel) e.Cancel = true;
        }

        #endregion

        #region [ MÉTODOS ]

        /// <summary>
        /// Inicia o carregamento dos dados na tela e dependências locais.
        /// </summary>
        public void Carregar()
        {
            //
            // Carregar na tela a árvore das ações associadas ao projeto posicionado atualmente.
            //
            this.Carregar_Acoes();

            //
            // Carrega também o gráfico.
            //
            this.Carregar_Grafico();
        }

        /// <summary>
        /// Efetua o carregamento das ações do projeto selecionado.
        /// </summary>
        private void Carregar_Acoes()
        {
            // The focused action's ID is remembered before the nodes are cleared, so the same row
            // can be focused again after the rebuild.
            String sKey = String.Empty;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode = this.treeList_Acao.FocusedNode;
            if (objNode != null) sKey = objNode.Tag.ToString();

            // The tree is hidden and the appends are wrapped in BeginUnboundLoad and
            // EndUnboundLoad so that the nodes are added as one batch.
            this.treeList_Acao.Nodes.Clear();
            this.treeList_Acao.Visible = false;


            this.treeList_Acao.BeginUnboundLoad();
            // A new connection built from the current logon string is assigned to the project
            // before each reload, and Carregar uses it to fetch the project.
            this.myProjeto.Conexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            this.myProjeto.Carregar();
            // Only top-level actions are iterated here. Deeper levels come from each action's own
            // Acoes list through Carregar_Acoes_Recursivo.
            foreach (BriveVan.Objetos.clsProjeto_Acao objAcao in this.myProjeto.Acoes)
            {
                // The array order must match the designer's columns: ID, Ação, four dates,
                // Valorização, Observações. A date equal to DateTime.MinValue is shown as an empty
                // cell.
                DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Acao = this.treeList_Acao.AppendNode(new object[]{
                    objAcao.ID,
                    objAcao.Descricao,
                    objAcao.Data_Prevista_Inicio == DateTime.MinValue ? String.Empty : objAcao.Data_Prevista_Inicio.ToString("dd/MM/yyyy"),
                    objAcao.Data_Prevista_Fim == DateTime.MinValue ? String.Empty : objAcao.Data_Prevista_Fim.ToString("dd/MM/yyyy"),
                    objAcao.Data_Real_Inicio == DateTime.MinValue ? String.Empty : objAcao.Data_Real_Inicio.ToString("dd/MM/yyyy"),
                    objAcao.Data_Real_Fim == DateTime.MinValue ? String.Empty : objAcao.Data_Real_Fim.ToString("dd/MM/yyyy"),
                    objAcao.Valor,
                    objAcao.Observacoes
                }, null);
                // The Tag holds the ID used as the key by the buttons, by CellValueChanged and by
                // FindNodeByTag.
                objNode_Acao.Tag = objAcao.ID;

                if (objAcao.Acoes.Count > 0)
                {
                    this.Carregar_Acoes_Recursivo(objNode_Acao, objAcao);
                }
            }


            this.treeList_Acao.EndUnboundLoad();
            this.treeList_Acao.Visible = true;


            // If the action that had focus was deleted, FindNodeByTag returns null and the focus
            // set by the rebuild is kept.
            if (!String.IsNullOrWhiteSpace(sKey))
            {
                //
                // Faz um tratamento para restaurar a seleção do registro ao exibir da grid.
                //
                DevExpress.XtraTreeList.Nodes.TreeListNode objRestore = FindNodeByTag(this.treeList_Acao.Nodes, sKey);
                if (objRestore != null) this.treeList_Acao.FocusedNode = objRestore;
            }
        }

        /// <summary>
        /// Efetua o carregamento das ações do projeto selecionado.
        /// </summary>
        private void Carregar_Acoes_Recursivo(DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, BriveVan.Objetos.clsProjeto_Acao objAcao)
        {
            // Uses the same row layout as Carregar_Acoes, but each node is appended under
            // objNode_Pai. The recursion goes as deep as the action tree.
            foreach (BriveVan.Objetos.clsProjeto_Acao objAcao_Filha in objAcao.Acoes)
            {
                DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Acao = this.treeList_Acao.AppendNode(new object[]{
                    objAcao_Filha.ID,
                    objAcao_Filha.Descricao,
                    objAcao_Filha.Data_Prevista_Inicio == DateTime.MinValue ? String.Empty : objAcao_Filha.Data_Prevista_Inicio.ToString("dd/MM/yyyy"),
                    objAcao_Filha.Data_Prevista_Fim == DateTime.MinValue ? String.Empty : objAcao_Filha.Data_Prevista_Fim.ToString("dd/MM/yyyy"),
                    objAcao_Filha.Data_Real_Inicio == DateTime.MinValue ? String.Empty : objAcao_Filha.Data_Real_Inicio.ToString("dd/MM/yyyy"),
                    objAcao_Filha.Data_Real_Fim == DateTime.MinValue ? String.Empty : objAcao_Filha.Data_Real_Fim.ToString("dd/MM/yyyy"),
                    objAcao_Filha.Valor,
                    objAcao_Filha.Observacoes
                }, objNode_Pai);
                objNode_Acao.Tag = objAcao_Filha.ID;

                if (objAcao_Filha.Acoes.Count > 0)
                {
                    this.Carregar_Acoes_Recursivo(objNode_Acao, objAcao_Filha);
                }
            }
        }

        /// <summary>
        /// Efetua o carregamento do gráfico do projeto selecionado.
        /// </summary>
        private void Carregar_Grafico()
        {
            //
            // GANTT #01 => Série Planejado.
            //
            this.chartControl_Grafico.Series.Clear();
            // Series and titles are cleared and rebuilt on every call, so labels changed by
            // Ajustar_Rotulos appear on the next redraw.
            DevExpress.XtraCharts.Series objSerie_Planejado = new DevExpress.XtraCharts.Series(this.myRotulo_Chart_Serie_Planejado, DevExpress.XtraCharts.ViewType.Gantt);
            objSerie_Planejado.ValueScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            ((DevExpress.XtraCharts.BarSeriesView)((DevExpress.XtraCharts.GanttSeriesView)objSerie_Planejado.View)).BarWidth = 0.3D;
            // The planned series is added to the chart before its fill style is set. Both series
            // use a bar width of 0.3.
            this.chartControl_Grafico.Series.Add(objSerie_Planejado);
            ((DevExpress.XtraCharts.BarSeriesView)objSerie_Planejado.View).FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            //
            // GANTT #02 => Série Realizado.
            //
            DevExpress.XtraCharts.Series objSerie_Realizado = new DevExpress.XtraCharts.Series(this.myRotulo_Chart_Serie_Realizado, DevExpress.XtraCharts.ViewType.Gantt);
            objSerie_Realizado.ValueScaleType = DevExpress.XtraCharts.ScaleType.DateTime;
            ((DevExpress.XtraCharts.BarSeriesView)((DevExpress.XtraCharts.GanttSeriesView)objSerie_Realizado.View)).BarWidth = 0.3D;
            // The actual series is drawn in red to set it apart from the planned bars of the same
            // action.
            this.chartControl_Grafico.Series.Add(objSerie_Realizado);
            ((DevExpress.XtraCharts.BarSeriesView)((DevExpress.XtraCharts.GanttSeriesView)objSerie_Realizado.View)).Color = System.Drawing.Color.Red;
            ((DevExpress.XtraCharts.BarSeriesView)objSerie_Realizado.View).FillStyle.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            //
            // GANTT #03 => Identificador do Projeto.
            //
            this.chartControl_Grafico.Titles.Clear();
            DevExpress.XtraCharts.ChartTitle objTitulo = new DevExpress.XtraCharts.ChartTitle();
            // The main title shows the project's name, or is empty when no project has been
            // assigned yet. This lets Ajustar_Rotulos redraw before Projeto is set.
            if (this.myProjeto != null)
                objTitulo.Text = this.myProjeto.Nome;
            else
                objTitulo.Text = String.Empty;
            objTitulo.Font = new Font(objTitulo.Font.FontFamily, 12, FontStyle.Bold);
            this.chartControl_Grafico.Titles.Add(objTitulo);
            //
            // GANTT #04 => Identificador do cliente.
            DevExpress.XtraCharts.ChartTitle objSubTitulo = new DevExpress.XtraCharts.ChartTitle();
            // The subtitle shows the client's Fantasia. It is empty when either the project or its
            // client is missing.
            if (this.myProjeto != null && this.myProjeto.Cliente != null)
                objSubTitulo.Text = myProjeto.Cliente.Fantasia;
            else
                objSubTitulo.Text = String.Empty;
            objSubTitulo.Font = new Font(objSubTitulo.Font.FontFamily, 10);
            this.chartControl_Grafico.Titles.Add(objSubTitulo);
            //
            // GANTT #05 => Identificador de outros.
            //
            DevExpress.XtraCharts.ChartTitle objTitulo2 = new DevExpress.XtraCharts.ChartTitle();
            objTitulo2.Text = "";
            objTitulo2.Font = new Font(objTitulo2.Font.FontFamily, 8);
            this.chartControl_Grafico.Titles.Add(objTitulo2);
            //
            // GANTT #04 => Forma de informar a data atual.
            //
            DevExpress.XtraCharts.ConstantLine objLinhaVertical = new DevExpress.XtraCharts.ConstantLine(myRotulo_Chart_Progresso);
            // In a Gantt diagram the date axis is AxisY, so this line marks the current moment. It
            // moves only when the chart is rebuilt.
            objLinhaVertical.AxisValue = DateTime.Now;
            objLinhaVertical.Title.Alignment = DevExpress.XtraCharts.ConstantLineTitleAlignment.Far;
            objLinhaVertical.Title.Font = new Font(objLinhaVertical.Title.Font.FontFamily, objLinhaVertical.Title.Font.Size, FontStyle.Bold);
            ((DevExpress.XtraCharts.XYDiagram)this.chartControl_Grafico.Diagram).AxisY.ConstantLines.Clear();
            ((DevExpress.XtraCharts.XYDiagram)this.chartControl_Grafico.Diagram).AxisY.ConstantLines.Add(objLinhaVertical);
            ((DevExpress.XtraCharts.XYDiagram)this.chartControl_Grafico.Diagram).AxisX.WholeRange.SideMarginsValue = 1;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisX.Title.Text = myRotulo_Chart_Texto_Lateral;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisX.Title.Visibility = DevExpress.Utils.DefaultBoolean.True;
            Font objFonte = ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisX.Label.Font;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisX.Label.Font = new Font("Calibri", 10, FontStyle.Bold);
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).EnableAxisXScrolling = true;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).EnableAxisXZooming = true;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).EnableAxisYScrolling = true;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).EnableAxisYZooming = true;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisX.Label.ResolveOverlappingOptions.AllowHide = false;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.Interlaced = true;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.DateTimeScaleOptions.GridSpacing = 1;
            // The designer orders the options as 0 weekly, 1 monthly, 2 daily. Any other index,
            // such as -1 when nothing is selected, falls back to weekly.
            if (this.radioGroup_Variacao.SelectedIndex == 0) // Semanal
                ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Week;
            else if (this.radioGroup_Variacao.SelectedIndex == 1) // Mensal
                ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Month;
            else if (this.radioGroup_Variacao.SelectedIndex == 2) // Diária
                ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Day;
            else
                ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.DateTimeScaleOptions.GridAlignment = DevExpress.XtraCharts.DateTimeGridAlignment.Week;

            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.Label.Angle = -30;
            ((DevExpress.XtraCharts.GanttDiagram)this.chartControl_Grafico.Diagram).AxisY.Label.TextPattern = "{A:dd/MM}";
            //
            // GANTT #05 => Expandir toda a árvore da grade.
            //
            this.treeList_Acao.ExpandAll();
            //
            // GANTT #06 => Especificações.
            //
            ((DevExpress.XtraCharts.GanttSeriesView)objSerie_Planejado.View).LinkOptions.ArrowHeight = 7;
            ((DevExpress.XtraCharts.GanttSeriesView)objSerie_Planejado.View).LinkOptions.ArrowWidth = 11;
            // The walk starts at the root nodes with no parent point, after ExpandAll has opened
            // the whole tree.
            this.Carregar_Grafico_Recursivo(this.treeList_Acao.Nodes, objSerie_Planejado, objSerie_Realizado, null);
        }

        /// <summary>
        /// For each node it adds a planned bar when both planned cells are filled. It adds an
        /// actual bar when the real start is filled, ending at the real end if present and
        /// otherwise at DateTime.Now. Child nodes are then walked with this node's planned point as
        /// their parent.
        /// </summary>
        private void Carregar_Grafico_Recursivo(DevExpress.XtraTreeList.Nodes.TreeListNodes objNodes, DevExpress.XtraCharts.Series objSerie_Planejado, DevExpress.XtraCharts.Series objSerie_Realizado, DevExpress.XtraCharts.SeriesPoint objPoint_Planejado_Pai)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode n in objNodes)
            {
                DevExpress.XtraCharts.SeriesPoint objPoint_Planejado = null;
                DevExpress.XtraCharts.SeriesPoint objPoint_Realizado = null;


                // Both planned dates are needed. A row missing one of them gets no planned bar,
                // and its children then receive null as the parent point and get no link.
                if (n["Previsão Início"].ToString() != String.Empty && n["Previsão Fim"].ToString() != String.Empty)
                {
                    objPoint_Planejado = new DevExpress.XtraCharts.SeriesPoint(n["Ação"].ToString(),
                                             new DateTime[] {
                                                 DateTime.ParseExact(n["Previsão Início"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture),
                                                 DateTime.ParseExact(n["Previsão Fim"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture)});
                    objSerie_Planejado.Points.Add(objPoint_Planejado);
                    // Relating a child's planned point to its parent's point makes the Gantt view
                    // draw a link, using the arrow size set in Carregar_Grafico.
                    if (objPoint_Planejado_Pai!=null) objPoint_Planejado.Relations.Add(objPoint_Planejado_Pai);
                }

                // A finished action gets a red bar from its real start to its real end.
                if (n["Real Início"].ToString() != String.Empty && n["Real Fim"].ToString() != String.Empty)
                {
                    objPoint_Realizado = new DevExpress.XtraCharts.SeriesPoint(n["Ação"].ToString(),
                                             new DateTime[] {
                                                 DateTime.ParseExact(n["Real Início"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture),
                                                 DateTime.ParseExact(n["Real Fim"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture)});
                    objSerie_Realizado.Points.Add(objPoint_Realizado);
                }

                // An action that has started but not finished gets a bar from its real start to
                // now. For example, one started ten days ago shows a ten-day bar that grows on
                // later redraws.
                if (n["Real Início"].ToString() != String.Empty && n["Real Fim"].ToString() == String.Empty)
                {
                    objPoint_Realizado = new DevExpress.XtraCharts.SeriesPoint(n["Ação"].ToString(),
                                             new DateTime[] {
                                                 DateTime.ParseExact(n["Real Início"].ToString(), "dd/MM/yyyy", System.Globalization.CultureInfo.CurrentCulture),
                                                 DateTime.Now});
                    objSerie_Realizado.Points.Add(objPoint_Realizado);
                }

                // This node's planned point, or null if it has none, becomes the parent point for
                // its children.
                if (n.HasChildren) Carregar_Grafico_Recursivo(n.Nodes, objSerie_Planejado, objSerie_Realizado, objPoint_Planejado);
            }
        }

        /// <summary>
        /// Adiciona uma nova ação ao projeto selecionado.
        /// </summary>
        private void Adicionar_Acao(BriveVan.Objetos.clsProjeto_Acao objAcao)
        {
            // The new action gets the placeholder description (NOVO) and both planned dates set to
            // now. After the reload both dates read back as the same dd/MM/yyyy day.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            BriveVan.Objetos.clsProjeto_Acao objAcao_Add = new BriveVan.Objetos.clsProjeto_Acao(Util.Sessao.Sessao_Atual, objConexao);
            // Only the current project's ID is copied into a minimal project object that links the
            // new action to its project.
            BriveVan.Objetos.clsProjeto objProjeto = new BriveVan.Objetos.clsProjeto((BriveVan.Objetos.clsSessao)null);
            objProjeto.ID = this.myProjeto.ID;
            objAcao_Add.Projeto = objProjeto;
            objAcao_Add.Descricao = "(NOVO)";
            objAcao_Add.Data_Prevista_Inicio = DateTime.Now;
            objAcao_Add.Data_Prevista_Fim = DateTime.Now;

            // With a parent object the overload that takes it is used, which the add-child button
            // relies on. Without one the action is saved at top level.
            if (objAcao != null)
                objAcao_Add.Salvar(objAcao);
            else
                objAcao_Add.Salvar();

            // The connection opened for this save is closed here. Emptying Acoes means the
            // callers' Carregar_Acoes starts from an empty list before myProjeto.Carregar.
            objConexao.Fechar();
            this.myProjeto.Acoes.Clear();
        }

        /// <summary>
        /// Ajusta os rótulos dos controles para a localidade do logon da sessão.
        /// </summary>
        public void Ajustar_Rotulos(String sCultura)
        {
            // Only the exact codes pt-BR, en, es and de switch the labels. Any other value, such
            // as fr or en-US, keeps the current labels, and the chart is still redrawn.
            if (sCultura == "pt-BR")
            {
                this.myRotulo_Chart_Serie_Planejado = "Planejado";
                this.myRotulo_Chart_Serie_Realizado = "Realizado";
                this.myRotulo_Chart_Progresso = "Progresso Atual";
                this.myRotulo_Chart_Texto_Lateral = "Etapas do Processo";
            }
            else if (sCultura == "en")
            {
                this.myRotulo_Chart_Serie_Planejado = "Planned";
                this.myRotulo_Chart_Serie_Realizado = "Accomplished";
                this.myRotulo_Chart_Progresso = "Current Progress";
                this.myRotulo_Chart_Texto_Lateral = "Process Steps";
            }
            else if (sCultura == "es")
            {
                this.myRotulo_Chart_Serie_Planejado = "Planificado";
                this.myRotulo_Chart_Serie_Realizado = "Cumplido";
                this.myRotulo_Chart_Progresso = "Progreso Actual";
                this.myRotulo_Chart_Texto_Lateral = "Pasos del Proceso";
            }
            else if (sCultura == "de")
            {
                this.myRotulo_Chart_Serie_Planejado = "Geplant";
                this.myRotulo_Chart_Serie_Realizado = "Vollendet";
                this.myRotulo_Chart_Progresso = "Aktueller Fortschritt";
                this.myRotulo_Chart_Texto_Lateral = "Prozessschritte";
            }

            //
            // Recarrega o gráfico porque tem alguns rótulos que não podem ser alterados dinamicamente.
            //
            this.Carregar_Grafico();
        }

        /// <summary>
        /// Retorna um nó através do valor da TAG do próprio nó na árvore.
        /// Caso não encontre, irá retornar null.
        /// </summary>
        /// <param name="nodes">Coleção de nós sendo listados.</param>
        /// <param name="tagValue">Valor da TAG sendo procurada na árvore.</param>
        /// <returns></returns>
        public DevExpress.XtraTreeList.Nodes.TreeListNode FindNodeByTag(DevExpress.XtraTreeList.Nodes.TreeListNodes nodes, string tagValue)
        {
            // Depth-first search in which a node is tested before its descendants and the first
            // match wins. With duplicate tags, the first one met in tree order is returned.
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in nodes)
            {
                // Nodes with a null Tag are skipped, but their children are still searched.
                if (node.Tag != null && node.Tag.Equals(tagValue))
                {
                    return node;
                }
                DevExpress.XtraTreeList.Nodes.TreeListNode childNode = FindNodeByTag(node.Nodes, tagValue);
                if (childNode != null)
                {
                    return childNode;
                }
            }
            // Returns null when no node in this collection or below it carries the tag, including
            // when the collection is empty.
            return null;
        }

        #endregion
    }
}
