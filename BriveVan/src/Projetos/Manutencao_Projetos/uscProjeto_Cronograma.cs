/*
 * Shows a project's actions both as an editable tree and as a Gantt chart of planned against real
 * dates, and writes every change straight to the database. The hosting screen assigns Projeto and
 * then calls Carregar. Carregar_Acoes rebuilds the tree from the database, storing dates as
 * dd/MM/yyyy text and each action's ID in the node Tag. Carregar_Grafico then reads those tree
 * cells back to draw the bars, so every reload of the tree must be followed by a chart rebuild.
 * Cell edits pass through ShowingEditor, ValidatingEditor and CellValueChanged, which saves one
 * field at a time. The add and remove buttons save or delete, clear myProjeto.Acoes, and reload
 * both views.
 */
namespace BriveVan.Projetos.Manutencao_Projetos
{
    using CALTARIX;
    using CALTARIX.Extensions;
    using BriveVan.Componentes.CALTARIXFormularios;
    using BriveVan.Componentes.Extensoes;
    using BriveVan.Objetos;
    using static BriveVan.Util;
    using DevExpress.Utils;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraLayout;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Xml.Linq;
    using CALTARIX.Resources.Idiomas;


    /// <summary>
    /// The tree is the single source the chart reads from. Any code that changes tree cells or
    /// nodes has to call Carregar_Grafico afterwards, or the bars will show stale dates.
    /// </summary>
    public class uscProjeto_Cronograma : UserControl
    {
        /// <summary>
        /// Assigned only through the write-only Projeto property. Carregar_Acoes and Adicionar_Acao
        /// read it without a null check, while Carregar_Grafico tolerates null and then shows empty
        /// titles.
        /// </summary>
        private clsProjeto myProjeto;

        #region Componentes
        /// <summary>
        /// The designer code does not assign this container, and Dispose disposes it only when it
        /// is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl_Principal;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Unbound tree whose rows hold eight cells, in column order: ID, Ação, Previsão Início,
        /// Previsão Fim, Real Início, Real Fim, Valorização and Observações. All four date cells
        /// hold text, not DateTime values.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList treeList_Acao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn1;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn2;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn3;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn4;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn5;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn6;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn7;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_TreeList;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Down;
        private DevExpress.XtraEditors.SimpleButton simpleButton_UP;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Remover;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar_Filho;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Adicionar;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        /// <summary>
        /// Holds three items: weekly, monthly and daily. Its SelectedIndex is read on every chart
        /// rebuild.
        /// </summary>
        private DevExpress.XtraEditors.RadioGroup radioGroup_Variacao;
        private DevExpress.XtraEditors.SimpleButton simpleButton_FullScreen;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Imprimir_Chart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        /// <summary>
        /// Rebuilt from scratch on every call to Carregar_Grafico. Its print preview and the
        /// full-screen view both use this same instance.
        /// </summary>
        private DevExpress.XtraCharts.ChartControl chartControl_Grafico;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        #endregion

        //Constructor
        public uscProjeto_Cronograma()
        {
            //Inicializando o formulário
            InitializeComponent();
            // Disables the edit buttons; only the Projeto setter enables them again.
            Inicializar_Componentes();
            //Inicia o monitoramento dos eventos dos componentes

            #region Eventos do Tree List Acao
            this.treeList_Acao.ShowingEditor += new CancelEventHandler(treeList_Acao_ShowingEditor);
            // Editing runs through three events. ShowingEditor decides whether an editor opens at
            // all. ValidatingEditor rejects or normalises the typed text. CellValueChanged fires
            // only for an accepted value and saves it.
            this.treeList_Acao.CellValueChanged += new CellValueChangedEventHandler(treeList_Acao_CellValueChanged);
            this.treeList_Acao.ValidatingEditor += treeList_Acao_ValidatingEditor;
            #endregion

            // A new top-level action is saved first, then the tree and chart are reloaded. The
            // tree must load before the chart, because the chart reads the new row's cells.
            this.simpleButton_Adicionar.Click += delegate
            {
                this.Adicionar_Acao(null);
                this.Carregar_Acoes();
                this.Carregar_Grafico();
            };

            this.simpleButton_Adicionar_Filho.Click += delegate
            {
                // A child needs a focused parent action.
                if (this.treeList_Acao.FocusedNode == null)
                {
                    Mensagem.Exibir_Aviso("Clique primeiro sobre a ação pai e em seguida clique nesta opção para criar a ação subordinada.");
                    return;
                }
                // The parent is loaded by the ID in the focused node's Tag and then passed to
                // Adicionar_Acao.
                clsProjeto_Acao myProjeto_Acao = new clsProjeto_Acao(Sessao.Sessao_Atual, Logon.String_Conexao);
                myProjeto_Acao.ID = this.treeList_Acao.FocusedNode.Tag.ToString();
                myProjeto_Acao.Carregar();
                // Passing the loaded action makes Adicionar_Acao save the new action as its child
                // rather than at the top level.
                this.Adicionar_Acao(myProjeto_Acao);
                this.Carregar_Acoes();
                this.Carregar_Grafico();
            };

            // Deletes the focused action after confirmation. It refuses when the node has
            // children, so a parent can only go once all its children are removed one by one.
            this.simpleButton_Remover.Click += delegate
                {
                    if (this.treeList_Acao.FocusedNode == null)
                    { return; }
                    else
                    {
                        // Answering No returns before anything is sent to the database.
                        if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024 /*Deseja realmente excluir o(s) registro(s) selecionados? Esta ação é irreversível e seus dados serão excluídos.*/) == DialogResult.No)
                        { return; }
                        // Only actions without children can be removed. This check runs after the
                        // user has confirmed.
                        if (this.treeList_Acao.FocusedNode.HasChildren == true)
                        {
                            Mensagem.Exibir_Aviso("Esta ação possui ações filhas dependentes que precisam ser excluídas primeiro.");
                            return;
                        }
                    }

                    // Paired with CALTARIX_Trabalho_Descansar at the end of the try block, around
                    // the delete and the reload.
                    this.treeList_Acao.CALTARIX_Trabalho_Iniciar();
                    // Declared outside the try so that the finally block can reach it and close
                    // it.
                    ConexaoSqlClient objConexao = null;

                    try
                    {
                        //Ajusta propriedades para trabalho
                        objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                        //Resgatando os dados do componente selecionado 
                        clsProjeto_Acao objProjeto_Acao = new clsProjeto_Acao(Sessao.Sessao_Atual, objConexao);

                        //Adicionando os dados na nova entidade
                        objProjeto_Acao.ID = this.treeList_Acao.FocusedNode.Tag.ToString();

                        //Exclusão das entidades
                        objProjeto_Acao.Excluir();

                        //Processando as informações
                        this.myProjeto.Acoes.Clear();
                        // Acoes was just cleared, so the list and chart are rebuilt from the
                        // database without the removed action.
                        this.Carregar_Acoes();
                        this.Carregar_Grafico();

                        // Reached only after the delete and both reloads have finished.
                        this.treeList_Acao.CALTARIX_Trabalho_Descansar();
                    }
                    finally
                    {
                        //Fechando a conexão
                        if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                            objConexao.Fechar_e_Rollback();
                    }
                };

