/*
 * Builds and fills a DevExpress TreeList that breaks financial totals down by centre, then by
 * account group and account, for a date range. The constructor creates eight columns whose order
 * must match eColunas, because every node cell is read and written by (int)eColunas index.
 * Processar rebuilds the tree in a fixed sequence: two root nodes, the centre hierarchy loaded
 * from the database, centre totals from stored procedures, and finally account-group and account
 * nodes appended under each root and centre node. One connection is opened in Processar, passed
 * down to every query and closed at the end.
 */
using System;
using System.Data;
using System.Data.Common;

using DevExpress.XtraEditors;

namespace BriveVan.Financeiro
{
    class clsApuracao_Financeira_Centro_Plano
    {

        #region Variaveis

        /// <summary>
        /// Target control, supplied once in the constructor and rebuilt by Inicializar_TreeList and
        /// Processar.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList myTreeList_Control;

        #endregion

        #region Construtores

        /// <summary>
        /// Setting up the columns here lets Processar assume they already exist in eColunas order.
        /// </summary>
        public clsApuracao_Financeira_Centro_Plano(DevExpress.XtraTreeList.TreeList objTreeList_Control)
        {
            myTreeList_Control = objTreeList_Control;

            Inicializar_TreeList();

        }

        #endregion

        #region Procedimentos

        private void Inicializar_TreeList()
        {

            // Both collections are cleared so the control starts with exactly the eight columns
            // added below.
            myTreeList_Control.Columns.Clear();
            myTreeList_Control.Nodes.Clear();

            myTreeList_Control.OptionsView.ShowAutoFilterRow = true;
            myTreeList_Control.OptionsView.ShowSummaryFooter = true;
            myTreeList_Control.OptionsBehavior.Editable = false;
            myTreeList_Control.OptionsBehavior.EnableFiltering = true;
            myTreeList_Control.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;

            DevExpress.XtraTreeList.Columns.TreeListColumn objColumn;

            // Columns are added in eColunas order (Conta = 0 through Cfgr_Pkey = 7). Inserting or
            // reordering one here shifts every index used in node[(int)eColunas.X].
            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Centro x Plano";
            objColumn.Visible = true;
            objColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            objColumn.Width = 200;

            // Valor_Local and Valor_Filhos are hidden and only ever set to 0 in this class. Total
            // is the visible amount.
            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Total Local";
            objColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            // c2 shows the decimal as currency with two decimals in the current culture.
            objColumn.Format.FormatString = "c2";
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.Visible = false;
            objColumn.Width = 90;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Total Filhos";
            objColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColumn.Format.FormatString = "c2";
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.Visible = false;
            objColumn.Width = 90;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Total";
            objColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColumn.Format.FormatString = "c2";
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.Visible = true;
            objColumn.Width = 90;

            // Tipo and the three key columns are hidden data cells. Tipo holds D or R, Acco_Pkey
            // holds the centre ID, and the other two hold account and account-group keys from
            // query rows.
            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Tipo";
            objColumn.Visible = false;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Acco_Pkey";
            objColumn.Visible = false;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Cafl_Pkey";
            objColumn.Visible = false;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Cfgr_Pkey";
            objColumn.Visible = false;

        }

