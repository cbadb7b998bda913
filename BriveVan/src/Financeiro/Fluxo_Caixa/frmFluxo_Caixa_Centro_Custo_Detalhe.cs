using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.XtraCharts;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
    /// <summary>
    /// Detalhamento de um centro de custo do fluxo de caixa projetado, por ciclo.
    ///
    /// O plano de contas aparece numa árvore (TreeList), com o valor e o percentual de cada linha sobre o total detalhado.
    /// Embaixo ficam os títulos que originaram os valores do nó selecionado; ao lado, o gráfico de rosca com a distribuição
    /// desse nó pelos filhos imediatos e o gráfico de Pareto com as maiores contas do detalhamento como um todo.
    /// </summary>
    public partial class frmFluxo_Caixa_Centro_Custo_Detalhe : DevExpress.XtraEditors.XtraForm
    {
        #region Constantes
        /// <summary>
        /// Tipo_No value that marks a grouping row. Any other value is treated as a leaf account.
        /// </summary>
        private const string cntTipo_Grupo = "G";
        /// <summary>
        /// With more slices than this, the smaller ones are merged into a "Demais" slice.
        /// </summary>
        private const int cntFatias_Rosca = 8; // máximo de fatias, incluindo a que agrega o restante
        /// <summary>
        /// Maximum bars in the Pareto. The 80% count still uses every account.
        /// </summary>
        private const int cntBarras_Pareto = 15;
        /// <summary>
        /// Longer account names are shortened with "…" on the Pareto axis.
        /// </summary>
        private const int cntTamanho_Nome_Eixo = 28;
        private const double cntProporcao_Esquerda = 0.30; // % da largura ocupada pela árvore na formação inicial dos dois quadros
        /// <summary>
        /// Tag of the merged doughnut slice. A real account with this key would also be ignored on
        /// click.
        /// </summary>
        private const string cntChave_Demais = "*";
        #endregion
        #region Atributos
        private bool myMontando_Grafico; // flag - enquanto um gráfico é montado, as seleções nos gráficos são ignoradas
        private Objetos.clsFluxo_Caixa myFluxo_Caixa; // Cabeçalho do fluxo de caixa
        private string myCentro_ID; // CentroID
        private bool myIncluir_Descendentes;
        private int myAgrupamento; // Agrupamento
        private string myTipo; // Tipo
        private Nullable<DateTime> myCiclo_Inicio; // Início do ciclo
        private string myTitulo; // Título do centro de custo que será detalhado
        private decimal myTotal; // Soma dos valores das linhas da árvore
        private DataView myTitulos; // Todos os títulos que originaram esses valores
        /// <summary>
        /// Rebuilt with the tree on each load. Chart clicks use it to find a node from a point's
        /// Tag.
        /// </summary>
        private Dictionary<string, TreeListNode> myNodes_Por_Chave = new Dictionary<string, TreeListNode>(); // Nós da árvore pela chave da linha
        #endregion

        #region Construtor
        /// <summary>
        /// Instancia um detalhamento para um ciclo do fluxo de caixa
        /// </summary>
        /// <param name="objFluxo_Caixa">O cabeçalho do fluxo de caixa do ciclo em questão. Precisa estar carregado</param>
        /// <param name="sCentro_ID">O Centro_ID da linha que foi clicada</param>
        /// <param name="bIncluir_Descendentes">Se precisa levar em consideração os centros descendentes</param>
        /// <param name="iAgrupamento">Agrupamento da tela em questão</param>
        /// <param name="sTipo">O tipo das linhas (ou null)</param>
        /// <param name="dCiclo_Inicio">O inicio do ciclo (null se não especificado)</param>
        /// <param name="sTitulo">As descrições do centro e do ciclo - apenas o cabeçalho.</param>
        public frmFluxo_Caixa_Centro_Custo_Detalhe(Objetos.clsFluxo_Caixa objFluxo_Caixa, string sCentro_ID, bool bIncluir_Descendentes, int iAgrupamento, string sTipo, Nullable<DateTime> dCiclo_Inicio, string sTitulo)
        {
            this.myFluxo_Caixa = objFluxo_Caixa;
            // Kept non-null because it is always sent as the VarChar parameter @Centro_ID.
            this.myCentro_ID = sCentro_ID ?? string.Empty;
            this.myIncluir_Descendentes = bIncluir_Descendentes;
            this.myAgrupamento = iAgrupamento;
            this.myTipo = sTipo;
            this.myCiclo_Inicio = dCiclo_Inicio;
            this.myTitulo = sTitulo;

            // Equipa a tela:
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
            // KeyPreview lets Escape close the form even while the tree, grid or a chart has
            // focus.
            this.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    this.Close();
                }
            };

            // Sorting is disabled because the order comes from Ordenar: groups first, then
            // classification, then description.
            treeList_Contas.OptionsBehavior.Editable = false;
            treeList_Contas.OptionsView.AutoWidth = false;
            treeList_Contas.OptionsView.ShowVertLines = true;
            treeList_Contas.OptionsView.ShowHorzLines = false;
            treeList_Contas.OptionsView.ShowIndicator = false;
            treeList_Contas.OptionsCustomization.AllowSort = false;

            // As colunas "Chave"/"Tipo_No" existem para a organização dos dados, por isso ficam ocultas.
            treeListColumn_Chave.Visible = false;
            treeListColumn_Tipo_No.Visible = false;

            // Formatação numérica dos campos de Valor e Percentual:
            foreach (TreeListColumn objColuna_Numerica in new[] { treeListColumn_Valor, treeListColumn_Percentual })
            {
                objColuna_Numerica.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
                objColuna_Numerica.Format.FormatString = "N2";
                objColuna_Numerica.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                objColuna_Numerica.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            }

            // Exibe em negrito os nós que são grupos:
            treeList_Contas.NodeCellStyle += TreeList_Contas_NodeCellStyle;

            // Fontes alteradas para negrito descartadas quando a tela fecha
            this.FormClosed += (s, e) =>
            {
                // Disposes the cached fonts, which the form creates itself. Afterwards the cache
                // is empty and must not be reused.
                foreach (System.Drawing.Font objFonte in this.myFontes.Values)
                {
                    objFonte.Dispose();
                }
                this.myFontes.Clear();
            };

            // TreeList controlado
            caltarixOpcoesGridView.CALTARIX_TreeList_Controlado = treeList_Contas;

            // Botões exibidos:
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Colunas = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView.CALTARIX_Exibir_Botao_Recolher = true;

            // Atributos de exibição do GridView:
            ExtGridView.GridView_Atributos objAtributos = new ExtGridView.GridView_Atributos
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

            gridView_Titulos.CALTARIX_Ajustar_UI(objAtributos);

            // QQ troca de nó na árvore refaz o filtro dos títulos e o gráfico de rosca
            treeList_Contas.FocusedNodeChanged += (s, e) =>
            {
                Filtrar_Titulos(treeList_Contas.FocusedNode);
                Montar_Grafico_Rosca(chartControl_Rosca, treeList_Contas.FocusedNode, true);
            };

            // Seleção de pontos nos gráficos
            foreach (ChartControl objChart in new[] { chartControl_Rosca, chartControl_Pareto })
            {
                objChart.SelectionMode = ElementSelectionMode.Single;
                objChart.SeriesSelectionMode = SeriesSelectionMode.Point;
                // Both charts share one handler. Each point's Tag holds the account key that leads
                // back to the tree node.
                objChart.ObjectSelected += (s, e) => Tratar_Clique_Grafico(e.Object);
            }

            // Botões que levam os graficos a telas cheia
            simpleButton_Rosca_Tela_Cheia.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Tela_Cheia_1);
            simpleButton_Pareto_Tela_Cheia.CALTARIX_Ajustar_Icone(CALTARIX.Resources.Icones_16.Tela_Cheia_1);

            simpleButton_Rosca_Tela_Cheia.Click += (s, e) =>
            {
                // The node is read when the button is clicked. The full-screen doughnut is built
                // with bInterativo false, so no point is selected in it.
                TreeListNode objNode = treeList_Contas.FocusedNode;
                frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir(Titulo_Rosca(objNode), objChart => Montar_Grafico_Rosca(objChart, objNode, false));
            };

            simpleButton_Pareto_Tela_Cheia.Click += (s, e) => frmCALTARIX_Grafico_Tela_Cheia.CALTARIX_Exibir("Maiores contas do detalhamento", objChart => Montar_Grafico_Pareto(objChart));

            this.Shown += (s, e) =>
            {
                // Deferred so the splitter positions use the container sizes after the maximized
                // form has been shown. For example, a 1200 px main split gives the tree 360 px
                // (30%).
                this.BeginInvoke((Action)(() =>
                {
                    this.splitContainerControl_Principal.SplitterPosition = (int)(this.splitContainerControl_Principal.Width * cntProporcao_Esquerda);
                    this.splitContainerControl_Arvore.SplitterPosition = (int)(this.splitContainerControl_Arvore.Height * 0.50);
                    this.splitContainerControl_Graficos.SplitterPosition = (int)(this.splitContainerControl_Graficos.Height * 0.50);
                }));
            };
        }
        /// <summary>
        /// Exibe as linhas agrupadoras da árvore em negrito
        /// </summary>
        private void TreeList_Contas_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            // Tipo_No is checked for null, so a node without that value is drawn in the regular
            // font.
            if (e.Node["Tipo_No"] != null && e.Node["Tipo_No"].ToString() == cntTipo_Grupo)
            {
                e.Appearance.Font = Pegar_Fonte(e.Appearance.Font, System.Drawing.FontStyle.Bold);
            }
        }

        // Reutilizando as fontes:
        private Dictionary<string, System.Drawing.Font> myFontes = new Dictionary<string, System.Drawing.Font>();

        private System.Drawing.Font Pegar_Fonte(System.Drawing.Font objFonte_Base, System.Drawing.FontStyle Estilo)
        {
            // The key covers name, size, unit and style, so a base font that differs in any of
            // these gets its own cached bold copy.
            string sChave = string.Format("{0}|{1}|{2}|{3}", objFonte_Base.Name, objFonte_Base.Size, objFonte_Base.Unit, (int)Estilo);
            if (!myFontes.TryGetValue(sChave, out System.Drawing.Font objFonte))
            {
                objFonte = new System.Drawing.Font(objFonte_Base, Estilo);
                myFontes.Add(sChave, objFonte);
            }
            return objFonte;
        }

        #endregion
        #region Métodos de Instância do PS
        /// <summary>
        /// Executa a stored_procedure que carrega o detalhamento do ciclo, e monta a árvore, os títulos e os graficos com as linhas do plano de contas detalhadas e os titulos que as originaram.
        /// </summary>
        /// <returns>True em caso de sucesso ou False em caso de falha</returns>
        public bool Carregar()
        {
            DataTable dtContas = null;
            ConexaoSqlClient objConexao = null;
            try
            {
                this.CALTARIX_Trabalho_Iniciar();
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Stored_Procedure objComandos = new Stored_Procedure("sp_frmFluxo_Caixa_Centro_Custo_Detalhe_Carregar");

                objComandos.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID, false);
                objComandos.Adicionar_Parametro("@Centro_ID", SqlDbType.VarChar, myCentro_ID, false);
                objComandos.Adicionar_Parametro("@Incluir_Descendentes", SqlDbType.Bit, myIncluir_Descendentes, false);
                objComandos.Adicionar_Parametro("@Agrupamento", SqlDbType.TinyInt, myAgrupamento, false);
                // Both null and empty Tipo are sent as DBNull.
                if (!string.IsNullOrEmpty(myTipo))
                {
                    objComandos.Adicionar_Parametro("@Tipo", SqlDbType.Char, myTipo, false);
                }
                else
                {
                    objComandos.Adicionar_Parametro("@Tipo", SqlDbType.Char, DBNull.Value, false);
                }
                // A missing cycle start is also sent as DBNull, not as a default date.
                if (myCiclo_Inicio.HasValue)
                {
                    objComandos.Adicionar_Parametro("@Ciclo_Inicio", SqlDbType.Date, myCiclo_Inicio.Value, false);
                }
                else
                {
                    objComandos.Adicionar_Parametro("@Ciclo_Inicio", SqlDbType.Date, DBNull.Value, false);
                }

                objConexao.Carregar_Stored_Procedure(objComandos);

                dtContas = objComandos.Retorno_DataSet.Tables[0];

                // The bills are the optional second result set. Without it, myTitulos stays null
                // and Filtrar_Titulos does nothing.
                if (objComandos.Retorno_DataSet.Tables.Count > 1)
                {
                    myTitulos = new DataView(objComandos.Retorno_DataSet.Tables[1]);
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex, null);
                // The finally block still runs, so the connection is closed and the busy state is
                // ended before false is returned.
                return false;
            }
            finally
            {
                // Closes only a connection that is open, so a failure while creating or opening it
                // does not throw again here.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
                this.CALTARIX_Trabalho_Descansar();
            }

            // With no rows the form is left untouched and the caller gets false. A load failure
            // returns earlier.
            if (dtContas == null || dtContas.Rows.Count == 0)
            {
                return false;
            }
            
            // Monta a árvore (BeginUpdate/EndUpdate para não redesenhar a cada nó)
            treeList_Contas.BeginUpdate();
            try
            {
                // The tree and myNodes_Por_Chave are cleared together. Chart clicks and the Pareto
                // both read the dictionary, so it must hold only nodes of the current tree.
                treeList_Contas.Nodes.Clear();
                myNodes_Por_Chave.Clear();
                Gerar_Linhas(dtContas);
                // Must run after Gerar_Linhas, because it works on the nodes it creates. It sets
                // myTotal, which Atualizar_Titulo reads later.
                Totalizar();
            }
            finally
            {
                treeList_Contas.EndUpdate();
            }
            // Expanded after EndUpdate, once every node exists.
            treeList_Contas.ExpandAll(); // Abre todos os nós
            treeList_Contas.BestFitColumns();

            // Exibe os titulos que geraram os valores na linha selecionada
            gridControl_Titulos.DataSource = myTitulos;
            // If no node has focus, the filter is cleared and all bills are shown.
            Filtrar_Titulos(treeList_Contas.FocusedNode);

            // Distribuição da linha selecionada pelos seus filhos 
            Montar_Grafico_Rosca(chartControl_Rosca, treeList_Contas.FocusedNode, true);

            // Distribuição de todo o detalhamento pelas contas individuais.
            Montar_Grafico_Pareto(chartControl_Pareto);

            // Exibição do total contido no detalhamento como um todo
            Atualizar_Titulo(dtContas);
            return true;
        }
        #endregion

        #region Montagem da árvore da tela
        /// <summary>
        /// Inclui na árvore as linhas informadas, sob o nó pai, e em seguida, recursivamente, as linhas filhas de cada uma.
        /// </summary>
        /// <param name="lstLinhas">As linhas que serão incluídas neste nível</param>
        /// <param name="objNode_Pai">O nó pai (null para a raiz)</param>
        /// <param name="dicFilhos">As linhas filhas de cada chave pai</param>
        /// <param name="hsIncluidos">As chaves já incluídas na árvore</param>
        private void Adicionar_Nivel(IEnumerable<DataRow> lstLinhas, TreeListNode objNode_Pai, Dictionary<string, List<DataRow>> dicFilhos, HashSet<string> hsIncluidos)
        {
            // Keys are trimmed so they match those in dicLinhas and dicFilhos. The HashSet adds
            // each key only once, which stops duplicate rows and parent cycles from nesting
            // forever.
            foreach (DataRow objLinha in Ordenar(lstLinhas))
            {
                string sChave = objLinha["Chave"].ToString().Trim();
                if (hsIncluidos.Add(sChave))
                {
                    // Cria o nó da linha
                    TreeListNode objNode = treeList_Contas.AppendNode(new object[] { sChave, objLinha["Descricao"].ToString(), objLinha["Classificacao"].ToString(), Convert.ToDecimal(objLinha["Valor"]), 0m, objLinha["Tipo_No"].ToString() }, objNode_Pai);
                    myNodes_Por_Chave[sChave] = objNode;

                    // Adiciona as linhas filhas (se houver) 
                    if (dicFilhos.TryGetValue(sChave, out List<DataRow> lstFilhos))
                    {
                        Adicionar_Nivel(lstFilhos, objNode, dicFilhos, hsIncluidos);
                    }
                }
            }
        }
        /// <summary>
        /// Gerar linhas das origens, montando a árvore hierárquica.
        /// </summary>
        /// <param name="dtContas">Todas as linhas da origem, montando uma organização hierárquica por Pai/Filho</param>
        private void Gerar_Linhas(DataTable dtContas)
        {
            // Indexa as linhas pela sua chave única
            Dictionary<string, DataRow> dicLinhas = new Dictionary<string, DataRow>();
            foreach (DataRow objLinha in dtContas.Rows)
            {
                // When keys repeat, the last row wins, so only one node exists per key.
                dicLinhas[objLinha["Chave"].ToString().Trim()] = objLinha;
            }
            
            // Depois montamos um dicionario de pais a filhos, para a criação da hierarquia
            Dictionary<string, List<DataRow>> dicFilhos = new Dictionary<string, List<DataRow>>();
            // Linhas sem pai, ou com pai inexistente, ficam na raiz
            List<DataRow> lstRaiz = new List<DataRow>();
            foreach (DataRow objLinha in dicLinhas.Values)
            {
                string sChave = objLinha["Chave"].ToString().Trim();
                string sChave_Pai = objLinha["Chave_Pai"].ToString().Trim();

                // An empty parent, a self-reference or an unknown parent key makes the row a root,
                // so no row is lost.
                if (sChave_Pai == string.Empty || sChave_Pai == sChave || !dicLinhas.ContainsKey(sChave_Pai))
                {
                    lstRaiz.Add(objLinha);
                }
                else
                { 
                    if (!dicFilhos.TryGetValue(sChave_Pai, out List<DataRow> lstFilhos))
                    {
                        lstFilhos = new List<DataRow>();
                        dicFilhos.Add(sChave_Pai, lstFilhos);
                    }
                    lstFilhos.Add(objLinha);
                }
            }
            
            // Monta a árvore a partir da raiz:
            HashSet<string> hsIncluidos = new HashSet<string>();
            Adicionar_Nivel(lstRaiz, null, dicFilhos, hsIncluidos);

            // Caso alguma linha tenha ficado de fora, faz dela raiz também:
            foreach (DataRow objLinha in Ordenar(dicLinhas.Values))
            {
                if (!hsIncluidos.Contains(objLinha["Chave"].ToString().Trim()))
                {
                    Adicionar_Nivel(new List<DataRow> { objLinha }, null, dicFilhos, hsIncluidos);
                }
            }
        }
        /// <summary>
        /// Ordena as linhas: primeiro os grupos, depois pela classificação e pela descrição.
        /// </summary>
        private static IEnumerable<DataRow> Ordenar(IEnumerable<DataRow> lstLinhas)
        {
            // ToList materializes the order, so later changes to the source rows do not affect
            // this enumeration.
            return lstLinhas.OrderBy(x => x["Tipo_No"].ToString() == cntTipo_Grupo ? 0 : 1) // Grupos na frente das demais linhas
                            .ThenBy(x => x["Classificacao"].ToString(), StringComparer.CurrentCulture)
                            .ThenBy(x => x["Descricao"].ToString(), StringComparer.CurrentCulture).ToList();
        }
        /// <summary>
        /// Soma os valores das folhas para possuir um valor total e calcula os percentuais com este valor total para cada nó ao longo de toda a arvore
        /// </summary>
        private void Totalizar()
        {
            // Only root nodes are added here. Each root already carries the sum of its leaves, so
            // nothing is counted twice.
            myTotal = 0m;
            foreach (TreeListNode objNode in treeList_Contas.Nodes)
            {
                myTotal += Somar_No(objNode);
            }
            Calcular_Percentual(treeList_Contas.Nodes);
        }
        /// <summary>
        /// Soma os valores das folhas sob o nó, usando a recursividade, e grava nos grupos o total dos seus filhos
        /// </summary>
        private decimal Somar_No(TreeListNode objNode)
        {
            // Only leaves keep the database value. A group's own Valor is always replaced by the
            // sum of its children, and a group with no children ends up as 0.
            if (objNode["Tipo_No"].ToString() != cntTipo_Grupo)
            {
                // Considerando as linhas folhas, pegamos o proprio valor gravado no BD para ela.
                return Convert.ToDecimal(objNode["Valor"]);
            }
            decimal dTotal = 0m;

            // Caso ele não seja uma folha, somamos recursivamente os valores dos filhos.
            foreach (TreeListNode objFilho in objNode.Nodes)
            {
                dTotal += Somar_No(objFilho);
            }

            // O grupo passa a exibir a soma dos seus filhos.
            objNode["Valor"] = dTotal;
            return dTotal;
        }
        /// <summary>
        /// Calcula o percentual de cada nó sobre o total detalhado (valor / total * 100), ao longo de toda a árvore.
        /// </summary>
        private void Calcular_Percentual(TreeListNodes lstNodes)
        {
            foreach (TreeListNode objNode in lstNodes)
            {
                // Every node is divided by the grand total, not by its parent. For example, 250 of
                // a 1000 total shows 25.00. When the total is 0, every node shows 0 instead of
                // dividing by zero.
                objNode["Percentual"] = myTotal == 0m ? 0m : Convert.ToDecimal(objNode["Valor"]) * 100 / myTotal;
                Calcular_Percentual(objNode.Nodes);
            }
        }
        #endregion
        
        #region Montagem dos Títulos
        /// <summary>
        /// Filtra os títulos de origem do Nó da árvore selecionado para ser exibido
        /// Exibindo os titulos que geraram os valores das folhas sob o nó
        /// </summary>
        private void Filtrar_Titulos(TreeListNode objNode)
        {
            if (myTitulos == null)
            {
                return;
            }
            if (objNode == null)
            {
                myTitulos.RowFilter = string.Empty; // Sem nó selecionado, exibe todos os títulos
                return;
            }
            List<string> lstContas = new List<string>();
            Juntar_Contas(objNode, lstContas);

            if (lstContas.Count == 0)
            {
                // A group with no leaves shows an empty grid, not every bill.
                myTitulos.RowFilter = "1 = 0";
                return;
            }
            // Single quotes are doubled so the key stays a literal inside the DataView filter
            // expression. Only leaf keys are listed, so a group matches the bills of all its
            // leaves.
            myTitulos.RowFilter = "Chave_Conta IN (" + string.Join(", ", lstContas.Select(x => "'" + x.Replace("'", "''") + "'")) + ")";
        }

        /// <summary>
        /// Recupera das folhas sob o nó as chaves das contas.
        /// (Para filtragem dos titulos pelo método <seealso cref="Filtrar_Titulos"/>)
        /// </summary>
        /// <param name="objNode">O nó cujas folhas serão percorridas</param>
        private void Juntar_Contas(TreeListNode objNode, List<string> lstContas)
        {
            // Only non-group nodes add a key. A group with no children adds nothing.
            if (objNode["Tipo_No"].ToString() != cntTipo_Grupo)
            {
                // Folha: a própria chave
                lstContas.Add(objNode["Chave"].ToString());
                return;
            }

            // Grupo: percorre os filhos
            foreach (TreeListNode objFilho in objNode.Nodes)
            {
                Juntar_Contas(objFilho, lstContas);
            }
        }
        #endregion
        #region Montagem dos gráficos
        /// <summary>
        /// Os nós que formam as fatias da rosca: os filhos do grupo selecionado, ou os irmãos da linha selecionada (que fica em destaque)
        /// </summary>
        /// <param name="objNode">O nó selecionado (null, os nós da raiz)</param>
        /// <param name="sChave_Destaque">A chave da fatia em destaque, ou null</param>
        /// <returns>Os nós das fatias</returns>
        private IEnumerable<TreeListNode> Pegar_Nodes_Rosca(TreeListNode objNode, out string sChave_Destaque)
        {
            sChave_Destaque = null;
            if (objNode == null)
            {
                return treeList_Contas.Nodes.Cast<TreeListNode>();
            }
            // A group without children is handled like a leaf: its siblings are shown and it is
            // highlighted.
            if (objNode["Tipo_No"].ToString() == cntTipo_Grupo && objNode.HasChildren)
            {
                return objNode.Nodes.Cast<TreeListNode>();
            }
            sChave_Destaque = objNode["Chave"].ToString();
            if (objNode.ParentNode == null)
            {
                return treeList_Contas.Nodes.Cast<TreeListNode>();
            }
            return objNode.ParentNode.Nodes.Cast<TreeListNode>();
        }
        /// <summary>
        /// O título do gráfico de rosca para o nó selecionado
        /// </summary>
        /// <param name="objNode">O nó selecionado (null, o total detalhado)</param>
        private string Titulo_Rosca(TreeListNode objNode)
        {
            if (objNode == null)
            {
                return "Distribuição do total detalhado";
            }
            TreeListNode objNo_Referencia = objNode["Tipo_No"].ToString() == cntTipo_Grupo && objNode.HasChildren ? objNode : objNode.ParentNode;
            if (objNo_Referencia != null)
            {
                return string.Format("Distribuição em {0}", objNo_Referencia["Descricao"]);
            }
            return "Distribuição do total detalhado";
        }
        /// <summary>
        /// Monta o grafico de rosca dos filhos da conta em questão
        /// </summary>
        /// <param name="objChart">O objeto grafico que será alterado</param>
        /// <param name="objNode">O nó referente a conta clicada - (null, as linhas da raiz)</param>
        /// <param name="bInterativo">Se marca no gráfico o ponto da linha selecionada na árvore</param>
        private void Montar_Grafico_Rosca(ChartControl objChart, TreeListNode objNode, bool bInterativo)
        {
            // Zero and negative values are dropped, since a doughnut cannot size them. If the
            // selected node is one of them, there is nothing to highlight.
            List<Item_Grafico> lstItens = Pegar_Nodes_Rosca(objNode, out string sChave_Destaque).Select(x => new Item_Grafico { Chave = x["Chave"].ToString(), Descricao = x["Descricao"].ToString(), Valor = Convert.ToDecimal(x["Valor"]) })
                                                                                                .Where(x => x.Valor > 0m)
                                                                                                .OrderByDescending(x => x.Valor).ToList();
            // Acima do limite, as menores fatias se juntam em "Demais", mantendo a fatia em destaque
            if (lstItens.Count > cntFatias_Rosca)
            {
                // For example, 12 positive slices keep the 7 largest, and the other 5 are merged
                // into "Demais (5)", for 8 slices. If the highlighted node is among those 5, it
                // stays separate and Demais counts 4, giving 9 slices.
                List<Item_Grafico> lstDemais = lstItens.Skip(cntFatias_Rosca - 1).ToList();
                Item_Grafico objDemais = lstDemais.FirstOrDefault(x => x.Chave == sChave_Destaque);
                if (objDemais != null)
                {
                    lstDemais.Remove(objDemais);
                }
                lstItens = lstItens.Take(cntFatias_Rosca - 1).ToList();
                if (objDemais != null)
                {
                    lstItens.Add(objDemais);
                }
                // The key cntChave_Demais marks this slice, so a click on it is ignored.
                lstItens.Add(new Item_Grafico { Chave = cntChave_Demais, Descricao = string.Format("Demais ({0})", lstDemais.Count), Valor = lstDemais.Sum(x => x.Valor) });
            }
            SeriesPoint objPonto_Destaque = null;
            // While set, selection events raised during the build, including SetObjectSelection
            // below, are ignored by Tratar_Clique_Grafico. The finally block always resets it.
            myMontando_Grafico = true;
            try
            {
                objChart.BeginInit();
                try
                {
                    objChart.Series.Clear();
                    objChart.Titles.Clear();

                    Series objSerie = new Series("Distribuição", DevExpress.XtraCharts.ViewType.Doughnut);
                    objSerie.ArgumentScaleType = ScaleType.Qualitative;

                    foreach (Item_Grafico objItem in lstItens)
                    {
                        // Points use a qualitative scale keyed by description. Repeated
                        // descriptions get a suffix such as "Aluguel (2)", so each point has its
                        // own argument.
                        SeriesPoint objPonto = new SeriesPoint(Argumento_Unico(objSerie, objItem.Descricao), new object[] { objItem.Valor})
                        {
                            Tag = objItem.Chave
                        };
                        objSerie.Points.Add(objPonto);
                        if (objItem.Chave == sChave_Destaque)
                        {
                            // Representa o nó da linha selecionada na arvore
                            objPonto_Destaque = objPonto;
                        }
                    }
                    objSerie.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    objSerie.LegendTextPattern = "{A}: {VP:P1}"; // O Argumento junto com o Percentual atual
                    objSerie.ToolTipPointPattern = "{A}: {V:N2} ({VP:P1})"; // Argumento, valor total e o percentual atual em questão.
                    objChart.Series.Add(objSerie);

                    ChartTitle objTitulo = new ChartTitle();
                    objTitulo.Text = Titulo_Rosca(objNode);
                    objTitulo.Font = new System.Drawing.Font(objTitulo.Font.FontFamily, 12f);
                    objChart.Titles.Add(objTitulo);

                    objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    objChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.RightOutside;
                    objChart.Legend.AlignmentVertical = LegendAlignmentVertical.Center;
                    objChart.Legend.MaxHorizontalPercentage = 50;
                }
                finally
                {
                    objChart.EndInit();
                }

                // Seleciona no gráfico o ponto da linha selecionada na arvore
                if (bInterativo && objPonto_Destaque != null)
                {
                    // Selection is applied after EndInit, once the series is part of the
                    // initialized chart.
                    objChart.SetObjectSelection(objPonto_Destaque);
                }
            }
            finally
            {
                myMontando_Grafico = false;
            }
        }
        /// <summary>
        /// Monta o gráfico de Pareto com as maiores contas (folhas da árvore) do detalhamento: as barras trazem o valor de cada conta
        /// e a linha o percentual acumulado, da maior para a menor. O título informa quantas contas fazem 80% do valor.
        /// </summary>
        /// <param name="objChart">O objeto grafico que será alterado</param>
        private void Montar_Grafico_Pareto(ChartControl objChart)
        {
            // Ordena o pareto de forma decrescente
            List<Item_Grafico> lstOrdenado = myNodes_Por_Chave.Values.Where(x => x["Tipo_No"].ToString() != cntTipo_Grupo) // Somente folhas da arvore
                                                                     .Select(x => new Item_Grafico { Chave = x["Chave"].ToString(), Descricao = x["Descricao"].ToString(), Valor = Convert.ToDecimal(x["Valor"]) })
                                                                     .Where(x => x.Valor > 0m)
                                                                     .OrderByDescending(x => x.Valor).ToList();

            decimal dTotal = lstOrdenado.Sum(x => x.Valor);
            int iBarras_80 = 0;
            decimal dAcumulado_80 = 0m;


            // Quantas contas, da maior para a menor, são necessárias para atingir 80% do total
            foreach (Item_Grafico objItem in lstOrdenado)
            {
                dAcumulado_80 += objItem.Valor;
                iBarras_80++;
                if (dTotal == 0m)
                {
                    break;
                }
                if (dAcumulado_80 >= dTotal * 0.80m)
                {
                    break;
                }
            }

            // Limite de barras exibidas
            List<Item_Grafico> lstItens = lstOrdenado.Take(cntBarras_Pareto).ToList();
            LineSeriesView localLineSeriesView = null;

            myMontando_Grafico = true;
            try
            {
                objChart.BeginInit();
                try
                {
                    objChart.Series.Clear();
                    objChart.Titles.Clear();

                    Series objSerieValor = new Series("Valor", DevExpress.XtraCharts.ViewType.Bar);
                    objSerieValor.ArgumentScaleType = ScaleType.Qualitative;

                    Series objSerieAcumulado = new Series("% acumulado", DevExpress.XtraCharts.ViewType.Line);
                    objSerieAcumulado.ArgumentScaleType = ScaleType.Qualitative;

                    List<Decimal> lstAcumulados = new List<Decimal>(); // O percentual acumulado até cada barra
                    decimal dPareto_Acumulado = 0m;
                    foreach (Item_Grafico objItem in lstItens)
                    {
                        dPareto_Acumulado += objItem.Valor;
                        // The running percentage is taken over the full total, not just over the
                        // bars shown.
                        lstAcumulados.Add(dTotal == 0m ? 0m : dPareto_Acumulado * 100 / dTotal);
                    }

                    // Argumentos do eixo, encurtados e sem repetição
                    List<string> lstArgumentos = new List<string>();
                    foreach (Item_Grafico objItem in lstItens)
                    {
                        // Uniqueness is checked after shortening, because two long names can
                        // shorten to the same text. The suffix can make the label longer than
                        // cntTamanho_Nome_Eixo.
                        lstArgumentos.Add(Argumento_Unico(lstArgumentos, Encurtar(objItem.Descricao, cntTamanho_Nome_Eixo)));
                    }
                    // The loop runs backwards with the same index, so lstArgumentos, lstAcumulados
                    // and lstItens stay aligned.
                    for (int i = lstItens.Count - 1; i >= 0; i--)
                    {
                        // Incluídas em ordem inversa, para que a maior barra fique no topo do diagrama girado
                        SeriesPoint objPonto_Valor = new SeriesPoint(lstArgumentos[i], new object[] { lstItens[i].Valor }) { Tag = lstItens[i].Chave };
                        objSerieValor.Points.Add(objPonto_Valor);

                        // It shares the bar's argument and Tag, so clicking either series leads to
                        // the same account.
                        SeriesPoint objPonto_Acumulado = new SeriesPoint(lstArgumentos[i], new object[] { lstAcumulados[i] }) { Tag = lstItens[i].Chave };
                        objSerieAcumulado.Points.Add(objPonto_Acumulado);
                    }

                    // Rótulos com o valor nas barras; a linha do acumulado fica sem rótulos
                    objSerieValor.LabelsVisibility = DevExpress.Utils.DefaultBoolean.True;
                    objSerieValor.Label.TextPattern = "{V:N0}";
                    objSerieValor.CrosshairLabelPattern = "{A}: {V:N2}";

                    objSerieAcumulado.LabelsVisibility = DevExpress.Utils.DefaultBoolean.False;
                    objSerieAcumulado.CrosshairLabelPattern = "Acumulado: {V:N1}%";
                    localLineSeriesView = objSerieAcumulado.View as LineSeriesView;

                    if (localLineSeriesView != null)
                    {
                        localLineSeriesView.MarkerVisibility = DevExpress.Utils.DefaultBoolean.True;
                    }

                    objChart.Series.Add(objSerieValor);
                    objChart.Series.Add(objSerieAcumulado);

                    ChartTitle objTitulo = new ChartTitle();
                    objTitulo.Text = lstOrdenado.Count == 0
                               ? "Maiores contas"
                               : string.Format("{0} de {1} {2} 80% do valor", iBarras_80, lstOrdenado.Count, lstOrdenado.Count == 1 ? "conta faz" : "contas fazem");
                    objTitulo.Font = new System.Drawing.Font(objTitulo.Font.FontFamily, 12f);
                    objChart.Titles.Add(objTitulo);

                    objChart.Legend.Visibility = DevExpress.Utils.DefaultBoolean.True;
                    objChart.Legend.AlignmentHorizontal = LegendAlignmentHorizontal.Right;
                    objChart.Legend.AlignmentVertical = LegendAlignmentVertical.Top;
                }
                finally
                {
                    objChart.EndInit();
                }

                // Diagrama girado (barras horizontais), com um eixo secundário para o percentual acumulado
                if (objChart.Diagram is XYDiagram objDiagrama)
                {
                    objDiagrama.Rotated = true;
                    objDiagrama.AxisY.Label.TextPattern = "{V:N0}";
                    // Cleared first, so rebuilding the same chart, such as on reload, does not add
                    // another secondary axis.
                    objDiagrama.SecondaryAxesY.Clear();
                    SecondaryAxisY objEixo_Direito = new SecondaryAxisY("Percentual acumulado");
                    objEixo_Direito.Label.TextPattern = "{V:N0}%";
                    objDiagrama.SecondaryAxesY.Add(objEixo_Direito);
                    if (localLineSeriesView != null)
                    {
                        localLineSeriesView.AxisY = objEixo_Direito;
                    }
                }
            }
            finally
            {
                myMontando_Grafico = false;
            }
        }
        #endregion
        #region Auxiliares
        /// <summary>
        /// Encurta textos longos (Nomes de Contas) para não desorganizar os graficos.
        /// </summary>
        /// <param name="sTexto">O texto que será 'restringido'</param>
        /// <param name="iTamanho">O tamanho que será restringido</param>
        /// <returns>O "resumo" do texto</returns>
        private static string Encurtar(string sTexto, int iTamanho)
        {
            if (string.IsNullOrEmpty(sTexto) || sTexto.Length <= iTamanho)
            {
                return sTexto;
            }
            // The result is at most iTamanho characters, including the ellipsis. For example, a
            // 40-character name with limit 28 keeps 27 characters (fewer after TrimEnd) plus "…".
            // iTamanho must be at least 1.
            return sTexto.Substring(0, iTamanho - 1).TrimEnd() + "…";
        }
        /// <summary>
        /// Quando houver repetidos no argumento dos pontos da série, adiciona um sufixo.
        /// Utilizado em casos de plano de conta duplicado nos graficos.
        /// </summary>
        private static string Argumento_Unico(Series objSerie, string sDescricao)
        {
            return Argumento_Unico(objSerie.Points.Cast<SeriesPoint>().Select(x => x.Argument).ToList(), sDescricao);
        }
        /// <summary>
        /// Gera um argumento sem repetição. Se já houver, gera o argumento com sufixo.
        /// </summary>
        /// <param name="lstExistentes">a lista dos argumentos</param>
        /// <param name="sDescricao">a descricao do plano</param>
        /// <returns>A descrição do plano sem repetição</returns>
        private static string Argumento_Unico(List<string> lstExistentes, string sDescricao)
        {
            string sArgumento = sDescricao;
            // Starts at 2, so the first repeat reads "Name (2)" and the next "Name (3)".
            int iTentativa = 2;
            while (lstExistentes.Contains(sArgumento))
            {
                sArgumento = string.Format("{0} ({1})", sDescricao, iTentativa);
                iTentativa++;
            }
            return sArgumento;
        }
        /// <summary>
        /// Ao selecionar um ponto de um gráfico, alreraiza a árvore com o nó correspondente.
        /// </summary>
        /// <param name="objSelecionado">O objeto clicado</param>
        private void Tratar_Clique_Grafico(object objSelecionado)
        {
            if (myMontando_Grafico)
            {
                return;
            }
            if (!(objSelecionado is SeriesPoint objPonto) || objPonto.Tag == null)
            {
                return;
            }
            string sChave = objPonto.Tag.ToString();
            // The aggregate slice has no tree node.
            if (sChave == cntChave_Demais)
            {
                return;
            }
            // A key missing from the current tree is ignored.
            if (!myNodes_Por_Chave.TryGetValue(sChave, out TreeListNode objNode))
            {
                return;
            }
            // Deferred so the doughnut is not rebuilt while the chart is still raising its
            // selection event.
            this.BeginInvoke((Action)(() =>
            {
                // Setting the same node again would not raise FocusedNodeChanged, so the doughnut
                // is rebuilt directly to restore its highlight.
                if (treeList_Contas.FocusedNode == objNode)
                {
                    Montar_Grafico_Rosca(chartControl_Rosca, objNode, true);
                }
                else
                {
                    treeList_Contas.FocusedNode = objNode; // dispara o evento FocusedNodeChanged da árvore
                }
            }));
        }
        /// <summary>
        /// Atualiza o cabeçalho que traz um resumo sobre os dados que são exibidos na tela.
        /// </summary>
        /// <param name="dtContas">O datatable referente ao datasource</param>
        private void Atualizar_Titulo(DataTable dtContas)
        {
            // Counted from the returned rows, not from the tree, so repeated keys are counted each
            // time they appear.
            int iFolhas = dtContas.Rows.Cast<DataRow>().Count(x => x["Tipo_No"].ToString() != cntTipo_Grupo);
            labelControl_Titulo.Text = "<b>" + myTitulo + "</b><br>"
                                     + string.Format("Total detalhado: <b>{0:N2}</b> em {1} {2} do plano de contas. ", myTotal, iFolhas, (iFolhas == 1 ? "conta" : "contas"))
                                     + "Valores já com o percentual do rateio de cada título; o % de cada linha é sobre o total detalhado.";
            this.Text = "Detalhamento do Centro de Custo - Fluxo de Caixa ID: " + myFluxo_Caixa.ID;
        }
        #endregion
        #region Classes auxiliares
        /// <summary>
        /// Um ponto dos gráficos
        /// </summary>
        private class Item_Grafico
        {
            public string Chave;
            public string Descricao;
            public decimal Valor;
        }
        #endregion
    }
}
