/*
 * Shows a breakdown of one financial total for a key the caller passes in through write-only
 * properties: a tree of totals beside a chart of the focused node. Load wires the Shown and focus
 * handlers and binds the option bar. Shown then rebuilds the tree columns and picks one of two
 * loaders by which key is set. With a cost center key, one stored procedure's rows are grouped
 * under that center; with an account or group key, every cost center returned is added with its
 * subtree, and each non-root node's total is fetched afterwards. The chart is redrawn on every
 * focus change and once after loading.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.Utils;
using CALTARIX;
using CALTARIX.Winforms;
using BriveVan.Componentes;
using BriveVan.Objetos;

namespace BriveVan.Financeiro
{
    public partial class frmApuracao_Financeira_Detalhes : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// Keys start empty and dates at DateTime.MinValue; the mode checks compare against
        /// string.Empty, so only an empty string means "not given", and a null assigned through a
        /// setter counts as given.
        /// </summary>
        private string myCafl_Pkey = string.Empty;
        private string myCfgr_Pkey = string.Empty;
        private string myAcco_Pkey = string.Empty;
        private DateTime myData_Inicial = DateTime.MinValue;
        private DateTime myData_Final = DateTime.MinValue;
        /// <summary>
        /// Becomes the root node's total in both modes; it is never recomputed from the loaded
        /// rows.
        /// </summary>
        private decimal myValor = 0;

        /// <summary>
        /// These setters only store values and have no getters; assign them before the form is
        /// shown, because Shown reads them to choose the caption, the loader and the chart title.
        /// </summary>
        public decimal Valor
        { set { myValor = value; } }

        public DateTime Data_Final
        { set { myData_Final = value; } }

        public DateTime Data_Inicial
        { set { myData_Inicial = value; } }

        public string Acco_Pkey
        { set { myAcco_Pkey = value; } }

        public string Cfgr_Pkey
        { set { myCfgr_Pkey = value; } }

        public string Cafl_Pkey
        { set { myCafl_Pkey = value; } }

        #region eColunas

        /// <summary> Representa as colunas do TreeList de dados. </summary>
        private enum eColunas
        {
            /// <summary>
            /// Each value is the index of a column added by Inicializar_TreeList, and node cells
            /// are written by these indexes, so the enum and the order of the Columns.Add calls
            /// must stay in step.
            /// </summary>
            Conta = 0,
            Total = 1,
            Acco_Pkey = 2,
            Cafl_Pkey = 3,
            Cfgr_Pkey = 4
        } // eColunas

        #endregion eColunas

        #region Construtores e Destrutores

        /// <summary>
        /// Construtor público sem-parâmetros da classe.
        /// </summary>
        public frmApuracao_Financeira_Detalhes()
        {
            InitializeComponent();
        } // frmApuracao_Financeira_Detalhes

        #endregion Construtores e Destrutores

        #region Métodos Privados

        /// <summary> Carrega os centros de custo. </summary>
        private void Carregar_Por_Centro_Custo()
        {
            // Builds three levels: the center chosen by myAcco_Pkey as root, a group node per run
            // of equal cafl_cfgr_fkey values, and a leaf per returned row; the center is loaded
            // first because its Classificacao both labels the root and filters the procedure.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure;
            string strClassificacao = string.Empty;

            BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita = new Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
            objCentro_Custo_Receita.ID = myAcco_Pkey;
            objCentro_Custo_Receita.Carregar();

            TreeListNode objNode_Pai;
            TreeListNode objNode_Pai_Grupo = null;

            treeList_Dados.BeginUpdate();
            treeList_Dados.Nodes.Clear();

            treeList_Dados.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            objNode_Pai = treeList_Dados.AppendNode(new object[] { string.Format("CENTRO DE CUSTO: {0} - {1}", objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome) }, null);

            objNode_Pai[(int)eColunas.Total] = myValor;

            objNode_Pai[(int)eColunas.Acco_Pkey] = string.Empty;
            objNode_Pai[(int)eColunas.Cafl_Pkey] = string.Empty;
            objNode_Pai[(int)eColunas.Cfgr_Pkey] = string.Empty;

            objNode_Pai.ImageIndex = 56;
            objNode_Pai.SelectImageIndex = 56;
            objNode_Pai.StateImageIndex = 56;

            objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmApuracao_Financeira_Detalhes_Carregar_Por_Centro_Custo");
            objStored_Procedure.Adicionar_Parametro("@Tipo", SqlDbType.Char, "E", false);
            objStored_Procedure.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, myData_Inicial, false);
            objStored_Procedure.Adicionar_Parametro("@Fim", SqlDbType.DateTime, myData_Final, false);
            objStored_Procedure.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, objCentro_Custo_Receita.Classificacao, false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow dtrow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // A change in cafl_cfgr_fkey from the previous row opens a new group node. The
                // first row always opens one, because objNode_Pai_Grupo starts null, even when
                // its key is itself empty.
                if (objNode_Pai_Grupo == null || strClassificacao != dtrow["cafl_cfgr_fkey"].ToString())
                {
                    // A group node takes its label from cfgr_desc and its Cafl_Pkey from the first
                    // row of the run only.
                    objNode_Pai_Grupo = treeList_Dados.AppendNode(new object[] { dtrow["cfgr_desc"].ToString() }, objNode_Pai);

                    // Convert.ToDecimal throws InvalidCastException on a DBNull total, which would
                    // stop the load partway through the rows.
                    objNode_Pai_Grupo[(int)eColunas.Total] = Convert.ToDecimal(dtrow["total"]);

                    objNode_Pai_Grupo[(int)eColunas.Acco_Pkey] = string.Empty;
                    objNode_Pai_Grupo[(int)eColunas.Cafl_Pkey] = dtrow["topa_cafl_fkey"].ToString();
                    objNode_Pai_Grupo[(int)eColunas.Cfgr_Pkey] = dtrow["cafl_cfgr_fkey"].ToString();

                    objNode_Pai_Grupo.Tag = string.Empty;
                    objNode_Pai_Grupo.ImageIndex = 34;
                    objNode_Pai_Grupo.SelectImageIndex = 34;
                    objNode_Pai_Grupo.StateImageIndex = 34;

                    strClassificacao = dtrow["cafl_cfgr_fkey"].ToString();
                }
                else
                {
                    // For rows ordered (G1, 10), (G1, 5), (G2, 7), the G1 node starts at 10 and
                    // becomes 15 here, and G2 opens a new node with 7; a G1 row arriving after G2
                    // would open a second G1 node, so grouping relies on the rows being sorted by
                    // cafl_cfgr_fkey.
                    objNode_Pai_Grupo[(int)eColunas.Total] = Convert.ToDecimal(objNode_Pai_Grupo[(int)eColunas.Total]) + Convert.ToDecimal(dtrow["total"]);
                }

                // Every row, including the one that opened its group, also becomes a leaf, so each
                // group's total equals the sum of its leaves.
                TreeListNode objNode_Filho = treeList_Dados.AppendNode(new object[] { dtrow["cafl_desc"].ToString() }, objNode_Pai_Grupo);

                objNode_Filho[(int)eColunas.Total] = Convert.ToDecimal(dtrow["total"]);

                objNode_Filho[(int)eColunas.Acco_Pkey] = string.Empty;
                objNode_Filho[(int)eColunas.Cafl_Pkey] = dtrow["topa_cafl_fkey"].ToString();
                objNode_Filho[(int)eColunas.Cfgr_Pkey] = dtrow["cafl_cfgr_fkey"].ToString();

                objNode_Filho.ImageIndex = 35;
                objNode_Filho.SelectImageIndex = 35;
                objNode_Filho.StateImageIndex = 35;
            }

            treeList_Dados.EndUpdate();
            treeList_Dados.ExpandAll();
        } // Carregar_Por_Centro_Custo

        /// <summary> Carrega as contas. </summary>
        private void Carregar_Por_Plano_Contas()
        {
            // Builds the selected account or group as root with every returned cost center and its
            // full subtree of child centers below it; all these totals start at 0 and are filled
            // by Apurar_Centros_Custo_Receita before EndUpdate.
            ConexaoSqlClient objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
            Stored_Procedure objStored_Procedure;
            string strConta = string.Empty;

            // The account key takes precedence; the group key labels the root only when no account
            // key is set.
            if (myCafl_Pkey != string.Empty)
            {
                strConta = objConexao.Pegar_Campo("cafl_desc", "cash_flow", "cafl_pkey", myCafl_Pkey, string.Empty, true).ToString();
            }
            else
            {
                if (myCfgr_Pkey != string.Empty)
                    strConta = objConexao.Pegar_Campo("cfgr_desc", "cash_flow_group", "cfgr_pkey", myCfgr_Pkey, string.Empty, true).ToString();
                else
                    strConta = "<NÃO AGRUPADO>";
            }

            TreeListNode objNode_Pai;
            TreeListNode objNode_Pai_Receita = null;

            treeList_Dados.BeginUpdate();
            treeList_Dados.Nodes.Clear();

            treeList_Dados.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            objNode_Pai = treeList_Dados.AppendNode(new object[] { string.Format("PLANO DE CONTAS: {0}", strConta) }, null);
            // The root keeps the passed-in value and gets no Tag:
            // Apurar_Centros_Custo_Receita_Recursivo skips nodes without a parent, so neither is
            // read or overwritten.
            objNode_Pai[(int)eColunas.Total] = myValor;

            objNode_Pai[(int)eColunas.Acco_Pkey] = string.Empty;
            objNode_Pai[(int)eColunas.Cafl_Pkey] = myCafl_Pkey;
            objNode_Pai[(int)eColunas.Cfgr_Pkey] = myCfgr_Pkey;

            objNode_Pai.ImageIndex = 42;
            objNode_Pai.SelectImageIndex = 42;
            objNode_Pai.StateImageIndex = 42;

            // Unlike the cost center query, this call passes no dates; the period reaches the
            // server only through Apurar_Centros_Custo_Receita.
            objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmApuracao_Financeira_Detalhes_Carregar_Por_Plano_Contas");
            objStored_Procedure.Adicionar_Parametro("@Tipo", SqlDbType.Char, "C", false);

            objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            foreach (DataRow dtrow in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
            {
                // One cost center object is loaded per returned row, and its Centros_Custo_Receita
                // collection supplies the children added recursively below.
                clsCentro_Custo_Receita objCentro_Custo_Receita = new Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
                objCentro_Custo_Receita.ID = dtrow["acco_pkey"].ToString();
                objCentro_Custo_Receita.Carregar();

                objNode_Pai_Receita = treeList_Dados.AppendNode(new object[] { string.Format("{0} - {1}", objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome) }, objNode_Pai);

                objNode_Pai_Receita[(int)eColunas.Total] = 0;

                objNode_Pai_Receita[(int)eColunas.Acco_Pkey] = objCentro_Custo_Receita.ID;
                objNode_Pai_Receita[(int)eColunas.Cafl_Pkey] = string.Empty;
                objNode_Pai_Receita[(int)eColunas.Cfgr_Pkey] = string.Empty;

                // Tag carries the classification later sent as @Classificacao when this node's
                // total is fetched; every non-root node needs it, because the totals pass calls
                // Tag.ToString() on each.
                objNode_Pai_Receita.Tag = objCentro_Custo_Receita.Classificacao;
                objNode_Pai_Receita.ImageIndex = 56;
                objNode_Pai_Receita.SelectImageIndex = 56;
                objNode_Pai_Receita.StateImageIndex = 56;

                foreach (clsCentro_Custo_Receita objCentro_Custo_Receita_Filha in objCentro_Custo_Receita.Centros_Custo_Receita)
                {
                    Inicializar_TreeList_Recursivo(objNode_Pai_Receita, objCentro_Custo_Receita_Filha);
                }
            }

            // Must run after the whole tree is built, because it walks the existing nodes and
            // writes their totals in place.
            Apurar_Centros_Custo_Receita(objConexao, myData_Inicial, myData_Final);

            treeList_Dados.EndUpdate();
            // Only the root stays expanded; Nodes[0] is the root appended above, so it always
            // exists here.
            treeList_Dados.CollapseAll();
            treeList_Dados.Nodes[0].Expanded = true;
        } // Carregar_Por_Plano_Contas

        /// <summary> Evento disparado quando clica em um nó do treeList exibindo os dados do gráfico. </summary>
        private void treeList_Dados_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // Reads only the form's fields and never e, which lets Shown call it with null
            // arguments to draw the first chart.
            string strTituloGrafico = string.Empty;

            // The title names what sits under the root: accounts under a cost center, or cost
            // centers under an account; with no key set it stays empty.
            if (myAcco_Pkey != string.Empty)
                strTituloGrafico = "Distribuição por Plano de Contas";
            else if (myCafl_Pkey != string.Empty || myCfgr_Pkey != string.Empty)
                strTituloGrafico = "Distribuição por Centro de Custo";

            clsApuracao_Financeira_Chart.Atualizar_Grafico(treeList_Dados, chartControl_Detalhes, strTituloGrafico, (int)eColunas.Conta, (int)eColunas.Total, myData_Inicial, myData_Final);
        } // treeList_Dados_FocusedNodeChanged

        /// <summary>
        /// Evento disparado ao finalizar o carregamento do formulário.
        /// </summary>
        private void frmApuracao_Financeira_Detalhes_Shown(object sender, EventArgs e)
        {
            // Columns are rebuilt before loading because the loaders write cells by eColunas index
            // and the first caption depends on myAcco_Pkey.
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Inicializar_TreeList();

            // Iniciar and Descansar bracket the load; in account mode the totals pass updates the
            // message shown between them.
            Util.Trabalho.Iniciar(true);

            // Same precedence as the chart title: a cost center key wins over account keys; with
            // no key set the tree keeps only its columns.
            if (myAcco_Pkey != string.Empty)
            {
                Carregar_Por_Centro_Custo();
            }
            else if (myCafl_Pkey != string.Empty || myCfgr_Pkey != string.Empty)
            {
                Carregar_Por_Plano_Contas();
            }

            treeList_Dados_FocusedNodeChanged(sender, null);

            Util.Trabalho.Descansar();
        } // frmApuracao_Financeira_Detalhes_Shown

        /// <summary>
        /// Inicializa os componentes gráficos.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Runs from Load, before Shown, so the option bar is bound to the tree before any data
            // arrives.
            ribbon_Principal.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Principal.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            evranoOpcoesGridView_Treelist.CALTARIX_TreeList_Controlado = treeList_Dados;

            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Exportar = true;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Treelist.CALTARIX_Exibir_Botao_Recolher = true;

            (CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Principal.Pages[0])).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.frmApuracao_Financeira_Detalhes_ItemClick);
        } // Inicializar_Componentes

        /// <summary> Inicializa o componente treeList de forma correta. </summary>
        private void Inicializar_TreeList()
        {
            // Clearing columns as well as nodes lets this run again without duplicate columns,
            // which would shift every eColunas index.
            treeList_Dados.Columns.Clear();
            treeList_Dados.Nodes.Clear();

            treeList_Dados.OptionsView.ShowAutoFilterRow = true;
            treeList_Dados.OptionsView.ShowSummaryFooter = true;

            treeList_Dados.OptionsBehavior.Editable = false;
            treeList_Dados.OptionsBehavior.EnableFiltering = true;
            treeList_Dados.OptionsFilter.FilterMode = FilterMode.Extended;

            // Column 0 holds each node's label; its caption follows the load mode.
            TreeListColumn objTreeListColumn = treeList_Dados.Columns.Add();
            if (myAcco_Pkey != string.Empty)
                objTreeListColumn.Caption = "Centro de Custo";
            else
                objTreeListColumn.Caption = "Plano de Contas";
            objTreeListColumn.Visible = true;
            objTreeListColumn.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;
            objTreeListColumn.Width = 200;

            objTreeListColumn = treeList_Dados.Columns.Add();
            objTreeListColumn.Caption = "Total";
            objTreeListColumn.Format.FormatType = FormatType.Numeric;
            // "c2" shows the value as currency with two decimals in the current culture, so 1234.5
            // shows as 1,234.50 with that culture's symbol and separators.
            objTreeListColumn.Format.FormatString = "c2";
            objTreeListColumn.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            objTreeListColumn.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objTreeListColumn.Visible = true;
            objTreeListColumn.Width = 90;

            // The three hidden columns keep each node's keys beside its label, in positions 2 to 4
            // as eColunas fixes them.
            objTreeListColumn = treeList_Dados.Columns.Add();
            objTreeListColumn.Caption = "Acco_Pkey";
            objTreeListColumn.Visible = false;

            objTreeListColumn = treeList_Dados.Columns.Add();
            objTreeListColumn.Caption = "Cafl_Pkey";
            objTreeListColumn.Visible = false;

            objTreeListColumn = treeList_Dados.Columns.Add();
            objTreeListColumn.Caption = "Cfgr_Pkey";
            objTreeListColumn.Visible = false;
        } // Inicializar_TreeList

        /// <summary> Inicializa o componente treeList de forma recursiva. </summary>
        private void Inicializar_TreeList_Recursivo(TreeListNode objNode_Pai, BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            // Adds this center under objNode_Pai and then its children depth-first, so the tree
            // mirrors the Centros_Custo_Receita hierarchy; recursion stops at centers whose
            // collection is empty.
            TreeListNode objTreeListNode = treeList_Dados.AppendNode(new object[] { string.Format("{0} - {1}", objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome) }, objNode_Pai);

            // Placeholder, replaced by Apurar_Centros_Custo_Receita_Recursivo once the whole tree
            // exists.
            objTreeListNode[(int)eColunas.Total] = 0;
            objTreeListNode[(int)eColunas.Acco_Pkey] = objCentro_Custo_Receita.ID;

            objTreeListNode[(int)eColunas.Cafl_Pkey] = string.Empty;
            objTreeListNode[(int)eColunas.Cfgr_Pkey] = string.Empty;

            objTreeListNode.Tag = objCentro_Custo_Receita.Classificacao;

            if (objCentro_Custo_Receita.Centros_Custo_Receita.Count > 0)
            {
                objTreeListNode.ImageIndex = 56;
                objTreeListNode.SelectImageIndex = 56;
                objTreeListNode.StateImageIndex = 56;
            }
            else
            {
                objTreeListNode.ImageIndex = 56;
                objTreeListNode.SelectImageIndex = 56;
                objTreeListNode.StateImageIndex = 56;
            }

            foreach (Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita_Filha in objCentro_Custo_Receita.Centros_Custo_Receita)
            {
                Inicializar_TreeList_Recursivo(objTreeListNode, objCentro_Custo_Receita_Filha);
            }
        } // Inicializar_TreeList_Recursivo

        /// <summary> Apura os totais dos Centros de Custo e Receita. </summary>
        private void Apurar_Centros_Custo_Receita(ConexaoSqlClient objConexao, DateTime dInicio, DateTime dFinal)
        {
            // Runs one preparatory procedure with the period, then one query per non-root node: a
            // tree of n cost centers makes n + 1 calls before the connection is closed.
            Util.Trabalho.Atualizar_Aviso("Apurando valores por Centro de Custo e Receita...", true);

            Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmApuracao_Financeira_Detalhes_Apurar_Centros_Custo_Receita");
            objStored_Procedure.Adicionar_Parametro("@Tipo", SqlDbType.Char, "E", false);
            objStored_Procedure.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
            objStored_Procedure.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);

            // Executed without reading a result, and before the per-node queries, which pass no
            // dates of their own.
            objConexao.Executar_Stored_Procedure(objStored_Procedure);

            foreach (TreeListNode objTreeListNode in treeList_Dados.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objTreeListNode);
            }

            // Closes the connection created at the start of Carregar_Por_Plano_Contas, after every
            // node has its total.
            objConexao.Fechar();
        } // Apurar_Centros_Custo_Receita

        /// <summary> Apura os totais dos Centros de Custo e Receita de maneira recursiva. </summary>
        private void Apurar_Centros_Custo_Receita_Recursivo(ConexaoSqlClient objConexao, TreeListNode objNode_Pai)
        {
            // Each node's total comes from its own query, not from summing its children; every
            // call also sends the form's account and group keys.
            if (objNode_Pai.ParentNode != null)
            {
                Stored_Procedure objStored_Procedure = new Stored_Procedure("sp_EVRANO_frmApuracao_Financeira_Detalhes_Apurar_Centros_Custo_Receita_Recursivo");
                objStored_Procedure.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, objNode_Pai.Tag.ToString(), false);
                objStored_Procedure.Adicionar_Parametro("@cafl_pkey", SqlDbType.VarChar, myCafl_Pkey, false);
                objStored_Procedure.Adicionar_Parametro("@cafl_cfgr_fkey", SqlDbType.VarChar, myCfgr_Pkey, false);

                objConexao.Carregar_Stored_Procedure(objStored_Procedure, ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                // Reads the Total column of the first row, so the procedure must return at least
                // one row; a DBNull there throws InvalidCastException.
                objNode_Pai[(int)eColunas.Total] = Convert.ToDecimal(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            }

            // Recurses into children for the root too, which is how the walk reaches every cost
            // center below it.
            foreach (TreeListNode objTreeListNode in objNode_Pai.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objTreeListNode);
            }
        } // Apurar_Centros_Custo_Receita_Recursivo

        /// <summary> Evento disparado ao clicar no botão de fechar da formulário. </summary>
        private void frmApuracao_Financeira_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.Close();
        } // frmApuracao_Financeira_Detalhes_ItemClick

        /// <summary> Evento disparado ao carregar o formulário. </summary>
        private void frmApuracao_Financeira_Detalhes_Load(object sender, EventArgs e)
        {
            // Shown is subscribed here rather than in the designer; it fires after Load, so the
            // handler is attached in time.
            Shown += frmApuracao_Financeira_Detalhes_Shown;
            treeList_Dados.FocusedNodeChanged += treeList_Dados_FocusedNodeChanged;
            Inicializar_Componentes();
        } // frmApuracao_Financeira_Detalhes_Load

        #endregion Métodos Privados
    } // frmApuracao_Financeira_Detalhes
} // BriveVan.Financeiro
