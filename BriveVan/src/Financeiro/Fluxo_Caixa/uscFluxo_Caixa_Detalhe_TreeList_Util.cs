/*
 * Builds and fills a DevExpress TreeList that shows the cash flow of one clsFluxo_Caixa. The
 * Gerar_Linha_* methods append the row hierarchy from stored procedures. The Criar_Colunas_*
 * methods add period columns, each tagged with a ColunaMetaDado. The Carregar_Dados_* methods then
 * write values into cells by matching a node's row type and key with a column's metadata. Every
 * node is also kept in the flat myNodes list, which all per-type lookups, plotting and totalling
 * scan. Rows and columns must therefore exist before any loading, and the totals read whatever was
 * plotted before them. Limpar resets the nodes, the lookup state and the metadata columns so a new
 * build can start.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using BriveVan.Objetos;
using CALTARIX;
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Financeiro.Fluxo_Caixa
{
   public class uscFluxo_Caixa_Detalhe_TreeList_Util
   {
      /// <summary>
      /// Row kinds of the tree. The integer value is stored in each node's "Tipo" cell and is
      /// compared with the stored procedure's "Tipo_Row" column, so these numbers must match what
      /// the database returns. A name's prefix follows the section the row belongs to. Parent and
      /// child kinds are separate values, so per-type passes can target only leaf rows.
      /// </summary>
      public enum eTipoRow
      {
         /// <summary>
         /// Top-level header for the opening position; its children are one row per bank account
         /// plus one "Movimento Previsto" row.
         /// </summary>
         PosicaoCaixaInicial = 10,
         PosicaoCaixaInicial_ContaBancaria = 20,
         PosicaoCaixaInicial_ContaBancaria_Futura = 25,
         /// <summary>
         /// Declared but not used by any method of this class; adding nodes of these kinds would
         /// leave them out of every per-type pass below.
         /// </summary>
         PosicaoAdiantamentos = 30,
         PosicaoAdiantamentos_Credor = 40,
         PosicaoAdiantamentos_Credor_Cliente = 50,
         PosicaoAdiantamentos_Devedor = 60,
         PosicaoAdiantamentos_Devedor_Fornecedor = 70,
         MovimentoTitulos = 80,
         MovimentoTitulos_Ingressos = 90,
         MovimentoTitulos_Ingressos_PV_Previsto = 95,
         MovimentoTitulos_Ingressos_PV_Previsto_Cliente = 96,
         /// <summary>
         /// Used for every level of the group hierarchy built by Gerar_Linha_Grupos_e_Contas,
         /// including nested subgroups.
         /// </summary>
         MovimentoTitulos_Ingressos_Grupo = 100,
         MovimentoTitulos_Ingressos_ContaFluxo = 110,
         MovimentoTitulos_Desembolsos = 120,
         MovimentoTitulos_Desembolsos_PC_Previsto = 125,
         MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor = 126,
         MovimentoTitulos_Desembolsos_Grupo = 130,
         MovimentoTitulos_Desembolsos_ContaFluxo = 140,
         PosicaoCaixaFinal = 150,
         PosicaoCaixaFinal_ContaBancaria = 160,
         PosicaoCaixaFinal_ContaBancaria_Futura = 165,
         TransrerenciasEntreContas = 170,
         TransrerenciasEntreContas_Creditos = 180,
         TransrerenciasEntreContas_Creditos_ContaBancaria = 190,
         TransrerenciasEntreContas_Debitos = 200,
         TransrerenciasEntreContas_Debitos_ContaBancaria = 210,
         Diferencas = 220,
         Diferencas_MovtoBancarioDireto = 230,
         Diferencas_MovtoBancarioDireto_Creditos = 240,
         Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria = 250,
         Diferencas_MovtoBancarioDireto_Debitos = 260,
         Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria = 270,
         Diferencas_BaixaSemMovtoBancario = 280,
         Diferencas_BaixaSemMovtoBancario_Ingressos = 290,
         Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo = 300,
         Diferencas_BaixaSemMovtoBancario_Desembolso = 310,
         Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo = 320,
         Diferencas_BaixaForaFiltro = 330,
         Diferencas_BaixaForaFiltro_ContaBancaria = 340,
         Diferencas_DataConciliacaoSaldo = 350,
         /// <summary>
         /// Used both for the section header and for its per-client children, so every loop
         /// filtered by this type also visits the header node.
         /// </summary>
         Duplicatas_Descontadas = 400,
      }

      #region Variaveis


      /// <summary>
      /// Source of the process ID passed to every stored procedure, and of the overdue settings
      /// read by the panel and projection methods.
      /// </summary>
      private clsFluxo_Caixa myFluxo_Caixa;
      /// <summary>
      /// Grid that receives every node and column; nothing here works without it, and the
      /// constructor does not check it for null.
      /// </summary>
      private TreeList myTreeList;
      /// <summary>
      /// First result table of the differences procedure, kept so Carregar_Dados_Diferencas can
      /// plot it once the realized columns exist; null until
      /// Gerar_Linha_Transferencias_e_Diferencas runs.
      /// </summary>
      private DataTable myDiferencas;
      /// <summary>
      /// Maps "tipo|chave" (the eTipoRow number, a pipe, then the row key) to the account node
      /// built for it, so difference values can be written without scanning myNodes.
      /// </summary>
      private Dictionary<string, TreeListNode> myNodes_Diferencas = new Dictionary<string, TreeListNode>();
      /// <summary>
      /// Flat list of every node in creation order, parents before their children; the only index
      /// the per-type searches, plotting and totals use.
      /// </summary>
      private List<TreeListNode> myNodes = new List<TreeListNode>();
      /// <summary>
      /// Row types that the movement loader being read may write into.
      /// </summary>
      private eTipoRow[] myTipos_Movimento_Alvo = new eTipoRow[0];

      #endregion

      #region Construtuores

      /// <summary>
      /// Only stores the references; no rows or columns are created until the Gerar_Linha_* and
      /// Criar_Colunas_* methods are called.
      /// </summary>
      public uscFluxo_Caixa_Detalhe_TreeList_Util(TreeList treeList,
                                                  clsFluxo_Caixa objFluxo_Caixa)
      {
         myFluxo_Caixa = objFluxo_Caixa;
         myTreeList = treeList;
      }

      #endregion
      /// <summary>
      /// Returns the helper to its starting state: forgets all nodes and difference data, empties
      /// the grid and drops every column created here, leaving designer columns in place.
      /// </summary>
      public void Limpar()
      {
         // A new list is assigned instead of cleared, so any list handed out earlier keeps its old
         // nodes.
         myNodes = new List<TreeListNode>();
         myNodes_Diferencas.Clear();

         myDiferencas = null;
         // Restores the default of the property, which Gerar_Linha_Transferencias_e_Diferencas may
         // have set to false from the database.
         Diferencas_Detalhadas = true;
         Tem_Secao_Diferencas = false;

         // BeginUpdate/EndUpdate batch the node and column removals into a single repaint.
         myTreeList.BeginUpdate();
         myTreeList.Nodes.Clear();


         // Columns are collected first and removed afterwards so the column collection is not
         // changed while it is being enumerated. Only columns whose Tag is a ColunaMetaDado
         // qualify, which are exactly those the Criar_Coluna* methods add.
         List<TreeListColumn> lstColunasRemover = new List<TreeListColumn>();

         foreach (TreeListColumn objColumn in myTreeList.Columns)
         {
            if (objColumn.Tag is ColunaMetaDado)
            {
               lstColunasRemover.Add(objColumn);
            }
         }

         for (int x = 0; x <= lstColunasRemover.Count - 1; x++)
         {
            myTreeList.Columns.Remove(lstColunasRemover[x]);
         }


         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Appends the opening-position section. It holds one child per bank account returned by the
      /// procedure, keyed by flxdt_bacc_id so the balance loaders can find them, plus a "Movimento
      /// Previsto" row with an empty key that the projection methods fill.
      /// </summary>
      public void Gerar_Linha_Posicao_Caixa_Inicial(ConexaoSqlClient objConexao)
      {
         TreeListNode nodePai = Adicionar_Linha(null,
                                                eTipoRow.PosicaoCaixaInicial,
                                                string.Empty,
                                                string.Empty,
                                                string.Empty,
                                                "Posição de Caixa Inicial");

         // Same procedure as Gerar_Linha_Posicao_Caixa_Final, so the opening and closing sections
         // always list the same accounts in the same order.
         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Posicao_Caixa");

         spDados.Adicionar_Parametro("@flxdt_flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));

         objConexao.Carregar_Stored_Procedure(spDados);

         // An empty result still leaves the header and the "Movimento Previsto" row.
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Adicionar_Linha(nodePai,
                            eTipoRow.PosicaoCaixaInicial_ContaBancaria,
                            dr["flxdt_bacc_id"].ToString(),
                            string.Empty,
                            string.Empty,
                            dr["Descricao"].ToString());
         }

         // This row is written only through Plotar_Dado, which stops at the first node of its
         // type, so there must be exactly one such row per build.
         Adicionar_Linha(nodePai,
                         eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         "Movimento Previsto");
      }

      /// <summary>
      /// Appends the receivables and payables section with fixed "Ingressos" and "Desembolsos"
      /// children. Forecast sales and purchase orders are grouped per client or supplier only when
      /// the procedures return rows. The account groups and accounts come from a third procedure,
      /// split by nature "I" and "D".
      /// </summary>
      public void Gerar_Linha_Movimentos_Titulos(ConexaoSqlClient objConexao)
      {
         TreeListNode nodePai = Adicionar_Linha(null,
                                                eTipoRow.MovimentoTitulos,
                                                string.Empty,
                                                string.Empty,
                                                string.Empty,
                                                "Movimento de Contas a Pagar e Receber");

         // Both children are created before any data is read, so they appear even when their
         // procedures return nothing.
         TreeListNode nodeIngressos = Adicionar_Linha(nodePai,
                                                      eTipoRow.MovimentoTitulos_Ingressos,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      "Ingressos");

         TreeListNode nodeDesembolsos = Adicionar_Linha(nodePai,
                                                        eTipoRow.MovimentoTitulos_Desembolsos,
                                                        string.Empty,
                                                        string.Empty,
                                                        string.Empty,
                                                        "Desembolsos");

         // Stays null when the procedure returns no rows; the header is then never created, so an
         // empty forecast-order group is not shown.
         TreeListNode nodeTitulosPV_Previstos = null;

         Stored_Procedure spTitulos_PV_Previsto = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Movimentos_Titulos_PV_Previstos");

         spTitulos_PV_Previsto.Adicionar_Parametro("@flxdt_flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));

         objConexao.Carregar_Stored_Procedure(spTitulos_PV_Previsto);

         // The order rows are added before Gerar_Linha_Grupos_e_Contas runs, so they come first
         // under Ingressos and Desembolsos.
         if (spTitulos_PV_Previsto.Retorno_DataSet.Tables[0].Rows.Count > 0)
         {
            nodeTitulosPV_Previstos = Adicionar_Linha(nodeIngressos,
                                                      eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      "Pedidos de Venda Previstos");

            foreach (DataRow dr in spTitulos_PV_Previsto.Retorno_DataSet.Tables[0].Rows)
            {
               // The key is the client's cust_pkey. The duplicatas section uses the same key
               // column, which is why the loaders narrow plotting with myTipos_Movimento_Alvo.
               Adicionar_Linha(nodeTitulosPV_Previstos,
                               eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente,
                               dr["cust_pkey"].ToString(),
                               string.Empty,
                               string.Empty,
                               dr["cust_alia"].ToString());
            }
         }

         // Mirror of the sales-order block for Desembolsos, keyed by the supplier's dist_pkey.
         TreeListNode nodeTitulosPC_Previstos = null;

         Stored_Procedure spTitulos_PC_Previsto = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Movimentos_Titulos_PC_Previstos");

         spTitulos_PC_Previsto.Adicionar_Parametro("@flxdt_flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));

         objConexao.Carregar_Stored_Procedure(spTitulos_PC_Previsto);

         if (spTitulos_PC_Previsto.Retorno_DataSet.Tables[0].Rows.Count > 0)
         {
            nodeTitulosPC_Previstos = Adicionar_Linha(nodeDesembolsos,
                                                      eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      "Pedidos de Compra Previstos");

            foreach (DataRow dr in spTitulos_PC_Previsto.Retorno_DataSet.Tables[0].Rows)
            {
               Adicionar_Linha(nodeTitulosPC_Previstos,
                               eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor,
                               dr["dist_pkey"].ToString(),
                               string.Empty,
                               string.Empty,
                               dr["dist_alia"].ToString());
            }
         }

         // One call serves both natures: table 0 holds the accounts and table 1, when present, the
         // group hierarchy; each Gerar_Linha_Grupos_e_Contas call keeps only the rows of its
         // nature.
         Stored_Procedure spTitulos = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Movimentos_Titulos");

         spTitulos.Adicionar_Parametro("@flxdt_flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));

         objConexao.Carregar_Stored_Procedure(spTitulos);

         #region Gerar Linha Ingressos
         Gerar_Linha_Grupos_e_Contas(spTitulos.Retorno_DataSet,
                                     "I",
                                     nodeIngressos,
                                     eTipoRow.MovimentoTitulos_Ingressos_Grupo,
                                     eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
         #endregion

         #region Gerar Linha Desembolsos
         Gerar_Linha_Grupos_e_Contas(spTitulos.Retorno_DataSet,
                                     "D",
                                     nodeDesembolsos,
                                     eTipoRow.MovimentoTitulos_Desembolsos_Grupo,
                                     eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
         #endregion
      }

      /// <summary>
      /// Builds a group tree for one nature ("I" or "D") and appends it under nodeRaiz, with
      /// accounts as leaves. Groups come from table 1 when present. Groups named only by an account
      /// row in table 0 become root groups, and a group is also made a root when its parent is
      /// unknown or it sits in a parent loop. Siblings are ordered by classification, then
      /// description.
      /// </summary>
      private void Gerar_Linha_Grupos_e_Contas(DataSet dsDados,
                                               string sNatureza,
                                               TreeListNode nodeRaiz,
                                               eTipoRow tipoGrupo,
                                               eTipoRow tipoConta)
      {
         // Keyed by trimmed group ID, so the parent IDs and the account rows' cafl_cfgr_fkey
         // values must be trimmed the same way to match.
         Dictionary<string, Grupo_Arvore> dicGrupos = new Dictionary<string, Grupo_Arvore>();

         // Table 1 is optional; without it every group comes from the account rows and ends up at
         // root level.
         if (dsDados.Tables.Count > 1)
         {
            foreach (DataRow drg in dsDados.Tables[1].Rows)
            {
               if (drg["Natureza"].ToString() == sNatureza)
               {
                  Grupo_Arvore objGrupo = new Grupo_Arvore();
                  objGrupo.ID = drg["Grupo_ID"].ToString().Trim();
                  objGrupo.Pai_ID = drg["Grupo_Pai_ID"].ToString().Trim();
                  objGrupo.Descricao = drg["Grupo"].ToString();
                  objGrupo.Classificacao = drg["Grupo_Classificacao"].ToString();
                  // The indexer is used instead of Add, so a repeated ID keeps the last row read
                  // rather than throwing.
                  dicGrupos[objGrupo.ID] = objGrupo;
               }
            }
         }

         // Checked once so the sort in Adicionar_Linha_Grupo never reads a column the result
         // lacks.
         bool bTemClassificacao_Conta = dsDados.Tables[0].Columns.Contains("Conta_Classificacao");

         foreach (DataRow dr in dsDados.Tables[0].Rows)
         {
            if (dr["cafl_natu"].ToString() == sNatureza)
            {
               string sGrupo_ID = dr["cafl_cfgr_fkey"].ToString().Trim();

               // An account whose group was not in table 1 gets a stand-alone group with no parent
               // or classification, using the description carried on the account row.
               if (!dicGrupos.ContainsKey(sGrupo_ID))
               {
                  Grupo_Arvore objGrupo = new Grupo_Arvore();
                  objGrupo.ID = sGrupo_ID;
                  objGrupo.Pai_ID = string.Empty;
                  objGrupo.Descricao = dr["Grupo"].ToString();
                  objGrupo.Classificacao = string.Empty;
                  dicGrupos.Add(sGrupo_ID, objGrupo);
               }

               // The raw DataRow is kept; its flxdt_cafl_fkey, Recorrencia, Variacao and Conta
               // fields are read only when the leaf node is created.
               dicGrupos[sGrupo_ID].Contas.Add(dr);
            }
         }

         // Linking happens only after every group is known, so the order of rows in table 1 does
         // not matter.
         List<Grupo_Arvore> lstRaiz = new List<Grupo_Arvore>();

         foreach (Grupo_Arvore objG in dicGrupos.Values)
         {
            // A group becomes a root when it has no parent, when the parent was not returned for
            // this nature, or when it lies on a parent loop. Without the loop test, the groups of
            // a loop would only hang under one another and never be reached from a root, so they
            // would vanish from the tree.
            bool bVaiParaRaiz = objG.Pai_ID == string.Empty
                                || !dicGrupos.ContainsKey(objG.Pai_ID)
                                || Grupo_Esta_Em_Ciclo(objG, dicGrupos);

            if (bVaiParaRaiz)
            {
               lstRaiz.Add(objG);
            }
            else
            {
               // Linking stores object references, so the subgroups added later to this parent are
               // visible when the tree is walked.
               dicGrupos[objG.Pai_ID].Subgrupos.Add(objG);
            }
         }

         // Ordenar_Grupos is applied at every level, here and inside the recursion.
         foreach (Grupo_Arvore objG in Ordenar_Grupos(lstRaiz))
         {
            Adicionar_Linha_Grupo(nodeRaiz, objG, tipoGrupo, tipoConta, bTemClassificacao_Conta);
         }
      }

      /// <summary>
      /// Recursively appends one group node, then its ordered subgroups, then its accounts as leaf
      /// rows. Subgroups come before the group's own accounts. Each leaf carries the account key
      /// (flxdt_cafl_fkey) that the movement loaders match against.
      /// </summary>
      private void Adicionar_Linha_Grupo(TreeListNode nodePai,
                                         Grupo_Arvore objGrupo,
                                         eTipoRow tipoGrupo,
                                         eTipoRow tipoConta,
                                         bool bClassificacao_Conta)
      {
         TreeListNode nodeGrupo = Adicionar_Linha(nodePai,
                                                  tipoGrupo,
                                                  objGrupo.ID,
                                                  string.Empty,
                                                  string.Empty,
                                                  objGrupo.Descricao);

         // Recursion depth equals the depth of the group hierarchy; loops were already broken by
         // moving the looped groups to the root.
         foreach (Grupo_Arvore objSub in Ordenar_Grupos(objGrupo.Subgrupos))
         {
            Adicionar_Linha_Grupo(nodeGrupo, objSub, tipoGrupo, tipoConta, bClassificacao_Conta);
         }

         // Ordena pela classificação da conta, quando a STP traz essa coluna, e depois pela descrição.
         var lstContasOrdenadas = objGrupo.Contas
            .OrderBy(x => bClassificacao_Conta ? x["Conta_Classificacao"].ToString() : string.Empty, StringComparer.CurrentCulture)
            .ThenBy(x => x["Conta"].ToString(), StringComparer.CurrentCulture);

         // The leaf's key, recurrence and variation texts fill the second to fourth values of the
         // node, after the row type.
         foreach (DataRow dr in lstContasOrdenadas)
         {
            Adicionar_Linha(nodeGrupo,
                            tipoConta,
                            dr["flxdt_cafl_fkey"].ToString(),
                            dr["Recorrencia"].ToString(),
                            dr["Variacao"].ToString(),
                            dr["Conta"].ToString());
         }
      }

      /// <summary>
      /// Sorts by Classificacao first and Descricao second, using the current culture. Groups
      /// created from account rows have an empty classification, so they sort before classified
      /// groups, in description order.
      /// </summary>
      private IEnumerable<Grupo_Arvore> Ordenar_Grupos(List<Grupo_Arvore> lstGrupos)
      {
         return lstGrupos.OrderBy(x => x.Classificacao, StringComparer.CurrentCulture)
                         .ThenBy(x => x.Descricao, StringComparer.CurrentCulture);
      }

      /// <summary>
      /// Follows the Pai_ID chain from the group's parent upward and returns true only if it
      /// reaches the group itself. The walk stops at an empty ID, at an ID not in the dictionary,
      /// or on reaching an ID already visited. For example, with A→B→A, starting at A the walk
      /// visits B, then A, and returns true.
      /// </summary>
      private bool Grupo_Esta_Em_Ciclo(Grupo_Arvore objGrupo,
                                       Dictionary<string, Grupo_Arvore> dicGrupos)
      {
         // Holds the ancestors visited so far, which keeps the walk finite when the chain loops
         // without passing through this group.
         HashSet<string> hsVisitados = new HashSet<string>();

         string sPai_ID = objGrupo.Pai_ID;

         while (sPai_ID != string.Empty && dicGrupos.ContainsKey(sPai_ID))
         {
            // An ancestor seen twice means the chain entered a loop that excludes this group; the
            // group itself is not looped, so it keeps its parent.
            if (!hsVisitados.Add(sPai_ID))
            {
               return false;
            }

            // The group found itself among its ancestors, so it and the rest of that loop go to
            // the root.
            if (sPai_ID == objGrupo.ID)
            {
               return true;
            }

            sPai_ID = dicGrupos[sPai_ID].Pai_ID;
         }

         return false;
      }

      /// <summary>
      /// Working node of the group tree for one Gerar_Linha_Grupos_e_Contas call; it lives only
      /// during that call and is never kept on the class.
      /// </summary>
      private class Grupo_Arvore
      {
         public string ID;
         public string Pai_ID;
         public string Descricao;
         public string Classificacao;
         /// <summary>
         /// Filled during the linking pass in Gerar_Linha_Grupos_e_Contas and read, already sorted,
         /// by Adicionar_Linha_Grupo.
         /// </summary>
         public List<Grupo_Arvore> Subgrupos = new List<Grupo_Arvore>();
         /// <summary>
         /// Account rows of this group only; rows of subgroups stay on their own objects.
         /// </summary>
         public List<DataRow> Contas = new List<DataRow>();
      }

      /// <summary>
      /// Appends the closing-position section in the same shape as the opening one. Its account
      /// rows receive closing balances from the loaders, and its "Movimento Previsto" row receives
      /// the running projected balance.
      /// </summary>
      public void Gerar_Linha_Posicao_Caixa_Final(ConexaoSqlClient objConexao)
      {
         TreeListNode nodePai = Adicionar_Linha(null,
                                                eTipoRow.PosicaoCaixaFinal,
                                                string.Empty,
                                                string.Empty,
                                                string.Empty,
                                                "Posição de Caixa Final");

         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Posicao_Caixa");

         spDados.Adicionar_Parametro("@flxdt_flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));

         objConexao.Carregar_Stored_Procedure(spDados);

         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Adicionar_Linha(nodePai,
                            eTipoRow.PosicaoCaixaFinal_ContaBancaria,
                            dr["flxdt_bacc_id"].ToString(),
                            string.Empty,
                            string.Empty,
                            dr["Descricao"].ToString());
         }

         Adicionar_Linha(nodePai,
                         eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         "Movimento Previsto");
      }

      #region Transferências e Diferenças

      // Linhas de conta da parte de transferências e diferenças; entram no subtotal/total.
      private static readonly eTipoRow[] cntTipos_Linha_Diferencas = new []
      {
         eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria,
         eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria,
         eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria,
         eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria,
         eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo,
         eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo,
         eTipoRow.Diferencas_BaixaForaFiltro_ContaBancaria,
         eTipoRow.Diferencas_DataConciliacaoSaldo
      };

      /// <summary>
      /// True for the leaf rows of the transfers and differences sections. Totalizar_Linhas and
      /// Zerar_Campos_Vazios use it to treat those rows like movement rows.
      /// </summary>
      public static bool E_Linha_Diferencas(eTipoRow tipoRow)
      {
         return cntTipos_Linha_Diferencas.Contains(tipoRow);
      }

      /// <summary>
      /// Set by Gerar_Linha_Transferencias_e_Diferencas. Carregar_Dados_Diferencas does nothing
      /// while it is false, and Limpar resets it.
      /// </summary>
      public bool Tem_Secao_Diferencas { get; private set; }
      /// <summary>
      /// Read from the "Detalhado" field of the procedure's second table when that table has rows;
      /// otherwise the default true stays. It picks the caption of the balance-check row.
      /// </summary>
      public bool Diferencas_Detalhadas { get; private set; } = true;

      /// <summary>
      /// Loads all difference rows for the process and builds the transfers and differences
      /// sections from them. Each subsection is created only when some row has one of its leaf
      /// types. The "Diferenças" header and its balance-check row are always added. Values are not
      /// plotted here but by Carregar_Dados_Diferencas, which needs the realized columns.
      /// </summary>
      public void Gerar_Linha_Transferencias_e_Diferencas(ConexaoSqlClient objConexao)
      {
         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diferencas");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));
         objConexao.Carregar_Stored_Procedure(spDados);

         // Stored for the later steps. Tem_Linhas_Diferencas, Adicionar_Grupo_Diferencas and
         // Carregar_Dados_Diferencas all read these rows via their Tipo_Row, Chave, Descricao,
         // Data and Valor fields.
         myDiferencas = spDados.Retorno_DataSet.Tables[0];

         // The flag row is optional; without a second table or without rows in it,
         // Diferencas_Detalhadas keeps its current value.
         if (spDados.Retorno_DataSet.Tables.Count > 1 && spDados.Retorno_DataSet.Tables[1].Rows.Count > 0)
         {
            Diferencas_Detalhadas = Convert.ToBoolean(spDados.Retorno_DataSet.Tables[1].Rows[0]["Detalhado"]);
         }

         // Set even when no difference rows came back, because the balance-check row below is
         // always created and must still be valued.
         Tem_Secao_Diferencas = true;

         // ---- Transferências entre contas (totalizador próprio) ----
         if (Tem_Linhas_Diferencas(eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria,
                                   eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria))
         {
            // A top-level section of its own, outside "Diferenças", and created only when a
            // transfer credit or debit row exists.
            TreeListNode nodeTransf = Adicionar_Linha(null,
                                                      eTipoRow.TransrerenciasEntreContas,
                                                      string.Empty,
                                                      string.Empty,
                                                      string.Empty,
                                                      "Transferências entre Contas");

            Adicionar_Grupo_Diferencas(nodeTransf,
                                       eTipoRow.TransrerenciasEntreContas_Creditos,
                                       "Créditos",
                                       eTipoRow.TransrerenciasEntreContas_Creditos_ContaBancaria);

            Adicionar_Grupo_Diferencas(nodeTransf,
                                       eTipoRow.TransrerenciasEntreContas_Debitos,
                                       "Débitos",
                                       eTipoRow.TransrerenciasEntreContas_Debitos_ContaBancaria);
         }
         
         // ---- Diferenças ----
         TreeListNode nodeDif = Adicionar_Linha(null,
                                                eTipoRow.Diferencas,
                                                string.Empty,
                                                string.Empty,
                                                string.Empty,
                                                "Diferenças");

         // Movimento bancário sem título
         if (Tem_Linhas_Diferencas(eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria,
                                   eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria))
         {
            // Each of Créditos and Débitos is added only if it has account rows, so a subsection
            // with only credits shows no Débitos node.
            TreeListNode nodeMB = Adicionar_Linha(nodeDif,
                                                  eTipoRow.Diferencas_MovtoBancarioDireto,
                                                  string.Empty,
                                                  string.Empty,
                                                  string.Empty,
                                                  "Movimento Bancário sem Título");

            // The leaf nodes created here are registered in myNodes_Diferencas under their type
            // and key, so the plotting step can find them.
            Adicionar_Grupo_Diferencas(nodeMB,
                                       eTipoRow.Diferencas_MovtoBancarioDireto_Creditos,
                                       "Créditos",
                                       eTipoRow.Diferencas_MovtoBancarioDireto_Creditos_ContaBancaria);

            Adicionar_Grupo_Diferencas(nodeMB,
                                       eTipoRow.Diferencas_MovtoBancarioDireto_Debitos,
                                       "Débitos",
                                       eTipoRow.Diferencas_MovtoBancarioDireto_Debitos_ContaBancaria);
         }


         //Baixas fora dos Filtros do Processo
         Adicionar_Grupo_Diferencas(nodeDif,
                                    eTipoRow.Diferencas_BaixaForaFiltro,
                                    "Baixas fora dos Filtros do Processo",
                                    eTipoRow.Diferencas_BaixaForaFiltro_ContaBancaria);

         // Baixas sem movimento bancário
         if (Tem_Linhas_Diferencas(eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo,
                                   eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo))
         {
            // Its leaf rows are keyed by cash-flow account rather than bank account, but they are
            // registered and plotted the same way as the bank-account rows.
            TreeListNode nodeBS = Adicionar_Linha(nodeDif,
                                                  eTipoRow.Diferencas_BaixaSemMovtoBancario,
                                                  string.Empty,
                                                  string.Empty,
                                                  string.Empty,
                                                  "Baixas sem Movimento Bancário");

            Adicionar_Grupo_Diferencas(nodeBS,
                                       eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos,
                                       "Ingressos",
                                       eTipoRow.Diferencas_BaixaSemMovtoBancario_Ingressos_ContaFluxo);

            Adicionar_Grupo_Diferencas(nodeBS,
                                       eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso,
                                       "Desembolsos",
                                       eTipoRow.Diferencas_BaixaSemMovtoBancario_Desembolso_ContaFluxo);
         }
         
         // Linha própria para a conferência de saldos (valorada no Carregar_Dados_Diferencas).
         Adicionar_Linha(nodeDif,
                         eTipoRow.Diferencas_DataConciliacaoSaldo,
                         string.Empty,
                         string.Empty,
                         string.Empty,
                         Diferencas_Detalhadas ? "Diferença de Data, Conciliação e Saldo"
                                               : "Demais Diferenças (não detalhadas neste processo)");
      }

      /// <summary>
      /// True when the stored difference rows contain at least one of the given types; false when
      /// there is no data yet. Used to decide whether an intermediate header is worth creating.
      /// </summary>
      private bool Tem_Linhas_Diferencas(params eTipoRow[] lstTipos)
      {
         // Guards calls made before the differences procedure has run.
         if (myDiferencas == null)
         {
            return false;
         }

         foreach (DataRow dr in myDiferencas.Rows)
         {
            // The Tipo_Row value is cast straight to the enum, so a value with no member simply
            // never matches.
            if (lstTipos.Contains((eTipoRow)Convert.ToInt32(dr["Tipo_Row"])))
            {
               return true;
            }
         }

         return false;
      }

      /// <summary>
      /// Adds a group node with one leaf per distinct key of the given leaf type, ordered by
      /// description. Each leaf is registered in myNodes_Diferencas. Nothing is added when no row
      /// has that type. This method reads myDiferencas without a null check, so it must run after
      /// that table is loaded.
      /// </summary>
      private void Adicionar_Grupo_Diferencas(TreeListNode objNode_Pai,
                                              eTipoRow tipoGrupo,
                                              string sDescricao,
                                              eTipoRow tipoConta)
      {
         // Contas distintas do tipo informado, ordenadas pela descrição.
         var lstContas = myDiferencas.Rows.Cast<DataRow>()
            .Where(x => Convert.ToInt32(x["Tipo_Row"]) == (int)tipoConta)
            .Select(x => new
            {
               Chave = x["Chave"].ToString(),
               Descricao = x["Descricao"].ToString()
            })
            .Distinct()
            .OrderBy(x => x.Descricao, StringComparer.CurrentCulture)
            .ToList();

         // Returning before the group node is created keeps empty subsections off the tree.
         if (lstContas.Count == 0)
         {
            return;
         }

         TreeListNode nodeGrupo = Adicionar_Linha(objNode_Pai,
                                                  tipoGrupo,
                                                  string.Empty,
                                                  string.Empty,
                                                  string.Empty,
                                                  sDescricao);

         foreach (var objConta in lstContas)
         {
            TreeListNode nodeConta = Adicionar_Linha(nodeGrupo,
                                                     tipoConta,
                                                     objConta.Chave,
                                                     string.Empty,
                                                     string.Empty,
                                                     objConta.Descricao);

            // Key format is the enum number, a pipe and the row key; for a key "7" under
            // TransrerenciasEntreContas_Creditos_ContaBancaria (190) this gives "190|7".
            // Carregar_Dados_Diferencas builds the same string from each data row, so the two
            // formats must stay identical.
            myNodes_Diferencas[(int)tipoConta + "|" + objConta.Chave] = nodeConta;
         }
      }

      #endregion

      /// <summary>
      /// Appends the discounted-receivables section with one child per client, only when the
      /// procedure returns rows. The children are keyed by cust_pkey, the same key space as the
      /// forecast sales-order rows.
      /// </summary>
      public void Gerar_Linha_Duplicatas_Descontadas(ConexaoSqlClient objConexao)
      {
         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Gerar_Linha_Duplicatas_Descontadas");

         spDados.Adicionar_Parametro("@flxdt_flxcx_id", SqlDbType.Int, Convert.ToInt32(myFluxo_Caixa.ID));

         objConexao.Carregar_Stored_Procedure(spDados);

         if (spDados.Retorno_DataSet.Tables[0].Rows.Count > 0)
         {
            // The header shares its type with its children, so it is also zero-filled and
            // row-totalled by the type-filtered passes. Totalizar_Grupos later replaces its cells
            // with the sum of its children.
            TreeListNode nodeDuplicatas = Adicionar_Linha(null,
                                                          eTipoRow.Duplicatas_Descontadas,
                                                          string.Empty,
                                                          string.Empty,
                                                          string.Empty,
                                                          "Duplicatas Descontadas a Receber");

            foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
            {
               Adicionar_Linha(nodeDuplicatas,
                               eTipoRow.Duplicatas_Descontadas,
                               dr["cust_pkey"].ToString(),
                               string.Empty,
                               string.Empty,
                               dr["cust_alia"].ToString());
            }
         }
      }

      /// <summary>
      /// Adds the SubTotal and Vencidos columns at the right edge, pinned to the right.
      /// Totalizar_Linhas, Pegar_Vencidos and the movement loaders locate them only through the
      /// ColunaMetaDado type, never by caption.
      /// </summary>
      public void Criar_Coluna_Subtotal_e_Vencidos()
      {
         myTreeList.BeginUpdate();

         TreeListColumn objColunaSubTotal = myTreeList.Columns.Add();
         objColunaSubTotal.Caption = "SubTotal";
         objColunaSubTotal.Format.FormatType = FormatType.Numeric;
         objColunaSubTotal.Format.FormatString = "N2";
         objColunaSubTotal.Width = 90;
         objColunaSubTotal.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
         objColunaSubTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
         // Count + 1 is past the last visible position, which places the column after all the
         // others.
         objColunaSubTotal.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
         objColunaSubTotal.OptionsFilter.AllowFilter = false;
         // Fixed right, so the column stays visible while the period columns scroll.
         objColunaSubTotal.Fixed = FixedStyle.Right;

         // The metadata sets only Tipo; Periodo and Data stay at their defaults, so the
         // date-matching code does not pick these columns.
         ColunaMetaDado objMetaDadoSubTotal = new ColunaMetaDado();
         objMetaDadoSubTotal.Tipo = ColunaMetaDado.eTipo.SubTotal;
         objColunaSubTotal.Tag = objMetaDadoSubTotal;

         // Built the same way and added after SubTotal, so it appears to SubTotal's right.
         TreeListColumn objColunaVencido = myTreeList.Columns.Add();
         objColunaVencido.Caption = "Vencidos";
         objColunaVencido.Format.FormatType = FormatType.Numeric;
         objColunaVencido.Format.FormatString = "N2";
         objColunaVencido.Width = 90;
         objColunaVencido.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
         objColunaVencido.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
         objColunaVencido.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
         objColunaVencido.OptionsFilter.AllowFilter = false;
         objColunaVencido.Fixed = FixedStyle.Right;

         ColunaMetaDado objMetaDadoVencido = new ColunaMetaDado();
         objMetaDadoVencido.Tipo = ColunaMetaDado.eTipo.Dados_Vencidos;
         objColunaVencido.Tag = objMetaDadoVencido;

         myTreeList.EndUpdate();
      }
      /// <summary>
      /// Adds the TOTAL column, also pinned right. Totalizar_Linhas fills it with the period sum
      /// plus the overdue amount, so it is only meaningful together with the Vencidos column.
      /// </summary>
      public void Criar_Coluna_Total()
      {
         myTreeList.BeginUpdate();

         TreeListColumn objColunaSubTotal = myTreeList.Columns.Add();
         objColunaSubTotal.Caption = "TOTAL";
         objColunaSubTotal.Format.FormatType = FormatType.Numeric;
         objColunaSubTotal.Format.FormatString = "N2";
         objColunaSubTotal.Width = 90;
         objColunaSubTotal.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
         objColunaSubTotal.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
         objColunaSubTotal.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
         objColunaSubTotal.OptionsFilter.AllowFilter = false;
         objColunaSubTotal.Fixed = FixedStyle.Right;

         ColunaMetaDado objMetaDadoSubTotal = new ColunaMetaDado();
         objMetaDadoSubTotal.Tipo = ColunaMetaDado.eTipo.Total;
         objColunaSubTotal.Tag = objMetaDadoSubTotal;

         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Central node factory: appends a row under nodePai, or at top level when nodePai is null,
      /// and records it in myNodes. Every row must be created through here, or the per-type
      /// searches and totals will not see it.
      /// </summary>
      private TreeListNode Adicionar_Linha(TreeListNode nodePai,
                                           eTipoRow Tipo,
                                           string sChave,
                                           string sRecorrente,
                                           string sVariavel,
                                           string sDescricao)
      {
         // The five values fill the grid's leading columns in order: the type as int, the key, the
         // recurrence text, the variation text and the caption. Later code reads the first two
         // back through the "Tipo" and "TAG_Chave" columns.
         TreeListNode objNode = myTreeList.AppendNode(new object[]
                                                      {
                                                         Convert.ToInt32(Tipo),
                                                         sChave,
                                                         sRecorrente,
                                                         sVariavel,
                                                         sDescricao

                                                      }, nodePai);
         // Appending to myNodes keeps creation order, so a parent is always listed before its
         // children.
         myNodes.Add(objNode);
         return objNode;
      }
      #region Critérios das colunas

      /// <summary>
      /// Decides whether a date falls in a column's period. A month column matches the same year
      /// and month, a day column the same calendar date. Week and quarter columns match when the
      /// date lies between Data and Data_Fim, both ends included. For example, a week column
      /// spanning Monday to Sunday accepts that Sunday but not the following Monday.
      /// </summary>
      private static bool Coluna_Contem_Data(ColunaMetaDado objMeta, DateTime dData)
      {
         // Mesma regra dos métodos Plotar_Dados_* existentes.
         switch (objMeta.Periodo)
         {
            // Only the year and month of objMeta.Data count, so a month column matches any day of
            // that month.
            case ColunaMetaDado.ePeriodo.Mes:
               return objMeta.Data.Year == dData.Year && objMeta.Data.Month == dData.Month;
            case ColunaMetaDado.ePeriodo.Dia:
               return objMeta.Data.Date == dData.Date;
            // Both ends are compared as dates, so a time of day on either side does not drop an
            // entry that falls on a border day.
            case ColunaMetaDado.ePeriodo.Semana:
            case ColunaMetaDado.ePeriodo.Trimestre:
               return dData.Date >= objMeta.Data.Date && dData.Date <= objMeta.Data_Fim.Date;
         }

         // Any other period value, including an unset one, matches no date.
         return false;
      }

      #endregion

      /// <summary>
      /// Writes the difference rows into the realized columns, then fills the balance-check row per
      /// realized column. It must run after the balances and title movements are plotted, because
      /// the check reads those cells. It does nothing unless the differences section was built.
      /// </summary>
      public void Carregar_Dados_Diferencas()
      {
         // Without the section, the nodes this method writes into do not exist.
         if (!Tem_Secao_Diferencas)
         {
            return;
         }

         // 1) Plota o movimento de cada linha de diferenças na coluna realizada da sua data.
         List<TreeListColumn> lstColunasRealizado = new List<TreeListColumn>();

         // Only realized columns take differences; forecast, overdue and total columns are left
         // untouched.
         foreach (TreeListColumn objColuna in myTreeList.Columns)
         {
            ColunaMetaDado objMeta = objColuna.Tag as ColunaMetaDado;

            if (objMeta != null && objMeta.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
            {
               lstColunasRealizado.Add(objColuna);
            }
         }

         if (myDiferencas != null)
         {
            foreach (DataRow dr in myDiferencas.Rows)
            {
               TreeListNode objNode;

               // Rows whose type and key have no registered node are skipped, which includes any
               // row of the balance-check type, since that row is never registered.
               if (!myNodes_Diferencas.TryGetValue(Convert.ToInt32(dr["Tipo_Row"]) + "|" + dr["Chave"],
                                                   out objNode))
               {
                  continue;
               }

               // A date outside every realized column matches none of them, and its value is
               // dropped without error.
               DateTime dData = Convert.ToDateTime(dr["Data"]);
               decimal dValor = Convert.ToDecimal(dr["Valor"]);

               // The loop stops at the first column containing the date, so a value is counted in
               // only one column even if periods overlapped.
               foreach (TreeListColumn objColuna in lstColunasRealizado)
               {
                  if (Coluna_Contem_Data((ColunaMetaDado)objColuna.Tag, dData))
                  {
                     // Soma: Plotar_Dado substituiria o movimento já plotado da mesma célula.
                     objNode[objColuna] = Valor_Celula(objNode, objColuna) + dValor;
                     break;
                  }
               }
            }
         }

         // 2) Conferência de saldos, por coluna:
         //    diferença = saldo final - saldo inicial - movimento de títulos - demais diferenças
         foreach (TreeListColumn objColuna in lstColunasRealizado)
         {
            // Running total of every difference and transfer row in this column, except the
            // balance-check row itself.
            decimal dMovEDiferencas = 0;

            // Pegar_Valores sums all nodes of each type, so every account of a kind counts
            // together.
            foreach (eTipoRow tipoCelula in cntTipos_Linha_Diferencas)
            {
               if (tipoCelula != eTipoRow.Diferencas_DataConciliacaoSaldo)
               {
                  dMovEDiferencas += Pegar_Valores(objColuna, tipoCelula);
               }
            }

            // For example, closing balance 1000, opening balance 800, receipts 300, payments −150
            // and other differences 20 give 1000 − 800 − 300 + 150 − 20 = 30. Payments are
            // subtracted as stored, so their sign in the cells decides how they move the result.
            decimal dDifSaldos = Pegar_Valores(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                                 - Pegar_Valores(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                                 - Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo)
                                 - Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo)
                                 - dMovEDiferencas;

            // Plotar_Dado writes to the first node of the type, which is the single balance-check
            // row created by Gerar_Linha_Transferencias_e_Diferencas.
            Plotar_Dado(objColuna, eTipoRow.Diferencas_DataConciliacaoSaldo, dDifSaldos);
         }
      }

      /// <summary>
      /// Reads a cell as decimal, treating both null and DBNull as 0, so adding to a blank cell
      /// starts from zero.
      /// </summary>
      private static decimal Valor_Celula(TreeListNode objNode,
                                          TreeListColumn objColuna)
      {
         object objValor = objNode[objColuna];

         if (objValor != null && objValor != DBNull.Value)
         {
            return Convert.ToDecimal(objValor);
         }

         return 0;
      }

      /// <summary>
      /// For each movement-type row, sums the forecast and realized cells into SubTotal and writes
      /// SubTotal plus the Vencidos cell into TOTAL. For example, period cells 100, −40 and 15 with
      /// 20 overdue give SubTotal 75 and TOTAL 95. Rows of other types are skipped.
      /// </summary>
      public void Totalizar_Linhas()
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);

            // The same row kinds that Zerar_Campos_Vazios fills with zeros, which run before this
            // pass keeps the sums free of blanks.
            if (tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                || tipoRow == eTipoRow.Duplicatas_Descontadas
                || E_Linha_Diferencas(tipoRow))
            {
               // Diferenças / transferências entram no subtotal/total.
               decimal d1 = 0;
               decimal dVencido = 0;

               // First pass collects the totals; the second pass writes them, so the order of
               // columns does not matter.
               foreach (TreeListColumn objColuna in myTreeList.Columns)
               {
                  if(objColuna.Tag != null)
                  {
                     ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                     if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Previsto || objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                     {
                        // Convert.ToDecimal returns 0 for a null cell; a DBNull cell would throw,
                        // which the zero-fill pass avoids for these row types.
                        d1 += Convert.ToDecimal(objNode[objColuna]);
                     }
                     else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                     {
                        // Assigned, not added, since there is a single Vencidos column.
                        dVencido = Convert.ToDecimal(objNode[objColuna]);
                     }
                  }   
               }

               // If Criar_Coluna_Subtotal_e_Vencidos or Criar_Coluna_Total was not called, the
               // matching cells are simply not written.
               foreach (TreeListColumn objColuna in myTreeList.Columns)
               {
                  if (objColuna.Tag != null)
                  {
                     ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                     if (objMetaDado.Tipo == ColunaMetaDado.eTipo.SubTotal)
                     {
                        // SubTotal excludes overdue values; only TOTAL adds them.
                        objNode[objColuna] = d1;
                     }
                     else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Total)
                     {
                        // The overdue value is added as stored, with no sign change.
                        objNode[objColuna] = d1 + dVencido;
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Sets every cell of every parent node to the sum of its leaf descendants, in all tagged
      /// columns. The exception is the opening and closing position headers, which get no Vencidos,
      /// SubTotal or TOTAL. Only leaves are read, so the order in which parents are visited does
      /// not change any result.
      /// </summary>
      public void Totalizar_Grupos()
      {
         foreach (TreeListNode objNode in myNodes)
         {
            // Leaf rows keep the values plotted or row-totalled for them.
            if (objNode.HasChildren)
            {
               foreach (TreeListColumn objColuna in myTreeList.Columns)
               {
                  if (objColuna.Tag != null)
                  {
                     eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
                     ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                     bool bTotalizar = true;

                     // The position headers still get their period columns summed over all
                     // children, including the "Movimento Previsto" row.
                     if (tipoRow == eTipoRow.PosicaoCaixaInicial
                         || tipoRow == eTipoRow.PosicaoCaixaFinal)
                     {
                        if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos
                            || objMetaDado.Tipo == ColunaMetaDado.eTipo.SubTotal
                            || objMetaDado.Tipo == ColunaMetaDado.eTipo.Total)
                        {
                           bTotalizar = false;
                        }
                     }

                     if (bTotalizar)
                     {
                        // Overwrites whatever was in the parent cell, including values plotted
                        // directly into a header that shares its children's type.
                        objNode[objColuna] = Somar_Linhas_Finais(objNode,
                                                                 objColuna);
                     }
                  }
               }
            }
         }
      }
     
      /// <summary>
      /// Puts 0 into blank forecast and realized cells of leaf movement, position, duplicatas and
      /// difference rows. Vencidos cells are filled only for account movement rows. This must run
      /// before Totalizar_Linhas, so blank cells count as zero there.
      /// </summary>
      public void Zerar_Campos_Vazios()
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);

            // Includes the opening and closing position rows, so balance cells without data show 0
            // instead of staying blank.
            if (tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                || tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                || tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria
                || tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura
                || tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria
                || tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura
                || tipoRow == eTipoRow.Duplicatas_Descontadas
                || E_Linha_Diferencas(tipoRow))
            {
               foreach (TreeListColumn objColuna in myTreeList.Columns)
               {
                  if (objColuna.Tag != null)
                  {
                     ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                     if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Previsto
                         || objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                     {
                        // Only null cells are filled; existing values, including a DBNull one, are
                        // left as they are.
                        if (objNode[objColuna] == null)
                        {
                           objNode[objColuna] = 0;
                        }
                     }
                     else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                     {
                        // Overdue values exist only for account movements, so the other row kinds
                        // keep a blank Vencidos cell.
                        if (tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                            || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo)
                        {
                           if (objNode[objColuna] == null)
                           {
                              objNode[objColuna] = 0;
                           }
                        }
                     }
                  }
               }
            }
         }
      }
      /// <summary>
      /// Sums one column over every node of a type, across all parents. For example, two
      /// closing-balance account rows holding 500 and 300 in a column give 800. A null cell adds 0;
      /// a DBNull cell would throw.
      /// </summary>
      public decimal Pegar_Valores(TreeListColumn colunaAlvo,
                                  eTipoRow tipoRowAlvo)
      {
         decimal dValor = 0;

         foreach (TreeListNode objNode in myNodes)
         {
            if (Convert.ToInt32(objNode["Tipo"]) == (int)tipoRowAlvo)
            {
               // Reads by column object, so it works for any column, tagged or not.
               dValor += Convert.ToDecimal(objNode[colunaAlvo]);
            }
         }

         return dValor;
      }

      /// <summary>
      /// Returns the total overdue receivables and payables from the Vencidos column, read from the
      /// account movement rows only. It returns false with both outputs at 0 when no Vencidos
      /// column exists.
      /// </summary>
      public bool Pegar_Vencidos(out decimal dReceber,
                                 out decimal dPagar)
      {
         dReceber = 0;
         dPagar = 0;

         TreeListColumn objColunaVencido = null;

         // The first column tagged as Vencidos wins, matching the single column that
         // Criar_Coluna_Subtotal_e_Vencidos adds.
         foreach (TreeListColumn objColuna in myTreeList.Columns)
         {
            if (objColuna.Tag is ColunaMetaDado
                && ((ColunaMetaDado)objColuna.Tag).Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
            {
               objColunaVencido = objColuna;
               break;
            }
         }

         if (objColunaVencido == null)
         {
            return false;
         }

         // Forecast-order and duplicatas rows are not included, even though their loaders may put
         // values into the Vencidos column.
         dReceber = Pegar_Valores(objColunaVencido, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
         dPagar = Pegar_Valores(objColunaVencido, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);

         return true;
      }

      /// <summary>
      /// Builds the overdue panel text: amounts overdue within Vencidos_Dias, with whether each
      /// side is included in the projection, followed by the amounts overdue for longer, which stay
      /// outside the flow. The &lt;b&gt; and &lt;br&gt; tags are formatting markup for the panel.
      /// It returns an empty string when there is nothing to show.
      /// </summary>
      public static string Montar_Texto_Painel_Vencidos(clsFluxo_Caixa objFluxo_Caixa,
                                                        decimal dReceber,
                                                        decimal dPagar)
      {
         // int.MinValue in Vencidos_Dias means no overdue window was set, which also makes
         // Pegar_Vencidos_Projetados return 0.
         if (objFluxo_Caixa.Vencidos_Dias == int.MinValue
             || objFluxo_Caixa.Modo == clsFluxo_Caixa.eModo.Realizado)
         {
            // Apenas por baixas: não há conceito de vencido.
            return string.Empty;
         }

         string sProjetado = "incluídos no saldo projetado";
         string sNaoProjetado = "fora do saldo projetado";

         // Math.Abs prints the within-window amounts unsigned, whatever sign the cells carry; the
         // amounts outside the flow are printed exactly as stored on the process.
         return string.Format("<b>Vencidos até {0} dias</b> — ", objFluxo_Caixa.Vencidos_Dias)
                + string.Format("a pagar: R$ {0:N2} ({1}) · ",
                                Math.Abs(dPagar),
                                objFluxo_Caixa.Vencidos_Projetar_Pagar ? sProjetado : sNaoProjetado)
                + string.Format("a receber: R$ {0:N2} ({1}).<br>",
                                Math.Abs(dReceber),
                                objFluxo_Caixa.Vencidos_Projetar_Receber ? sProjetado : sNaoProjetado)
                + string.Format("<b>Vencidos há mais de {0} dias (fora do fluxo)</b> — ", objFluxo_Caixa.Vencidos_Dias)
                + string.Format("a receber: R$ {0:N2} · a pagar: R$ {1:N2}.",
                                objFluxo_Caixa.Vencidos_Fora_Receber,
                                objFluxo_Caixa.Vencidos_Fora_Pagar);
      }

      /// <summary>
      /// Texto do painel "Processo Desatualizado": compara o snapshot gravado na geração com
      /// o estado atual dos títulos/baixas/pedidos e descreve o que mudou em cada origem.
      /// A tela só exibe o texto quando há mudança.
      /// </summary>
      public static string Montar_Texto_Painel_Desatualizado(ConexaoSqlClient objConexao,
                                                             clsFluxo_Caixa objFluxo_Caixa)
      {
         // Assigned inside the try and used after it; every path that fails to set it returns
         // first.
         DataRow objLinha;

         try
         {
            Stored_Procedure spVerificar = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_Verificar_Alteracoes");

            spVerificar.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, Convert.ToInt32(objFluxo_Caixa.ID));

            objConexao.Carregar_Stored_Procedure(spVerificar);

            // No row means the procedure reported nothing to compare, so no panel is shown.
            if (spVerificar.Retorno_DataSet.Tables[0].Rows.Count == 0)
            {
               return string.Empty;
            }

            objLinha = spVerificar.Retorno_DataSet.Tables[0].Rows[0];
         }
         catch
         {
            // Falha de rede/STP: o painel some sem derrubar a abertura do processo.
            return string.Empty;
         }

         List<string> lstMudancas = new List<string>();

         // Each source adds at most one phrase. The column prefixes must match the result's column
         // names, though missing columns count as zero.
         Montar_Trecho_Painel_Desatualizado(objLinha, "Titulos", "título", "títulos", "previstos", lstMudancas);
         Montar_Trecho_Painel_Desatualizado(objLinha, "Baixas", "baixa", "baixas", "realizadas", lstMudancas);
         Montar_Trecho_Painel_Desatualizado(objLinha, "Pedidos", "item de pedido", "itens de pedido", "previstos", lstMudancas);

         if (lstMudancas.Count == 0)
         {
            // Sem mudança real não avisa.
            return string.Empty;
         }

         // Whole days between today and the creation date; for a process created yesterday this
         // gives 1 and the text "há 1 dia".
         int iDias = (int)(DateTime.Now.Date - objFluxo_Caixa.Data_Criacao.Date).TotalDays;

         string sQuando;

         switch (iDias)
         {
            case 0:
               sQuando = "hoje";
               break;
            case 1:
               sQuando = "há 1 dia";
               break;
            default:
               sQuando = string.Format("há {0} dias", iDias);
               break;
         }

         // Data_Criacao.ToString("d") uses the current culture's short date format, like the other
         // formatted values here.
         return "<b>Processo desatualizado</b> — gerado em "
                + objFluxo_Caixa.Data_Criacao.ToString("d")
                + " (" + sQuando + "). Desde a geração: "
                + string.Join("; ", lstMudancas)
                + ". Gere um novo processo para ver a posição atual.";
      }

      /// <summary>
      /// Reads the counts of new, removed and changed items for one source and, when any is
      /// non-zero, appends one phrase listing them. For example, Titulos_Novos 2 and Titulos_Sairam
      /// 1 give "títulos previstos: 1 saiu, 2 entraram". The singular noun is used only when the
      /// three counts add up to 1.
      /// </summary>
      private static void Montar_Trecho_Painel_Desatualizado(DataRow objLinha,
                                                             string sPrefixo_Coluna,
                                                             string sSingular,
                                                             string sPlural,
                                                             string sComplemento,
                                                             List<string> lstMudancas)
      {
         int iNovos = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Novos");
         int iSairam = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Sairam");
         int iAlterados = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Alterados");

         // Falls back to a feminine column name, which fits the Baixas counts; whichever column
         // exists and is non-zero is used.
         if (iAlterados == 0)
         {
            iAlterados = Pegar_Contagem_Painel_Desatualizado(objLinha, sPrefixo_Coluna + "_Alteradas");
         }

         // A source with no change adds nothing, so the caller's list stays empty when nothing
         // changed.
         if (iNovos == 0 && iSairam == 0 && iAlterados == 0)
         {
            return;
         }

         List<string> lstPartes = new List<string>();

         if (iSairam > 0)
         {
            lstPartes.Add(string.Format("{0:N0} {1}", iSairam, iSairam == 1 ? "saiu" : "saíram"));
         }

         if (iNovos > 0)
         {
            lstPartes.Add(string.Format("{0:N0} {1}", iNovos, iNovos == 1 ? "entrou" : "entraram"));
         }

         if (iAlterados > 0)
         {
            lstPartes.Add(string.Format("{0:N0} {1} de valor ou situação",
                                        iAlterados,
                                        iAlterados == 1 ? "mudou" : "mudaram"));
         }

         // The noun agrees with the sum of all three counts, while each verb agrees with its own
         // count.
         lstMudancas.Add(((iNovos + iSairam + iAlterados) == 1 ? sSingular : sPlural)
                         + " " + sComplemento + ": "
                         + string.Join(", ", lstPartes));
      }

      /// <summary>
      /// Returns a count column of the result row, or 0 when the column is missing or holds DBNull,
      /// so the panel works with results that lack some columns.
      /// </summary>
      private static int Pegar_Contagem_Painel_Desatualizado(DataRow objLinha,
                                                             string sColuna)
      {
         if (!objLinha.Table.Columns.Contains(sColuna)
             || objLinha[sColuna] == DBNull.Value)
         {
            return 0;
         }

         return Convert.ToInt32(objLinha[sColuna]);
      }

      /// <summary>
      /// Overdue amount added once to the projected balance in the first forecast column.
      /// Receivables and payables each count only when their Vencidos_Projetar_* flag is set. For
      /// example, 300 receivable with its flag on and −200 payable with its flag off give 300.
      /// </summary>
      private decimal Pegar_Vencidos_Projetados()
      {
         // int.MinValue in Vencidos_Dias switches the overdue window off, so nothing is projected.
         if (myFluxo_Caixa.Vencidos_Dias == int.MinValue)
         {
            return 0;
         }

         decimal dReceber;
         decimal dPagar;

         if (!Pegar_Vencidos(out dReceber,
                             out dPagar))
         {
            return 0;
         }

         // Both values are added as stored, so payables reduce the balance only if their cells
         // hold negative amounts.
         return (myFluxo_Caixa.Vencidos_Projetar_Receber ? dReceber : 0)
                + (myFluxo_Caixa.Vencidos_Projetar_Pagar ? dPagar : 0);
      }

      #region Diário

      /// <summary>
      /// Adds one realized column per day from dData_Inicio up to the earlier of dData_Fim and the
      /// limit from the reference date. Each column is captioned with "←" before the date and
      /// tagged Dados_Realizado with Periodo Dia and Data set to that day.
      /// </summary>
      public void Criar_Colunas_Dias_Realizado(DateTime dData_Inicio,
                                               DateTime dData_Fim,
                                               DateTime dData_Referencia)
      {
         // Caps the realized range at the reference date, so realized columns never go past it.
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Final(dData_Referencia);

         if (dData_Fim > dLimite)
         {
            dData_Fim = dLimite;
         }

         myTreeList.BeginUpdate();

         // The loop yields whatever days CALTARIX_ByDays returns between the two bounds; no guard
         // for a start after the end is applied here.
         foreach (DateTime dDia in ExtDateTime.CALTARIX_ByDays(dData_Inicio, dData_Fim))
         {
            TreeListColumn objColuna = myTreeList.Columns.Add();
            objColuna.Caption = "← " + dDia.ToString("dd/MM/yyyy");
            objColuna.FieldName = string.Empty;
            objColuna.Format.FormatType = FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            // Each new column goes after the ones already visible, so daily columns appear in date
            // order.
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;

            // Only Data is set here; the daily loaders compare Ano, Mes and Dia of this metadata
            // with the day of each data row.
            ColunaMetaDado objMetaDado = new ColunaMetaDado();
            objMetaDado.Tipo = ColunaMetaDado.eTipo.Dados_Realizado;
            objMetaDado.Periodo = ColunaMetaDado.ePeriodo.Dia;
            objMetaDado.Data = dDia;
            objColuna.Tag = objMetaDado;
         }

         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Forecast counterpart of Criar_Colunas_Dias_Realizado: starts no earlier than the limit
      /// from the reference date, and captions each day with "→" after the date. Columns are tagged
      /// Dados_Previsto.
      /// </summary>
      public void Criar_Colunas_Dias_Previsto(DateTime dData_Inicio,
                                              DateTime dData_Fim,
                                              DateTime dData_Referencia)
      {
         // Raising the start to the reference day keeps forecast columns from covering days before
         // it.
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Inicial(dData_Referencia);

         if (dData_Inicio < dLimite)
         {
            dData_Inicio = dLimite;
         }

         myTreeList.BeginUpdate();

         foreach (DateTime dDia in ExtDateTime.CALTARIX_ByDays(dData_Inicio, dData_Fim))
         {
            TreeListColumn objColuna = myTreeList.Columns.Add();
            objColuna.Caption = dDia.ToString("dd/MM/yyyy") + " →";
            objColuna.FieldName = string.Empty;
            objColuna.Format.FormatType = FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;

            ColunaMetaDado objMetaDado = new ColunaMetaDado();
            objMetaDado.Tipo = ColunaMetaDado.eTipo.Dados_Previsto;
            objMetaDado.Periodo = ColunaMetaDado.ePeriodo.Dia;
            objMetaDado.Data = dDia;
            objColuna.Tag = objMetaDado;
         }

         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Fills the day columns. Account movements, forecast sales and purchase orders and
      /// discounted receivables are each plotted by row key and day. Opening and closing balances
      /// are then plotted per bank account and day, and finally the projected balance is computed
      /// over the forecast columns. The rows and day columns must already exist.
      /// </summary>
      public void Carregar_Dados_Diario(ConexaoSqlClient objConexao)
      {
         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         // myTipos_Movimento_Alvo is set before each result set so its rows can only land in nodes
         // of the matching kind. The sales-order and duplicatas rows both use client keys, so
         // without this filter a client's value would be written into both sections.
         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Diario_Movimento_Titulos(dr["flxdt_cafl_fkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  Convert.ToInt32(dr["Dia"]),
                                                  Convert.ToBoolean(dr["flxdt_realizado"]),
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PV_Previstos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         // Forecast orders are never realized, so false is passed for the realized flag and their
         // values reach only forecast and Vencidos columns.
         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Diario_Movimento_Titulos(dr["selo_cust_fkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  Convert.ToInt32(dr["Dia"]),
                                                  false,
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PC_Previstos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Diario_Movimento_Titulos(dr["buyo_dist_fkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  Convert.ToInt32(dr["Dia"]),
                                                  false,
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Duplicatas_Descontadas");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         // Each assignment replaces the previous array; it is not reset afterwards, so it stays on
         // the last kind until the next loader sets it.
         myTipos_Movimento_Alvo = new[] { eTipoRow.Duplicatas_Descontadas };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Diario_Movimento_Titulos(dr["cust_pkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  Convert.ToInt32(dr["Dia"]),
                                                  false,
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         // Unlike the movement procedures, this one also takes the process period, expanded to
         // full days by the CALTARIX helpers.
         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Posicao_Saldos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         spDados.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, ExtDateTime.CALTARIX_Hora_Inicial(myFluxo_Caixa.Periodo_Inicio));
         spDados.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, ExtDateTime.CALTARIX_Hora_Final(myFluxo_Caixa.Periodo_Fim));
         objConexao.Carregar_Stored_Procedure(spDados);

         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            // Only the year, month and day of utcld_inicio are used to pick the column.
            DateTime dInicio = Convert.ToDateTime(dr["utcld_inicio"]);

            Plotar_Dados_Diario_Posicao_Saldos(dr["flxdt_bacc_id"].ToString(),
                                               dInicio.Year,
                                               dInicio.Month,
                                               dInicio.Day,
                                               Convert.ToDecimal(dr["Saldo_Inicial"]),
                                               Convert.ToDecimal(dr["Saldo_Final"]));
         }

         // Runs last because it reads the movement cells plotted above.
         _Carregar_Dados_Diario_Projetar_Saldos();
      }

      /// <summary>
      /// Walks the forecast columns from left to right carrying a running balance. Each column's
      /// opening "Movimento Previsto" row gets the balance before the column, and the closing one
      /// the balance after adding its receipts and payments. For example, with 100 projected
      /// overdue, column 1 with receipts 500 and payments −200 shows 0 and 400, and column 2 opens
      /// at 400.
      /// </summary>
      private void _Carregar_Dados_Diario_Projetar_Saldos()
      {
         decimal dSaldo = 0;
         bool bPrimeira = true;

         foreach (TreeListColumn objColuna in myTreeList.Columns)
         {
            if (objColuna.Tag != null
                && (objColuna.Tag as ColunaMetaDado).Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
            {
               // The running balance starts at 0, not at a plotted bank balance, so the projection
               // shows the change accumulated since the first forecast column.
               Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, dSaldo);

               // Projected overdue values are added after the first column's opening cell is
               // written, so they show up in its closing cell and in every later column.
               if (bPrimeira)
               {
                  dSaldo += Pegar_Vencidos_Projetados();
                  bPrimeira = false;
               }

               decimal dIngressos = Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
               dIngressos += Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente);

               decimal dDesembolsos = Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
               dDesembolsos += Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor);

               // Payments are added, not subtracted, so their sign in the cells decides whether
               // they lower the balance.
               dSaldo += dIngressos + dDesembolsos;

               // Plotar_Dado writes to the first node of the type, the single closing "Movimento
               // Previsto" row.
               Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, dSaldo);
            }
         }
      }

      #endregion

      /// <summary>
      /// Writes one bank account's opening and closing balance for one day. It scans myNodes for
      /// position rows with that key and assigns into every tagged column whose Ano, Mes and Dia
      /// match. The opening row of the account receives the opening value and the closing row the
      /// closing value.
      /// </summary>
      private void Plotar_Dados_Diario_Posicao_Saldos(string sRowChaveAlvo,
                                                      int iAnoAlvo,
                                                      int iMesAlvo,
                                                      int iDiaAlvo,
                                                      decimal dValor_Inicial,
                                                      decimal dValor_Final)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
            string sChave = objNode["TAG_Chave"].ToString();

            if (tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria
                || tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
            {
               if (sChave == sRowChaveAlvo)
               {
                  foreach (TreeListColumn objColuna in myTreeList.Columns)
                  {
                     if (objColuna.Tag != null)
                     {
                        ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                        if (tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                        {
                           // Every tagged column is checked, not only realized ones, so a forecast
                           // column for the same day also takes the balance.
                           if (objMetaDado.Ano == iAnoAlvo
                               && objMetaDado.Mes == iMesAlvo
                               && objMetaDado.Dia == iDiaAlvo)
                           {
                              objNode[objColuna] = dValor_Inicial;
                           }

                        }
                        else if (tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                        {
                           if (objMetaDado.Ano == iAnoAlvo
                               && objMetaDado.Mes == iMesAlvo
                               && objMetaDado.Dia == iDiaAlvo)
                           {
                              objNode[objColuna] = dValor_Final;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Writes one movement value for a row key and day into the rows whose kind is in
      /// myTipos_Movimento_Alvo. An overdue value is added to the Vencidos cell. A realized value
      /// is assigned to the realized column of that day, and a forecast value to the forecast
      /// column of that day.
      /// </summary>
      private void Plotar_Dados_Diario_Movimento_Titulos(string sRowChaveAlvo,
                                                         int iAnoAlvo,
                                                         int iMesAlvo,
                                                         int iDiaAlvo,
                                                         bool bRealizado,
                                                         bool bVencido,
                                                         decimal dValor)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
            string sChave = objNode["TAG_Chave"].ToString();

            // Both checks are needed: the first limits the search to movement leaf kinds, the
            // second to the kind being loaded now.
            if ((tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                || tipoRow == eTipoRow.Duplicatas_Descontadas)
                && myTipos_Movimento_Alvo.Contains(tipoRow))
            {
               if (sChave == sRowChaveAlvo)
               {
                  foreach (TreeListColumn objColuna in myTreeList.Columns)
                  {
                     if (objColuna.Tag != null)
                     {
                        ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                        // The Vencidos cell accumulates across rows, so all overdue values of one
                        // key add up into a single figure.
                        if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                        {
                           if (bVencido)
                           {
                              if (objNode[objColuna] == null)
                              {
                                 objNode[objColuna] = dValor;
                              }
                              else
                              {
                                 objNode[objColuna] = Convert.ToDecimal(objNode[objColuna]) + dValor;
                              }
                           }
                        }

                        else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                        {
                           // Unlike the monthly version, an overdue realized or forecast value is
                           // still placed in its day column as well as in Vencidos.
                           if (bRealizado)
                           {
                              if (objMetaDado.Ano == iAnoAlvo
                                  && objMetaDado.Mes == iMesAlvo
                                  && objMetaDado.Dia == iDiaAlvo)
                              {
                                 objNode[objColuna] = dValor;
                              }
                           }
                        }
                        else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
                        {
                           if (!bRealizado)
                           {
                              if (objMetaDado.Ano == iAnoAlvo
                                  && objMetaDado.Mes == iMesAlvo
                                  && objMetaDado.Dia == iDiaAlvo)
                              {
                                 objNode[objColuna] = dValor;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      #region Mensal

      /// <summary>
      /// Adds one realized column per month from the month of dData_Inicio up to the earlier of
      /// dData_Fim and the limit from the reference date. Captions use MM/yyyy with "←" in front.
      /// Each column is tagged Dados_Realizado with Periodo Mes and Data set to the month's start.
      /// </summary>
      public void Criar_Colunas_Meses_Realizado(DateTime dData_Inicio,
                                                DateTime dData_Fim,
                                                DateTime dData_Referencia)
      {
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Final(dData_Referencia);

         if (dData_Fim > dLimite)
         {
            dData_Fim = dLimite;
         }

         myTreeList.BeginUpdate();

         // The start is moved to the first of its month so month steps stay aligned. A start after
         // the capped end yields no columns instead of calling the month helper with reversed
         // bounds.
         IEnumerable<DateTime> lstMeses = dData_Inicio <= dData_Fim
                                          ? ExtDateTime.CALTARIX_ByMonths(new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1), dData_Fim)
                                          : Enumerable.Empty<DateTime>();

         foreach (DateTime dMes in lstMeses)
         {
            TreeListColumn objColuna = myTreeList.Columns.Add();
            objColuna.Caption = "← " + dMes.ToString("MM/yyyy");
            objColuna.FieldName = string.Empty;
            objColuna.Format.FormatType = FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;

            ColunaMetaDado objMetaDado = new ColunaMetaDado();
            objMetaDado.Tipo = ColunaMetaDado.eTipo.Dados_Realizado;
            objMetaDado.Periodo = ColunaMetaDado.ePeriodo.Mes;
            objMetaDado.Data = dMes;
            objColuna.Tag = objMetaDado;
         }

         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Forecast months, starting no earlier than the month of the limit from the reference date.
      /// Because the start is moved back to the first of that month, the month containing the
      /// reference date gets both a realized and a forecast column.
      /// </summary>
      public void Criar_Colunas_Meses_Previsto(DateTime dData_Inicio,
                                               DateTime dData_Fim,
                                               DateTime dData_Referencia)
      {
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Inicial(dData_Referencia);

         if (dData_Inicio < dLimite)
         {
            dData_Inicio = dLimite;
         }

         myTreeList.BeginUpdate();

         IEnumerable<DateTime> lstMeses = dData_Inicio <= dData_Fim
                                          ? ExtDateTime.CALTARIX_ByMonths(new DateTime(dData_Inicio.Year, dData_Inicio.Month, 1), dData_Fim)
                                          : Enumerable.Empty<DateTime>();

         foreach (DateTime dMes in lstMeses)
         {
            TreeListColumn objColuna = myTreeList.Columns.Add();
            objColuna.Caption = dMes.ToString("MM/yyyy") + " →";
            objColuna.FieldName = string.Empty;
            objColuna.Format.FormatType = FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 90;
            objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;

            ColunaMetaDado objMetaDado = new ColunaMetaDado();
            objMetaDado.Tipo = ColunaMetaDado.eTipo.Dados_Previsto;
            objMetaDado.Periodo = ColunaMetaDado.ePeriodo.Mes;
            objMetaDado.Data = dMes;
            objColuna.Tag = objMetaDado;
         }

         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Fills the month columns in the same order as Carregar_Dados_Diario, using the monthly
      /// procedures whose rows carry only year and month. It ends with the same running-balance
      /// projection over the forecast columns.
      /// </summary>
      public void Carregar_Dados_Mensal(ConexaoSqlClient objConexao)
      {
         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Titulos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Mensal_Movimento_Titulos(dr["flxdt_cafl_fkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  Convert.ToBoolean(dr["flxdt_realizado"]),
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Titulos_PV_Previstos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Mensal_Movimento_Titulos(dr["selo_cust_fkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  false,
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Titulos_PC_Previstos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Mensal_Movimento_Titulos(dr["buyo_dist_fkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  false,
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Duplicatas_Descontadas");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.Duplicatas_Descontadas };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Mensal_Movimento_Titulos(dr["cust_pkey"].ToString(),
                                                  Convert.ToInt32(dr["Ano"]),
                                                  Convert.ToInt32(dr["Mes"]),
                                                  false,
                                                  Convert.ToBoolean(dr["Vencido"]),
                                                  Convert.ToDecimal(dr["Valor"]));
         }

         // Balance rows identify their month through utclm_ano and utclm_mes rather than a date.
         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Mensal_Posicao_Saldos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         spDados.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, ExtDateTime.CALTARIX_Hora_Inicial(myFluxo_Caixa.Periodo_Inicio));
         spDados.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, ExtDateTime.CALTARIX_Hora_Final(myFluxo_Caixa.Periodo_Fim));
         objConexao.Carregar_Stored_Procedure(spDados);

         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Mensal_Posicao_Saldos(dr["flxdt_bacc_id"].ToString(),
                                               Convert.ToInt32(dr["utclm_ano"]),
                                               Convert.ToInt32(dr["utclm_mes"]),
                                               Convert.ToDecimal(dr["Saldo_Inicial"]),
                                               Convert.ToDecimal(dr["Saldo_Final"]));
         }

         _Carregar_Dados_Mensal_Projetar_Saldos();
      }

      /// <summary>
      /// Same running projection as the daily and interval versions, applied to the month columns;
      /// it relies on Pegar_Valores finding the monthly movement cells already plotted.
      /// </summary>
      private void _Carregar_Dados_Mensal_Projetar_Saldos()
      {
         decimal dSaldo = 0;
         bool bPrimeira = true;

         foreach (TreeListColumn objColuna in myTreeList.Columns)
         {
            if (objColuna.Tag != null
                && (objColuna.Tag as ColunaMetaDado).Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
            {
               Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, dSaldo);

               if (bPrimeira)
               {
                  dSaldo += Pegar_Vencidos_Projetados();
                  bPrimeira = false;
               }

               decimal dIngressos = Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
               dIngressos += Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente);

               decimal dDesembolsos = Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
               dDesembolsos += Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor);

               dSaldo += dIngressos + dDesembolsos;

               Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, dSaldo);
            }
         }
      }

      #endregion

      /// <summary>
      /// Monthly counterpart of Plotar_Dados_Diario_Posicao_Saldos: matches columns by Ano and Mes
      /// only. It assigns, so the last balance row read for a month is the one that stays.
      /// </summary>
      private void Plotar_Dados_Mensal_Posicao_Saldos(string sRowChaveAlvo,
                                                      int iAnoAlvo,
                                                      int iMesAlvo,
                                                      decimal dValor_Inicial,
                                                      decimal dValor_Final)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
            string sChave = objNode["TAG_Chave"].ToString();

            if (tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria
                || tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
            {
               if (sChave == sRowChaveAlvo)
               {
                  foreach (TreeListColumn objColuna in myTreeList.Columns)
                  {
                     if (objColuna.Tag != null)
                     {
                        ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                   
                        if (tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                        {
                           // Any tagged column of that month matches, realized or forecast.
                           if (objMetaDado.Ano == iAnoAlvo
                               && objMetaDado.Mes == iMesAlvo)
                           {
                              objNode[objColuna] = dValor_Inicial;
                           }

                        }
                        else if (tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                        {
                           if (objMetaDado.Ano == iAnoAlvo
                               && objMetaDado.Mes == iMesAlvo)
                           {
                              objNode[objColuna] = dValor_Final;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Monthly counterpart of the daily movement plotter. Overdue values accumulate in Vencidos
      /// and are kept out of the month columns. Non-overdue values are assigned to the realized or
      /// forecast column of their month.
      /// </summary>
      private void Plotar_Dados_Mensal_Movimento_Titulos(string sRowChaveAlvo,
                                                         int iAnoAlvo,
                                                         int iMesAlvo,
                                                         bool bRealizado,
                                                         bool bVencido,
                                                         decimal dValor)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
            string sChave = objNode["TAG_Chave"].ToString();

            if ((tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                || tipoRow == eTipoRow.Duplicatas_Descontadas)
                && myTipos_Movimento_Alvo.Contains(tipoRow))
            {
               if (sChave == sRowChaveAlvo)
               {
                  foreach (TreeListColumn objColuna in myTreeList.Columns)
                  {
                     if (objColuna.Tag != null)
                     {
                        ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                        if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                        {
                           if (bVencido)
                           {
                              if (objNode[objColuna] == null)
                              {
                                 objNode[objColuna] = dValor;
                              }
                              else
                              {
                                 objNode[objColuna] = Convert.ToDecimal(objNode[objColuna]) + dValor;
                              }
                           }
                        }

                        else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                        {
                           if (bRealizado)
                           {
                              // The !bVencido test keeps an overdue value from being shown twice,
                              // once in Vencidos and once in its month.
                              if (objMetaDado.Ano == iAnoAlvo
                                  && objMetaDado.Mes == iMesAlvo
                                  && !bVencido)
                              {
                                 objNode[objColuna] = dValor;
                              }
                           }
                        }
                        else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
                        {
                           if (!bRealizado)
                           {
                              if (objMetaDado.Ano == iAnoAlvo
                                  && objMetaDado.Mes == iMesAlvo
                                  && !bVencido)
                              {
                                 objNode[objColuna] = dValor;
                              }
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      #region Semanal e Trimestral

      /// <summary>
      /// Realized weekly columns from dData_Inicio up to the earlier of dData_Fim and the limit
      /// from the reference date; the column layout itself comes from Criar_Colunas_Intervalo.
      /// </summary>
      public void Criar_Colunas_Semanas_Realizado(DateTime dData_Inicio,
                                                  DateTime dData_Fim,
                                                  DateTime dData_Referencia)
      {
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Final(dData_Referencia);

         if (dData_Fim > dLimite)
         {
            dData_Fim = dLimite;
         }

         Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Realizado, ColunaMetaDado.ePeriodo.Semana);
      }

      /// <summary>
      /// Realized quarterly columns, capped at the same limit as the weekly ones.
      /// </summary>
      public void Criar_Colunas_Trimestres_Realizado(DateTime dData_Inicio,
                                                     DateTime dData_Fim,
                                                     DateTime dData_Referencia)
      {
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Final(dData_Referencia);

         if (dData_Fim > dLimite)
         {
            dData_Fim = dLimite;
         }

         Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Realizado, ColunaMetaDado.ePeriodo.Trimestre);
      }

      /// <summary>
      /// Forecast quarterly columns starting no earlier than the limit from the reference date. A
      /// quarter already under way is clipped, so its caption shows the covered dates.
      /// </summary>
      public void Criar_Colunas_Trimestres_Previsto(DateTime dData_Inicio,
                                                    DateTime dData_Fim,
                                                    DateTime dData_Referencia)
      {
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Inicial(dData_Referencia);

         if (dData_Inicio < dLimite)
         {
            dData_Inicio = dLimite;
         }

         Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Previsto, ColunaMetaDado.ePeriodo.Trimestre);
      }

      /// <summary>
      /// Forecast weekly columns starting no earlier than the limit from the reference date; the
      /// first week may begin mid-week.
      /// </summary>
      public void Criar_Colunas_Semanas_Previsto(DateTime dData_Inicio,
                                                 DateTime dData_Fim,
                                                 DateTime dData_Referencia)
      {
         DateTime dLimite = ExtDateTime.CALTARIX_Hora_Inicial(dData_Referencia);

         if (dData_Inicio < dLimite)
         {
            dData_Inicio = dLimite;
         }

         Criar_Colunas_Intervalo(dData_Inicio, dData_Fim, ColunaMetaDado.eTipo.Dados_Previsto, ColunaMetaDado.ePeriodo.Semana);
      }

      /// <summary>
      /// Splits the range into week or quarter columns. Each column covers from its start to the
      /// earlier of its calendar period's end and the range end, and the next column starts the day
      /// after. Data and Data_Fim store the covered days, which the interval plotters compare
      /// against. A start after the end produces no columns.
      /// </summary>
      private void Criar_Colunas_Intervalo(DateTime dData_Inicio,
                                           DateTime dData_Fim,
                                           ColunaMetaDado.eTipo Tipo,
                                           ColunaMetaDado.ePeriodo Periodo)
      {
         myTreeList.BeginUpdate();

         // Times of day are dropped so the loop and the stored borders work on whole days.
         DateTime dInicio_Coluna = dData_Inicio.Date;

         while (dInicio_Coluna <= dData_Fim.Date)
         {
            DateTime dInicio_Periodo;
            DateTime dFim_Periodo;

            if (Periodo == ColunaMetaDado.ePeriodo.Trimestre)
            {
               // Maps a month to the first month of its quarter; for August, (8 − 1) / 3 * 3 + 1 =
               // 7, so the quarter runs from 1 July to the day before 1 October, and it is
               // labelled the 3rd quarter.
               int iMes_Inicial = (dInicio_Coluna.Month - 1) / 3 * 3 + 1;
               dInicio_Periodo = new DateTime(dInicio_Coluna.Year, iMes_Inicial, 1);
               dFim_Periodo = dInicio_Periodo.AddMonths(3).AddDays(-1);
            }
            else
            {
               // Semana de segunda a domingo.
               dInicio_Periodo = dInicio_Coluna.AddDays(-(((int)dInicio_Coluna.DayOfWeek + 6) % 7));
               // For a Wednesday, DayOfWeek is 3 and (3 + 6) % 7 = 2 days back reaches Monday; for
               // a Sunday, (0 + 6) % 7 = 6. The period end is six days later, a Sunday.
               dFim_Periodo = dInicio_Periodo.AddDays(6);
            }

            // Only the last column is clipped at the range end; the first column is clipped at its
            // start because dInicio_Coluna begins there.
            DateTime dFim_Coluna = dFim_Periodo > dData_Fim.Date ? dData_Fim.Date : dFim_Periodo;

            string sTitulo;

            if (Periodo == ColunaMetaDado.ePeriodo.Trimestre)
            {
               string sTrimestre = string.Format("{0}º tri/{1}", (dInicio_Periodo.Month - 1) / 3 + 1, dInicio_Periodo.Year);

               // A full quarter shows only its label; a clipped one adds the covered days as
               // dd/MM.
               sTitulo = dInicio_Coluna == dInicio_Periodo && dFim_Coluna == dFim_Periodo
                         ? sTrimestre
                         : sTrimestre + " (" + dInicio_Coluna.ToString("dd/MM") + " a " + dFim_Coluna.ToString("dd/MM") + ")";
            }
            else
            {
               // Weekly captions always show the covered days, with the year on the end date.
               sTitulo = dInicio_Coluna.ToString("dd/MM") + " a " + dFim_Coluna.ToString("dd/MM/yyyy");
            }

            TreeListColumn objColuna = myTreeList.Columns.Add();
            objColuna.Caption = Tipo == ColunaMetaDado.eTipo.Dados_Realizado ? "← " + sTitulo : sTitulo + " →";
            objColuna.FieldName = string.Empty;
            objColuna.Format.FormatType = FormatType.Numeric;
            objColuna.Format.FormatString = "N2";
            objColuna.Width = 130;
            objColuna.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            objColuna.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            objColuna.VisibleIndex = myTreeList.VisibleColumns.Count + 1;
            objColuna.OptionsFilter.AllowFilter = false;

            ColunaMetaDado objMetaDado = new ColunaMetaDado();
            objMetaDado.Tipo = Tipo;
            objMetaDado.Periodo = Periodo;
            // These are the covered days, not the full calendar period, so the balance plotters
            // match the actual borders of the column.
            objMetaDado.Data = dInicio_Coluna;
            objMetaDado.Data_Fim = dFim_Coluna;
            objColuna.Tag = objMetaDado;

            // Advancing from the clipped end guarantees the columns touch without overlap or gap.
            dInicio_Coluna = dFim_Coluna.AddDays(1);
         }

         myTreeList.EndUpdate();
      }

      /// <summary>
      /// Fills week or quarter columns with the daily procedures. Each row's date is rebuilt from
      /// Ano, Mes and Dia and dropped into the column whose range contains it. Several days add up
      /// in one cell. Balances go to the borders of the range, and the running projection runs
      /// last.
      /// </summary>
      public void Carregar_Dados_Por_Intervalo(ConexaoSqlClient objConexao)
      {
         Stored_Procedure spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            // The daily result is reused because a column can hold several days; the interval
            // plotter adds instead of assigning.
            Plotar_Dados_Por_Intervalo_Movimento_Titulos(dr["flxdt_cafl_fkey"].ToString(),
                                                         Pegar_Data_Linha_Diaria(dr),
                                                         Convert.ToBoolean(dr["flxdt_realizado"]),
                                                         Convert.ToBoolean(dr["Vencido"]),
                                                         Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PV_Previstos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Por_Intervalo_Movimento_Titulos(dr["selo_cust_fkey"].ToString(),
                                                         Pegar_Data_Linha_Diaria(dr),
                                                         false,
                                                         Convert.ToBoolean(dr["Vencido"]),
                                                         Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Titulos_PC_Previstos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Por_Intervalo_Movimento_Titulos(dr["buyo_dist_fkey"].ToString(),
                                                         Pegar_Data_Linha_Diaria(dr),
                                                         false,
                                                         Convert.ToBoolean(dr["Vencido"]),
                                                         Convert.ToDecimal(dr["Valor"]));
         }

         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Duplicatas_Descontadas");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         objConexao.Carregar_Stored_Procedure(spDados);

         myTipos_Movimento_Alvo = new[] { eTipoRow.Duplicatas_Descontadas };
         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            Plotar_Dados_Por_Intervalo_Movimento_Titulos(dr["cust_pkey"].ToString(),
                                                         Pegar_Data_Linha_Diaria(dr),
                                                         false,
                                                         Convert.ToBoolean(dr["Vencido"]),
                                                         Convert.ToDecimal(dr["Valor"]));
         }

         // Balance rows come one per account and day; only those on a column's first or last day
         // are used.
         spDados = new Stored_Procedure("sp_uscFluxo_Caixa_Detalhe_TreeList_Util_Carregar_Dados_Diario_Posicao_Saldos");
         spDados.Adicionar_Parametro("@flxcx_id", SqlDbType.Int, myFluxo_Caixa.ID);
         spDados.Adicionar_Parametro("@Data_Inicio", SqlDbType.DateTime, ExtDateTime.CALTARIX_Hora_Inicial(myFluxo_Caixa.Periodo_Inicio));
         spDados.Adicionar_Parametro("@Data_Fim", SqlDbType.DateTime, ExtDateTime.CALTARIX_Hora_Final(myFluxo_Caixa.Periodo_Fim));
         objConexao.Carregar_Stored_Procedure(spDados);

         foreach (DataRow dr in spDados.Retorno_DataSet.Tables[0].Rows)
         {
            // .Date removes the time so the day compares equal to the column borders.
            Plotar_Dados_Por_Intervalo_Posicao_Saldos(dr["flxdt_bacc_id"].ToString(),
                                                      Convert.ToDateTime(dr["utcld_inicio"]).Date,
                                                      Convert.ToDecimal(dr["Saldo_Inicial"]),
                                                      Convert.ToDecimal(dr["Saldo_Final"]));
         }

         // The projection reads the accumulated movement cells, so it must follow the plotting
         // above.
         _Carregar_Dados_Por_Intervalo_Projetar_Saldos();
      }

      /// <summary>
      /// Same running projection as the daily and monthly versions, applied to the interval
      /// columns.
      /// </summary>
      private void _Carregar_Dados_Por_Intervalo_Projetar_Saldos()
      {
         decimal dSaldo = 0;
         bool bPrimeira = true;

         foreach (TreeListColumn objColuna in myTreeList.Columns)
         {
            if (objColuna.Tag != null
                && (objColuna.Tag as ColunaMetaDado).Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
            {
               Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaInicial_ContaBancaria_Futura, dSaldo);

               if (bPrimeira)
               {
                  dSaldo += Pegar_Vencidos_Projetados();
                  bPrimeira = false;
               }

               decimal dIngressos = Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo);
               dIngressos += Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente);

               decimal dDesembolsos = Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo);
               dDesembolsos += Pegar_Valores(objColuna, eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor);

               dSaldo += dIngressos + dDesembolsos;

               Plotar_Dado(objColuna, eTipoRow.PosicaoCaixaFinal_ContaBancaria_Futura, dSaldo);
            }
         }
      }

      #endregion

      /// <summary>
      /// Coluna com intervalo nas duas bordas (semana e trimestre).
      /// </summary>
      private static bool Coluna_Por_Intervalo(ColunaMetaDado metaDado)
      {
         // Daily and monthly columns never match, so the interval balance plotter leaves them
         // untouched.
         return metaDado.Periodo == ColunaMetaDado.ePeriodo.Semana
                || metaDado.Periodo == ColunaMetaDado.ePeriodo.Trimestre;
      }

      /// <summary>
      /// Rebuilds a date from the Ano, Mes and Dia fields of a daily row; an invalid combination
      /// makes the DateTime constructor throw.
      /// </summary>
      private DateTime Pegar_Data_Linha_Diaria(DataRow item)
      {
         return new DateTime(Convert.ToInt32(item["Ano"]),
                             Convert.ToInt32(item["Mes"]),
                             Convert.ToInt32(item["Dia"]));
      }

      /// <summary>
      /// Places a bank account's balances on the borders of week and quarter columns. The opening
      /// balance goes to the column whose first day is dDia, and the closing balance to the column
      /// whose last day is dDia. For example, in a Monday-to-Sunday column the Monday row supplies
      /// the opening balance and the Sunday row the closing one.
      /// </summary>
      private void Plotar_Dados_Por_Intervalo_Posicao_Saldos(string sRowChaveAlvo,
                                                             DateTime dDia,
                                                             decimal dValor_Inicial,
                                                             decimal dValor_Final)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
            string sChave = objNode["TAG_Chave"].ToString();

            if (tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria
                || tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
            {
               if (sChave == sRowChaveAlvo)
               {
                  foreach (TreeListColumn objColuna in myTreeList.Columns)
                  {
                     if (objColuna.Tag != null)
                     {
                        ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                        if (tipoRow == eTipoRow.PosicaoCaixaInicial_ContaBancaria)
                        {
                           // Borda inferior do intervalo da coluna.
                           if (Coluna_Por_Intervalo(objMetaDado)
                               && objMetaDado.Data == dDia)
                           {
                              objNode[objColuna] = dValor_Inicial;
                           }
                        }
                        else if (tipoRow == eTipoRow.PosicaoCaixaFinal_ContaBancaria)
                        {
                           // Borda superior do intervalo da coluna.
                           if (Coluna_Por_Intervalo(objMetaDado)
                               && objMetaDado.Data_Fim == dDia)
                           {
                              objNode[objColuna] = dValor_Final;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Adds one movement value for a row key and day into the rows whose kind is in
      /// myTipos_Movimento_Alvo. An overdue value goes only to Vencidos. Otherwise it goes to the
      /// realized or forecast interval column whose range includes dDia.
      /// </summary>
      private void Plotar_Dados_Por_Intervalo_Movimento_Titulos(string sRowChaveAlvo,
                                                                DateTime dDia,
                                                                bool bRealizado,
                                                                bool bVencido,
                                                                decimal dValor)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            eTipoRow tipoRow = (eTipoRow)Convert.ToInt32(objNode["Tipo"]);
            string sChave = objNode["TAG_Chave"].ToString();

            if ((tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_ContaFluxo
                || tipoRow == eTipoRow.MovimentoTitulos_Desembolsos_PC_Previsto_Fornecedor
                || tipoRow == eTipoRow.MovimentoTitulos_Ingressos_PV_Previsto_Cliente
                || tipoRow == eTipoRow.Duplicatas_Descontadas)
                && myTipos_Movimento_Alvo.Contains(tipoRow))
            {
               if (sChave == sRowChaveAlvo)
               {
                  foreach (TreeListColumn objColuna in myTreeList.Columns)
                  {
                     if (objColuna.Tag != null)
                     {
                        ColunaMetaDado objMetaDado = objColuna.Tag as ColunaMetaDado;

                        // Decides per column whether this value belongs there; all three cases
                        // then share the same add-to-cell code.
                        bool bCelula = false;

                        if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Vencidos)
                        {
                           bCelula = bVencido;
                        }
                        else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Realizado)
                        {
                           // The range check includes both borders, matching Coluna_Contem_Data
                           // for week and quarter columns.
                           bCelula = bRealizado && !bVencido
                                     && dDia >= objMetaDado.Data
                                     && dDia <= objMetaDado.Data_Fim;
                        }
                        else if (objMetaDado.Tipo == ColunaMetaDado.eTipo.Dados_Previsto)
                        {
                           bCelula = !bRealizado && !bVencido
                                     && dDia >= objMetaDado.Data
                                     && dDia <= objMetaDado.Data_Fim;
                        }

                        // Values are accumulated because many days, and many rows per key, fall
                        // into one interval column; a blank cell starts at the first value.
                        if (bCelula)
                        {
                           if (objNode[objColuna] == null)
                           {
                              objNode[objColuna] = dValor;
                           }
                           else
                           {
                              objNode[objColuna] = Convert.ToDecimal(objNode[objColuna]) + dValor;
                           }
                        }
                     }
                  }
               }
            }
         }
      }

      /// <summary>
      /// Recursively sums a column over all leaf descendants of nodePai, skipping null and DBNull
      /// cells. For example, a group with accounts 10 and 20 and a subgroup whose accounts hold 5
      /// and a blank gives 35. Values stored on intermediate parents are ignored.
      /// </summary>
      private decimal Somar_Linhas_Finais(TreeListNode nodePai,
                                          TreeListColumn colunaAlvo)
      {
         decimal dValor = 0;

         foreach (TreeListNode objNode in nodePai.Nodes)
         {
            // Descending instead of reading the child's own cell makes the result independent of
            // whether that child was already totalled.
            if (objNode.HasChildren)
            {
               dValor += Somar_Linhas_Finais(objNode,
                                             colunaAlvo);
            }
            else
            {
               // Blank leaves contribute nothing rather than failing, so unplotted accounts and
               // empty header leaves do not break the sum.
               if (objNode[colunaAlvo] != null && objNode[colunaAlvo] != DBNull.Value)
               {
                  dValor += Convert.ToDecimal(objNode[colunaAlvo]);
               }
            }
         }

         return dValor;
      }
      /// <summary>
      /// Assigns a value to the first node of the given type in creation order and stops. It is
      /// used for the one-per-build rows: the two "Movimento Previsto" rows and the balance-check
      /// row. A type with several nodes would only have its first one written.
      /// </summary>
      public void Plotar_Dado(TreeListColumn colunaAlvo,
                              eTipoRow tipoRowAlvo,
                              decimal dValor)
      {
         foreach (TreeListNode objNode in myNodes)
         {
            if (Convert.ToInt32(objNode["Tipo"]) == (int)tipoRowAlvo)
            {
               objNode[colunaAlvo] = dValor;
               // Stopping at the first match keeps later nodes of the same type unchanged.
               break;
            }
         }
      }
   }
}