            this.simpleButton_Imprimir_TreeList.Click += delegate
                {
                    // Previews the tree as it is currently shown, including any filter the user
                    // has applied.
                    this.treeList_Acao.ShowRibbonPrintPreview();
                };

            this.simpleButton_Imprimir_Chart.Click += delegate
            {
                // The designer sets the chart's print SizeMode to Zoom, so the preview scales the
                // chart to fit the page.
                this.chartControl_Grafico.ShowRibbonPrintPreview();
            };

            this.simpleButton_FullScreen.Click += delegate
                {
                    // A new helper instance is created on every click.
                    CALTARIXFormularios objCALTARIXFormularios = new CALTARIXFormularios();
                    // The full-screen view receives this same chart control.
                    objCALTARIXFormularios.CALTARIX_Exibir_Tela_Chart(this.chartControl_Grafico, true);
                };

            this.radioGroup_Variacao.SelectedIndexChanged += delegate
            {
                // Indexes 0, 1 and 2 follow the designer's item order and set week, month and day
                // grid alignment. Any other index, including no selection, falls back to week.
                this.Carregar_Grafico();
            };
        }




        //Propertys
        #region Propertys Projeto
        public clsProjeto Projeto
        {
            // Setting the project enables the edit buttons, which stay disabled from construction
            // until then. Nothing is loaded here, so call Carregar afterwards.
            set
            {
                // No null check is made here: assigning null stores null and still enables the
                // four buttons.
                this.myProjeto = value;
                this.simpleButton_Adicionar.Enabled = true;
                this.simpleButton_Adicionar_Filho.Enabled = true;
                this.simpleButton_Remover.Enabled = true;
                this.simpleButton_Limpar.Enabled = true;
            }
        }
        public String Nome_Projeto { get; set; }
        public String Nome_Cliente { get; set; }

        #endregion

        #region Propertys Chart
        /// <summary>
        /// The defaults are the pt-BR labels. They are read only when the series and titles are
        /// created, so Ajustar_Rotulos rebuilds the chart after replacing them.
        /// </summary>
        String myRotulo_Chart_Serie_Planejado = "Planejado";
        /// <summary>
        /// Name of the second Gantt series, whose bars the chart draws in red.
        /// </summary>
        String myRotulo_Chart_Serie_Realizado = "Realizado";
        /// <summary>
        /// Used as the title of the vertical "today" line drawn on the date axis.
        /// </summary>
        String myRotulo_Chart_Progresso = "Progresso Atual";
        /// <summary>
        /// Shown as the title of the argument axis, which lists the action descriptions.
        /// </summary>
        String myRotulo_Chart_Texto_Lateral = "Etapas do Processo";
        #endregion

        //Eventos
        #region Inicializar Componentes - Metodo que prepara os componentes para uso
        private void Inicializar_Componentes()
        {
            #region Iniciando da TreeList Acao

            //Configurando propriedades do Grid
            this.treeList_Acao.OptionsBehavior.EnableFiltering = true;
            // The auto-filter row lets the user filter any column. Only the ID column is given a
            // Contains condition below, so the other columns keep the TreeList's default
            // condition.
            this.treeList_Acao.OptionsView.ShowAutoFilterRow = true;
            this.treeList_Acao.OptionsFilter.FilterMode = FilterMode.Extended;
            // Columns[0] is the ID column. Its auto-filter matches by "contains".
            this.treeList_Acao.Columns[0].OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

            //Desabilita os botões
            this.simpleButton_Adicionar.Enabled = false;
            this.simpleButton_Adicionar_Filho.Enabled = false;
            this.simpleButton_Remover.Enabled = false;
            this.simpleButton_Limpar.Enabled = false;
            #endregion
        }
        #endregion

        #region ACOES


        /// <summary>
        /// Runs before the typed value is posted to the cell. FieldName is compared exactly here,
        /// unlike the case-insensitive campos checks, and columns other than the five handled below
        /// pass through unchanged.
        /// </summary>
        private void treeList_Acao_ValidatingEditor(object sender, DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs e)
        {
            if (this.treeList_Acao.FocusedColumn.FieldName == "Ação")
            {
                // Rejects an empty or whitespace-only description. Setting Valid to false keeps
                // the value from being posted, so CellValueChanged does not fire for it.
                if (String.IsNullOrWhiteSpace(e.Value.ToString()))
                {
                    e.ErrorText = "Descrição inválida";
                    e.Valid = false;
                    return;
                }

            }
            else if (this.treeList_Acao.FocusedColumn.FieldName == "Previsão Início" || this.treeList_Acao.FocusedColumn.FieldName == "Previsão Fim")
            {

                // TryParse below uses the current culture. Under pt-BR, "05/03/2024" parses as 5
                // March 2024 and is written back as "05/03/2024".
                DateTime dtEntrada;

                //Verifica se a data é válida
                if (!DateTime.TryParse(e.Value.ToString(), out dtEntrada))
                {
                    e.ErrorText = "Data inválida";
                    e.Valid = false;
                    return;
                }

                // Years before 1900 are rejected even when the text parses.
                if (dtEntrada.Year < 1900)
                {
                    e.ErrorText = "Data inválida";
                    e.Valid = false;
                    return;
                }

                // Writes the date back as dd/MM/yyyy text, the same form Carregar_Acoes writes, so
                // the save in CellValueChanged and the chart both read one format.
                e.Value = dtEntrada.ToString("dd/MM/yyyy");

            }
            else if (this.treeList_Acao.FocusedColumn.FieldName == "Real Início" || this.treeList_Acao.FocusedColumn.FieldName == "Real Fim")
            {
                // Same checks as the planned dates, with one extra rule: a blank value is accepted
                // and clears the cell.
                DateTime dtEntrada;

                //Verifica se a data é válida
                if (!DateTime.TryParse(e.Value.ToString(), out dtEntrada))
                {
                    // Real dates may be cleared. Blank input becomes String.Empty, which
                    // CellValueChanged saves as DateTime.MinValue and Carregar_Acoes shows again
                    // as an empty cell. Planned dates have no such branch, so they cannot be
                    // blanked.
                    if (!String.IsNullOrWhiteSpace(e.Value.ToString()))
                    {
                        e.ErrorText = "Data inválida";
                        e.Valid = false;
                        return;
                    }
                    else
                    {
                        e.Value = String.Empty;
                        return;
                    }
                }

                // A real date that parses but falls before 1900 is rejected with the same message
                // as text that does not parse.
                if (dtEntrada.Year < 1900)
                {
                    e.ErrorText = "Data inválida";
                    e.Valid = false;
                    return;
                }

                // Normalised to the same dd/MM/yyyy text as the planned dates, so ParseExact in
                // CellValueChanged and the chart can read it back.
                e.Value = dtEntrada.ToString("dd/MM/yyyy");

            }
        }

        /// <summary>
        /// Every accepted edit is saved at once, one field per call, to the action whose ID is in
        /// the node's Tag. ID and Valorização are not in campos, so they are never saved, and
        /// ShowingEditor keeps their editors closed. Keep both campos lists and the branches below
        /// in step with the column FieldNames.
        /// </summary>
        private void treeList_Acao_CellValueChanged(object sender, DevExpress.XtraTreeList.CellValueChangedEventArgs e)
        {
            // The sender is treeList_Acao, the only tree that subscribes to this handler.
            TreeList objGrid = (TreeList)sender;
            String[] campos = { "Ação", "Previsão Início", "Previsão Fim", "Real Início", "Real Fim", "Observações" };

            bool achou = false;
            // The comparison ignores case, so "AÇÃO" would also match "Ação". The loop keeps
            // running after a match, which only sets achou again.
            foreach (String field in campos)
            {
                if (field.ToUpper() == objGrid.FocusedColumn.FieldName.ToUpper())
                {
                    achou = true;
                }
            }

            // Columns outside campos cause no save and no chart rebuild.
            if (achou == true)
            {
                ConexaoSqlClient objConexao = null;

                try
                {
                    //Ajusta propriedades para trabalho
                    objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                    //Resgatando os dados do componente selecionado 
                    clsProjeto_Acao myAcao = new clsProjeto_Acao(Sessao.Sessao_Atual, objConexao);

                    //Adicionando os dados na nova entidade
                    myAcao.ID = (e.Node.Tag).ToString();

                    //Verifica a variavel modificada para atualizar a melhor
                    if (e.Column.FieldName == "Ação")
                    {
                        // Each Atualizar_ call receives an object that has only its ID and the
                        // single field being saved set here.
                        myAcao.Descricao = e.Value.ToString();
                        myAcao.Atualizar_Descricao();
                    }
                    else if (e.Column.FieldName == "Previsão Início")
                    {
                        // The validator has already set the cell to dd/MM/yyyy text; it is read
                        // back here in that same format.
                        myAcao.Data_Prevista_Inicio = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        // The "/" in the format stands for the current culture's date separator.
                        // The validator wrote the text with the same format under the same
                        // culture, so the separators match.
                        myAcao.Atualizar_Data_Prevista_Inicio();
                    }
                    else if (e.Column.FieldName == "Previsão Fim")
                    {
                        // Same read-back rule as Previsão Início. Planned cells cannot be empty
                        // here, because the validator rejects blank planned dates.
                        myAcao.Data_Prevista_Fim = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        myAcao.Atualizar_Data_Prevista_Fim();
                    }
                    else if (e.Column.FieldName == "Real Início")
                    {
                        // An empty cell means "not done yet". DateTime.MinValue is the stored
                        // marker that Carregar_Acoes turns back into an empty cell.
                        if (e.Value.ToString() == String.Empty)
                            myAcao.Data_Real_Inicio = DateTime.MinValue;
                        else
                            myAcao.Data_Real_Inicio = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        // Saves either the parsed date or MinValue, so clearing the cell also
                        // clears the stored date.
                        myAcao.Atualizar_Data_Real_Inicio();
                    }
                    else if (e.Column.FieldName == "Real Fim")
                    {
                        // Mirrors Real Início: an empty cell is saved as MinValue, and any other
                        // value was already normalised to dd/MM/yyyy.
                        if (e.Value.ToString() == String.Empty)
                            myAcao.Data_Real_Fim = DateTime.MinValue;
                        else
                            myAcao.Data_Real_Fim = DateTime.ParseExact(e.Value.ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture);
                        // After this save, Carregar_Grafico turns a now-empty Real Fim into an
                        // open bar that ends at the current time.
                        myAcao.Atualizar_Data_Real_Fim();
                    }
                    else if (e.Column.FieldName == "Observações")
                    {
                        // The text is saved as typed, since ValidatingEditor applies no rule to
                        // this column.
                        myAcao.Observacoes = e.Value.ToString();
                        myAcao.Atualizar_Observacoes();
                    }

                    // Rebuilt from the tree cells, which already hold the new value, so no reload
                    // from the database is needed.
                    this.Carregar_Grafico();
                }
                finally
                {
                    //Fechando a conexão
                    if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                        objConexao.Fechar_e_Rollback();
                }
            }
        }

        /// <summary>
        /// Cancels the editor for any column not in campos, which leaves ID and Valorização
        /// read-only.
        /// </summary>
        private void treeList_Acao_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Uses the same campos list as CellValueChanged, so every editable column is also a
            // saved column.
            TreeList objGrid = (TreeList)sender;
            String[] campos = { "Ação", "Previsão Início", "Previsão Fim", "Real Início", "Real Fim", "Observações" };

            bool achou = false;
            foreach (String field in campos)
            {
                // The match ignores case here too, and "Valorização" and "ID" never match.
                if (field.ToUpper() == objGrid.FocusedColumn.FieldName.ToUpper())
                {
                    achou = true;
                }
            }
            if (achou == false)
            {
                // Cancelling stops the in-place editor from opening, so these cells can be read
                // and filtered but not typed into.
                e.Cancel = true;
            }
        }
        #endregion

        //Metodos
        #region Carregar
        public void Carregar()
        {
            // Tree first, chart second, because the chart is built from the tree's cells rather
            // than from myProjeto.
            this.Carregar_Acoes();
            this.Carregar_Grafico();
        }

        /// <summary>
        /// Rebuilds the whole list from the database. The focused action's ID is kept before
        /// clearing, and focus returns to that action afterwards. If the action no longer exists,
        /// this method refocuses nothing. myProjeto must already be set, because it is used here
        /// without a null check.
        /// </summary>
        private void Carregar_Acoes()
        {
            // Stays empty when nothing was focused, and in that case the refocus step at the end
            // is skipped.
            String sValue = String.Empty;

            // Captured before Nodes.Clear, which removes this node from the tree. Only its Tag
            // string is kept.
            TreeListNode myUltimo_nodo = this.treeList_Acao.FocusedNode;
            //Salvando a posição atual da lista
            if (myUltimo_nodo != null)
                sValue = myUltimo_nodo.Tag.ToString();


            //Limpando a lista
            this.treeList_Acao.Nodes.Clear();
            this.treeList_Acao.Visible = false;
            // Must stay paired with EndUnboundLoad below. The list is also hidden meanwhile, so it
            // is not redrawn for every node.
            this.treeList_Acao.BeginUnboundLoad();


            //Populando os itens da página
            this.myProjeto.Conexao = new ConexaoSqlClient(Logon.String_Conexao);
            // Callers that changed the actions clear myProjeto.Acoes before calling this method,
            // as Adicionar_Acao and the remove handler do.
            this.myProjeto.Carregar();

            // Only top-level actions are iterated here. Nested ones come from each action's own
            // Acoes. Each row writes MinValue dates as empty cells and other dates as dd/MM/yyyy
            // text, Valor goes into Valorização, and a null parent makes the row a root node.
            foreach (clsProjeto_Acao myAcao in this.myProjeto.Acoes)
            {
                //Definindo o nodo do modulo
                TreeListNode myNodo_Acao = this.treeList_Acao.AppendNode(new object[] { myAcao.ID, myAcao.Descricao, myAcao.Data_Prevista_Inicio == DateTime.MinValue ? String.Empty : myAcao.Data_Prevista_Inicio.ToString("dd/MM/yyyy"), myAcao.Data_Prevista_Fim == DateTime.MinValue ? String.Empty : myAcao.Data_Prevista_Fim.ToString("dd/MM/yyyy"), myAcao.Data_Real_Inicio == DateTime.MinValue ? String.Empty : myAcao.Data_Real_Inicio.ToString("dd/MM/yyyy"), myAcao.Data_Real_Fim == DateTime.MinValue ? String.Empty : myAcao.Data_Real_Fim.ToString("dd/MM/yyyy"), myAcao.Valor, myAcao.Observacoes }, null);
                // The Tag carries the action ID. Removing, adding a child, saving an edit and
                // FindNodeByTag all rely on it.
                myNodo_Acao.Tag = myAcao.ID;

                // Actions without children skip the recursive call.
                if (myAcao.Acoes.Count > 0)
                {
                    this.Carregar_Acoes_Recursivo(myNodo_Acao, myAcao);
                }
            }

            // Ends the batch opened by BeginUnboundLoad, then shows the list again.
            this.treeList_Acao.EndUnboundLoad();
            this.treeList_Acao.Visible = true;

            if (!sValue.IsNullOrWhiteSpace())
            {
                // The search covers the whole tree, so a focused child several levels deep is
                // found again after the reload.
                var nodoEncontrado = this.FindNodeByTag(this.treeList_Acao.Nodes, sValue);

                if (nodoEncontrado != null)
                {
                    // Restores focus to the row that was focused before the reload, for example
                    // the one just edited or the parent a child was added to.
                    this.treeList_Acao.FocusedNode = nodoEncontrado;
                }
            }



        }

        /// <summary>
        /// Same row layout as Carregar_Acoes, appended under objNode_Pai; it recurses for as many
        /// levels as the actions have.
        /// </summary>
        private void Carregar_Acoes_Recursivo(TreeListNode objNode_Pai, clsProjeto_Acao objAcao)
        {
            // Each level's actions are appended in the order their Acoes collection lists them.
            foreach (clsProjeto_Acao myAcao in objAcao.Acoes)
            {
                // Same cell layout as the top level. Passing objNode_Pai places the row under its
                // parent node.
                TreeListNode myNodo_Acao = this.treeList_Acao.AppendNode(new object[] { myAcao.ID, myAcao.Descricao, myAcao.Data_Prevista_Inicio == DateTime.MinValue ? String.Empty : myAcao.Data_Prevista_Inicio.ToString("dd/MM/yyyy"), myAcao.Data_Prevista_Fim == DateTime.MinValue ? String.Empty : myAcao.Data_Prevista_Fim.ToString("dd/MM/yyyy"), myAcao.Data_Real_Inicio == DateTime.MinValue ? String.Empty : myAcao.Data_Real_Inicio.ToString("dd/MM/yyyy"), myAcao.Data_Real_Fim == DateTime.MinValue ? String.Empty : myAcao.Data_Real_Fim.ToString("dd/MM/yyyy"), myAcao.Valor, myAcao.Observacoes }, objNode_Pai);
                // The ID goes into the Tag at every level, so nested rows support removing, adding
                // children and saving edits like top-level rows.
                myNodo_Acao.Tag = myAcao.ID;

                // Recursion stops at actions whose Acoes collection is empty.
                if (myAcao.Acoes.Count > 0)
                {
                    this.Carregar_Acoes_Recursivo(myNodo_Acao, myAcao);
                }
            }
        }
        #endregion




        /// <summary>
        /// Clears and recreates both series, the titles and the "today" line on every call, so
        /// repeated calls never stack them. Dates come from the tree cells, so this must run after
        /// Carregar_Acoes whenever the data was reloaded.
        /// </summary>
        private void Carregar_Grafico()
        {
            //Removendo todas as series/Curvas
            this.chartControl_Grafico.Series.Clear();

            #region Série PLANEJADA
            // Create a new series.
            Series series1 = new Series(myRotulo_Chart_Serie_Planejado, ViewType.Gantt);

            // Each point carries two DateTime values, a start and an end, which Gantt bars need.
            series1.ValueScaleType = ScaleType.DateTime;


            // Use the methods below to fine-tune series view settings.
            GanttSeriesView seriesView2 = series1.View as GanttSeriesView;
            // Both series use a width of 0.3, so the planned and real bars for an action are drawn
            // at the same thickness.
            seriesView2.BarWidth = 0.3;

            // Adding the first Gantt series makes the chart create its Gantt diagram. The later
            // casts of Diagram to XYDiagram and GanttDiagram depend on this step coming first.
            this.chartControl_Grafico.Series.Add(series1);


            // GanttSeriesView is a BarSeriesView, so its fill style is reached through this cast.
            FillStyle2D style = (series1.View as BarSeriesView).FillStyle as FillStyle2D;
            // Solid fill for the planned bars, using the series' default colour.
            style.FillMode = DevExpress.XtraCharts.FillMode.Solid;
            #endregion

            #region Série REALIZADA
            //Nova série
            // Create a new series.
            Series series2 = new Series(myRotulo_Chart_Serie_Realizado, ViewType.Gantt);

            // Real bars use date values too, so they line up with the planned bars on the same
            // axis.
            series2.ValueScaleType = ScaleType.DateTime;


            // Use the methods below to fine-tune series view settings.
            GanttSeriesView seriesView3 = series2.View as GanttSeriesView;
            // Same bar width as the planned series.
            seriesView3.BarWidth = 0.3;

            // Added after the planned series, so it appears second in the legend.
            this.chartControl_Grafico.Series.Add(series2);

            ((BarSeriesView)series2.View).Color = Color.Red;

            // Solid fill, so the red colour set on the view fills the real bars evenly.
            FillStyle2D style2 = (series2.View as BarSeriesView).FillStyle as FillStyle2D;
            // Matches the planned series' fill mode.
            style2.FillMode = DevExpress.XtraCharts.FillMode.Solid;


            #endregion

            //Limpando as tiluaçaos
            this.chartControl_Grafico.Titles.Clear();

            // Titles were cleared just before this, so each rebuild adds exactly three titles.
            ChartTitle title = new ChartTitle();

            // The project name when a project is set, otherwise an empty title.
            if (this.myProjeto != null)
                title.Text = this.myProjeto.Nome;
            else
                title.Text = String.Empty;

            // Keeps the default title's font family and sets 12 pt bold.
            title.Font = new Font(title.Font.FontFamily, 12f, FontStyle.Bold);
            this.chartControl_Grafico.Titles.Add(title);

            ChartTitle subtitle1 = new ChartTitle();
            // Both the project and its Cliente are checked, so a project without a client shows an
            // empty subtitle.
            if (this.myProjeto != null && this.myProjeto.Cliente != null)
                subtitle1.Text = this.myProjeto.Cliente.Fantasia;
            else
                subtitle1.Text = String.Empty;

            // 10 pt regular, one step below the project name.
            subtitle1.Font = new Font(subtitle1.Font.FontFamily, 10f);
            this.chartControl_Grafico.Titles.Add(subtitle1);

            // A third title is added with empty text at 8 pt.
            ChartTitle subtitle2 = new ChartTitle();
            subtitle2.Text = "";
            subtitle2.Font = new Font(subtitle2.Font.FontFamily, 8f);
            this.chartControl_Grafico.Titles.Add(subtitle2);


            //Definindo a linha de dia atual
            ConstantLine myDia = new ConstantLine(myRotulo_Chart_Progresso);
            // AxisY is the date axis of the Gantt diagram, so "today" is a constant line on it.
            // Old lines are cleared first, so only one remains.
            myDia.AxisValue = DateTime.Now;
            // Places the "today" title at the far end of the constant line.
            myDia.Title.Alignment = ConstantLineTitleAlignment.Far;
            ((XYDiagram)this.chartControl_Grafico.Diagram).AxisY.ConstantLines.Clear();
            // Keeps the title's family and size and only makes it bold.
            myDia.Title.Font = new Font(myDia.Title.Font.FontFamily, myDia.Title.Font.Size, System.Drawing.FontStyle.Bold);
            ((XYDiagram)this.chartControl_Grafico.Diagram).AxisY.ConstantLines.Add(myDia);

            ((XYDiagram)this.chartControl_Grafico.Diagram).AxisX.WholeRange.SideMarginsValue = 1;

            ((Axis2D)((XYDiagram)this.chartControl_Grafico.Diagram).AxisX).Title.Text = myRotulo_Chart_Texto_Lateral;
            ((Axis2D)((XYDiagram)this.chartControl_Grafico.Diagram).AxisX).Title.Visibility = DefaultBoolean.True;

            ((Axis2D)((XYDiagram)this.chartControl_Grafico.Diagram).AxisX).Label.Font = new Font("Calibri", 10f, FontStyle.Bold);

            #region Scrolling and zooming for chart diagram.
            ((DevExpress.XtraCharts.GanttDiagram)((DevExpress.XtraCharts.XYDiagram2D)((XYDiagram)this.chartControl_Grafico.Diagram))).EnableAxisXScrolling = true;
            ((DevExpress.XtraCharts.GanttDiagram)((DevExpress.XtraCharts.XYDiagram2D)((XYDiagram)this.chartControl_Grafico.Diagram))).EnableAxisXZooming = true;
            ((DevExpress.XtraCharts.GanttDiagram)((DevExpress.XtraCharts.XYDiagram2D)((XYDiagram)this.chartControl_Grafico.Diagram))).EnableAxisYScrolling = true;
            ((DevExpress.XtraCharts.GanttDiagram)((DevExpress.XtraCharts.XYDiagram2D)((XYDiagram)this.chartControl_Grafico.Diagram))).EnableAxisYZooming = true;
            #endregion

            ((Axis2D)((XYDiagram)this.chartControl_Grafico.Diagram).AxisX).Label.ResolveOverlappingOptions.AllowHide = false;

            ((AxisBase)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).Interlaced = true;
            ((ScaleGridOptionsBase)((AxisBase)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).DateTimeScaleOptions).GridSpacing = 1;

            //Opções de agrupamento do eixo
            if (this.radioGroup_Variacao.SelectedIndex == 0)
            {
                ((AxisBase)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Week;
            }
            else if (this.radioGroup_Variacao.SelectedIndex == 1)
            {
                ((AxisBase)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Month;
            }
            else if (this.radioGroup_Variacao.SelectedIndex == 2)
            {
                ((AxisBase)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Day;
            }
            else
            {
                ((AxisBase)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).DateTimeScaleOptions.GridAlignment = DateTimeGridAlignment.Week;
            }

            //Labels do eixo
            ((AxisLabel)((Axis2D)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).Label).Angle = -30;
            ((AxisLabel)((Axis2D)((XYDiagram)this.chartControl_Grafico.Diagram).AxisY).Label).TextPattern = "{A:dd/MM}";

            // Every chart rebuild also expands the whole list, so nested actions appear beside
            // their bars.
            this.treeList_Acao.ExpandAll();

            //Graphic
            ((GanttSeriesView)series1.View).LinkOptions.ArrowHeight = 7;
            ((GanttSeriesView)series1.View).LinkOptions.ArrowWidth = 11;

            // Top-level actions start with no parent point.
            this.Carregar_Grafico_Recursivo(this.treeList_Acao.Nodes, series1, series2, null);
        }

        /// <summary>
        /// Handles "pt-BR", "en", "es" and "de". Any other value keeps the current labels but still
        /// rebuilds the chart.
        /// </summary>
        public void Ajustar_Rotulos(String sCultura)
        {
            // Matching is exact and case-sensitive. For example, "en-US" or "pt-br" matches no
            // branch and leaves the current labels in place.
            if (sCultura == "pt-BR")
            {
                // Same values as the field initialisers, so switching back to pt-BR restores the
                // defaults.
                this.myRotulo_Chart_Serie_Planejado = "Planejado";
                this.myRotulo_Chart_Serie_Realizado = "Realizado";
                this.myRotulo_Chart_Progresso = "Progresso Atual";
                this.myRotulo_Chart_Texto_Lateral = "Etapas do Processo";
            }
            else if (sCultura == "en")
            {
                // The English labels for the two series, the "today" line and the argument axis
                // title.
                this.myRotulo_Chart_Serie_Planejado = "Planned";
                this.myRotulo_Chart_Serie_Realizado = "Accomplished";
                this.myRotulo_Chart_Progresso = "Current Progress";
                this.myRotulo_Chart_Texto_Lateral = "Process Steps";
            }
            else if (sCultura == "es")
            {
                // The Spanish labels, in the same four fields.
                this.myRotulo_Chart_Serie_Planejado = "Planificado";
                this.myRotulo_Chart_Serie_Realizado = "Cumplido";
                this.myRotulo_Chart_Progresso = "Progreso Actual";
                this.myRotulo_Chart_Texto_Lateral = "Pasos del Proceso";
            }
            else if (sCultura == "de")
            {
                // The German labels, in the same four fields.
                this.myRotulo_Chart_Serie_Planejado = "Geplant";
                this.myRotulo_Chart_Serie_Realizado = "Vollendet";
                this.myRotulo_Chart_Progresso = "Aktueller Fortschritt";
                this.myRotulo_Chart_Texto_Lateral = "Prozessschritte";
            }

            // The rebuild reads the new label fields. The tree and the database are left
            // untouched.
            this.Carregar_Grafico();
        }


        /// <summary>
        /// Walks the tree cells, not myProjeto.Acoes, so the chart shows exactly what the list
        /// shows. A planned bar needs both planned dates. An actual bar needs a real start; with no
        /// real end it runs to DateTime.Now. A real end without a real start draws nothing. The
        /// bar's argument is the action description, so actions with the same description share one
        /// row.
        /// </summary>
        private void Carregar_Grafico_Recursivo(TreeListNodes objNodes, Series objSerie_Planejado, Series objSerie_Realizado, SeriesPoint objPoint_Planejado_Pai)
        {
            // Handles one level of nodes and recurses into each node's children, so the whole tree
            // is covered.
            foreach (TreeListNode myNodo in objNodes)
            {

                // Reset for every node, so a node without planned dates passes null to its
                // children.
                SeriesPoint myPoint_Planejado = null;
                SeriesPoint myPoint_Realizado = null;

                // Both planned cells must be non-empty text. Carregar_Acoes leaves a cell empty
                // when the stored date is MinValue.
                if ((myNodo["Previsão Início"]).ToString() != String.Empty && (myNodo["Previsão Fim"]).ToString() != String.Empty)
                {
                    // The argument is the Ação cell text. Start and end are parsed with the same
                    // dd/MM/yyyy format used to write the cells.
                    myPoint_Planejado = new SeriesPoint((myNodo["Ação"]).ToString(), new DateTime[] { DateTime.ParseExact((myNodo["Previsão Início"]).ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture), DateTime.ParseExact((myNodo["Previsão Fim"]).ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture) });
                    // Added in tree order, parents before their children.
                    objSerie_Planejado.Points.Add(myPoint_Planejado);

                    // Links the child's planned bar to its parent's planned bar. When the parent
                    // has no planned bar, null is passed down, so its children and all their
                    // descendants get no link.
                    if (objPoint_Planejado_Pai != null)
                    {
                        // The arrow size for these links is set on series1's LinkOptions in
                        // Carregar_Grafico.
                        myPoint_Planejado.Relations.Add(objPoint_Planejado_Pai);
                    }
                }

                // A finished action: real start and real end are both present, and the bar spans
                // them exactly.
                if ((myNodo["Real Início"]).ToString() != String.Empty && (myNodo["Real Fim"]).ToString() != String.Empty)
                {
                    myPoint_Realizado = new SeriesPoint((myNodo["Ação"]).ToString(), new DateTime[] { DateTime.ParseExact((myNodo["Real Início"]).ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture), DateTime.ParseExact((myNodo["Real Fim"]).ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture) });
                    // Real bars are never linked to a parent, because no Relations call is made on
                    // this series.
                    objSerie_Realizado.Points.Add(myPoint_Realizado);
                }

                // For example, a real start of 01/03 with an empty real end, rebuilt on 10/03,
                // gives a bar from 01/03 to the moment of the rebuild on 10/03.
                if ((myNodo["Real Início"]).ToString() != String.Empty && (myNodo["Real Fim"]).ToString() == String.Empty)
                {
                    // An action still in progress: the bar ends at the moment of the rebuild, so
                    // it grows each time Carregar_Grafico runs.
                    myPoint_Realizado = new SeriesPoint((myNodo["Ação"]).ToString(), new DateTime[] { DateTime.ParseExact((myNodo["Real Início"]).ToString(), "dd/MM/yyyy", CultureInfo.CurrentCulture), DateTime.Now });
                    // At most one real bar per node, since the two real-date conditions cannot
                    // both hold.
                    objSerie_Realizado.Points.Add(myPoint_Realizado);
                }

                // Only nodes with children trigger the recursive call.
                if (myNodo.HasChildren == true)
                {
                    // The node's own planned point becomes the parent for its children's links.
                    this.Carregar_Grafico_Recursivo(myNodo.Nodes, objSerie_Planejado, objSerie_Realizado, myPoint_Planejado);
                }
            }
        }

        #region Metodos Adicionar |Remover


        /// <summary>
        /// Saves a new action described as "(NOVO)", with planned start and end set to now. It
        /// therefore gets a planned bar at once and passes the planned-date checks. When objAcao is
        /// given, the new action is saved as its child; otherwise it goes at the top level. The
        /// screen is not refreshed here, so callers run Carregar_Acoes and Carregar_Grafico
        /// afterwards.
        /// </summary>
        private void Adicionar_Acao(clsProjeto_Acao objAcao)
        {
            // The connection is opened for this save only and closed after it.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Logon.String_Conexao);

            //Ajusta propriedades para trabalho
            clsProjeto_Acao myAcao = new clsProjeto_Acao(Sessao.Sessao_Atual, objConexao);
            // Only the ID is set; this object just tells the new action which project it belongs
            // to.
            clsProjeto objProjeto = new clsProjeto(null);
            // Copies the ID of the project currently shown.
            objProjeto.ID = this.myProjeto.ID;
            myAcao.Projeto = objProjeto;
            myAcao.Descricao = "(NOVO)";
            myAcao.Data_Prevista_Inicio = DateTime.Now;
            myAcao.Data_Prevista_Fim = DateTime.Now;

            //Adicionando os dados

            //Verifica se trata-se de uma ação pai ou filha
            if (objAcao != null)
            {
                // Saves the new action with objAcao passed as its parent.
                myAcao.Salvar(objAcao);
            }
            else
            {
                // Without a parent, the new action is saved at the top level of the project.
                myAcao.Salvar();
            }

            // Closed with Fechar, not with the Fechar_e_Rollback used in the remove and edit
            // handlers.
            objConexao.Fechar();

            // Cleared so that the next Carregar_Acoes refills the actions from the database.
            this.myProjeto.Acoes.Clear();
        }
        #endregion

        /// <summary>
        /// Searches depth-first and returns the first node whose Tag equals tagValue, or null if
        /// none does. Tags hold ID strings, so Equals compares the text.
        /// </summary>
        public TreeListNode FindNodeByTag(TreeListNodes nodes, string tagValue)
        {
            // Nodes are checked in order, and each node's children are searched before its next
            // sibling.
            foreach (TreeListNode node in nodes)
            {
                // Checa se o nó tem a propriedade Tag e verifica se ela é igual ao valor fornecido
                if (node.Tag != null && node.Tag.Equals(tagValue))
                {
                    // The first match wins. A duplicate Tag later in the tree is never reached.
                    return node; // Retorna o nó se o Tag for igual ao valor
                }

                // Busca recursiva nos filhos do nó
                var foundNode = FindNodeByTag(node.Nodes, tagValue);
                // A match found in a child subtree is passed straight up, ending the search.
                if (foundNode != null)
                {
                    return foundNode; // Retorna o nó encontrado
                }
            }
            // Reached when the level is empty or no node in it or below it matches.
            return null; // Retorna null se o nó não for encontrado
        }

        /// <summary>
        /// Standard control disposal: the container is disposed only when disposing is true, then
        /// the base class releases the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Lays out the tree on the left at 401 pixels wide and a 10-pixel splitter. Next comes a
        /// 72-pixel button column held at fixed width by custom size constraints, then a 34-pixel
        /// chart toolbar and the chart filling the rest. The column FieldNames set here are the
        /// strings the event handlers and the chart compare against.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscProjeto_Cronograma));
            this.layoutControl_Principal = new DevExpress.XtraLayout.LayoutControl();
            this.chartControl_Grafico = new DevExpress.XtraCharts.ChartControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.radioGroup_Variacao = new DevExpress.XtraEditors.RadioGroup();
            this.simpleButton_FullScreen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Imprimir_Chart = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Imprimir_TreeList = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Down = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_UP = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Remover = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar_Filho = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Adicionar = new DevExpress.XtraEditors.SimpleButton();
            this.treeList_Acao = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn2 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn3 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn4 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn5 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn6 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn7 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn8 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).BeginInit();
            this.layoutControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grafico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Variacao.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Acao)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl_Principal
            // 
            this.layoutControl_Principal.Controls.Add(this.chartControl_Grafico);
            this.layoutControl_Principal.Controls.Add(this.panelControl3);
            this.layoutControl_Principal.Controls.Add(this.panelControl2);
            this.layoutControl_Principal.Controls.Add(this.treeList_Acao);
            this.layoutControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl_Principal.Location = new System.Drawing.Point(0, 0);
            this.layoutControl_Principal.Name = "layoutControl_Principal";
            this.layoutControl_Principal.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1172, 253, 650, 400);
            this.layoutControl_Principal.Root = this.Root;
            this.layoutControl_Principal.Size = new System.Drawing.Size(1214, 465);
            this.layoutControl_Principal.TabIndex = 0;
            this.layoutControl_Principal.Text = "layoutControl1";
            // 
            // chartControl_Grafico
            // 
            this.chartControl_Grafico.Legend.Name = "Default Legend";
            this.chartControl_Grafico.Location = new System.Drawing.Point(485, 36);
            this.chartControl_Grafico.Name = "chartControl_Grafico";
            this.chartControl_Grafico.OptionsPrint.SizeMode = DevExpress.XtraCharts.Printing.PrintSizeMode.Zoom;
            this.chartControl_Grafico.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Grafico.Size = new System.Drawing.Size(727, 427);
            this.chartControl_Grafico.TabIndex = 7;
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.radioGroup_Variacao);
            this.panelControl3.Controls.Add(this.simpleButton_FullScreen);
            this.panelControl3.Controls.Add(this.simpleButton_Imprimir_Chart);
            this.panelControl3.Location = new System.Drawing.Point(485, 2);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(727, 30);
            this.panelControl3.TabIndex = 6;
            // 
            // radioGroup_Variacao
            // 
            this.radioGroup_Variacao.Dock = System.Windows.Forms.DockStyle.Right;
            this.radioGroup_Variacao.Location = new System.Drawing.Point(392, 2);
            this.radioGroup_Variacao.Name = "radioGroup_Variacao";
            this.radioGroup_Variacao.Properties.Columns = 3;
            this.radioGroup_Variacao.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Variação Semanal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Variação Mensal"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Variação Diária")});
            this.radioGroup_Variacao.Size = new System.Drawing.Size(333, 26);
            this.radioGroup_Variacao.TabIndex = 2;
            // 
            // simpleButton_FullScreen
            // 
            this.simpleButton_FullScreen.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_FullScreen.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_FullScreen.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_FullScreen.ImageOptions.SvgImage")));
            this.simpleButton_FullScreen.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_FullScreen.Location = new System.Drawing.Point(88, 2);
            this.simpleButton_FullScreen.Name = "simpleButton_FullScreen";
            this.simpleButton_FullScreen.Size = new System.Drawing.Size(90, 26);
            this.simpleButton_FullScreen.TabIndex = 1;
            this.simpleButton_FullScreen.Text = "Tela Cheia";
            // 
            // simpleButton_Imprimir_Chart
            // 
            this.simpleButton_Imprimir_Chart.Dock = System.Windows.Forms.DockStyle.Left;
            this.simpleButton_Imprimir_Chart.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Imprimir_Chart.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir_Chart.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir_Chart.ImageOptions.SvgImageSize = new System.Drawing.Size(16, 16);
            this.simpleButton_Imprimir_Chart.Location = new System.Drawing.Point(2, 2);
            this.simpleButton_Imprimir_Chart.Name = "simpleButton_Imprimir_Chart";
            this.simpleButton_Imprimir_Chart.Size = new System.Drawing.Size(86, 26);
            this.simpleButton_Imprimir_Chart.TabIndex = 0;
            this.simpleButton_Imprimir_Chart.Text = "Imprimir";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.simpleButton_Imprimir_TreeList);
            this.panelControl2.Controls.Add(this.simpleButton_Down);
            this.panelControl2.Controls.Add(this.simpleButton_UP);
            this.panelControl2.Controls.Add(this.simpleButton_Limpar);
            this.panelControl2.Controls.Add(this.simpleButton_Remover);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar_Filho);
            this.panelControl2.Controls.Add(this.simpleButton_Adicionar);
            this.panelControl2.Location = new System.Drawing.Point(413, 2);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(68, 461);
            this.panelControl2.TabIndex = 5;
            // 
            // simpleButton_Imprimir_TreeList
            // 
            this.simpleButton_Imprimir_TreeList.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Imprimir_TreeList.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Imprimir_TreeList.ImageOptions.SvgImage")));
            this.simpleButton_Imprimir_TreeList.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Imprimir_TreeList.Location = new System.Drawing.Point(3, 350);
            this.simpleButton_Imprimir_TreeList.Name = "simpleButton_Imprimir_TreeList";
            this.simpleButton_Imprimir_TreeList.Size = new System.Drawing.Size(59, 45);
            this.simpleButton_Imprimir_TreeList.TabIndex = 5;
            this.simpleButton_Imprimir_TreeList.Text = "Imprimir";
            // 
            // simpleButton_Down
            // 
            this.simpleButton_Down.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Down.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Down.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Down.ImageOptions.SvgImage")));
            this.simpleButton_Down.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Down.Location = new System.Drawing.Point(3, 300);
            this.simpleButton_Down.Name = "simpleButton_Down";
            this.simpleButton_Down.Size = new System.Drawing.Size(62, 30);
            this.simpleButton_Down.TabIndex = 4;
            // 
            // simpleButton_UP
            // 
            this.simpleButton_UP.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_UP.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_UP.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_UP.ImageOptions.SvgImage")));
            this.simpleButton_UP.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_UP.Location = new System.Drawing.Point(3, 268);
            this.simpleButton_UP.Name = "simpleButton_UP";
            this.simpleButton_UP.Size = new System.Drawing.Size(62, 30);
            this.simpleButton_UP.TabIndex = 4;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Limpar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Limpar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(3, 182);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Limpar.TabIndex = 3;
            this.simpleButton_Limpar.Text = "Limpar Lista";
            // 
            // simpleButton_Remover
            // 
            this.simpleButton_Remover.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Remover.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Remover.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Remover.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Remover.ImageOptions.SvgImage")));
            this.simpleButton_Remover.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Remover.Location = new System.Drawing.Point(3, 125);
            this.simpleButton_Remover.Name = "simpleButton_Remover";
            this.simpleButton_Remover.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Remover.TabIndex = 2;
            this.simpleButton_Remover.Text = "Remover Item";
            // 
            // simpleButton_Adicionar_Filho
            // 
            this.simpleButton_Adicionar_Filho.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar_Filho.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Adicionar_Filho.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Adicionar_Filho.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar_Filho.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar_Filho.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar_Filho.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar_Filho.Location = new System.Drawing.Point(3, 60);
            this.simpleButton_Adicionar_Filho.Name = "simpleButton_Adicionar_Filho";
            this.simpleButton_Adicionar_Filho.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Adicionar_Filho.TabIndex = 1;
            this.simpleButton_Adicionar_Filho.Text = "Adicionar Filho";
            // 
            // simpleButton_Adicionar
            // 
            this.simpleButton_Adicionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Adicionar.Appearance.Options.UseTextOptions = true;
            this.simpleButton_Adicionar.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButton_Adicionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this.simpleButton_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Adicionar.ImageOptions.SvgImage")));
            this.simpleButton_Adicionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Adicionar.Location = new System.Drawing.Point(3, 3);
            this.simpleButton_Adicionar.Name = "simpleButton_Adicionar";
            this.simpleButton_Adicionar.Size = new System.Drawing.Size(62, 55);
            this.simpleButton_Adicionar.TabIndex = 0;
            this.simpleButton_Adicionar.Text = "Adicionar Item";
            // 
            // treeList_Acao
            // 
            this.treeList_Acao.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn1,
            this.treeListColumn2,
            this.treeListColumn3,
            this.treeListColumn4,
            this.treeListColumn5,
            this.treeListColumn6,
            this.treeListColumn7,
            this.treeListColumn8});
            this.treeList_Acao.Cursor = System.Windows.Forms.Cursors.Default;
            this.treeList_Acao.Location = new System.Drawing.Point(2, 2);
            this.treeList_Acao.Name = "treeList_Acao";
            this.treeList_Acao.OptionsView.AutoWidth = false;
            this.treeList_Acao.OptionsView.EnableAppearanceEvenRow = true;
            this.treeList_Acao.OptionsView.ShowIndicator = false;
            this.treeList_Acao.Size = new System.Drawing.Size(397, 461);
            this.treeList_Acao.TabIndex = 4;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "ID";
            this.treeListColumn1.FieldName = "ID";
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 0;
            this.treeListColumn1.Width = 82;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "Ação";
            this.treeListColumn2.FieldName = "Ação";
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 1;
            this.treeListColumn2.Width = 176;
            // 
            // treeListColumn3
            // 
            this.treeListColumn3.Caption = "Previsão Início";
            this.treeListColumn3.FieldName = "Previsão Início";
            this.treeListColumn3.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn3.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn3.Name = "treeListColumn3";
            this.treeListColumn3.Visible = true;
            this.treeListColumn3.VisibleIndex = 2;
            this.treeListColumn3.Width = 94;
            // 
            // treeListColumn4
            // 
            this.treeListColumn4.Caption = "Previsão Fim";
            this.treeListColumn4.FieldName = "Previsão Fim";
            this.treeListColumn4.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn4.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn4.Name = "treeListColumn4";
            this.treeListColumn4.Visible = true;
            this.treeListColumn4.VisibleIndex = 3;
            this.treeListColumn4.Width = 94;
            // 
            // treeListColumn5
            // 
            this.treeListColumn5.Caption = "Real Início";
            this.treeListColumn5.FieldName = "Real Início";
            this.treeListColumn5.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn5.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn5.Name = "treeListColumn5";
            this.treeListColumn5.Visible = true;
            this.treeListColumn5.VisibleIndex = 4;
            this.treeListColumn5.Width = 94;
            // 
            // treeListColumn6
            // 
            this.treeListColumn6.Caption = "Real Fim";
            this.treeListColumn6.FieldName = "Real Fim";
            this.treeListColumn6.Format.FormatString = "dd/MM/yyyy";
            this.treeListColumn6.Format.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.treeListColumn6.Name = "treeListColumn6";
            this.treeListColumn6.Visible = true;
            this.treeListColumn6.VisibleIndex = 5;
            this.treeListColumn6.Width = 94;
            // 
            // treeListColumn7
            // 
            this.treeListColumn7.Caption = "Valorização";
            this.treeListColumn7.FieldName = "Valorização";
            this.treeListColumn7.Format.FormatString = "{0:C2}";
            this.treeListColumn7.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.treeListColumn7.Name = "treeListColumn7";
            this.treeListColumn7.Visible = true;
            this.treeListColumn7.VisibleIndex = 6;
            this.treeListColumn7.Width = 94;
            // 
            // treeListColumn8
            // 
            this.treeListColumn8.Caption = "Observações";
            this.treeListColumn8.FieldName = "Observações";
            this.treeListColumn8.Name = "treeListColumn8";
            this.treeListColumn8.Visible = true;
            this.treeListColumn8.VisibleIndex = 7;
            this.treeListColumn8.Width = 200;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.splitterItem1,
            this.layoutControlItem3,
            this.layoutControlItem4});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(1214, 465);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.treeList_Acao;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(401, 465);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.Location = new System.Drawing.Point(411, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(72, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(72, 5);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(72, 465);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.Location = new System.Drawing.Point(401, 0);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(10, 465);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.panelControl3;
            this.layoutControlItem3.Location = new System.Drawing.Point(483, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 34);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(5, 34);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(731, 34);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chartControl_Grafico;
            this.layoutControlItem4.Location = new System.Drawing.Point(483, 34);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(731, 431);
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // uscProjeto_Cronograma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layoutControl_Principal);
            this.Name = "uscProjeto_Cronograma";
            this.Size = new System.Drawing.Size(1214, 465);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl_Principal)).EndInit();
            this.layoutControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Grafico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioGroup_Variacao.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Acao)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
