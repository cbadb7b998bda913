/*
 * Builds a two-root tree of cost and revenue centres in a DevExpress TreeList and fills a currency
 * total column for a period. Processar drives every step in order. It creates the INGRESSOS and
 * DESEMBOLSOS roots and loads the centres under DESEMBOLSOS. It then runs the centre pass, which
 * writes column 1 on every node, and finally the plan-of-accounts pass, which hangs group and
 * detail nodes under each leaf. Node Tag values carry state between the passes: "RECEBER" marks
 * the income root, a Classificacao marks a centre, and other nodes get an empty Tag.
 */
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Financeiro
{
	internal class clsUscFinanceiro_Apuracoes_01
	{
		/// <summary>
		/// Shared by every method: column 0 holds the caption text and column 1 the decimal total
		/// written as objNode[1].
		/// </summary>
		private DevExpress.XtraTreeList.TreeList myTreeList_Control;

		public clsUscFinanceiro_Apuracoes_01(DevExpress.XtraTreeList.TreeList objTreeList_Control)
		{
			myTreeList_Control = objTreeList_Control;
			// Columns are created here, before any Processar call, so later writes to index 1
			// always find the Total column.
			Inicializar_TreeList();
		}

		private void Inicializar_TreeList()
		{
			// Clears both columns and nodes so the tree ends with exactly the two columns added
			// below.
			myTreeList_Control.Columns.Clear();
			myTreeList_Control.Nodes.Clear();

			myTreeList_Control.OptionsView.ShowAutoFilterRow = true;
			myTreeList_Control.OptionsView.ShowSummaryFooter = true;
			myTreeList_Control.OptionsBehavior.Editable = false;
			myTreeList_Control.OptionsBehavior.EnableFiltering = true;
			myTreeList_Control.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;

			TreeListColumn objColuna = myTreeList_Control.Columns.Add();
			objColuna.Caption = "Centros de Custo e Receita";
			objColuna.Visible = true;
			objColuna.OptionsFilter.AutoFilterCondition = AutoFilterCondition.Contains;

			objColuna = myTreeList_Control.Columns.Add();
			objColuna.Caption = "Total";
			objColuna.Format.FormatType = FormatType.Numeric;
			// "c2" shows the total as currency with two decimals in the current culture.
			objColuna.Format.FormatString = "c2";
			objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
			objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
			objColuna.Visible = true;
		}

		/// <summary>
		/// Rebuilds the whole tree on each call. sTipo and the dates reach only the two calculation
		/// passes, not the centre list query.
		/// </summary>
		public void Processar(System.DateTime dInicio, System.DateTime dFinal, string sTipo)
		{
			CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

			Util.Trabalho.Atualizar_Aviso("Gerando árvore de Centros de Custo e Receita...", true);
			myTreeList_Control.Nodes.Clear();
			myTreeList_Control.SelectImageList = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
			CALTARIX.Stored_Procedure objStored_Procedure;
			TreeListNode objNode = myTreeList_Control.AppendNode(new object[]
			 {
					"INGRESSOS"
			 }, null);
			// This tag selects the income procedure in Apurar_Plano_Contas_Recursivo and makes
			// this root accumulate row totals. It gets no child centres here, so it is a leaf in
			// that pass.
			objNode.Tag = "RECEBER";
			objNode.ImageIndex = 34;
			objNode.SelectImageIndex = 34;
			objNode.StateImageIndex = 34;

			TreeListNode objNode_Aux = myTreeList_Control.AppendNode(new object[]
	  {
			"DESEMBOLSOS"
	  }, null);
			// The empty tag is still sent as @Classificacao for this root in the centre pass.
			objNode_Aux.Tag = string.Empty;
			objNode_Aux.ImageIndex = 34;
			objNode_Aux.SelectImageIndex = 34;
			objNode_Aux.StateImageIndex = 34;
			objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Processar_Pegar_Centros");
			// The centre list is always requested with the fixed type "C", independent of sTipo.
			objStored_Procedure.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, "C", false);
			objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita;
			TreeListNode objNode2;
			foreach (System.Data.DataRow objLinha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
			{
				// The row supplies only the key. Name, classification and the sub-centre list come
				// from Carregar on the shared connection.
				objCentro_Custo_Receita = new BriveVan.Objetos.clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
				objCentro_Custo_Receita.ID = objLinha["acco_pkey"].ToString();
				objCentro_Custo_Receita.Carregar();
				objNode2 = myTreeList_Control.AppendNode(new object[]{
				string.Format("{0} - {1}",  objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome)
	  }, objNode_Aux);
				// The calculation passes send this Classificacao as @Classificacao for the node.
				objNode2.Tag = objCentro_Custo_Receita.Classificacao;
				objNode2.ImageIndex = 34;
				objNode2.SelectImageIndex = 34;
				objNode2.StateImageIndex = 34;

				foreach (var objFilho in objCentro_Custo_Receita.Centros_Custo_Receita)
					Inicializar_TreeList_Recursivo(objNode2, objFilho);
			}
			myTreeList_Control.ExpandAll();

			Util.Trabalho.Atualizar_Aviso("Apurando valores por Centros de Custo e Receita...", true);
			// The centre pass must run first. If it ran after the account pass, it would recurse
			// into the new group and detail nodes and overwrite their totals. The income root's
			// total also starts from the value set here.
			Apurar_Centros_Custo_Receita(objConexao, sTipo, dInicio, dFinal);

			Util.Trabalho.Atualizar_Aviso("Apurando valores por Plano de Contas...", true);
			Apurar_Plano_Contas(objConexao, sTipo, dInicio, dFinal);

			myTreeList_Control.CollapseAll();
			myTreeList_Control.ExpandAll();
			myTreeList_Control.CollapseAll();
		}

		/// <summary>
		/// Adds one centre and, depth-first, all its sub-centres. Nodes with sub-centres get image
		/// 34 and leaves get 35; first-level centres added in Processar always get 34.
		/// </summary>
		private void Inicializar_TreeList_Recursivo(TreeListNode objNode_Pai, BriveVan.Objetos.clsCentro_Custo_Receita objCentro_Custo_Receita)
		{
			TreeListNode objNode = myTreeList_Control.AppendNode(new object[]
	  {
			string.Format("{0} - {1}", objCentro_Custo_Receita.Classificacao, objCentro_Custo_Receita.Nome)
	  }, objNode_Pai);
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
			foreach (var objFilho in objCentro_Custo_Receita.Centros_Custo_Receita)
				Inicializar_TreeList_Recursivo(objNode, objFilho);
		}

		private void Apurar_Centros_Custo_Receita(CALTARIX.ConexaoSqlClient objConexao, string sTipo, System.DateTime dInicio, System.DateTime dFinal)
		{
			Util.Trabalho.Atualizar_Aviso("Apurando valores por Centro de Custo e Receita...", true);

			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Centros");
			objStored_Procedure.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, sTipo, false);
			objStored_Procedure.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio, false);
			objStored_Procedure.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal, false);
			// Executes this procedure without reading any result; the per-node queries below then
			// run on the same connection.
			objConexao.Executar_Stored_Procedure(objStored_Procedure);

			// Visits every node, including both roots, sending each one's Tag.
			foreach (TreeListNode objNode in myTreeList_Control.Nodes)
				Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNode);
			objConexao.Fechar();
		}

		private void Apurar_Centros_Custo_Receita_Recursivo(CALTARIX.ConexaoSqlClient objConexao, TreeListNode objNode_Pai)
		{
			CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Recursivo_Centros");
			objStored_Procedure.Adicionar_Parametro("@Classificacao", System.Data.SqlDbType.VarChar, objNode_Pai.Tag.ToString(), false);
			objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
			// The procedure must return at least one row; an empty table throws on Rows[0], and a
			// DBNull Total throws in Convert.ToDecimal.
			objNode_Pai[1] = System.Convert.ToDecimal(objStored_Procedure.Retorno_DataSet.Tables[0].Rows[0]["Total"]);

			foreach (TreeListNode objNode in objNode_Pai.Nodes)
				Apurar_Centros_Custo_Receita_Recursivo(objConexao, objNode);
		}

		private void Apurar_Plano_Contas(CALTARIX.ConexaoSqlClient objConexao, string sTipo, System.DateTime dInicio, System.DateTime dFinal)
		{
			foreach (TreeListNode objNode in myTreeList_Control.Nodes)
				Apurar_Plano_Contas_Recursivo(objConexao, objNode, sTipo, dInicio, dFinal);
		}

		/// <summary>
		/// Only leaf nodes query values; inner nodes just recurse. The group and detail nodes added
		/// here hang under leaves already being processed, so they are never visited again.
		/// </summary>
		private void Apurar_Plano_Contas_Recursivo(CALTARIX.ConexaoSqlClient objConexao, TreeListNode objNode_Pai, string sTipo, System.DateTime dInicio, System.DateTime dFinal)
		{
			CALTARIX.Stored_Procedure objStored_Procedure;
			if (objNode_Pai.Nodes.Count == 0)
			{
				// Only the INGRESSOS root carries this tag, so the income query is sent without
				// @Classificacao.
				if (objNode_Pai.Tag.ToString() == "RECEBER")
				{
					objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Ingresso");
					objStored_Procedure.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, sTipo, false);
					objStored_Procedure.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio, false);
					objStored_Procedure.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal, false);
				}
				else
				{
					objStored_Procedure = new CALTARIX.Stored_Procedure("sp_EVRANO_clsUscFinanceiro_Apuracoes_01_Apurar_Plano_Contas_Recursivo_Pegar_Valor_Desembolso");
					objStored_Procedure.Adicionar_Parametro("@Tipo", System.Data.SqlDbType.Char, sTipo, false);
					objStored_Procedure.Adicionar_Parametro("@Inicio", System.Data.SqlDbType.DateTime, dInicio, false);
					objStored_Procedure.Adicionar_Parametro("@Fim", System.Data.SqlDbType.DateTime, dFinal, false);
					objStored_Procedure.Adicionar_Parametro("@Classificacao", System.Data.SqlDbType.VarChar, objNode_Pai.Tag, false);
				}
				objConexao.Carregar_Stored_Procedure(objStored_Procedure, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

				TreeListNode objNode = null;
				string sPlano_Contas_Referencia = string.Empty;
				// Rows are grouped by cafl_cfgr_fkey only when equal keys arrive consecutively.
				// For example, keys A, A, B with totals 10, 5, 7 give group A at 15 and group B at
				// 7, with three detail nodes. An unordered A, B, A would create A twice.
				foreach (System.Data.DataRow objLinha in objStored_Procedure.Retorno_DataSet.Tables[0].Rows)
				{
					if (sPlano_Contas_Referencia != objLinha["cafl_cfgr_fkey"].ToString())
					{
						objNode = myTreeList_Control.AppendNode(new object[] { objLinha["cfgr_desc"].ToString(), System.Convert.ToDecimal( objLinha["total"] )}, objNode_Pai);
						objNode.Tag = string.Empty;
						objNode.ImageIndex = 34;
						objNode.SelectImageIndex = 34;
						objNode.StateImageIndex = 34;
						sPlano_Contas_Referencia = objLinha["cafl_cfgr_fkey"].ToString();
					}
					else
						objNode[1] = System.Convert.ToDecimal(objNode[1]) + System.Convert.ToDecimal(objLinha["total"]);

					// Each row also gets its own detail node under the current group, showing
					// cafl_desc and its total.
					TreeListNode objNode_Aux = myTreeList_Control.AppendNode(new object[]
					{
						objLinha["cafl_desc"].ToString(),
						System.Convert.ToDecimal(objLinha["total"])
					}, objNode);
					// Only the income root adds row totals to itself. Example: a centre-pass total
					// of 100 plus rows of 10 and 5 gives 115. Desbursement leaves keep their
					// centre-pass value.
					if (objNode_Pai.Tag.ToString() == "RECEBER")
						objNode_Pai[1] = System.Convert.ToDecimal(objNode_Pai[1]) + System.Convert.ToDecimal( objLinha["total"] );
					objNode_Aux.ImageIndex = 35;
					objNode_Aux.SelectImageIndex = 35;
					objNode_Aux.StateImageIndex = 35;
				}
			}
			else
			{
				foreach (TreeListNode objNode in objNode_Pai.Nodes)
					Apurar_Plano_Contas_Recursivo(objConexao, objNode, sTipo, dInicio, dFinal);
			}
		}
	}
}