        /// <summary>
        /// Rebuilds the whole tree for the period and type. The centre pass must run before the
        /// account pass, because it overwrites each node's Total while the account pass adds to the
        /// RECEITAS Total and appends nodes that later passes skip.
        /// </summary>
        public void Processar(DateTime dInicio, DateTime dFinal, eTipo_Apuracao eTipo_Apuracao)
        {

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objSP;

            BriveVan.Objetos.clsCentro_Custo_Receita objObj_Centro_Custo;

            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Receita;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Despesa;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Centro;

            Util.Trabalho.Atualizar_Aviso("Gerando hierarquia de centros e contas...", true);

            // Suspends repainting while nodes are appended. The EndUpdate further down must pair
            // with it.
            myTreeList_Control.BeginUpdate();
            myTreeList_Control.Nodes.Clear();
            myTreeList_Control.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            // The root Tag strings RECEITAS and DESPESAS are compared by the apuração methods to
            // choose procedures and parameters, so they must stay exactly as written.
            objNode_Receita = myTreeList_Control.AppendNode(new object[] { "RECEITAS" }, null);
            objNode_Receita.Tag = "RECEITAS";
            objNode_Receita[(int)eColunas.Valor_Local] = 0m;
            objNode_Receita[(int)eColunas.Valor_Filhos] = 0m;
            objNode_Receita[(int)eColunas.Total] = 0m;
            objNode_Receita[(int)eColunas.Tipo] = "R";
            // Empty Cafl_Pkey and Cfgr_Pkey mark a root or centre node.
            // Apurar_Plano_Contas_Recursivo only queries accounts for nodes with both blank.
            objNode_Receita[(int)eColunas.Acco_Pkey] = string.Empty;
            objNode_Receita[(int)eColunas.Cafl_Pkey] = string.Empty;
            objNode_Receita[(int)eColunas.Cfgr_Pkey] = string.Empty;
            objNode_Receita.ImageIndex = 42;
            objNode_Receita.SelectImageIndex = 42;
            objNode_Receita.StateImageIndex = 42;

            objNode_Despesa = myTreeList_Control.AppendNode(new object[] { "DESPESAS" }, null);
            objNode_Despesa.Tag = "DESPESAS";
            objNode_Despesa[(int)eColunas.Valor_Local] = 0m;
            objNode_Despesa[(int)eColunas.Valor_Filhos] = 0m;
            objNode_Despesa[(int)eColunas.Total] = 0m;
            objNode_Despesa[(int)eColunas.Tipo] = "D";
            objNode_Despesa[(int)eColunas.Acco_Pkey] = string.Empty;
            objNode_Despesa[(int)eColunas.Cafl_Pkey] = string.Empty;
            objNode_Despesa[(int)eColunas.Cfgr_Pkey] = string.Empty;
            objNode_Despesa.ImageIndex = 42;
            objNode_Despesa.SelectImageIndex = 42;
            objNode_Despesa.StateImageIndex = 42;

            // Each returned row supplies only acco_pkey. The name, classification and sub-centres
            // come from loading the centre object.
            objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Processar_Pegar_Centros");
            objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "C", false);

            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {

                objObj_Centro_Custo = new BriveVan.Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
                objObj_Centro_Custo.ID = dr["acco_pkey"].ToString();
                objObj_Centro_Custo.Carregar();


                // Every centre from this query is placed under DESPESAS, so the RECEITAS root
                // receives no centre children here.
                objNode_Centro = myTreeList_Control.AppendNode(new object[] { objObj_Centro_Custo.Classificacao + " - " + objObj_Centro_Custo.Nome }, objNode_Despesa);
                objNode_Centro[(int)(eColunas.Valor_Local)] = 0m;
                objNode_Centro[(int)(eColunas.Valor_Filhos)] = 0m;
                objNode_Centro[(int)(eColunas.Total)] = 0m;
                objNode_Centro[(int)(eColunas.Tipo)] = "D";
                objNode_Centro[(int)(eColunas.Acco_Pkey)] = objObj_Centro_Custo.ID;
                objNode_Centro[(int)(eColunas.Cafl_Pkey)] = string.Empty;
                objNode_Centro[(int)(eColunas.Cfgr_Pkey)] = string.Empty;
                // Tag holds the classification, which later becomes the @Classificacao parameter
                // for this node's totals and accounts.
                objNode_Centro.Tag = objObj_Centro_Custo.Classificacao;
                objNode_Centro.ImageIndex = 56;
                objNode_Centro.SelectImageIndex = 56;
                objNode_Centro.StateImageIndex = 56;

                // Sub-centres are appended depth-first by the recursive helper.
                foreach (BriveVan.Objetos.clsCentro_Custo_Receita obj in objObj_Centro_Custo.Centros_Custo_Receita)
                {
                    Inicializar_TreeList_Recursivo(objNode_Centro, obj);
                }

            }

