/*
 * Builds a plan-of-accounts tree in a DevExpress TreeList from a single query: RECEITAS and
 * DESPESAS roots, account-group nodes under them, and one leaf per result row. Processar runs the
 * procedure for the period and date basis, then walks the rows once. It opens a group whenever
 * cafl_cfgr_fkey changes and adds each row's total to its group and to one root. The constructor
 * must run first so that the columns match eColunas. A try/finally ends the update block and
 * closes the connection even if loading throws.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Financeiro
{
    internal class clsApuracao_Financeira_Plano_Centro
    {
        #region ENUMERADORES

        /// <summary>
        /// Ordinals 0 to 4 match the column order in Inicializar_TreeList, so Total is column 1.
        /// </summary>
        public enum eColunas : int
        {
            Conta,            
            Total,
            Tipo,
            Cafl_Pkey,
            Cfgr_Pkey,                        
        }

        /// <summary>
        /// Emissao, Baixa and Vencimento are sent as the codes "E", "Q" and "V".
        /// </summary>
        public enum eTipo_Apuracao : int
        {
            Emissao,
            Baixa,
            Vencimento
        }

        #endregion ENUMERADORES

        #region VARIAVEIS

        private DevExpress.XtraTreeList.TreeList myTreeList_Control;

        #endregion VARIAVEIS

        public clsApuracao_Financeira_Plano_Centro(DevExpress.XtraTreeList.TreeList objTreeList_Control)
        {
            myTreeList_Control = objTreeList_Control;     
            Inicializar_TreeList();
        }

        private void Inicializar_TreeList()
        {
            // Clearing the existing columns makes the indices restart at 0 and line up with
            // eColunas.
            myTreeList_Control.Columns.Clear();
            myTreeList_Control.Nodes.Clear();
            myTreeList_Control.OptionsView.ShowAutoFilterRow = true;
            myTreeList_Control.OptionsView.ShowSummaryFooter = true;
            myTreeList_Control.OptionsBehavior.Editable = false;
            myTreeList_Control.OptionsBehavior.EnableFiltering = true;
            myTreeList_Control.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;

            DevExpress.XtraTreeList.Columns.TreeListColumn objColuna = new DevExpress.XtraTreeList.Columns.TreeListColumn();

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Plano de Contas";
            objColuna.Visible = true;
            objColuna.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            objColuna.Width = 200;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Total";
            objColuna.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            objColuna.Format.FormatString = "c2";
            objColuna.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColuna.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;            
            objColuna.Visible = true;
            objColuna.Width = 90;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Tipo";
            objColuna.Visible = false;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Cafl_Pkey";
            objColuna.Visible = false;

            objColuna = myTreeList_Control.Columns.Add();
            objColuna.Caption = "Cfgr_Pkey";
            objColuna.Visible = false;

            return;
        }

        /// <summary>
        /// Rebuilds the tree for dInicio to dFinal from one result set. bEm_Atualizacao records
        /// whether a BeginUpdate is pending, so the finally block calls EndUpdate only when the
        /// body has not already done so.
        /// </summary>
        public void Processar(DateTime dInicio, DateTime dFinal, eTipo_Apuracao eTipo_Apuracao)
        {
            CALTARIX.ConexaoSqlClient objConexao = null;
            bool bEm_Atualizacao = false;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(BriveVan.Util.Logon.String_Conexao);

                CALTARIX.Stored_Procedure objSP_Centro_Custo_Receita;
                string sClassificacao_Plano_Conta = string.Empty;
                DevExpress.XtraTreeList.Nodes.TreeListNode objNodePlano_Conta = null;
                DevExpress.XtraTreeList.Nodes.TreeListNode objNodePai_Receita;
                DevExpress.XtraTreeList.Nodes.TreeListNode objNodePai_Despesa;                

                BriveVan.Util.Trabalho.Atualizar_Aviso("Gerando hierarquia de contas...", true);

                myTreeList_Control.BeginUpdate(); //desabilita o controle até que seja feito o EndUpdate            
                bEm_Atualizacao = true;
                myTreeList_Control.Nodes.Clear(); //limpa os nodes pai
                myTreeList_Control.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

                objNodePai_Receita = myTreeList_Control.AppendNode(new object[] { "RECEITAS" }, null);
                objNodePai_Receita.Tag = "RECEITAS";
                objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = 0;
                objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Tipo] = "R";
                objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cafl_Pkey] = string.Empty;
                objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cfgr_Pkey] = string.Empty;
                objNodePai_Receita.ImageIndex = 42;
                objNodePai_Receita.SelectImageIndex = 42;
                objNodePai_Receita.StateImageIndex = 42;

                objNodePai_Despesa = myTreeList_Control.AppendNode(new object[] { "DESPESAS" }, null);
                objNodePai_Despesa.Tag = "DESPESAS";
                objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = 0;
                objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Tipo] = "D";
                objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cafl_Pkey] = string.Empty;
                objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cfgr_Pkey] = string.Empty;
                objNodePai_Despesa.ImageIndex = 42;
                objNodePai_Despesa.SelectImageIndex = 42;
                objNodePai_Despesa.StateImageIndex = 42;

                objSP_Centro_Custo_Receita = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Plano_Centro_Processar_Pegar_Plano");
                // Baixa maps to "Q", Vencimento to "V", and any other value, an undefined one
                // included, to "E".
                objSP_Centro_Custo_Receita.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, eTipo_Apuracao == eTipo_Apuracao.Baixa ? "Q" : (eTipo_Apuracao == eTipo_Apuracao.Vencimento ? "V" : "E"));
                objSP_Centro_Custo_Receita.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio);
                objSP_Centro_Custo_Receita.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal);
                objConexao.Carregar_Stored_Procedure(objSP_Centro_Custo_Receita);
                
                // Groups come from runs of equal cafl_cfgr_fkey, so each key's rows must arrive
                // together; a key that reappears later opens a second group. Groups keep result
                // order, since no node is moved.
                foreach (System.Data.DataRow objDataRow in objSP_Centro_Custo_Receita.Retorno_DataSet.Tables[0].Rows)
                {
                    if (sClassificacao_Plano_Conta != objDataRow["cafl_cfgr_fkey"].ToString()) //verifica se a classificacao mudou para criar um novo groupo ou não no treeList
                    {
                        // The root is chosen from the first row of each run only; later rows of
                        // the same run join this group whatever their cafl_natu.
                        if (objDataRow["cafl_natu"].ToString() == "I") //se for um ingresso vai por baixo do nodo pai das RECEITAS
                        {
                            objNodePlano_Conta = myTreeList_Control.AppendNode(new object[] { objDataRow["cfgr_desc"].ToString() }, objNodePai_Receita);
                        }
                        else //senão vai por baixo do nodo pai das DESPESAS
                        { 
                            objNodePlano_Conta = myTreeList_Control.AppendNode(new object[] { objDataRow["cfgr_desc"].ToString() }, objNodePai_Despesa);
                        }

                        // The group Total starts at this row's amount. Cafl_Pkey stays empty
                        // because the group stands for no single account, and Tipo is not set.
                        objNodePlano_Conta[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = System.Convert.ToDecimal(objDataRow["total"]);
                        objNodePlano_Conta[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cafl_Pkey] = string.Empty;
                        objNodePlano_Conta[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cfgr_Pkey] = objDataRow["cafl_cfgr_fkey"].ToString();
                        objNodePlano_Conta.Tag = string.Empty;
                        objNodePlano_Conta.ImageIndex = 34;
                        objNodePlano_Conta.SelectImageIndex = 34;
                        objNodePlano_Conta.StateImageIndex = 34;

                        sClassificacao_Plano_Conta = objDataRow["cafl_cfgr_fkey"].ToString();
                    }
                    else
                    {
                        objNodePlano_Conta[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = System.Convert.ToDecimal(objNodePlano_Conta[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total]) + System.Convert.ToDecimal(objDataRow["total"]);                    
                    }

                    // Root totals are chosen per row by cafl_natu, "I" to RECEITAS and any other
                    // value to DESPESAS. For example, rows of 100 marked "I" and 40 marked
                    // otherwise give RECEITAS 100 and DESPESAS 40.
                    if (objDataRow["cafl_natu"].ToString() == "I")
                    {
                        objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = System.Convert.ToDecimal(objNodePai_Receita[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total]) + System.Convert.ToDecimal(objDataRow["total"]);
                    }
                    else
                    { 
                        objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = System.Convert.ToDecimal(objNodePai_Despesa[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total]) + System.Convert.ToDecimal(objDataRow["total"]);
                    }

                    // The leaf caption is cafl_desc alone, and the leaf holds only this row's
                    // total.
                    DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Folha = myTreeList_Control.AppendNode(new object[] { objDataRow["cafl_desc"].ToString() }, objNodePlano_Conta);
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Total] = System.Convert.ToDecimal(objDataRow["total"]);
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cafl_Pkey] = objDataRow["cafl_pkey"].ToString();
                    objNode_Folha[(int)BriveVan.Financeiro.clsApuracao_Financeira_Plano_Centro.eColunas.Cfgr_Pkey] = objDataRow["cafl_cfgr_fkey"].ToString();                    
                    objNode_Folha.ImageIndex = 35;
                    objNode_Folha.SelectImageIndex = 35;
                    objNode_Folha.StateImageIndex = 35;
                }

                myTreeList_Control.EndUpdate(); //fecha o desabilita
                // Reset right after EndUpdate so the finally block does not end the update a
                // second time.
                bEm_Atualizacao = false;
                myTreeList_Control.CollapseAll();
            }
            finally
            {
                if (bEm_Atualizacao)
                {
                    myTreeList_Control.EndUpdate();
                }

                // The connection is closed only if it was created and reports Open, so a failed
                // constructor call leaves nothing to close.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }
        }
    }
}
