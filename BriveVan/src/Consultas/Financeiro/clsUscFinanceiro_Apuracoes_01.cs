/*
 * Builds a two-root tree of cost and revenue centres in a DevExpress TreeList and fills its Total
 * column from stored procedures for a chosen type and date range. The constructor sets up two
 * unbound columns. Processar clears the tree, adds the INGRESSOS and DESEMBOLSOS roots, and hangs
 * each loaded centre under the second root. It then runs two passes over the same connection
 * object. The first pass writes a total into column 1 of every node, keyed by the node's Tag; the
 * second expands each leaf into account groups and detail rows. Both passes read the Tags, so the
 * tree must be fully built before either runs.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using CALTARIX;
using static BriveVan.Util;
using BriveVan.Objetos;
using BriveVan.Componentes;
using DevExpress.XtraCharts;

namespace BriveVan.Consultas.Financeiro
{
    class clsUscFinanceiro_Apuracoes_01
    {

        /// <summary>
        /// Tree supplied by the caller; every method here writes into it, and Processar clears its
        /// nodes on each run.
        /// </summary>
        private TreeList myTreeList_Control;

        /// <summary>
        /// Columns are built once here, so later Processar calls can rebuild the nodes without
        /// touching the layout.
        /// </summary>
        public clsUscFinanceiro_Apuracoes_01(TreeList objTreeList_Control)
        {
            this.myTreeList_Control = objTreeList_Control;
            this.Inicializar_TreeList();
        }

        private void Inicializar_TreeList()
        {
            TreeListColumn objColumn;

            // Clearing columns and nodes first leaves only the two columns added below. Their
            // order matters because values are later set by index: 0 for the caption text and 1
            // for the total.
            this.myTreeList_Control.Columns.Clear();
            this.myTreeList_Control.Nodes.Clear();

            this.myTreeList_Control.OptionsView.ShowAutoFilterRow = true;
            this.myTreeList_Control.OptionsView.ShowSummaryFooter = true;
            this.myTreeList_Control.OptionsBehavior.Editable = false;
            this.myTreeList_Control.OptionsBehavior.EnableFiltering = true;
            this.myTreeList_Control.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;

            objColumn = this.myTreeList_Control.Columns.Add();
            objColumn.Caption = "Centros de Custo e Receita";
            objColumn.Visible = true;
            objColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

            objColumn = this.myTreeList_Control.Columns.Add();
            objColumn.Caption = "Total";
            objColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            // c2 shows the decimal stored in column 1 as currency with two decimals in the current
            // culture.
            objColumn.Format.FormatString = "c2";
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.Visible = true;
        }

        public void Processar(DateTime dInicio, DateTime dFinal, String sTipo)
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                Util.Trabalho.Atualizar_Aviso("Gerando árvore de Centros de Custo e Receita...", true);
                myTreeList_Control.Nodes.Clear();
                // The image collection is assigned before any node refers to image indices 34 and
                // 35.
                myTreeList_Control.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

                TreeListNode objNode_Pai;
                TreeListNode objNode_Atual;
                Stored_Procedure objSP;
                clsCentro_Custo_Receita objCentro;

                //Adexo de Nodes Pais
                objNode_Pai = myTreeList_Control.AppendNode(new object[] { "INGRESSOS" }, null);
                // Both passes test for the RECEBER tag to pick the income branch. The centre loop
                // gives this root no children, so the second pass treats it as a leaf and hangs
                // income accounts directly under it.
                objNode_Pai.Tag = "RECEBER";
                objNode_Pai.ImageIndex = 34;
                objNode_Pai.SelectImageIndex = 34;
                objNode_Pai.StateImageIndex = 34;

                // objNode_Pai is reassigned here, so every centre loaded below is appended under
                // DESEMBOLSOS; its empty Tag is still passed as a classification in the first
                // pass.
                objNode_Pai = myTreeList_Control.AppendNode(new object[] { "DESEMBOLSOS" }, null);
                objNode_Pai.Tag = string.Empty;
                objNode_Pai.ImageIndex = 34;
                objNode_Pai.SelectImageIndex = 34;
                objNode_Pai.StateImageIndex = 34;

                objSP = new Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Processar_Pegar_Centros");
                // The type parameter is fixed to C, independent of sTipo, so the set of centres
                // does not change with the type passed to Processar.
                objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "C", false);
                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    // Each row only supplies a key; the full centre, including its classification,
                    // name and child centres, comes from Carregar on the shared connection.
                    objCentro = new clsCentro_Custo_Receita(Sessao.Sessao_Atual, objConexao);

                    objCentro.ID = objRow["acco_pkey"].ToString();
                    objCentro.Carregar();

                    objNode_Atual = myTreeList_Control.AppendNode(new object[] { string.Format("{0} - {1}", objCentro.Classificacao, objCentro.Nome) }, objNode_Pai);
                    // The classification kept in Tag later selects the node's total and, for
                    // leaves, its disbursement accounts.
                    objNode_Atual.Tag = objCentro.Classificacao;
                    objNode_Atual.ImageIndex = 34;
                    objNode_Atual.SelectImageIndex = 34;

                    objNode_Atual.StateImageIndex = 34;


                    foreach (clsCentro_Custo_Receita objFilho in objCentro.Centros_Custo_Receita)
                    {
                        Inicializar_TreeList_Recursivo(objNode_Atual, objFilho);
                    }
                }

                myTreeList_Control.ExpandAll();

                //Apuração
                Util.Trabalho.Atualizar_Aviso("Apurando valores por Centros de Custo e Receita...", true);
                Apurar_Centros_Custo_Receita(objConexao, sTipo, dInicio, dFinal);

                Util.Trabalho.Atualizar_Aviso("Apurando valores por Plano de Contas...", true);
                Apurar_Plano_Contas(objConexao, sTipo, dInicio, dFinal);

                // The tree ends collapsed, showing only the two roots once all totals are in
                // place.
                myTreeList_Control.CollapseAll();

                myTreeList_Control.ExpandAll();
                myTreeList_Control.CollapseAll();
            }
            finally
            {
                // Closing only an open connection lets this finally block run after an exception
                // at any step without closing twice.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }



        }

        /// <summary>
        /// Adds one node for the centre and recurses depth first into its children, so the tree
        /// mirrors the centre hierarchy. Index 34 marks centres with children and 35 those without;
        /// top-level centres added in Processar get 34 regardless.
        /// </summary>
        private void Inicializar_TreeList_Recursivo(TreeListNode objNode_Pai, clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            TreeListNode objNode = myTreeList_Control.AppendNode(new object[] { string.Format("{0} - {1}", objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome) }, objNode_Pai);
            objNode.Tag = objCentro_Custo_Receita.Classificacao;

            if (objCentro_Custo_Receita.Centros_Custo_Receita.Count > 0)
            {
                objNode.ImageIndex = 34;
                objNode.SelectImageIndex = 34;
                objNode.StateImageIndex = 34;
            }
            else
            {
                objNode.ImageIndex = 35;
                objNode.SelectImageIndex = 35;
                objNode.StateImageIndex = 35;
            }

            foreach (clsCentro_Custo_Receita objFilho in objCentro_Custo_Receita.Centros_Custo_Receita)
            {
                Inicializar_TreeList_Recursivo(objNode, objFilho);
            }
        }

        /// <summary>
        /// Only this first call receives the type and period. The per-node calls below receive just
        /// each node's classification, on the same connection.
        /// </summary>
        private void Apurar_Centros_Custo_Receita(ConexaoSqlClient objConexao, String sTipo, DateTime dInicio, DateTime dFinal)
        {
            Stored_Procedure objSP;

            Util.Trabalho.Atualizar_Aviso("Apurando valores por Centro de Custo e Receita...", true);

            objSP = new Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Centros");

            objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, sTipo, false);
            objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
            objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);

            objConexao.Executar_Stored_Procedure(objSP);

            foreach (TreeListNode objNode in myTreeList_Control.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNode);
            }

            objConexao.Fechar();
        }

        /// <summary>
        /// Depth-first walk that writes a total into column 1 of every node, roots included.
        /// Rows[0] is read unconditionally, so the procedure must return at least one row per
        /// classification, and a DBNull Total would make Convert.ToDecimal throw.
        /// </summary>
        private void Apurar_Centros_Custo_Receita_Recursivo(ConexaoSqlClient objConexao, TreeListNode objNode_Pai)
        {
            Stored_Procedure objSP;

            objSP = new Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Recursivo_Centros");
            objSP.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, objNode_Pai.Tag.ToString(), false);
            objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

            objNode_Pai[1] = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);

            foreach (TreeListNode objNode in objNode_Pai.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNode);
            }
        }

        /// <summary>
        /// Starts from both roots and must run after the first pass, because the income root adds
        /// its rows on top of the total written there.
        /// </summary>
        private void Apurar_Plano_Contas(ConexaoSqlClient objConexao, String sTipo, DateTime dInicio, DateTime dFinal)
        {
            foreach (TreeListNode objNode in myTreeList_Control.Nodes)
            {
                Apurar_Plano_Contas_Recursivo(objConexao, objNode, sTipo, dInicio, dFinal);
            }
        }

        private void Apurar_Plano_Contas_Recursivo(ConexaoSqlClient objConexao, TreeListNode objNode_Pai, String sTipo, DateTime dInicio, DateTime dFinal)
        {
            Stored_Procedure objSP;
            TreeListNode objNode_Filho = null;
            string conta = string.Empty;


            // A leaf here is a node that had no children when this pass reached it. The account
            // nodes appended below are never visited, because the leaf branch does not recurse.
            if (objNode_Pai.Nodes.Count == 0)//Se é final não tem filhos, Busca os valores
            {
                //povorado por ingresso ou desembolso
                if ((objNode_Pai.Tag).ToString() == "RECEBER")
                {
                    objSP = new Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Ingresso");
                    objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, sTipo, false);
                    objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
                    objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);
                }
                else
                {
                    objSP = new Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Desembolso");
                    objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, sTipo, false);
                    objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
                    objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);

                    objSP.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, objNode_Pai.Tag, false);
                }

                objConexao.Carregar_Stored_Procedure(objSP, ConexaoSqlClient.eTipo_Retorno_SP.DATASET);

                // Rows merge into one group node only while consecutive rows share cafl_cfgr_fkey,
                // so ordering by that key decides the grouping. Example: rows (A, 10), (A, 5), (B,
                // 7) give group A with 15 and two detail rows, and group B with 7 and one; a later
                // A row would open a second A group.
                foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
                {
                    if (conta != objRow["cafl_cfgr_fkey"].ToString())
                    {
                        objNode_Filho = myTreeList_Control.AppendNode(new object[] { objRow["cfgr_desc"].ToString(), Convert.ToDecimal(objRow["total"]) }, objNode_Pai);
                        objNode_Filho.Tag = string.Empty;
                        objNode_Filho.ImageIndex = 34;
                        objNode_Filho.SelectImageIndex = 34;
                        objNode_Filho.StateImageIndex = 34;
                        conta = objRow["cafl_cfgr_fkey"].ToString();
                    }
                    else
                    { // Caso a conta já tenha sido processada soma no total
                        objNode_Filho[1] = Convert.ToDecimal(objNode_Filho[1]) + Convert.ToDecimal(objRow["total"]);
                    }

                    // Every row also becomes a detail child of the current group, with its own
                    // description and total.
                    TreeListNode objNode_ = myTreeList_Control.AppendNode(new object[] { objRow["cafl_desc"].ToString(), Convert.ToDecimal(objRow["total"]) }, objNode_Filho);
                    // Only the income root adds row totals to its first-pass value; centre nodes
                    // keep their first-pass total. Example: 100 from the first pass plus rows of
                    // 10 and 5 shows 115.
                    if ((objNode_Pai.Tag).ToString() == "RECEBER")
                    {
                        //incluir o valor no nó pai
                        objNode_Pai[1] = Convert.ToDecimal(objNode_Pai[1]) + Convert.ToDecimal(objRow["total"]);
                    }

                    objNode_.ImageIndex = 35;
                    objNode_.SelectImageIndex = 35;
                    objNode_.StateImageIndex = 35;


                }
            }
            else
            {
                //Procura os filhos
                foreach (TreeListNode objNode_Filho_Find in objNode_Pai.Nodes)
                {
                    Apurar_Plano_Contas_Recursivo(objConexao, objNode_Filho_Find, sTipo, dInicio, dFinal);
                }
            }
        }

    }
}