            myTreeList_Control.ExpandAll();

            //Apurar os valores por centros de custo e receita
            Util.Trabalho.Atualizar_Aviso("Apurando valores por Centros de Custo e Receita...", true);
            Apurar_Centros_Custo_Receita(objConexao, eTipo_Apuracao, dInicio, dFinal);

            //Apurar os valores referentes a cada conta do plano de contas.            
            Util.Trabalho.Atualizar_Aviso("Apurando valores por Plano de Contas...", true);
            Apurar_Plano_Contas(objConexao, eTipo_Apuracao, dInicio, dFinal);

            myTreeList_Control.EndUpdate();
            // The tree is shown collapsed, leaving only the two roots visible.
            myTreeList_Control.CollapseAll();

            objConexao.Fechar();

        }

        /// <summary>
        /// Appends one centre node under objNode_Pai, then its sub-centres in the same way, so the
        /// tree mirrors the Centros_Custo_Receita nesting of the loaded objects.
        /// </summary>
        private void Inicializar_TreeList_Recursivo(DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita)
        {

            DevExpress.XtraTreeList.Nodes.TreeListNode obj_Node;

            obj_Node = myTreeList_Control.AppendNode(new object[] { objCentro_Custo_Receita.Classificacao + " - " + objCentro_Custo_Receita.Nome }, objNode_Pai);
            obj_Node[(int)(eColunas.Valor_Local)] = 0m;
            obj_Node[(int)(eColunas.Valor_Filhos)] = 0m;
            obj_Node[(int)(eColunas.Total)] = 0m;

            // Tipo is D for a Centro_de_Custo and R for any other kind, so a non-cost centre
            // nested under DESPESAS still carries R.
            if (objCentro_Custo_Receita.Tipo_Centro == BriveVan.Objetos.clsCentro_Custo_Receita.eTipo_Centro.Centro_de_Custo) obj_Node[(int)(eColunas.Tipo)] = "D"; else obj_Node[(int)(eColunas.Tipo)] = "R";
            obj_Node[(int)(eColunas.Acco_Pkey)] = objCentro_Custo_Receita.ID;
            obj_Node[(int)(eColunas.Cafl_Pkey)] = string.Empty;
            obj_Node[(int)(eColunas.Cfgr_Pkey)] = string.Empty;
            obj_Node.Tag = objCentro_Custo_Receita.Classificacao;

            if (objCentro_Custo_Receita.Centros_Custo_Receita.Count > 0)
            {
                obj_Node.ImageIndex = 56;
                obj_Node.SelectImageIndex = 56;
                obj_Node.StateImageIndex = 56;
            }
            else
            {
                obj_Node.ImageIndex = 56;
                obj_Node.SelectImageIndex = 56;
                obj_Node.StateImageIndex = 56;
            }

            foreach (BriveVan.Objetos.clsCentro_Custo_Receita obj in objCentro_Custo_Receita.Centros_Custo_Receita)
            {
                Inicializar_TreeList_Recursivo(obj_Node, obj);
            }

        }

