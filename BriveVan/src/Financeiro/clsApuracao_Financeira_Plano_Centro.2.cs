/*
 * Builds a two-level financial summary in a DevExpress TreeList that the caller hands in. The tree
 * has fixed RECEITAS and DESPESAS roots, account groups beneath them and accounts beneath each
 * group. The constructor sets up the columns once. Processar then clears the nodes, runs one
 * stored procedure for the chosen period and kind of date, and walks its rows in order. It opens a
 * group node whenever the group key changes and adds each row's total to its account, its group
 * and one root. Every cell is addressed through eColunas, so that enum must match the order in
 * which the columns are added.
 */
using System;
using System.Data;
using System.Data.Common;

using DevExpress.XtraEditors;

namespace BriveVan.Financeiro
{
    /// <summary>
    /// Flat view by chart of accounts: account groups under RECEITAS or DESPESAS, and the accounts
    /// under each group, with no centre level.
    /// </summary>
    class clsApuracao_Financeira_Plano_Centro
    {

        #region Variaveis

        /// <summary>
        /// Tree owned by the caller; this class clears and refills its columns and nodes but never
        /// replaces the control itself.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList myTreeList_Control;

        #endregion

        #region Construtores

        public clsApuracao_Financeira_Plano_Centro(DevExpress.XtraTreeList.TreeList objTreeList_Control)
        {
            myTreeList_Control = objTreeList_Control;
                        
            // Runs from the constructor, so any columns the caller set up on the control are
            // discarded as soon as the object is created.
            Inicializar_TreeList();

        }

        #endregion

        #region Procedimentos

        /// <summary>
        /// Columns follow this class's own eColunas order, which differs from the centre view. Its
        /// Total is at index 1, so chart callers must pass the index for the tree actually shown.
        /// </summary>
        private void Inicializar_TreeList()
        {

            // Clearing first guarantees the columns added below get indices 0 to 4, which the
            // eColunas casts rely on.
            myTreeList_Control.Columns.Clear();
            myTreeList_Control.Nodes.Clear();

            myTreeList_Control.OptionsView.ShowAutoFilterRow = true;
            myTreeList_Control.OptionsView.ShowSummaryFooter = true;
            myTreeList_Control.OptionsBehavior.Editable = false;
            myTreeList_Control.OptionsBehavior.EnableFiltering = true;
            myTreeList_Control.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;

            DevExpress.XtraTreeList.Columns.TreeListColumn objColumn;

            // Add order is the column index: Conta 0, Total 1, Tipo 2, Cafl_Pkey 3, Cfgr_Pkey 4.
            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Plano de Contas";
            objColumn.Visible = true;
            objColumn.OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;
            objColumn.Width = 200;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Total";
            objColumn.Format.FormatType = DevExpress.Utils.FormatType.Numeric;
            // Currency with two decimals in the current culture.
            objColumn.Format.FormatString = "c2";
            objColumn.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            objColumn.Visible = true;
            objColumn.Width = 90;

            // The three hidden columns carry the row's side and keys, so callers can read them
            // from a node without showing them.
            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Tipo";
            objColumn.Visible = false;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Cafl_Pkey";
            objColumn.Visible = false;

            objColumn = myTreeList_Control.Columns.Add();
            objColumn.Caption = "Cfgr_Pkey";
            objColumn.Visible = false;

        }

