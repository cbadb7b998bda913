/*
 * Builds a multi-level financial tree in a DevExpress TreeList: two fixed roots, RECEITAS and
 * DESPESAS, the cost and revenue centre hierarchy under DESPESAS, and account-plan groups with
 * their account leaves under roots and centres. Processar drives the whole run on one SQL
 * connection. It recreates the roots, loads the centres and recurses into their child collections,
 * then fills each node's Total from a per-node query, and finally appends plan-of-account nodes
 * below each root and centre. Every node value is written by eColunas ordinal, so the enum and the
 * column order in Inicializar_TreeList must match. The constructor must run before Processar,
 * because it creates the columns those values go into.
 */
using System;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Holds only the TreeList it fills. Each Processar call clears and rebuilds all nodes, so one
    /// instance can be reused for another period.
    /// </summary>
    internal class clsApuracao_Financeira_Centro_Plano
    {
        #region ENUMERADORES

        /// <summary>
        /// Cell indices into each node's value array. Ordinals 0 to 7 follow the order in which
        /// Inicializar_TreeList adds columns, so reordering either side shifts every value into the
        /// wrong column.
        /// </summary>
        public enum eColunas : int
        {
            Conta,
            /// <summary>
            /// Valor_Local and Valor_Filhos are hidden, and every node created in this class
            /// receives 0 in both; only Total carries amounts.
            /// </summary>
            Valor_Local,
            Valor_Filhos,
            Total,
            /// <summary>
            /// Tipo holds "R" or "D" on root and centre nodes; plan group and leaf nodes leave it
            /// unset.
            /// </summary>
            Tipo,
            /// <summary>
            /// Acco_Pkey identifies a centre, while Cafl_Pkey and Cfgr_Pkey identify plan accounts
            /// and groups. Apurar_Plano_Contas_Recursivo treats a node with both plan keys blank as
            /// a root or centre, and only such a node is queried and descended into.
            /// </summary>
            Acco_Pkey,
            Cafl_Pkey,
            Cfgr_Pkey,
        }

        /// <summary>
        /// Selects the date basis for the amounts. Each member is sent to the procedures as a
        /// one-character code: Emissao "E", Baixa "Q", Vencimento "V".
        /// </summary>
        public enum eTipo_Apuracao : int
        {
            Emissao,
            Baixa,
            Vencimento
        }

        #endregion ENUMERADORES

        #region VARIAVEIS

        /// <summary>
        /// The control shared by every method. Nodes are appended to it directly, so all state of a
        /// run lives in its nodes.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList myTreeList_Control;

        #endregion VARIAVEIS

        /// <summary>
        /// Keeps the control and at once wipes its columns and nodes to install this class's
        /// layout.
        /// </summary>
        public clsApuracao_Financeira_Centro_Plano(DevExpress.XtraTreeList.TreeList objTreeList_Control)
        {
            myTreeList_Control = objTreeList_Control;
            Inicializar_TreeList();
        }

        private void Inicializar_TreeList()
        {
            // Clearing the columns first makes the added columns take indices 0 to 7 in line with
            // eColunas, even if the control held another layout.
            myTreeList_Control.Columns.Clear();
            myTreeList_Control.Nodes.Clear();
            myTreeList_Control.OptionsView.ShowAutoFilterRow = true;
            myTreeList_Control.OptionsView.ShowSummaryFooter = true;
            myTreeList_Control.OptionsBehavior.Editable = false;
            myTreeList_Control.OptionsBehavior.EnableFiltering = true;
            myTreeList_Control.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;

            DevExpress.XtraTreeList.Columns.TreeListColumn objColuna = new DevExpress.XtraTreeList.Columns.TreeListColumn();

            // Column 0 (Conta) is the tree caption, and the auto-filter row matches any substring
            // of it.
            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Centro x Plano";
            objColuna.Visible = true;
            objColuna.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            objColuna.Width = 200;

            // Amount columns use the "c2" currency format of the current culture and right
            // alignment; Total Local and Total Filhos stay hidden.
            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Total Local";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "c2";
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;            
            objColuna.Visible = false;
            objColuna.Width = 90;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Total Filhos";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "c2";
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;            
            objColuna.Visible = false;
            objColuna.Width = 90;

            // Total, column 3, is the only amount shown.
            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Total";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "c2";
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;            
            objColuna.Visible = true;
            objColuna.Width = 90;

            // Tipo and the key columns are hidden; their values are read back by index, as in
            // Apurar_Plano_Contas_Recursivo.
            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Tipo";
            objColuna.Visible = false;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Acco_Pkey";
            objColuna.Visible = false;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Cafl_Pkey";
            objColuna.Visible = false;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Cfgr_Pkey";
            objColuna.Visible = false;
        }

        /// <summary>
        /// Rebuilds the tree for the period dInicio to dFinal. The steps run in a fixed order:
        /// roots and centres must exist before Apurar_Centros_Custo_Receita writes their totals,
        /// and those totals must be in place before Apurar_Plano_Contas adds group and leaf nodes
        /// to the nodes already present. The control stays inside BeginUpdate for the whole run.
        /// </summary>
        public void Processar(DateTime dInicio, DateTime dFinal, eTipo_Apuracao eTipo_Apuracao)
        {
            // One connection serves every query of the run and is closed at the end.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

            BriveVan.Util.Trabalho.Atualizar_Aviso("Gerando hierarquia de centros e contas...", true);

            myTreeList_Control.BeginUpdate(); //desabilita o controle até que seja feito o EndUpdate            
            myTreeList_Control.Nodes.Clear(); //limpa os nodes pai
            // A fresh 16-pixel image collection supplies the image indices set on the nodes below:
            // 42 for roots, 56 for centres, 34 for groups and 35 for leaves.
            myTreeList_Control.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            // The root Tag values "RECEITAS" and "DESPESAS" are compared later as text to choose
            // which query runs, so they must stay exactly these strings.
            DevExpress.XtraTreeList.Nodes.TreeListNode objNodePai_Receita = myTreeList_Control.AppendNode(new object[] { "RECEITAS" }, null);
            objNodePai_Receita.Tag = "RECEITAS";
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = 0;
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Local] = 0;
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Filhos] = 0;
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Tipo] = "R";
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Acco_Pkey] = string.Empty;
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey] = string.Empty;
            objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey] = string.Empty;
            objNodePai_Receita.ImageIndex = 42;
            objNodePai_Receita.SelectImageIndex = 42;
            objNodePai_Receita.StateImageIndex = 42;

            DevExpress.XtraTreeList.Nodes.TreeListNode objNodePai_Despesa = myTreeList_Control.AppendNode(new object[] { "DESPESAS" }, null);
            objNodePai_Despesa.Tag = "DESPESAS";
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = 0;
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Local] = 0;
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Filhos] = 0;
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Tipo] = "D";
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Acco_Pkey] = string.Empty;
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey] = string.Empty;
            objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey] = string.Empty;
            objNodePai_Despesa.ImageIndex = 42;
            objNodePai_Despesa.SelectImageIndex = 42;
            objNodePai_Despesa.StateImageIndex = 42;
 
            // Loads the top-level centres with @Tipo "C". Each row supplies only acco_pkey, and
            // the rest of the centre is read by Carregar.
            CALTARIX.Stored_Procedure objSP_Pegar_Centros = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Processar_Pegar_Centros");
            objSP_Pegar_Centros.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "C");
            objConexao.Carregar_Stored_Procedure(objSP_Pegar_Centros);

            BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode;
            foreach (System.Data.DataRow objDataRow in objSP_Pegar_Centros.Retorno_DataSet.Tables[0].Rows)
            {
                // Each centre gets its own object, loaded through the shared connection. Its
                // Centros_Custo_Receita children are then walked recursively.
                objCentro_Custo_Receita = new BriveVan.Objetos.clsCentro_Custo_Receita(BriveVan.Util.Sessao.Sessao_Atual, objConexao);
                objCentro_Custo_Receita.ID = objDataRow["acco_pkey"].ToString();
                objCentro_Custo_Receita.Carregar();
                // Every top-level centre from this query is placed under DESPESAS with Tipo "D",
                // whatever its own type; only descendants take Tipo from Tipo_Centro.
                objNode = myTreeList_Control.AppendNode(new object[] { objCentro_Custo_Receita.Classificacao + " - " + objCentro_Custo_Receita.Nome }, objNodePai_Despesa);                
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = 0;
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Local] = 0;
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Filhos] = 0;
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Tipo] = "D";
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Acco_Pkey] = objCentro_Custo_Receita.ID;
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey] = string.Empty;
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey] = string.Empty;
                // Tag keeps the centre's Classificacao, which both apuration passes send as
                // @Classificacao for this node.
                objNode.Tag = objCentro_Custo_Receita.Classificacao;
                objNode.ImageIndex = 56;
                objNode.SelectImageIndex = 56;
                objNode.StateImageIndex = 56;
                foreach (BriveVan.Objetos.clsCentro_Custo_Receita objFilho in objCentro_Custo_Receita.Centros_Custo_Receita)
                {
                    Inicializar_TreeList_Recursivo(objNode, objFilho);
                }
            }

            myTreeList_Control.ExpandAll();

            BriveVan.Util.Trabalho.Atualizar_Aviso("Apurando valores por Centros de Custo e Receita...", true);
            // Totals come first: this pass overwrites Total on every node it reaches, and
            // Apurar_Plano_Contas then adds to the RECEITAS total. Run the other way round, this
            // pass would also visit the leaf nodes, which have no Tag, and Tag.ToString() would
            // throw.
            Apurar_Centros_Custo_Receita(objConexao, eTipo_Apuracao, dInicio, dFinal);

            BriveVan.Util.Trabalho.Atualizar_Aviso("Apurando valores por Plano de Contas...", true);
            Apurar_Plano_Contas(objConexao, eTipo_Apuracao, dInicio, dFinal);

            myTreeList_Control.EndUpdate(); //fecha o desabilita
            // Collapsing after EndUpdate leaves only the two roots visible.
            myTreeList_Control.CollapseAll();

            objConexao.Fechar();
        }

        /// <summary>
        /// Adds one centre node under objNode_Pai and recurses depth-first into its
        /// Centros_Custo_Receita, so the tree mirrors the object hierarchy and the recursion depth
        /// equals the hierarchy depth. The child objects are used as the parent returned them,
        /// without calling Carregar.
        /// </summary>
        private void Inicializar_TreeList_Recursivo(DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai, BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita)
        {
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode = myTreeList_Control.AppendNode(new object[] { objCentro_Custo_Receita.Classificacao + " - " + objCentro_Custo_Receita.Nome }, objNode_Pai);            
            objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = 0;
            objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Local] = 0;
            objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Filhos] = 0;
            // Descendant centres get Tipo "D" for Custo and "R" for any other Tipo_Centro value.
            if (objCentro_Custo_Receita.Tipo_Centro == BriveVan.Objetos.clsCentro_Custo_Receita.eTipo_Centro.Custo)
            {
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Tipo] = "D";
            }
            else
            {
                objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Tipo] = "R";
            }
            objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Acco_Pkey] = objCentro_Custo_Receita.ID;
            objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey] = string.Empty;
            objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey] = string.Empty;
            objNode.Tag = objCentro_Custo_Receita.Classificacao;
            if (objCentro_Custo_Receita.Centros_Custo_Receita.Count > 0)
            {
                objNode.ImageIndex = 56;
                objNode.SelectImageIndex = 56;
                objNode.StateImageIndex = 56;
            }
            else
            {
                objNode.ImageIndex = 56;
                objNode.SelectImageIndex = 56;
                objNode.StateImageIndex = 56;
            }
            foreach (BriveVan.Objetos.clsCentro_Custo_Receita objFilho in objCentro_Custo_Receita.Centros_Custo_Receita) 
            {
                Inicializar_TreeList_Recursivo(objNode, objFilho);
            }
        }

        /// <summary>
        /// Runs the period-level procedure once with the date-basis code and the range, then walks
        /// every node from both roots to read each node's Total. The first call's result is not
        /// read here; it only has to run before the per-node reads.
        /// </summary>
        private void Apurar_Centros_Custo_Receita(CALTARIX.ConexaoSqlClient objConexao,
                                                  eTipo_Apuracao Tipo_Apuracao,
                                                  DateTime dInicio,
                                                  DateTime dFinal)
        {
            BriveVan.Util.Trabalho.Atualizar_Aviso("Apurando valores por Centro de Custo e Receita...", true);

            CALTARIX.Stored_Procedure objSP_Apurar_Centro_Custo_Receita = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Centros");

            // There is no default case, so an undefined eTipo_Apuracao value leaves @Tipo unset.
            switch (Tipo_Apuracao)
            {
                case eTipo_Apuracao.Emissao:
                    {
                        objSP_Apurar_Centro_Custo_Receita.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "E");

                        break;
                    }
                case eTipo_Apuracao.Baixa:
                    {
                        objSP_Apurar_Centro_Custo_Receita.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "Q");

                        break;
                    }
                case eTipo_Apuracao.Vencimento:
                    {
                        objSP_Apurar_Centro_Custo_Receita.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "V");

                        break;
                    }
            }
            
            objSP_Apurar_Centro_Custo_Receita.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio);
            objSP_Apurar_Centro_Custo_Receita.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal);
            objConexao.Executar_Stored_Procedure(objSP_Apurar_Centro_Custo_Receita);

            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNodePai in myTreeList_Control.Nodes)
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNodePai);
            }
        }

        private void Apurar_Centros_Custo_Receita_Recursivo(CALTARIX.ConexaoSqlClient objConexao,
                                                            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai)
        {
            CALTARIX.Stored_Procedure objSP_Valor_Centros = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Recursivo_Centros");
            if (objNode_Pai.Tag.ToString() == "DESPESAS")
            {
                objSP_Valor_Centros.Adicionar_Parametro("@Classificacao", System.Data.SqlDbType.VarChar, string.Empty.ToString());
            }
            else
            {
                objSP_Valor_Centros.Adicionar_Parametro("@Classificacao", System.Data.SqlDbType.VarChar, objNode_Pai.Tag.ToString());
            }
            objConexao.Carregar_Stored_Procedure(objSP_Valor_Centros);
            objNode_Pai[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = System.Convert.ToDecimal(objSP_Valor_Centros.Retorno_DataSet.Tables[0].Rows[0]["Total"]);
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objFilho in objNode_Pai.Nodes) //percorre   
            {
                Apurar_Centros_Custo_Receita_Recursivo(objConexao, objFilho);
            }
        }

        /// <summary>
        /// Starts the plan-of-account pass at each root; the recursive method decides per node
        /// whether to query.
        /// </summary>
        private void Apurar_Plano_Contas(CALTARIX.ConexaoSqlClient objConexao,
                                         eTipo_Apuracao Tipo_Apuracao,
                                         DateTime dInicio, 
                                         DateTime dFinal)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objNodePai in myTreeList_Control.Nodes)
            {
                Apurar_Plano_Contas_Recursivo(objConexao, objNodePai, Tipo_Apuracao, dInicio, dFinal);
            }
        }

        /// <summary>
        /// For a root or centre node, where both plan keys are blank, loads that node's accounts
        /// for the period, appends them beneath it as group nodes with account leaves, then
        /// recurses into its children. A node with a non-blank plan key does nothing, and its
        /// subtree is not visited.
        /// </summary>
        private void Apurar_Plano_Contas_Recursivo(CALTARIX.ConexaoSqlClient objConexao,
                                                   DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Pai,
                                                   eTipo_Apuracao Tipo_Apuracao, 
                                                   DateTime dInicio, 
                                                   DateTime dFinal)
        {
            CALTARIX.Stored_Procedure objSP_Plano;    
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode = null;
            string sClassificacao_Plano_Conta = string.Empty;
                                    
            if (string.IsNullOrWhiteSpace(objNode_Pai[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey].ToString()) &&
                string.IsNullOrWhiteSpace(objNode_Pai[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey].ToString()))
            {
                if (objNode_Pai.Tag.ToString() == "RECEITAS") //é nodo Pai de Recebiveis
                {
                    // RECEITAS uses the income procedure without @Classificacao. Any other node,
                    // the DESPESAS root or a centre, uses the outflow procedure filtered by its
                    // Tag.
                    objSP_Plano = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Ingresso");

                    switch (Tipo_Apuracao)
                    {
                        case eTipo_Apuracao.Emissao:
                            {
                                objSP_Plano.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "E");                                

                                break;
                            }
                        case eTipo_Apuracao.Baixa:
                            {
                                objSP_Plano.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "Q");

                                break;
                            }
                        case eTipo_Apuracao.Vencimento:
                            {
                                objSP_Plano.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "V");

                                break;
                            }
                    }

                    objSP_Plano.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio);
                    objSP_Plano.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal);
                }
                else //senão é nodo Pai de Contas a Pagar
                {
                    objSP_Plano = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Centro_Plano_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Desembolso");

                    switch (Tipo_Apuracao)
                    {
                        case eTipo_Apuracao.Emissao:
                            {
                                objSP_Plano.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "E");

                                break;
                            }
                        case eTipo_Apuracao.Baixa:
                            {
                                objSP_Plano.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "Q");

                                break;
                            }
                        case eTipo_Apuracao.Vencimento:
                            {
                                objSP_Plano.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "V");

                                break;
                            }
                    }

                    objSP_Plano.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio);
                    objSP_Plano.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal);
                    // @Classificacao receives the Tag object itself: "DESPESAS" for that root, or
                    // the Classificacao for a centre.
                    objSP_Plano.Adicionar_Parametro("@Classificacao", System.Data.SqlDbType.VarChar, objNode_Pai.Tag);
                }

                objConexao.Carregar_Stored_Procedure(objSP_Plano);

                // Rows are grouped by runs of equal cafl_cfgr_fkey, so the query's row order
                // decides the grouping. Keys A, A, B give group A with two leaves and the sum of
                // their totals, plus group B with one leaf. If A came again after B, a second A
                // group would be made.
                foreach (System.Data.DataRow objDataRow in objSP_Plano.Retorno_DataSet.Tables[0].Rows)
                {
                    if (sClassificacao_Plano_Conta != objDataRow["cafl_cfgr_fkey"].ToString()) //verifica se a classificacao mudou para criar um novo groupo ou não no treeList
                    {
                        // The group caption is cfgr_desc, and its Total starts at this row's
                        // amount and grows in the else branch.
                        objNode = myTreeList_Control.AppendNode(new object[] { objDataRow["cfgr_desc"].ToString() }, objNode_Pai);
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Local] = 0;
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Filhos] = 0;
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = System.Convert.ToDecimal(objDataRow["total"]);
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Acco_Pkey] = objDataRow["acco_pkey"].ToString();
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey] = objDataRow["cafl_pkey"].ToString();
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey] = objDataRow["cafl_cfgr_fkey"].ToString();
                        objNode.Tag = string.Empty;
                        objNode.ImageIndex = 34;
                        objNode.SelectImageIndex = 34;
                        objNode.StateImageIndex = 34;
                        // Moving each new group to index 0 puts the groups ahead of the centre
                        // children, in reverse order of creation: groups A then B end up as B, A,
                        // followed by the centres.
                        myTreeList_Control.SetNodeIndex(objNode, 0);

                        sClassificacao_Plano_Conta = objDataRow["cafl_cfgr_fkey"].ToString();                    
                    }
                    else
                    {
                        objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = System.Convert.ToDecimal(objNode[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total]) + System.Convert.ToDecimal(objDataRow["total"]);
                    }

                    // Each row becomes a leaf under the current group, captioned "cafl_code -
                    // cafl_desc" and holding only that row's total.
                    DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Folha = myTreeList_Control.AppendNode(new object[] { objDataRow["cafl_code"].ToString() + " - " + objDataRow["cafl_desc"].ToString() }, objNode);
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Local] = 0;
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Valor_Filhos] = 0;
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = System.Convert.ToDecimal(objDataRow["total"]);
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Acco_Pkey] = objDataRow["acco_pkey"].ToString();
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cafl_Pkey] = objDataRow["cafl_pkey"].ToString();
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Cfgr_Pkey] = objDataRow["cafl_cfgr_fkey"].ToString();

                    // Only the RECEITAS root adds the leaf amounts to its own Total, on top of the
                    // value set by the centre pass. Every other node keeps that value unchanged
                    // here.
                    if (objNode_Pai.Tag.ToString() == "RECEITAS") //é nodo Pai de Recebiveis
                    {
                        objNode_Pai[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total] = System.Convert.ToDecimal(objNode_Pai[(int)BriveVan.Financeiro.clsApuracao_Financeira_Centro_Plano.eColunas.Total]) + System.Convert.ToDecimal(objDataRow["total"]);//atualiza o campo total do nodo pai
                    }

                    objNode_Folha.ImageIndex = 35;
                    objNode_Folha.SelectImageIndex = 35;
                    objNode_Folha.StateImageIndex = 35;
                }                

                // This loop also reaches the group nodes just added. Their plan keys come from the
                // row, so they are skipped unless both of those values are blank.
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode objFilho in objNode_Pai.Nodes) //percorre   
                {
                    Apurar_Plano_Contas_Recursivo(objConexao, objFilho, Tipo_Apuracao, dInicio, dFinal);
                }
            }            
        }        
    }
}