        private void Apurar_Centros_Custo_Receita(CALTARIX.ConexaoSqlClient objConexao, eTipo_Apuracao Tipo_Apuracao, DateTime dInicio, DateTime dFinal)
        {

            Util.Trabalho.Atualizar_Aviso("Apurando valores por Centro de Custo e Receita...", true);            

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Centros");

            if (Tipo_Apuracao == eTipo_Apuracao.Emissao) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "E", false);
            else if (Tipo_Apuracao == eTipo_Apuracao.Baixa) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "Q", false);
            else if (Tipo_Apuracao == eTipo_Apuracao.Vencimento) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "V", false);

            objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
            objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);

            // Executed for its effect only; no result set is read from it before the per-node
            // totals are queried.
            objConexao.Executar_Stored_Procedure(objSP);

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai in myTreeList_Control.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNode_Pai);
            }

        }

        /// <summary>
        /// Sets Total on every node in the subtree, parent before children, at one database round
        /// trip per node. The procedure must return at least one row with a Total convertible to
        /// decimal, since Rows[0] is read directly.
        /// </summary>
        private void Apurar_Centros_Custo_Receita_Recursivo(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai)
        {

            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Recursivo_Centros");
            // DESPESAS is sent as an empty classification. RECEITAS is sent as its literal Tag
            // text, and a centre sends its classification.
            if (objNode_Pai.Tag.ToString() == "DESPESAS")
                objSP.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, string.Empty.ToString(), false);
            else objSP.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, objNode_Pai.Tag.ToString(), false);

            objConexao.Carregar_Stored_Procedure(objSP);

            // This replaces any earlier value, which is why the account pass has to run
            // afterwards.
            objNode_Pai[(int)(eColunas.Total)] = Convert.ToDecimal(objSP.Retorno_DataSet.Tables[0].Rows[0]["Total"]);

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode_Pai.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNode_Filho);
            }

        }

        /// <summary>
        /// Walks both roots. Each root and centre node gets its own account query, and the nodes
        /// that query appends are not queried again.
        /// </summary>
        private void Apurar_Plano_Contas(CALTARIX.ConexaoSqlClient objConexao, eTipo_Apuracao Tipo_Apuracao, DateTime dInicio, DateTime dFinal)
        {

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai in myTreeList_Control.Nodes)
            {
                Apurar_Plano_Contas_Recursivo(objConexao, objNode_Pai, Tipo_Apuracao, dInicio, dFinal);
            }

        }

        private void Apurar_Plano_Contas_Recursivo(CALTARIX.ConexaoSqlClient objConexao, DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, eTipo_Apuracao Tipo_Apuracao, DateTime dInicio, DateTime dFinal)
        {

            CALTARIX.Stored_Procedure objSP;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode = null;
            string Classificacao = string.Empty;

            // Only root and centre nodes have both keys blank. Group and account nodes appended
            // below carry keys from the query, so they and their subtrees are skipped when
            // recursion reaches them.
            if ((string.IsNullOrWhiteSpace(objNode_Pai[(int)eColunas.Cafl_Pkey].ToString())) && (string.IsNullOrWhiteSpace(objNode_Pai[(int)eColunas.Cfgr_Pkey].ToString())))
            {

                // RECEITAS uses the ingresso procedure with no classification. Every other node,
                // including DESPESAS with its literal Tag, uses the desembolso procedure filtered
                // by Tag.
                if (objNode_Pai.Tag.ToString() == "RECEITAS")
                {

                    objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Ingresso");

                    if (Tipo_Apuracao == eTipo_Apuracao.Emissao) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "E", false);
                    else if (Tipo_Apuracao == eTipo_Apuracao.Baixa) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "Q", false);
                    else if (Tipo_Apuracao == eTipo_Apuracao.Vencimento) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "V", false);

                    objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
                    objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);                    

                }

                else
                {

                    objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Desembolso");

                    if (Tipo_Apuracao == eTipo_Apuracao.Emissao) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "E", false);
                    else if (Tipo_Apuracao == eTipo_Apuracao.Baixa) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "Q", false);
                    else if (Tipo_Apuracao == eTipo_Apuracao.Vencimento) objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, "V", false);

                    objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
                    objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);
                    objSP.Adicionar_Parametro("@Classificacao", SqlDbType.VarChar, objNode_Pai.Tag, false);

                }

                objConexao.Carregar_Stored_Procedure(objSP);

                // Rows are grouped by cafl_cfgr_fkey only while equal keys are adjacent, so the
                // result must be ordered by that column; a key that reappears later starts a
                // second group node. Example: rows (G1, 10), (G1, 5), (G2, 7) give group G1 with
                // Total 15 and two accounts, and group G2 with Total 7.
                foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
                {

                    if (Classificacao != dr["cafl_cfgr_fkey"].ToString())
                    {

                        objNode = myTreeList_Control.AppendNode(new object[] { dr["cfgr_desc"].ToString() }, objNode_Pai);
                        objNode[(int)(eColunas.Valor_Local)] = 0m;
                        objNode[(int)(eColunas.Valor_Filhos)] = 0m;
                        objNode[(int)(eColunas.Total)] = Convert.ToDecimal(dr["total"]);
                        objNode[(int)(eColunas.Acco_Pkey)] = dr["acco_pkey"].ToString();
                        objNode[(int)(eColunas.Cafl_Pkey)] = dr["cafl_pkey"].ToString();
                        objNode[(int)(eColunas.Cfgr_Pkey)] = dr["cafl_cfgr_fkey"].ToString();
                        objNode.Tag = string.Empty;
                        objNode.ImageIndex = 34;
                        objNode.SelectImageIndex = 34;
                        objNode.StateImageIndex = 34;

                        // Moves the new group to the first position among the parent's children,
                        // ahead of the sub-centre nodes. With several groups the last one created
                        // ends up first, so G2 precedes G1 in the example.
                        myTreeList_Control.SetNodeIndex(objNode, 0);
                        Classificacao = dr["cafl_cfgr_fkey"].ToString();

                    }
                    else
                    {
                        // Same group as the previous row, so the row total is added to the group's
                        // running Total.
                        objNode[(int)(eColunas.Total)] = Convert.ToDecimal(objNode[(int)(eColunas.Total)]) + Convert.ToDecimal(dr["total"]);
                    }

                    // Each row also becomes one account node under the current group, holding that
                    // row's own total.
                    DevExpress.XtraTreeList.Nodes.TreeListNode objNode_2 = myTreeList_Control.AppendNode(new object[] { dr["cafl_code"].ToString() + " - " + dr["cafl_desc"].ToString() }, objNode);
                    objNode_2[(int)(eColunas.Valor_Local)] = 0m;
                    objNode_2[(int)(eColunas.Valor_Filhos)] = 0m;
                    objNode_2[(int)(eColunas.Total)] = Convert.ToDecimal(dr["total"]);
                    objNode_2[(int)(eColunas.Acco_Pkey)] = dr["acco_pkey"].ToString();
                    objNode_2[(int)(eColunas.Cafl_Pkey)] = dr["cafl_pkey"].ToString();
                    objNode_2[(int)(eColunas.Cfgr_Pkey)] = dr["cafl_cfgr_fkey"].ToString();

                    // Only the RECEITAS root accumulates account totals, on top of the Total set
                    // by the centre pass; in the example RECEITAS grows by 22. Other parents keep
                    // their centre-pass Total.
                    if (objNode_Pai.Tag.ToString() == "RECEITAS")
                    {
                        objNode_Pai[(int)(eColunas.Total)] = Convert.ToDecimal(objNode_Pai[(int)(eColunas.Total)]) + Convert.ToDecimal(dr["total"]);
                    }

                    objNode_2.ImageIndex = 35;
                    objNode_2.SelectImageIndex = 35;
                    objNode_2.StateImageIndex = 35;

                }

                // Recursion also visits the group nodes just appended, which the blank-key check
                // above skips.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Filho in objNode_Pai.Nodes)
                {
                    Apurar_Plano_Contas_Recursivo(objConexao, objNode_Filho, Tipo_Apuracao, dInicio, dFinal);
                }

            }

        }

        #endregion

        #region Estruturas / Enumeradores

        /// <summary>
        /// Cell indexes for node[...]. Each value must equal the position of its column as added in
        /// Inicializar_TreeList.
        /// </summary>
        public enum eColunas
        {
            Conta = 0,
            Valor_Local,
            Valor_Filhos,
            Total,
            Tipo,
            Acco_Pkey,
            Cafl_Pkey,
            Cfgr_Pkey
        }

        public enum eTipo_Apuracao
        {
            Emissao = 0,
            Baixa,
            Vencimento
        }

        #endregion

    }
}