        /// <summary>
        /// Rebuilds the whole tree for the range dInicio to dFinal; the period filter itself is
        /// applied by the stored procedure.
        /// </summary>
        public void Processar(DateTime dInicio, DateTime dFinal, eTipo_Apuracao eTipo_Apuracao)
        {

            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objSP;

            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Receita;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode_Despesa;
            DevExpress.XtraTreeList.Nodes.TreeListNode objNode = null;

            // Last group key seen; starts empty so the first row opens a new group.
            string Classificacao = string.Empty;

            Util.Trabalho.Atualizar_Aviso("Gerando hierarquia de contas...", true);

            // Node changes are batched; EndUpdate sits in finally so the tree repaints even when
            // the query throws.
            myTreeList_Control.BeginUpdate();
            try
            {
            myTreeList_Control.Nodes.Clear();
            // Images 42, 34 and 35 used below are indexes into this collection.
            myTreeList_Control.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();

            objNode_Receita = myTreeList_Control.AppendNode(new object[] { "RECEITAS" }, null);
            objNode_Receita.Tag = "RECEITAS";
            // Roots start at a boxed decimal 0 so the Convert.ToDecimal additions below always
            // have a number to add to.
            objNode_Receita[(int)eColunas.Total] = 0m;
            objNode_Receita[(int)eColunas.Tipo] = "R";
            objNode_Receita[(int)eColunas.Cafl_Pkey] = string.Empty;
            objNode_Receita[(int)eColunas.Cfgr_Pkey] = string.Empty;
            objNode_Receita.ImageIndex = 42;
            objNode_Receita.SelectImageIndex = 42;
            objNode_Receita.StateImageIndex = 42;

            objNode_Despesa = myTreeList_Control.AppendNode(new object[] { "DESPESAS" }, null);
            objNode_Despesa.Tag = "DESPESAS";
            objNode_Despesa[(int)eColunas.Total] = 0m;
            objNode_Despesa[(int)eColunas.Tipo] = "D";
            objNode_Despesa[(int)eColunas.Cafl_Pkey] = string.Empty;
            objNode_Despesa[(int)eColunas.Cfgr_Pkey] = string.Empty;
            objNode_Despesa.ImageIndex = 42;
            objNode_Despesa.SelectImageIndex = 42;
            objNode_Despesa.StateImageIndex = 42;

            objSP = new CALTARIX.Stored_Procedure("sp_EVRANO_clsApuracao_Financeira_Plano_Centro_Processar_Pegar_Plano");
            // Emissao and any other value fall through to "E"; Baixa sends "Q" and Vencimento
            // sends "V".
            objSP.Adicionar_Parametro("@Tipo", SqlDbType.Char, eTipo_Apuracao == eTipo_Apuracao.Baixa ? "Q" : (eTipo_Apuracao == eTipo_Apuracao.Vencimento ? "V" : "E"), false);
            objSP.Adicionar_Parametro("@Inicio", SqlDbType.DateTime, dInicio, false);
            objSP.Adicionar_Parametro("@Fim", SqlDbType.DateTime, dFinal, false);

            objConexao.Carregar_Stored_Procedure(objSP);

            foreach (DataRow dr in objSP.Retorno_DataSet.Tables[0].Rows)
            {

                // Rows must arrive sorted by cafl_cfgr_fkey. If the same group key shows up again
                // after another key, a second node is created for it.
                if (Classificacao != dr["cafl_cfgr_fkey"].ToString())
                {

                    // cafl_natu "I" puts a group under income. Any other value, including null,
                    // puts it under expenses. The group's side is taken from its first row only.
                    if (dr["cafl_natu"].ToString() == "I")
                        objNode = myTreeList_Control.AppendNode(new object[] { dr["cfgr_desc"].ToString() }, objNode_Receita);
                    else objNode = myTreeList_Control.AppendNode(new object[] { dr["cfgr_desc"].ToString() }, objNode_Despesa);

                    // A new group starts from its first row's total; for example, rows of 100 and
                    // 50 in one group leave it at 150 after the else branch runs once.
                    objNode[(int)(eColunas.Total)] = Convert.ToDecimal(dr["total"]);
                    objNode[(int)(eColunas.Cafl_Pkey)] = string.Empty;
                    objNode[(int)(eColunas.Cfgr_Pkey)] = dr["cafl_cfgr_fkey"].ToString();
                    objNode.Tag = string.Empty;
                    objNode.ImageIndex = 34;
                    objNode.SelectImageIndex = 34;
                    objNode.StateImageIndex = 34;

                    Classificacao = dr["cafl_cfgr_fkey"].ToString();

                }
                else
                {
                    objNode[(int)(eColunas.Total)] = Convert.ToDecimal(objNode[(int)(eColunas.Total)]) + Convert.ToDecimal(dr["total"]);
                }

                // The root totals go by each row's own nature, so they can differ from the group
                // placement when a group mixes natures.
                if (dr["cafl_natu"].ToString() == "I")
                    objNode_Receita[(int)(eColunas.Total)] = Convert.ToDecimal(objNode_Receita[(int)(eColunas.Total)]) + Convert.ToDecimal(dr["total"]);
                else objNode_Despesa[(int)(eColunas.Total)] = Convert.ToDecimal(objNode_Despesa[(int)(eColunas.Total)]) + Convert.ToDecimal(dr["total"]);

                // Each row becomes one leaf under whichever group node is current, so a row's
                // total is counted in the leaf, the group and a root.
                DevExpress.XtraTreeList.Nodes.TreeListNode objNode_2 = myTreeList_Control.AppendNode(new object[] { dr["cafl_desc"].ToString() }, objNode);
                objNode_2[(int)(eColunas.Total)] = Convert.ToDecimal(dr["total"]);
                objNode_2[(int)(eColunas.Cafl_Pkey)] = dr["cafl_pkey"].ToString();
                objNode_2[(int)(eColunas.Cfgr_Pkey)] = dr["cafl_cfgr_fkey"].ToString();
                objNode_2.ImageIndex = 35;
                objNode_2.SelectImageIndex = 35;
                objNode_2.StateImageIndex = 35;

            }

            }
            finally
            {
                myTreeList_Control.EndUpdate();
            }
            // Called after EndUpdate, so the rebuilt tree opens showing only the two roots.
            myTreeList_Control.CollapseAll();

        }

        #endregion

        #region Estruturas / Enumeradores

        /// <summary>
        /// Values double as column indices into the tree built by Inicializar_TreeList.
        /// </summary>
        public enum eColunas
        {
            Conta = 0,            
            Total,
            Tipo,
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
