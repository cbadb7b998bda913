/*
 * Loads one cost center's detail for a cash flow through a stored procedure and shows it as an
 * account tree, a titles grid and two charts. Carregar runs the procedure on the UI thread, builds
 * the tree from Chave and Chave_Pai, rolls group values up from their detail accounts and takes
 * each node's percentage of the grand total of the roots. After that, the focused tree node drives
 * the screen. It filters the titles to the detail accounts under it and picks the nodes the
 * doughnut shows. The Pareto chart reads every detail node from myNodes_Por_Chave and does not
 * follow the focus. A click on a chart point maps the point's Tag back to a node and moves the
 * focus there. myMontando_Grafico keeps chart rebuilds from starting that loop again.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using CALTARIXCatalogo;
using CALTARIX.Exceptions;
using CALTARIX.Resources;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// Detalhamento, em janela própria, do Centro de Custo selecionado no Fluxo de Caixa.
    /// Os valores já vêm com o percentual do rateio de cada título aplicado, então a soma das contas
    /// corresponde ao total do centro de custo encontrado no Fluxo. O Plano de Contas funciona como agrupador
    /// quando existe na estrutura (nós de grupo trazem Tipo_No = 'G').
    /// Topo com o título e as ações; à esquerda a árvore e, logo abaixo, os títulos;
    /// à direita, dividido na vertical, a rosca (em cima) e as maiores contas (embaixo). Clicar em uma fatia ou em uma
    /// conta aplica o filtro nos títulos.
    /// </summary>
    public class frmFluxo_Caixa_Centro_Custo_Detalhe : XtraForm
    {
        /// <summary>
        /// Tipo_No value that marks a group node. Every other value, including an empty one, is
        /// treated as a detail account by the totals, the titles filter, the Pareto chart and the
        /// account count in the title.
        /// </summary>
        private const string cntTipo_Grupo = "G";
        /// <summary>
        /// Largest number of doughnut slices, with "Demais" included. When the highlighted account
        /// is pulled back out of "Demais", there is one more.
        /// </summary>
        private const int cntFatias_Rosca = 8;
        /// <summary>
        /// Only this many of the largest accounts get a bar. The 80% count and the cumulative
        /// percentages still use every positive account.
        /// </summary>
        private const int cntBarras_Pareto = 15;
        /// <summary>
        /// Length limit, in characters, that Encurtar applies to the Pareto axis labels.
        /// </summary>
        private const int cntTamanho_Nome_Eixo = 28;
        /// <summary>
        /// Share of the main split's width that the left column (tree and titles) gets once the
        /// form is shown.
        /// </summary>
        private const double cntProporcao_Esquerda = 0.3;
        /// <summary>
        /// Tag of the "Demais" slice. It is not an account key, so a click on that slice is
        /// ignored.
        /// </summary>
        private const string cntChave_Demais = "*";

        private BriveVan.Objetos.clsFluxo_Caixa myFluxo_Caixa;
        private string myCentro_ID;
        /// <summary>
        /// Like the three fields after it, this is passed to the procedure unchanged on each
        /// Carregar.
        /// </summary>
        private bool myIncluir_Descendentes;
        private int myAgrupamento;
        private string myTipo;
        private DateTime? myCiclo_Inicio;
        /// <summary>
        /// Heading text, shown in bold on the first line of labelControl_Titulo.
        /// </summary>
        private string myTitulo;
        /// <summary>
        /// View over the procedure's second result table. It stays null when that table never came
        /// back, and Filtrar_Titulos rewrites its RowFilter.
        /// </summary>
        private DataView myTitulos;
        /// <summary>
        /// Maps a trimmed account key to its node. Chart clicks use it to find the node, and the
        /// Pareto chart uses it to list every account. It is cleared on each load.
        /// </summary>
        private Dictionary<string, TreeListNode> myNodes_Por_Chave = new Dictionary<string, TreeListNode>();
        /// <summary>
        /// True while a chart is being rebuilt. Tratar_Clique_Grafico returns at once while it is
        /// set.
        /// </summary>
        private bool myMontando_Grafico;
        /// <summary>
        /// Sum of the root values, set by Totalizar. It is the divisor for every percentage and the
        /// total shown in the heading.
        /// </summary>
        private decimal myTotal;
        /// <summary>
        /// Bold fonts keyed by name, size, unit and style. They are disposed and cleared on
        /// FormClosed.
        /// </summary>
        private Dictionary<string, Font> myFontes = new Dictionary<string, Font>();
        private System.ComponentModel.IContainer components = null;
        private PanelControl panelControl_Topo;
        private LabelControl labelControl_Titulo;
        private SplitContainerControl splitContainerControl_Principal;
        private PanelControl panelControl_Grafico;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl_Arvore;
        private DevExpress.XtraGrid.GridControl gridControl_Titulos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Titulos;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Documento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fornecedor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Centro_Custo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Percentual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Apropriado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;
        private DevExpress.XtraTreeList.TreeList treeList_Contas;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Chave;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Descricao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Classificacao;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Valor;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Percentual;
        private DevExpress.XtraTreeList.Columns.TreeListColumn treeListColumn_Tipo_No;
        private SplitContainerControl splitContainerControl_Graficos;
        private PanelControl panelControl_Rosca_Topo;
        private SimpleButton simpleButton_Rosca_Tela_Cheia;
        private ChartControl chartControl_Rosca;
        private PanelControl panelControl_Pareto_Topo;
        private SimpleButton simpleButton_Pareto_Tela_Cheia;
        private ChartControl chartControl_Pareto;

        /// <summary>
        /// One chart item. Chave goes into SeriesPoint.Tag, which lets a click find the node again.
        /// </summary>
        private class Item_Grafico
        {
            /// <summary>
            /// Key of the node the item came from, or cntChave_Demais for the grouped slice.
            /// </summary>
            public string Chave;
            public string Descricao;
            /// <summary>
            /// Only items with a value above zero are kept by both chart builders.
            /// </summary>
            public decimal Valor;
        }

        /// <summary>
        /// Stores the procedure parameters and sets up the controls. No data is read here, so the
        /// caller must run Carregar before showing the form.
        /// </summary>
        public frmFluxo_Caixa_Centro_Custo_Detalhe(BriveVan.Objetos.clsFluxo_Caixa objFluxo_Caixa, string sCentro_ID, bool bIncluir_Descendentes, int iAgrupamento, string sTipo, DateTime? dCiclo_Inicio, string sTitulo)
        {
            myFluxo_Caixa = objFluxo_Caixa;
            // A null center ID is sent to the procedure as an empty string.
            myCentro_ID = sCentro_ID ?? string.Empty;
            myIncluir_Descendentes = bIncluir_Descendentes;
            myAgrupamento = iAgrupamento;
            myTipo = sTipo;
            myCiclo_Inicio = dCiclo_Inicio;
            myTitulo = sTitulo;

            // Must run before Inicializar_Componentes, which sets options and handlers on the
            // controls created here.
            InitializeComponent();
            Inicializar_Componentes();
        }

        private void Inicializar_Componentes()
        {
            this.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_SVG.Dinheiro_1);
            this.WindowState = FormWindowState.Maximized;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.KeyPreview = true;
            // KeyPreview, set on the line above, lets the form see Escape before the focused
            // control does, so Escape closes the window from any control.
            this.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) this.Close(); };

            // árvore somente leitura
            treeList_Contas.OptionsBehavior.Editable = false;
            // Columns are sized by BestFitColumns after each load rather than stretched to the
            // tree's width.
            treeList_Contas.OptionsView.AutoWidth = false;
            treeList_Contas.OptionsView.ShowVertLines = true;
            treeList_Contas.OptionsView.ShowHorzLines = false;
            treeList_Contas.OptionsView.ShowIndicator = false;
            treeList_Contas.OptionsCustomization.AllowSort = false;
            // Chave and Tipo_No are hidden but remain columns, because node values are read by
            // these field names and AppendNode fills the columns by position.
            treeListColumn_Chave.Visible = false;
            treeListColumn_Tipo_No.Visible = false;

            // Value and percentage cells both use two decimals and right alignment, with headers
            // centred.
            foreach (TreeListColumn objColuna in new TreeListColumn[] { treeListColumn_Valor, treeListColumn_Percentual })
            {
                objColuna.Format.FormatType = FormatType.Numeric;
                objColuna.Format.FormatString = "N2";
                objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }
            treeList_Contas.NodeCellStyle += TreeList_Contas_NodeCellStyle;
            // Bold fonts from Pegar_Fonte are shared among the cells and owned by the form. They
            // are released only when it closes.
            this.FormClosed += (s, e) => { foreach (Font objFonte in myFontes.Values) { objFonte.Dispose(); } myFontes.Clear(); };

            // The options bar drives the tree rather than a grid. Expand, collapse, export and
            // print are offered, and the other buttons are hidden.
            caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = treeList_Contas;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

            // The titles grid is read-only and shows the auto-filter row and a footer. Its
            // summaries come from the designer column settings.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Titulos, objAtributos);

            // Each focus change refilters the titles and rebuilds the doughnut. The Pareto chart
            // does not depend on the focus, so it is not rebuilt here.
            treeList_Contas.FocusedNodeChanged += (s, e) =>
            {
                Filtrar_Titulos(treeList_Contas.FocusedNode);
                Montar_Grafico_Rosca(chartControl_Rosca, treeList_Contas.FocusedNode, true);
            };

            // Single point selection makes a click pick one SeriesPoint, which is what
            // ObjectSelected passes on.
            foreach (ChartControl objChart in new ChartControl[] { chartControl_Rosca, chartControl_Pareto })
            {
                objChart.SelectionMode = ElementSelectionMode.Single;
                objChart.SeriesSelectionMode = SeriesSelectionMode.Point;
                // e.Object can be something other than a point, such as a title or the legend.
                // Tratar_Clique_Grafico ignores anything that is not a tagged SeriesPoint.
                objChart.ObjectSelected += (s, e) => Tratar_Clique_Grafico(e.Object);
            }

            simpleButton_Rosca_Tela_Cheia.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Tela_Cheia_1, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            simpleButton_Pareto_Tela_Cheia.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Tela_Cheia_1, DevExpress.XtraEditors.ImageLocation.TopCenter, DevExpress.XtraEditors.ImageAlignToText.LeftCenter);
            // The focused node is read at click time. The full-screen chart shows that selection
            // but is built with interactivity off, so no slice is highlighted there.
            simpleButton_Rosca_Tela_Cheia.Click += (s, e) => { TreeListNode objNode = treeList_Contas.FocusedNode; frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir(Titulo_Rosca(objNode), objChart => Montar_Grafico_Rosca(objChart, objNode, false)); };
            // Full screen reuses the same builder on a new chart, so it shows the same bars and
            // title as the embedded one.
            simpleButton_Pareto_Tela_Cheia.Click += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Maiores contas do detalhamento", objChart => Montar_Grafico_Pareto(objChart));

            // The split positions are set after Shown, and posted once more, so the widths and
            // heights used are those of the maximized window, not the designer size.
            this.Shown += (s, e) => this.BeginInvoke((Action)(() =>
            {
                // For example, a main split 1200 pixels wide puts the splitter at 360.
                splitContainerControl_Principal.SplitterPosition = (int)(splitContainerControl_Principal.Width * cntProporcao_Esquerda);
                // Coluna da esquerda: metade para a árvore e metade para os títulos
                splitContainerControl_Arvore.SplitterPosition = (int)(splitContainerControl_Arvore.Height * 0.5);
                // Coluna da direita (rosca e pareto): 50% cada
                splitContainerControl_Graficos.SplitterPosition = (int)(splitContainerControl_Graficos.Height * 0.5);
            }));
        }

        /// <summary>Negrita as linhas que são nós de grupo (Plano de Contas), para diferenciá-las das contas de detalhe.</summary>
        private void TreeList_Contas_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // The cell value is checked for null before ToString, so nodes without a type keep the
            // normal font.
            if (e.Node["Tipo_No"] != null && e.Node["Tipo_No"].ToString() == cntTipo_Grupo)
                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, FontStyle.Bold);
        }

        /// <summary>Devolve, do cache de fontes do form, a fonte base com o estilo pedido.</summary>
        private Font Pegar_Fonte(Font objFonte_Base, FontStyle Estilo)
        {
            // The key holds everything that defines the font: name, size, unit and style. Each
            // distinct combination is created once and then reused on every repaint.
            string sChave = string.Format("{0}|{1}|{2}|{3}", objFonte_Base.Name, objFonte_Base.Size, objFonte_Base.Unit, (int)Estilo);
            Font objFonte;
            // Lookups happen on every cell repaint, so each distinct font is built at most once.
            if (!myFontes.TryGetValue(sChave, out objFonte))
            {
                objFonte = new Font(objFonte_Base, Estilo);
                myFontes.Add(sChave, objFonte);
            }
            return objFonte;
        }

        /// <summary>
        /// Returns false when loading fails (the error has already been handled) or when no account
        /// comes back. In both cases the tree and the charts are left untouched.
        /// </summary>
        public bool Carregar()
        {
            // Stays null if the procedure fails before the first table is read. The check after
            // the finally block relies on that.
            DataTable dtContas = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                // The busy indicator covers the whole form, because the procedure runs
                // synchronously on this thread.
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(this);

                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_frmFluxo_Caixa_Centro_Custo_Detalhe_Carregar");
                objSP.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID, false);
                objSP.Adicionar_Parametro("@Centro_ID", SqlDbType.VarChar, myCentro_ID, false);
                objSP.Adicionar_Parametro("@Incluir_Descendentes", SqlDbType.Bit, myIncluir_Descendentes, false);
                // Sent as TinyInt, so the value must fit 0 to 255.
                objSP.Adicionar_Parametro("@Agrupamento", SqlDbType.TinyInt, myAgrupamento, false);
                // An empty or null type and a missing cycle date are both sent as DBNull.
                if (!string.IsNullOrEmpty(myTipo)) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, myTipo, false); else objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, DBNull.Value, false);
                if (myCiclo_Inicio != null) objSP.Adicionar_Parametro("@Ciclo_Inicio", SqlDbType.Date, myCiclo_Inicio.Value, false); else objSP.Adicionar_Parametro("@Ciclo_Inicio", SqlDbType.Date, DBNull.Value, false);

                // Blocks until the procedure returns. Any failure, including a missing Tables[0]
                // on the next line, is caught below.
                objConexao.Carregar_Stored_Procedure(objSP);

                // The columns read later are Chave, Chave_Pai, Descricao, Classificacao, Valor and
                // Tipo_No.
                dtContas = objSP.Retorno_DataSet.Tables[0];
                // myTitulos is only replaced when a second table comes back.
                if (objSP.Retorno_DataSet.Tables.Count > 1) myTitulos = new DataView(objSP.Retorno_DataSet.Tables[1]);
            }
            catch (Exception erro)
            {
                // The error is passed on with no owner control, and the form keeps whatever it
                // showed before.
                Util.Erros.Processar_Erro(erro, null);
                return false;
            }
            finally
            {
                // Runs on success and on error alike, so the connection is closed and the busy
                // indicator always ends.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                BriveVan.Componentes.Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(this);
            }

            // An empty result counts as failure, so the caller can skip showing an empty window.
            if (dtContas == null || dtContas.Rows.Count == 0) return false;

            // The tree is cleared and rebuilt under BeginUpdate, and the totals are computed
            // before drawing. Percentages depend on the grand total of all roots, so they can only
            // be computed after the whole tree exists.
            treeList_Contas.BeginUpdate();
            try
            {
                // The node map is cleared together with the tree, so no key points at a node from
                // an earlier load.
                treeList_Contas.Nodes.Clear();
                myNodes_Por_Chave.Clear();
                Gerar_Linhas(dtContas);
                Totalizar();
            }
            finally
            {
                treeList_Contas.EndUpdate();
            }

            // Expanding first lets BestFitColumns measure the indented descriptions of every
            // level.
            treeList_Contas.ExpandAll();
            treeList_Contas.BestFitColumns();
            // A null view leaves the grid unbound, and Filtrar_Titulos then returns at once.
            gridControl_Titulos.DataSource = myTitulos;

            // Uses whatever node the tree focuses after the rebuild. A null node shows all titles
            // and the roots in the doughnut.
            Filtrar_Titulos(treeList_Contas.FocusedNode);
            Montar_Grafico_Rosca(chartControl_Rosca, treeList_Contas.FocusedNode, true);
            Montar_Grafico_Pareto(chartControl_Pareto);
            // Must follow Totalizar, because the heading shows myTotal.
            Atualizar_Titulo(dtContas);

            return true;
        }

        #region montagem da árvore (Plano de Contas hierárquico)

        /// <summary>
        /// First the rows are indexed by trimmed key and split into roots and per-parent child
        /// lists. Then the tree is built depth-first from the roots, and any row not reached that
        /// way is added as an extra root.
        /// </summary>
        private void Gerar_Linhas(DataTable dtContas)
        {
            // Maps trimmed key to row. It is used to tell whether a parent key was loaded.
            Dictionary<string, DataRow> dicLinhas = new Dictionary<string, DataRow>();
            // Keys are trimmed, and a repeated key keeps only the last row read.
            foreach (DataRow objLinha in dtContas.Rows) { dicLinhas[objLinha["Chave"].ToString().Trim()] = objLinha; }

            // Maps a parent key to the rows that name it. Adicionar_Nivel looks children up here
            // by key.
            Dictionary<string, List<DataRow>> dicFilhos = new Dictionary<string, List<DataRow>>();
            List<DataRow> lstRaizes = new List<DataRow>();

            // Iterates the deduplicated rows, so a repeated key yields one node.
            foreach (DataRow objLinha in dicLinhas.Values)
            {
                string sChave = objLinha["Chave"].ToString().Trim();
                // Trimmed like Chave, so padding in either column does not break the parent match.
                string sChave_Pai = objLinha["Chave_Pai"].ToString().Trim();
                // A row becomes a root when it has no parent, names itself as parent, or points to
                // a parent key that was not loaded. None of these rows is dropped.
                if (sChave_Pai == string.Empty || sChave_Pai == sChave || !dicLinhas.ContainsKey(sChave_Pai))
                {
                    lstRaizes.Add(objLinha);
                }
                else
                {
                    List<DataRow> lstLocal;
                    if (!dicFilhos.TryGetValue(sChave_Pai, out lstLocal))
                    {
                        lstLocal = new List<DataRow>();
                        dicFilhos.Add(sChave_Pai, lstLocal);
                    }
                    lstLocal.Add(objLinha);
                }
            }

            // Every key placed in the tree goes here. A key already present is never added again,
            // which ends recursion through cycles.
            HashSet<string> hsIncluidos = new HashSet<string>();
            // Example of the pass below: if A names B as parent and B names A, neither is a root.
            // The pass then adds the first of them in sort order, say A, as a root, puts B under
            // it, and skips A when it comes up as B's child.
            Adicionar_Nivel(lstRaizes, null, dicFilhos, hsIncluidos);
            // Linhas que ficaram fora da estrutura (ex.: pais em ciclo) não podem sumir da tela
            foreach (DataRow objLinha in Ordenar(dicLinhas.Values))
            {
                // Rows whose ancestors form a cycle are never reached from a root. Each one is
                // added here as a root, with whatever children it has that are not yet placed.
                if (!hsIncluidos.Contains(objLinha["Chave"].ToString().Trim())) Adicionar_Nivel(new List<DataRow>() { objLinha }, null, dicFilhos, hsIncluidos);
            }
        }

        /// <summary>
        /// Appends the given rows under objNode_Pai in sorted order. After each node it recurses
        /// into that node's children, so the tree is filled depth-first.
        /// </summary>
        private void Adicionar_Nivel(IEnumerable<DataRow> lstLinhas, TreeListNode objNode_Pai, Dictionary<string, List<DataRow>> dicFilhos, HashSet<string> hsIncluidos)
        {
            foreach (DataRow objLinha in Ordenar(lstLinhas))
            {
                string sChave = objLinha["Chave"].ToString().Trim();
                if (!hsIncluidos.Add(sChave)) continue;   // estrutura cíclica/duplicada no Plano de Contas não gera nós em loop

                // The array follows the designer column order: Chave, Descricao, Classificacao,
                // Valor, Percentual, Tipo_No. Percentual starts at 0 until Calcular_Percentual
                // fills it.
                TreeListNode objNode = treeList_Contas.AppendNode(new object[] { sChave, objLinha["Descricao"].ToString(), objLinha["Classificacao"].ToString(), Convert.ToDecimal(objLinha["Valor"]), 0m, objLinha["Tipo_No"].ToString() }, objNode_Pai);
                // Registered here so chart clicks and the Pareto chart can reach the node by its
                // key.
                myNodes_Por_Chave[sChave] = objNode;

                List<DataRow> lstLocal;
                if (dicFilhos.TryGetValue(sChave, out lstLocal)) Adicionar_Nivel(lstLocal, objNode, dicFilhos, hsIncluidos);
            }
        }

        /// <summary>
        /// LINQ OrderBy is stable, so rows that tie on all three keys keep their input order.
        /// ToList evaluates the sort once before the caller iterates.
        /// </summary>
        private static IEnumerable<DataRow> Ordenar(IEnumerable<DataRow> lstLinhas)
        {
            // Grupos (G) primeiro; depois pela classificação e, empatando, pela descrição
            return lstLinhas.OrderBy(x => x["Tipo_No"].ToString() == cntTipo_Grupo ? 0 : 1)
                            .ThenBy(x => x["Classificacao"].ToString(), StringComparer.CurrentCulture)
                            .ThenBy(x => x["Descricao"].ToString(), StringComparer.CurrentCulture)
                            .ToList();
        }

        #endregion

        #region totais

        /// <summary>
        /// Must run after the tree is complete. The group sums feed the grand total, and every
        /// percentage divides by that total.
        /// </summary>
        private void Totalizar()
        {
            myTotal = 0;
            // Only the roots are summed. Each root already contains its descendants, so no value
            // is counted twice.
            foreach (TreeListNode objNode in treeList_Contas.Nodes) { myTotal += Somar_No(objNode); }
            Calcular_Percentual(treeList_Contas.Nodes);
        }

        /// <summary>
        /// Post-order recursion. Children are summed before the group's value is overwritten, so
        /// nested groups roll up from the bottom.
        /// </summary>
        private decimal Somar_No(TreeListNode objNode)
        {
            // A detail account keeps the value loaded from the database. A group's own loaded
            // value is overwritten by the sum of its children, so a group with no children ends up
            // at 0.
            if (objNode["Tipo_No"].ToString() != cntTipo_Grupo) return Convert.ToDecimal(objNode["Valor"]);

            decimal nSoma = 0;
            foreach (TreeListNode objFilho in objNode.Nodes) { nSoma += Somar_No(objFilho); }
            // The rolled-up value is written back to the node, which the tree, the doughnut and
            // the percentages all read.
            objNode["Valor"] = nSoma;
            return nSoma;
        }

        /// <summary>
        /// Visits every node at every depth. Shares across the levels of one branch therefore do
        /// not add to 100.
        /// </summary>
        private void Calcular_Percentual(TreeListNodes lstNodes)
        {
            foreach (TreeListNode objNode in lstNodes)
            {
                // The share is taken over the grand total, not over the parent. For example, 250
                // out of a total of 1000 gives 25.00. A zero total gives 0 instead of dividing by
                // zero.
                objNode["Percentual"] = myTotal == 0 ? 0 : Convert.ToDecimal(objNode["Valor"]) * 100 / myTotal;
                Calcular_Percentual(objNode.Nodes);
            }
        }

        #endregion

        #region filtro do grid e clique nos gráficos

        /// <summary>
        /// Filters the titles by the detail accounts at or below the node. Titles are matched on
        /// their Chave_Conta column.
        /// </summary>
        private void Filtrar_Titulos(TreeListNode objNode)
        {
            // When the procedure returns no second table there is nothing to filter, and the grid
            // stays without a source.
            if (myTitulos == null) return;

            if (objNode == null)
            {
                // An empty filter shows every title.
                myTitulos.RowFilter = string.Empty;
                return;
            }

            List<string> lstContas = new List<string>();
            // Example: leaf keys 1.01 and O'Brien give Chave_Conta IN ('1.01', 'O''Brien'). Single
            // quotes are doubled as the DataView expression syntax requires.
            Juntar_Contas(objNode, lstContas);

            // A group with no detail accounts under it gets an always-false filter and shows no
            // titles, instead of clearing the filter.
            if (lstContas.Count == 0)
                myTitulos.RowFilter = "1 = 0";
            else
                myTitulos.RowFilter = "Chave_Conta IN (" + string.Join(", ", lstContas.Select(x => "'" + x.Replace("'", "''") + "'")) + ")";
        }

        /// <summary>
        /// A detail node adds its own key. A group adds the keys of all detail descendants, and a
        /// group with no children adds nothing.
        /// </summary>
        private void Juntar_Contas(TreeListNode objNode, List<string> lstContas)
        {
            if (objNode["Tipo_No"].ToString() != cntTipo_Grupo)
            {
                lstContas.Add(objNode["Chave"].ToString());
                return;
            }

            foreach (TreeListNode objFilho in objNode.Nodes) { Juntar_Contas(objFilho, lstContas); }
        }

        /// <summary>Coleção do gráfico de rosca: os filhos do nó (grupo) selecionado; se for conta (folha), os filhos do pai, destacando a conta; sem nada selecionado, os nós de primeiro nível.</summary>
        private IEnumerable<TreeListNode> Pegar_Nodes_Rosca(TreeListNode objNode, out string sChave_Destaque)
        {
            // Null means no slice is highlighted.
            sChave_Destaque = null;

            if (objNode == null) return treeList_Contas.Nodes.Cast<TreeListNode>();
            // A group without children is handled like an account: its siblings are shown with it
            // highlighted.
            if (objNode["Tipo_No"].ToString() == cntTipo_Grupo && objNode.HasChildren) return objNode.Nodes.Cast<TreeListNode>();

            // A detail account, or a childless group, is highlighted among its siblings. At root
            // level the siblings are the roots.
            sChave_Destaque = objNode["Chave"].ToString();
            return objNode.ParentNode != null ? objNode.ParentNode.Nodes.Cast<TreeListNode>() : treeList_Contas.Nodes.Cast<TreeListNode>();
        }

        /// <summary>
        /// Builds the title text shared by the embedded and full-screen doughnut.
        /// </summary>
        private string Titulo_Rosca(TreeListNode objNode)
        {
            if (objNode == null) return "Distribuição do total detalhado";
            // Follows the same rule as Pegar_Nodes_Rosca, so the title names the node whose
            // children are drawn.
            TreeListNode objNo = objNode["Tipo_No"].ToString() == cntTipo_Grupo && objNode.HasChildren ? objNode : objNode.ParentNode;
            // For a root account ParentNode is null, so the generic title is used.
            return objNo == null ? "Distribuição do total detalhado" : string.Format("Distribuição em {0}", objNo["Descricao"]);
        }

        /// <summary>
        /// Rebuilds objChart as a doughnut for the node's children or siblings. bInterativo is
        /// false for the full-screen copy, which then gets no highlighted slice.
        /// </summary>
        private void Montar_Grafico_Rosca(ChartControl objChart, TreeListNode objNode, bool bInterativo)
        {
            string sChave_Destaque;
            // Only positive values become slices or bars. Accounts at zero or negative are left
            // out of both charts, but they stay in the tree.
            List<Item_Grafico> lstItens = Pegar_Nodes_Rosca(objNode, out sChave_Destaque).Select(x => new Item_Grafico() { Chave = x["Chave"].ToString(), Descricao = x["Descricao"].ToString(), Valor = Convert.ToDecimal(x["Valor"]) }).Where(x => x.Valor > 0).OrderByDescending(x => x.Valor).ToList();

            // Agrupa os itens restantes na fatia "Demais" para o gráfico ficar legível
            if (lstItens.Count > cntFatias_Rosca)
            {
                // With more slices than cntFatias_Rosca, the first seven by value stay and the
                // rest collapse into "Demais". For example, 12 items keep 7 and fold 5. If the
                // highlighted account is among the folded ones, it is pulled back out, giving 9
                // slices, and "Demais" then counts 4.
                List<Item_Grafico> lstSobra = lstItens.Skip(cntFatias_Rosca - 1).ToList();
                // A conta destacada nunca fica fora do gráfico
                Item_Grafico objDestaque = lstSobra.FirstOrDefault(x => x.Chave == sChave_Destaque);
                if (objDestaque != null) lstSobra.Remove(objDestaque);

                lstItens = lstItens.Take(cntFatias_Rosca - 1).ToList();
                if (objDestaque != null) lstItens.Add(objDestaque);

                // "Demais" holds the sum of the remaining items, and its label gives how many it
                // holds.
                lstItens.Add(new Item_Grafico() { Chave = cntChave_Demais, Descricao = string.Format("Demais ({0})", lstSobra.Count), Valor = lstSobra.Sum(x => x.Valor) });
            }

            SeriesPoint objPontoDestaque = null;

            // Raised while the chart is rebuilt so that Tratar_Clique_Grafico ignores the
            // ObjectSelected events that Series.Clear and SetObjectSelection can fire. Otherwise a
            // rebuild would move the tree focus again and rebuild once more.
            myMontando_Grafico = true;
            try
            {
                // BeginInit and EndInit batch the clear and rebuild into a single update of the
                // chart.
                objChart.BeginInit();
                try
                {
                    objChart.Series.Clear();
                    objChart.Titles.Clear();

                    Series objSerie = new Series("Distribuição", ViewType.Doughnut);
                    objSerie.ArgumentScaleType = ScaleType.Qualitative;

                    foreach (Item_Grafico objItem in lstItens)
                    {
                        // The argument is made unique against the points already added, so two
                        // accounts with the same description become "X" and "X (2)".
                        SeriesPoint objPonto = new SeriesPoint(Argumento_Unico(objSerie, objItem.Descricao), objItem.Valor);
                        // The key in Tag is what Tratar_Clique_Grafico uses to find the node
                        // again.
                        objPonto.Tag = objItem.Chave;
                        objSerie.Points.Add(objPonto);
                        if (objItem.Chave == sChave_Destaque) objPontoDestaque = objPonto;
                    }

                    objSerie.LabelsVisibility = DefaultBoolean.False;
                    // VP is the point's share of the series sum. The percentages therefore cover
                    // only the positive slices shown: 300 and 100 read 75.0% and 25.0%.
                    objSerie.LegendTextPattern = "{A}: {VP:P1}";
                    objSerie.ToolTipPointPattern = "{A}: {V:N2} ({VP:P1})";
                    objChart.Series.Add(objSerie);

                    ChartTitle objTitulo = new ChartTitle();
                    objTitulo.Text = Titulo_Rosca(objNode);
                    objTitulo.Font = new Font(objTitulo.Font.FontFamily, 12f);
                    objChart.Titles.Add(objTitulo);

                    objChart.Legend.Visibility = DefaultBoolean.True;
                    objChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
                    objChart.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
                    // The legend sits outside on the right and takes at most half of the chart's
                    // width.
                    objChart.Legend.MaxHorizontalPercentage = 50;
                }
                finally
                {
                    objChart.EndInit();
                }

                // Fora do BeginInit/EndInit e só no gráfico interativo: destaca a fatia da conta selecionada
                if (bInterativo && objPontoDestaque != null) objChart.SetObjectSelection(objPontoDestaque);
            }
            finally
            {
                // Cleared in finally, so an error while building cannot leave clicks blocked.
                myMontando_Grafico = false;
            }
        }

        /// <summary>
        /// Builds the horizontal bar chart of the largest positive detail accounts, with a line for
        /// cumulative share on a secondary axis.
        /// </summary>
        private void Montar_Grafico_Pareto(ChartControl objChart)
        {
            // Contas de detalhe (que não são grupo) ordenadas pelo valor
            List<Item_Grafico> lstItens = myNodes_Por_Chave.Values.Where(x => x["Tipo_No"].ToString() != cntTipo_Grupo).Select(x => new Item_Grafico() { Chave = x["Chave"].ToString(), Descricao = x["Descricao"].ToString(), Valor = Convert.ToDecimal(x["Valor"]) }).Where(x => x.Valor > 0).OrderByDescending(x => x.Valor).ToList();

            // Sum of the positive detail accounts only. It is the 100% for both the 80% count and
            // the cumulative line.
            decimal nTotal_Contas = lstItens.Sum(x => x.Valor);

            // Quantas contas fazem ~80% do total detalhado
            int iEm_80 = 0;
            decimal nAcumulado_Real = 0;
            foreach (Item_Grafico objItem in lstItens)
            {
                nAcumulado_Real += objItem.Valor;
                iEm_80++;
                // Counts how many of the largest accounts reach 80% of the sum. For example,
                // values 50, 30 and 20 (total 100) give 50, which is below 80, then 80, which
                // meets it, so the count is 2. With a zero total the loop stops after the first
                // item.
                if (nTotal_Contas == 0 || nAcumulado_Real >= nTotal_Contas * 0.8m) break;
            }

            // Fewer than cntBarras_Pareto accounts simply gives fewer bars.
            List<Item_Grafico> lstExibir = lstItens.Take(cntBarras_Pareto).ToList();

            // Kept outside the init block so that, after EndInit, the line can be moved to the
            // secondary axis.
            LineSeriesView objVisao_Linha = null;

            myMontando_Grafico = true;
            try
            {
                objChart.BeginInit();
                try
                {
                    objChart.Series.Clear();
                    objChart.Titles.Clear();

                    Series objSerie_Valor = new Series("Valor", ViewType.Bar);
                    objSerie_Valor.ArgumentScaleType = ScaleType.Qualitative;
                    Series objSerie_Acumulado = new Series("% acumulado", ViewType.Line);
                    objSerie_Acumulado.ArgumentScaleType = ScaleType.Qualitative;

                    // Percentual acumulado sempre em relação ao TOTAL de TODAS as contas do detalhe (não só às exibidas),
                    // e argumentos únicos na ordem de exibição
                    List<decimal> lstAcumulado = new List<decimal>();
                    decimal nAcumulado = 0;
                    foreach (Item_Grafico objItem in lstExibir)
                    {
                        // Example: values 50, 30 and 20 out of 100 give cumulative points of 50,
                        // 80 and 100.
                        nAcumulado += objItem.Valor;
                        // The share is taken over all positive accounts, not just the bars shown.
                        // With more than 15 accounts, the last point stays below 100%.
                        lstAcumulado.Add(nTotal_Contas == 0 ? 0 : nAcumulado * 100 / nTotal_Contas);
                    }

                    List<string> lstArgumentos = new List<string>();
                    // Names are shortened first and then made unique. Two long descriptions that
                    // shorten to the same text become "X…" and "X… (2)".
                    foreach (Item_Grafico objItem in lstExibir) lstArgumentos.Add(Argumento_Unico(lstArgumentos, Encurtar(objItem.Descricao, cntTamanho_Nome_Eixo)));

                    // Points are added from last to first because the rotated diagram draws the
                    // first argument at the bottom. The index i still matches lstArgumentos and
                    // lstAcumulado.
                    for (int i = lstExibir.Count - 1; i >= 0; i--) // invertidas: a maior aparece no topo do gráfico horizontal
                    {
                        // The bar and the line point share one argument, so both sit on the same
                        // category row.
                        SeriesPoint objPonto_Valor = new SeriesPoint(lstArgumentos[i], lstExibir[i].Valor);
                        objPonto_Valor.Tag = lstExibir[i].Chave;
                        objSerie_Valor.Points.Add(objPonto_Valor);

                        SeriesPoint objPonto_Acumulado = new SeriesPoint(lstArgumentos[i], lstAcumulado[i]);
                        // The line points carry the account key too, so a click on a line marker
                        // also focuses the account.
                        objPonto_Acumulado.Tag = lstExibir[i].Chave;
                        objSerie_Acumulado.Points.Add(objPonto_Acumulado);
                    }

                    // Bars show whole-number value labels. The crosshair shows two decimals.
                    objSerie_Valor.LabelsVisibility = DefaultBoolean.True;
                    objSerie_Valor.Label.TextPattern = "{V:N0}";
                    objSerie_Valor.CrosshairLabelPattern = "{A}: {V:N2}";

                    objSerie_Acumulado.LabelsVisibility = DefaultBoolean.False;
                    objSerie_Acumulado.CrosshairLabelPattern = "Acumulado: {V:N1}%";
                    // The cast is checked, so a view of another type just keeps its default
                    // markers and axis.
                    objVisao_Linha = objSerie_Acumulado.View as LineSeriesView;
                    if (objVisao_Linha != null) objVisao_Linha.MarkerVisibility = DefaultBoolean.True;

                    objChart.Series.Add(objSerie_Valor);
                    objChart.Series.Add(objSerie_Acumulado);

                    ChartTitle objTitulo = new ChartTitle();
                    // The count and the total use every positive account, not only the
                    // cntBarras_Pareto bars shown, so the title can mention more accounts than the
                    // chart draws.
                    objTitulo.Text = lstItens.Count == 0 ? "Maiores contas" : string.Format("{0} de {1} {2} 80% do valor", iEm_80, lstItens.Count, lstItens.Count == 1 ? "conta faz" : "contas fazem");
                    // A new font is built on every rebuild and assigned to the title.
                    objTitulo.Font = new Font(objTitulo.Font.FontFamily, 12f);
                    objChart.Titles.Add(objTitulo);

                    objChart.Legend.Visibility = DefaultBoolean.True;
                    objChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
                    // The legend sits above the plot on the right.
                    objChart.Legend.AlignmentVertical = LegendAlignmentVertical.TopOutside;
                }
                finally
                {
                    objChart.EndInit();
                }

                // O eixo secundário precisa ser adicionado ao diagrama depois do BeginInit/EndInit.
                // Assim, a barra fica no valor real e a linha no percentual acumulado do mesmo item.
                // XYDiagram é a classe base de gráficos cartesianos no DevExpress WinForms.
                if (objChart.Diagram as XYDiagram is XYDiagram objDiagrama)
                {
                    objDiagrama.Rotated = true; // barras na horizontal
                    objDiagrama.AxisY.Label.TextPattern = "{V:N0}"; // escala com milhar pontuado (escala principal é a de valores)
                    // Cleared first so repeated rebuilds of the same chart do not add more
                    // secondary axes.
                    objDiagrama.SecondaryAxesY.Clear();
                    SecondaryAxisY objEixo_Percentual = new SecondaryAxisY("Percentual acumulado");
                    objEixo_Percentual.Label.TextPattern = "{V:N0}%";
                    objDiagrama.SecondaryAxesY.Add(objEixo_Percentual);
                    // The line moves to the percentage axis, while the bars stay on the primary
                    // value axis.
                    if (objVisao_Linha != null) objVisao_Linha.AxisY = objEixo_Percentual;
                }
            }
            finally
            {
                // Cleared in finally, as in the doughnut builder.
                myMontando_Grafico = false;
            }
        }

        /// <summary>Rótulo do eixo: nomes compridos são encurtados para não se sobreporem.</summary>
        private static string Encurtar(string sTexto, int iTamanho)
        {
            // Null, empty and short strings come back unchanged.
            if (string.IsNullOrEmpty(sTexto) || sTexto.Length <= iTamanho) return sTexto;
            // The result has exactly iTamanho characters. For example, a 30-character name with a
            // limit of 28 keeps 27 characters plus the ellipsis.
            return sTexto.Substring(0, iTamanho - 1).TrimEnd() + "…";
        }

        private static string Argumento_Unico(Series objSerie, string sDescricao)
        {
            // Collects the arguments of the points already in the series and checks against them.
            return Argumento_Unico(objSerie.Points.Cast<SeriesPoint>().Select(x => x.Argument).ToList(), sDescricao);
        }

        /// <summary>Argumentos do eixo precisam ser únicos; plano de contas pode repetir descrições.</summary>
        private static string Argumento_Unico(List<string> lstExistentes, string sDescricao)
        {
            string sArgumento = sDescricao;
            int i = 2;
            // The numbering starts at 2. If "Aluguel" and "Aluguel (2)" already exist, the next
            // one becomes "Aluguel (3)".
            while (lstExistentes.Contains(sArgumento))
            {
                sArgumento = string.Format("{0} ({1})", sDescricao, i);
                i++;
            }
            return sArgumento;
        }

        /// <summary>
        /// Turns a click on a chart point into a focus change in the tree. The focus change then
        /// refilters the titles and rebuilds the doughnut.
        /// </summary>
        private void Tratar_Clique_Grafico(object objSelecionado)
        {
            if (myMontando_Grafico) return;

            SeriesPoint objPonto = objSelecionado as SeriesPoint;
            // Only points that carry a key, which both chart builders set, are handled.
            if (objPonto == null || objPonto.Tag == null) return;

            string sChave = objPonto.Tag.ToString();
            // The "Demais" slice groups several accounts and has no node in the tree, so clicking
            // it does nothing.
            if (sChave == cntChave_Demais) return;

            TreeListNode objNode;
            // A key with no node in the tree is ignored.
            if (!myNodes_Por_Chave.TryGetValue(sChave, out objNode)) return;

            // Adia a mudança de foco para depois da notificação do gráfico (ele redesenha os pontos);
            // se já for a mesma conta, o foco não muda e por isso a rosca é remontada à mão.
            this.BeginInvoke((Action)(() =>
            {
                // Setting FocusedNode to the node that is already focused raises no event, so the
                // doughnut is rebuilt here to restore the selection the click changed.
                if (treeList_Contas.FocusedNode == objNode) Montar_Grafico_Rosca(chartControl_Rosca, objNode, true);
                else treeList_Contas.FocusedNode = objNode;
            }));
        }

        #endregion

        #region títulos

        private void Atualizar_Titulo(DataTable dtContas)
        {
            // Counts the detail rows of the loaded table, not the nodes of the tree.
            int iContas = dtContas.Rows.Cast<DataRow>().Count(x => x["Tipo_No"].ToString() != cntTipo_Grupo);

            // The b and br tags render because the designer sets AllowHtmlString on this label.
            labelControl_Titulo.Text =
                string.Format("<b>{0}</b>", myTitulo) + "<br>" +
                string.Format("Total detalhado: <b>{0:N2}</b> em {1} {2} do plano de contas. ", myTotal, iContas, iContas == 1 ? "conta" : "contas") +
                "Valores já com o percentual do rateio de cada título; o % de cada linha é sobre o total detalhado.";
            // The caption shows the cash-flow ID after the load, replacing the designer text.
            this.Text = "Detalhamento do Centro de Custo - Fluxo de Caixa ID: " + myFluxo_Caixa.ID;
        }

        #endregion

        /// <summary>
        /// Only designer components are released here. The cached fonts are released in the
        /// FormClosed handler.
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
        /// Designer layout. The splitter positions set here are replaced once the form is shown
        /// maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Topo = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.labelControl_Titulo = new DevExpress.XtraEditors.LabelControl();
            this.splitContainerControl_Principal = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl_Arvore = new DevExpress.XtraEditors.SplitContainerControl();
            this.treeList_Contas = new DevExpress.XtraTreeList.TreeList();
            this.treeListColumn_Chave = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Descricao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Classificacao = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Valor = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Percentual = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.treeListColumn_Tipo_No = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.gridControl_Titulos = new DevExpress.XtraGrid.GridControl();
            this.gridView_Titulos = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Documento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fornecedor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Centro_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Percentual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Apropriado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Grafico = new DevExpress.XtraEditors.PanelControl();
            this.splitContainerControl_Graficos = new DevExpress.XtraEditors.SplitContainerControl();
            this.chartControl_Rosca = new DevExpress.XtraCharts.ChartControl();
            this.panelControl_Rosca_Topo = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Rosca_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            this.chartControl_Pareto = new DevExpress.XtraCharts.ChartControl();
            this.panelControl_Pareto_Topo = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Pareto_Tela_Cheia = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).BeginInit();
            this.panelControl_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).BeginInit();
            this.splitContainerControl_Principal.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).BeginInit();
            this.splitContainerControl_Principal.Panel2.SuspendLayout();
            this.splitContainerControl_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel1)).BeginInit();
            this.splitContainerControl_Arvore.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel2)).BeginInit();
            this.splitContainerControl_Arvore.Panel2.SuspendLayout();
            this.splitContainerControl_Arvore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Contas)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grafico)).BeginInit();
            this.panelControl_Grafico.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel1)).BeginInit();
            this.splitContainerControl_Graficos.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel2)).BeginInit();
            this.splitContainerControl_Graficos.Panel2.SuspendLayout();
            this.splitContainerControl_Graficos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Rosca)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rosca_Topo)).BeginInit();
            this.panelControl_Rosca_Topo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Pareto)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pareto_Topo)).BeginInit();
            this.panelControl_Pareto_Topo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl_Topo
            // 
            this.panelControl_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Topo.Controls.Add(this.caltarixOpcoesGridView);
            this.panelControl_Topo.Controls.Add(this.labelControl_Titulo);
            this.panelControl_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Topo.Name = "panelControl_Topo";
            this.panelControl_Topo.Size = new System.Drawing.Size(1200, 96);
            this.panelControl_Topo.TabIndex = 0;
            // 
            // caltarixOpcoesGridView
            // 
            this.caltarixOpcoesGridView.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView.Dock = System.Windows.Forms.DockStyle.Left;
            this.caltarixOpcoesGridView.Location = new System.Drawing.Point(0, 62);
            this.caltarixOpcoesGridView.Name = "caltarixOpcoesGridView";
            this.caltarixOpcoesGridView.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView.TabIndex = 1;
            // 
            // labelControl_Titulo
            // 
            this.labelControl_Titulo.AllowHtmlString = true;
            this.labelControl_Titulo.Appearance.Options.UseTextOptions = true;
            this.labelControl_Titulo.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.labelControl_Titulo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.labelControl_Titulo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl_Titulo.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelControl_Titulo.Location = new System.Drawing.Point(0, 0);
            this.labelControl_Titulo.Name = "labelControl_Titulo";
            this.labelControl_Titulo.Padding = new System.Windows.Forms.Padding(6, 4, 6, 4);
            this.labelControl_Titulo.Size = new System.Drawing.Size(1200, 62);
            this.labelControl_Titulo.TabIndex = 0;
            this.labelControl_Titulo.Text = "Título";
            // 
            // splitContainerControl_Principal
            // 
            this.splitContainerControl_Principal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Principal.Location = new System.Drawing.Point(0, 96);
            this.splitContainerControl_Principal.Name = "splitContainerControl_Principal";
            this.splitContainerControl_Principal.Panel1.Controls.Add(this.splitContainerControl_Arvore);
            this.splitContainerControl_Principal.Panel1.Text = "Panel1";
            this.splitContainerControl_Principal.Panel2.Controls.Add(this.panelControl_Grafico);
            this.splitContainerControl_Principal.Panel2.Text = "Panel2";
            this.splitContainerControl_Principal.Size = new System.Drawing.Size(1200, 604);
            this.splitContainerControl_Principal.SplitterPosition = 430;
            this.splitContainerControl_Principal.TabIndex = 1;
            this.splitContainerControl_Principal.Text = "splitContainerControl_Principal";
            // 
            // splitContainerControl_Arvore
            // 
            this.splitContainerControl_Arvore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Arvore.Horizontal = false;
            this.splitContainerControl_Arvore.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl_Arvore.Name = "splitContainerControl_Arvore";
            this.splitContainerControl_Arvore.Panel1.Controls.Add(this.treeList_Contas);
            this.splitContainerControl_Arvore.Panel1.Text = "Panel1";
            this.splitContainerControl_Arvore.Panel2.Controls.Add(this.gridControl_Titulos);
            this.splitContainerControl_Arvore.Panel2.Text = "Panel2";
            this.splitContainerControl_Arvore.Size = new System.Drawing.Size(430, 604);
            this.splitContainerControl_Arvore.SplitterPosition = 330;
            this.splitContainerControl_Arvore.TabIndex = 0;
            this.splitContainerControl_Arvore.Text = "splitContainerControl_Arvore";
            // 
            // treeList_Contas
            // 
            this.treeList_Contas.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.treeListColumn_Chave,
            this.treeListColumn_Descricao,
            this.treeListColumn_Classificacao,
            this.treeListColumn_Valor,
            this.treeListColumn_Percentual,
            this.treeListColumn_Tipo_No});
            this.treeList_Contas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList_Contas.Location = new System.Drawing.Point(0, 0);
            this.treeList_Contas.Name = "treeList_Contas";
            this.treeList_Contas.Size = new System.Drawing.Size(430, 330);
            this.treeList_Contas.TabIndex = 0;
            // 
            // treeListColumn_Chave
            // 
            this.treeListColumn_Chave.Caption = "Chave";
            this.treeListColumn_Chave.FieldName = "Chave";
            this.treeListColumn_Chave.Name = "treeListColumn_Chave";
            this.treeListColumn_Chave.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // treeListColumn_Descricao
            // 
            this.treeListColumn_Descricao.Caption = "Plano de Contas";
            this.treeListColumn_Descricao.FieldName = "Descricao";
            this.treeListColumn_Descricao.MinWidth = 160;
            this.treeListColumn_Descricao.Name = "treeListColumn_Descricao";
            this.treeListColumn_Descricao.Visible = true;
            this.treeListColumn_Descricao.VisibleIndex = 0;
            this.treeListColumn_Descricao.Width = 320;
            // 
            // treeListColumn_Classificacao
            // 
            this.treeListColumn_Classificacao.Caption = "Classificação";
            this.treeListColumn_Classificacao.FieldName = "Classificacao";
            this.treeListColumn_Classificacao.MinWidth = 70;
            this.treeListColumn_Classificacao.Name = "treeListColumn_Classificacao";
            this.treeListColumn_Classificacao.Visible = true;
            this.treeListColumn_Classificacao.VisibleIndex = 1;
            this.treeListColumn_Classificacao.Width = 100;
            // 
            // treeListColumn_Valor
            // 
            this.treeListColumn_Valor.Caption = "Valor";
            this.treeListColumn_Valor.FieldName = "Valor";
            this.treeListColumn_Valor.MinWidth = 90;
            this.treeListColumn_Valor.Name = "treeListColumn_Valor";
            this.treeListColumn_Valor.Visible = true;
            this.treeListColumn_Valor.VisibleIndex = 2;
            this.treeListColumn_Valor.Width = 120;
            // 
            // treeListColumn_Percentual
            // 
            this.treeListColumn_Percentual.Caption = "%";
            this.treeListColumn_Percentual.FieldName = "Percentual";
            this.treeListColumn_Percentual.MinWidth = 60;
            this.treeListColumn_Percentual.Name = "treeListColumn_Percentual";
            this.treeListColumn_Percentual.Visible = true;
            this.treeListColumn_Percentual.VisibleIndex = 3;
            this.treeListColumn_Percentual.Width = 70;
            // 
            // treeListColumn_Tipo_No
            // 
            this.treeListColumn_Tipo_No.Caption = "Tipo";
            this.treeListColumn_Tipo_No.FieldName = "Tipo_No";
            this.treeListColumn_Tipo_No.Name = "treeListColumn_Tipo_No";
            this.treeListColumn_Tipo_No.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // gridControl_Titulos
            // 
            this.gridControl_Titulos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Titulos.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Titulos.MainView = this.gridView_Titulos;
            this.gridControl_Titulos.Name = "gridControl_Titulos";
            this.gridControl_Titulos.Size = new System.Drawing.Size(430, 264);
            this.gridControl_Titulos.TabIndex = 0;
            this.gridControl_Titulos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Titulos});
            // 
            // gridView_Titulos
            // 
            this.gridView_Titulos.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Situacao,
            this.gridColumn_Data,
            this.gridColumn_Documento,
            this.gridColumn_Fornecedor,
            this.gridColumn_Conta,
            this.gridColumn_Centro_Custo,
            this.gridColumn_Percentual,
            this.gridColumn_Valor_Fluxo,
            this.gridColumn_Valor_Apropriado,
            this.gridColumn_Observacoes});
            this.gridView_Titulos.GridControl = this.gridControl_Titulos;
            this.gridView_Titulos.Name = "gridView_Titulos";
            this.gridView_Titulos.OptionsView.ColumnAutoWidth = false;
            this.gridView_Titulos.OptionsView.ShowFooter = true;
            this.gridView_Titulos.OptionsView.ShowGroupPanel = false;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.AllowEdit = false;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 0;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "Data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.AllowEdit = false;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            // 
            // gridColumn_Documento
            // 
            this.gridColumn_Documento.Caption = "Documento";
            this.gridColumn_Documento.FieldName = "Documento";
            this.gridColumn_Documento.Name = "gridColumn_Documento";
            this.gridColumn_Documento.OptionsColumn.AllowEdit = false;
            this.gridColumn_Documento.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Documento", "{0:N0} linhas")});
            this.gridColumn_Documento.Visible = true;
            this.gridColumn_Documento.VisibleIndex = 2;
            this.gridColumn_Documento.Width = 100;
            // 
            // gridColumn_Fornecedor
            // 
            this.gridColumn_Fornecedor.Caption = "Fornecedor";
            this.gridColumn_Fornecedor.FieldName = "Fornecedor";
            this.gridColumn_Fornecedor.Name = "gridColumn_Fornecedor";
            this.gridColumn_Fornecedor.OptionsColumn.AllowEdit = false;
            this.gridColumn_Fornecedor.Visible = true;
            this.gridColumn_Fornecedor.VisibleIndex = 3;
            this.gridColumn_Fornecedor.Width = 180;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Plano de Contas";
            this.gridColumn_Conta.FieldName = "Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.OptionsColumn.AllowEdit = false;
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 4;
            this.gridColumn_Conta.Width = 180;
            // 
            // gridColumn_Centro_Custo
            // 
            this.gridColumn_Centro_Custo.Caption = "Centro de Custo";
            this.gridColumn_Centro_Custo.FieldName = "Centro_Custo";
            this.gridColumn_Centro_Custo.Name = "gridColumn_Centro_Custo";
            this.gridColumn_Centro_Custo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Centro_Custo.Visible = true;
            this.gridColumn_Centro_Custo.VisibleIndex = 5;
            this.gridColumn_Centro_Custo.Width = 160;
            // 
            // gridColumn_Percentual
            // 
            this.gridColumn_Percentual.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Percentual.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Percentual.Caption = "% Rateio";
            this.gridColumn_Percentual.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Percentual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Percentual.FieldName = "Percentual";
            this.gridColumn_Percentual.Name = "gridColumn_Percentual";
            this.gridColumn_Percentual.OptionsColumn.AllowEdit = false;
            this.gridColumn_Percentual.Visible = true;
            this.gridColumn_Percentual.VisibleIndex = 6;
            this.gridColumn_Percentual.Width = 70;
            // 
            // gridColumn_Valor_Fluxo
            // 
            this.gridColumn_Valor_Fluxo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Fluxo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Fluxo.Caption = "Valor no Fluxo";
            this.gridColumn_Valor_Fluxo.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Fluxo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Fluxo.FieldName = "Valor_Fluxo";
            this.gridColumn_Valor_Fluxo.Name = "gridColumn_Valor_Fluxo";
            this.gridColumn_Valor_Fluxo.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Fluxo.Visible = true;
            this.gridColumn_Valor_Fluxo.VisibleIndex = 7;
            this.gridColumn_Valor_Fluxo.Width = 105;
            // 
            // gridColumn_Valor_Apropriado
            // 
            this.gridColumn_Valor_Apropriado.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Valor_Apropriado.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Apropriado.Caption = "Valor Apropriado";
            this.gridColumn_Valor_Apropriado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Apropriado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Apropriado.FieldName = "Valor_Apropriado";
            this.gridColumn_Valor_Apropriado.Name = "gridColumn_Valor_Apropriado";
            this.gridColumn_Valor_Apropriado.OptionsColumn.AllowEdit = false;
            this.gridColumn_Valor_Apropriado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Apropriado", "{0:N2}")});
            this.gridColumn_Valor_Apropriado.Visible = true;
            this.gridColumn_Valor_Apropriado.VisibleIndex = 8;
            this.gridColumn_Valor_Apropriado.Width = 115;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.OptionsColumn.AllowEdit = false;
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 9;
            this.gridColumn_Observacoes.Width = 250;
            // 
            // panelControl_Grafico
            // 
            this.panelControl_Grafico.Controls.Add(this.splitContainerControl_Graficos);
            this.panelControl_Grafico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl_Grafico.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Grafico.Name = "panelControl_Grafico";
            this.panelControl_Grafico.Size = new System.Drawing.Size(760, 604);
            this.panelControl_Grafico.TabIndex = 0;
            // 
            // splitContainerControl_Graficos
            // 
            this.splitContainerControl_Graficos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl_Graficos.Horizontal = false;
            this.splitContainerControl_Graficos.Location = new System.Drawing.Point(2, 2);
            this.splitContainerControl_Graficos.Name = "splitContainerControl_Graficos";
            this.splitContainerControl_Graficos.Panel1.Controls.Add(this.chartControl_Rosca);
            this.splitContainerControl_Graficos.Panel1.Controls.Add(this.panelControl_Rosca_Topo);
            this.splitContainerControl_Graficos.Panel1.Text = "Panel1";
            this.splitContainerControl_Graficos.Panel2.Controls.Add(this.chartControl_Pareto);
            this.splitContainerControl_Graficos.Panel2.Controls.Add(this.panelControl_Pareto_Topo);
            this.splitContainerControl_Graficos.Panel2.Text = "Panel2";
            this.splitContainerControl_Graficos.Size = new System.Drawing.Size(756, 600);
            this.splitContainerControl_Graficos.SplitterPosition = 300;
            this.splitContainerControl_Graficos.TabIndex = 0;
            this.splitContainerControl_Graficos.Text = "splitContainerControl_Graficos";
            // 
            // chartControl_Rosca
            // 
            this.chartControl_Rosca.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Rosca.Legend.Name = "Default Legend";
            this.chartControl_Rosca.Location = new System.Drawing.Point(0, 26);
            this.chartControl_Rosca.Name = "chartControl_Rosca";
            this.chartControl_Rosca.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Rosca.Size = new System.Drawing.Size(756, 274);
            this.chartControl_Rosca.TabIndex = 1;
            // 
            // panelControl_Rosca_Topo
            // 
            this.panelControl_Rosca_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Rosca_Topo.Controls.Add(this.simpleButton_Rosca_Tela_Cheia);
            this.panelControl_Rosca_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Rosca_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Rosca_Topo.Name = "panelControl_Rosca_Topo";
            this.panelControl_Rosca_Topo.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Rosca_Topo.Size = new System.Drawing.Size(756, 26);
            this.panelControl_Rosca_Topo.TabIndex = 0;
            // 
            // simpleButton_Rosca_Tela_Cheia
            // 
            this.simpleButton_Rosca_Tela_Cheia.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Rosca_Tela_Cheia.Location = new System.Drawing.Point(584, 2);
            this.simpleButton_Rosca_Tela_Cheia.Name = "simpleButton_Rosca_Tela_Cheia";
            this.simpleButton_Rosca_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            this.simpleButton_Rosca_Tela_Cheia.TabIndex = 0;
            this.simpleButton_Rosca_Tela_Cheia.Text = "Exibir em Tela Cheia";
            this.simpleButton_Rosca_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            // 
            // chartControl_Pareto
            // 
            this.chartControl_Pareto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartControl_Pareto.Legend.Name = "Default Legend";
            this.chartControl_Pareto.Location = new System.Drawing.Point(0, 26);
            this.chartControl_Pareto.Name = "chartControl_Pareto";
            this.chartControl_Pareto.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            this.chartControl_Pareto.Size = new System.Drawing.Size(756, 264);
            this.chartControl_Pareto.TabIndex = 1;
            // 
            // panelControl_Pareto_Topo
            // 
            this.panelControl_Pareto_Topo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl_Pareto_Topo.Controls.Add(this.simpleButton_Pareto_Tela_Cheia);
            this.panelControl_Pareto_Topo.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Pareto_Topo.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Pareto_Topo.Name = "panelControl_Pareto_Topo";
            this.panelControl_Pareto_Topo.Padding = new System.Windows.Forms.Padding(2);
            this.panelControl_Pareto_Topo.Size = new System.Drawing.Size(756, 26);
            this.panelControl_Pareto_Topo.TabIndex = 0;
            // 
            // simpleButton_Pareto_Tela_Cheia
            // 
            this.simpleButton_Pareto_Tela_Cheia.Dock = System.Windows.Forms.DockStyle.Right;
            this.simpleButton_Pareto_Tela_Cheia.Location = new System.Drawing.Point(584, 2);
            this.simpleButton_Pareto_Tela_Cheia.Name = "simpleButton_Pareto_Tela_Cheia";
            this.simpleButton_Pareto_Tela_Cheia.Size = new System.Drawing.Size(170, 22);
            this.simpleButton_Pareto_Tela_Cheia.TabIndex = 0;
            this.simpleButton_Pareto_Tela_Cheia.Text = "Exibir em Tela Cheia";
            this.simpleButton_Pareto_Tela_Cheia.ToolTip = "Abre este gráfico numa janela ampliada (Esc fecha)";
            // 
            // frmFluxo_Caixa_Centro_Custo_Detalhe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1200, 700);
            this.Controls.Add(this.splitContainerControl_Principal);
            this.Controls.Add(this.panelControl_Topo);
            this.Name = "frmFluxo_Caixa_Centro_Custo_Detalhe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Detalhamento do Centro de Custo";
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Topo)).EndInit();
            this.panelControl_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel1)).EndInit();
            this.splitContainerControl_Principal.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal.Panel2)).EndInit();
            this.splitContainerControl_Principal.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Principal)).EndInit();
            this.splitContainerControl_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel1)).EndInit();
            this.splitContainerControl_Arvore.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore.Panel2)).EndInit();
            this.splitContainerControl_Arvore.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Arvore)).EndInit();
            this.splitContainerControl_Arvore.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treeList_Contas)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Titulos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Grafico)).EndInit();
            this.panelControl_Grafico.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel1)).EndInit();
            this.splitContainerControl_Graficos.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos.Panel2)).EndInit();
            this.splitContainerControl_Graficos.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl_Graficos)).EndInit();
            this.splitContainerControl_Graficos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Rosca)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Rosca_Topo)).EndInit();
            this.panelControl_Rosca_Topo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chartControl_Pareto)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Pareto_Topo)).EndInit();
            this.panelControl_Pareto_Topo.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
