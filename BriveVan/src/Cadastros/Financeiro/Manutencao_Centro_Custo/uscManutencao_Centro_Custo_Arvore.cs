/*
 * Shows cost centers as a tree built from a flat table, where each row's "Id" and "ParentId" place
 * it and "NodeType" marks it as the root, the unclassified group or a concrete center. Carregar
 * builds the columns once and loads the table; every later reload goes through
 * PreserveTreeListState so expanded and focused nodes survive. Create, edit, delete and move
 * actions come from the context menu, double click and drag and drop. They open modal forms or
 * query the database, and reload the tree only when the form returns OK or the delete succeeds. A
 * drop is checked in Soltar_Centros after the drag event has ended, and Mover_Centros makes no
 * change until its confirm form is accepted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Centro_Custo
{
    // Visão em arvore da hierarquia de centros de custo.
    // Os centros se criam, movem e excluem na propria arvore. Arrastar um no
    // sobre o outro apenas prepara a mudanca. Ela so vale quando o formulario
    // de confirmar e concluido.

    [ToolboxItem(false)]
    public partial class uscManutencao_Centro_Custo_Arvore : UserControl
    {
        /// <summary>
        /// Ribbon of the page passed to Criar_Ribbon.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by the first Carregar so the columns are built only once.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// Values of the "NodeType" field; Tipo_Node compares against them to decide styling, menus
        /// and drop rules.
        /// </summary>
        private const string cntTipo_Raiz = "R";
        private const string cntTipo_Sem_Classificacao = "S";
        private const string cntTipo_Centro = "C";

        /// <summary>
        /// Filled in BeforeDragNode and handed off and replaced in BeforeDropNode, so it holds the
        /// nodes of the drag in progress only.
        /// </summary>
        private List<TreeListNode> myNodes_Arrastados = new List<TreeListNode>();

        /// <summary>
        /// Only wires handlers; no columns or data exist until Carregar is called.
        /// </summary>
        public uscManutencao_Centro_Custo_Arvore()
        {
            InitializeComponent();

            this.labelControl_Informativo.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Informacao, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);

            // Level 1 keeps the top nodes and their direct children visible.
            this.simpleButton_Recolher.Click += (s, e) => this.treeList.CollapseToLevel(1);
            this.simpleButton_Expandir.Click += (s, e) => this.treeList.ExpandAll();
            this.simpleButton_Imprimir.Click += (s, e) => this.treeList.ShowRibbonPrintPreview();
            this.simpleButton_Colunas.Click += (s, e) => this.treeList.ShowCustomization(new Point(200, 200));

            this.radioGroup_Situacao.EditValueChanged += (s, e) =>
            {
                Recarregar_Grid();
                this.treeList.ExpandToLevel(1);
            };

            this.treeList.ShowCustomizationForm += (s, e) => this.treeList.CustomizationForm.Show();

            // The unclassified node is checked first and returns, so the inactive styling below
            // never applies to it.
            this.treeList.NodeCellStyle += (s, e) =>
            {
                string sTipo = Tipo_Node(e.Node);

                // Sem classificacao: destaque em negrito
                if (sTipo == cntTipo_Sem_Classificacao)
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Question;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Bold);
                    return;
                }

                // The "Inativo" value is read here for every node that is not the unclassified
                // group.
                if (Convert.ToBoolean(e.Node.GetValue("Inativo")))
                {
                    e.Appearance.ForeColor = DevExpress.LookAndFeel.DXSkinColors.ForeColors.Critical;
                    e.Appearance.Font = new Font(e.Appearance.Font, FontStyle.Italic);
                }
            };

            // A coluna Inativo so mostra "Sim" ou "Não" em centro concreto; nos demais fica vazia.
            this.treeList.CustomColumnDisplayText += (s, e) =>
            {
                if (e.Column?.FieldName != "Inativo")
                {
                    return;
                }

                // A centre whose value is not a bool, such as a database null, also falls through
                // to an empty cell.
                if (Tipo_Node(e.Node) == cntTipo_Centro && e.Value is bool bInativo)
                {
                    e.DisplayText = bInativo ? "Sim" : "Não";
                    return;
                }

                e.DisplayText = string.Empty;
            };

            // O duplo clique altera o no sob o mouse (o mesmo do menu), nao o foco, que so troca
            // depois do clique. So centro concreto abre alterar.
            this.treeList.DoubleClick += (s, e) =>
            {
                TreeListNode objNode = this.treeList.CalcHitInfo(this.treeList.PointToClient(Control.MousePosition)).Node;
                if (Tipo_Node(objNode) == cntTipo_Centro) { Alterar_Centro(ID_Node(objNode)); }
            };

            // =============================================================== Arrastar e soltar

            this.treeList.BeforeDragNode += (s, e) =>
            {
                // So centro concreto em qualquer quantidade. Os nos de template ficam fixos.
                myNodes_Arrastados = new List<TreeListNode>(e.Nodes);
                // One non-centre node in the selection blocks the whole drag, as does an empty
                // node list.
                e.CanDrag = myNodes_Arrastados.Count > 0 && myNodes_Arrastados.All(n => Tipo_Node(n) == cntTipo_Centro);
            };

            this.treeList.BeforeDropNode += (s, e) =>
            {
                // O TreeList nao move o no; a mudanca e feita aqui em baixo
                e.Cancel = true;

                // O no alvo e o que esta sob o mouse
                TreeListNode objNode_Alvo = this.treeList.CalcHitInfo(this.treeList.PointToClient(Control.MousePosition)).Node;
                // The list is swapped out before the deferred call so a new drag cannot change the
                // nodes this drop will process.
                List<TreeListNode> listNodes = myNodes_Arrastados;
                myNodes_Arrastados = new List<TreeListNode>();

                // Adiado para fora do evento: a janela do confirmar nao pode ser aberta no meio do arraste
                this.BeginInvoke(new Action(() => Soltar_Centros(listNodes, objNode_Alvo)));
            };

            // =============================================================== Menu do botao direito

            this.treeList.PopupMenuShowing += (s, e) =>
            {
                // Only node menus are handled; menus on column headers or empty space are left
                // unchanged.
                if (!(e.Menu is TreeListNodeMenu objMenu)) { return; }

                TreeListNode objNode = objMenu.Node;
                if (objNode == null) { return; }

                // Mover uma selecao de nos: todos os centros nela, se o no clicado esta na selecao
                List<TreeListNode> listNodes_Mover = new List<TreeListNode>() { objNode };
                // Right-clicking inside a multi-selection moves every concrete center in it;
                // right-clicking outside it moves only that node and focuses it. Alterar and
                // Excluir always use the clicked node only.
                if (this.treeList.Selection.Contains(objNode))
                {
                    listNodes_Mover = this.treeList.Selection.Where(n => Tipo_Node(n) == cntTipo_Centro).ToList();
                }
                else
                {
                    this.treeList.FocusedNode = objNode;
                }

                string sTipo = Tipo_Node(objNode);

                // Sem classificacao nao tem menu
                if (sTipo == cntTipo_Sem_Classificacao) { return; }

                if (sTipo == cntTipo_Raiz)
                {
                    e.Menu.Items.Add(Criar_Item_Menu("Novo Centro de Custo", (o, a) => Novo_Centro(string.Empty)));
                    return;
                }

                if (sTipo != cntTipo_Centro) { return; }

                string sID = ID_Node(objNode);
                // A center with an empty "Classificacao" cannot take children, so it gets no "Novo
                // Centro Abaixo" item and is offered a move back to the top instead.
                bool bPode_Ter_Filhos = !Convert.ToString(objNode["Classificacao"]).IsNullOrWhiteSpace();

                e.Menu.Items.Add(Criar_Item_Menu("Alterar este Centro", (o, a) => Alterar_Centro(sID)));

                if (bPode_Ter_Filhos)
                {
                    e.Menu.Items.Add(Criar_Item_Menu("Novo Centro Abaixo", (o, a) => Novo_Centro(sID)));
                }

                // Example: with three centers selected the text becomes "Mover 3 Centros",
                // whatever the clicked node's classification.
                string sTextoMover = bPode_Ter_Filhos ? "Mover para outro Centro" : "Mover para a Árvore";
                if (listNodes_Mover.Count > 1)
                {
                    sTextoMover = string.Format("Mover {0} Centros", listNodes_Mover.Count);
                }

                // An empty destination with bDestino_Topo false leaves the destination choice to
                // the move form.
                DevExpress.Utils.Menu.DXMenuItem objItem_Mover = Criar_Item_Menu(sTextoMover, (o, a) => Mover_Centros(listNodes_Mover, string.Empty, false));
                objItem_Mover.BeginGroup = true;
                e.Menu.Items.Add(objItem_Mover);

                // The description comes from "Completo" so the messages show the same text as the
                // tree.
                DevExpress.Utils.Menu.DXMenuItem objItem_Excluir = Criar_Item_Menu("Excluir este Centro", (o, a) => Excluir_Centro(sID, Convert.ToString(objNode["Completo"])));
                objItem_Excluir.BeginGroup = true;
                e.Menu.Items.Add(objItem_Excluir);
            };
        }

        private static DevExpress.Utils.Menu.DXMenuItem Criar_Item_Menu(string sTexto, EventHandler objAcao)
        {
            return new DevExpress.Utils.Menu.DXMenuItem(sTexto, objAcao);
        }

        /// <summary>
        /// A null node yields an empty string, so a click on empty space matches no type constant.
        /// </summary>
        private static string Tipo_Node(TreeListNode objNode)
        {
            return objNode == null ? string.Empty : Convert.ToString(objNode["NodeType"]);
        }

        // O Id da arvore vem com a letra do tipo na frente ("C:"); o banco usa o id puro
        private static string ID_Node(TreeListNode objNode)
        {
            // Example: "C:42" gives "42"; any Id without the "C:" prefix gives an empty string,
            // which Alterar_Centro and Excluir_Centro treat as nothing to do.
            string sId = objNode == null ? string.Empty : Convert.ToString(objNode["Id"]);
            return sId.StartsWith("C:") ? sId.Substring(2) : string.Empty;
        }

        /// <summary>
        /// An empty parent id creates a top-level center; from the menu it is the clicked center's
        /// id.
        /// </summary>
        private void Novo_Centro(string sCentro_Superior_ID)
        {
            using (frmCentro_Custo objForm = new frmCentro_Custo())
            {
                // When Novo returns false the dialog is never shown.
                if (!objForm.Novo(sCentro_Superior_ID))
                {
                    return;
                }

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    // The new node is focused by rebuilding its tree key from the saved ID, e.g.
                    // ID "57" becomes "C:57".
                    this.PreserveTreeListState(this.treeList, Recarregar_Grid, "C:" + objForm.ID);
                }
            }
        }

        private void Alterar_Centro(string sID)
        {
            if (sID.IsNullOrWhiteSpace())
            {
                return;
            }

            using (frmCentro_Custo objForm = new frmCentro_Custo())
            {
                if (!objForm.Carregar(sID))
                {
                    return;
                }

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    // An empty focus id keeps whatever node was focused before the reload.
                    this.PreserveTreeListState(this.treeList, Recarregar_Grid, "");
                }
            }
        }

        /// <summary>
        /// Runs in two database passes: first it reads the links that use the center, then, only if
        /// there are none and the user confirms, it deletes.
        /// </summary>
        private void Excluir_Centro(string sID, string sDescricao)
        {
            if (sID.IsNullOrWhiteSpace())
            {
                return;
            }

            DataTable objTabela_Vinculos = null;
            ConexaoSqlClient objConexao = null;

            try
            {
                // The Iniciar call is balanced by Descansar in the finally block, and the catch
                // also calls it before reporting.
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao) { ID = sID };
                objTabela_Vinculos = objCentro.Pegar_Vinculos();
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
                // The connection is closed only if it ended up open; a failed constructor leaves
                // it null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }

            // A exclusao so roda sem vinculo: apagar um centro usado deixaria o historico sem referencia.
            if (objTabela_Vinculos.Rows.Count > 0)
            {
                System.Text.StringBuilder objLista = new System.Text.StringBuilder();
                // At most eight places are listed. Example: eleven link rows give eight lines plus
                // "• e mais 3 lugares".
                foreach (DataRow objLinha in objTabela_Vinculos.Rows.Cast<DataRow>().Take(8))
                {
                    objLista.AppendLine(string.Format("• {0}: {1:N0}", objLinha["Onde"], Convert.ToInt32(objLinha["Quantidade"])));
                }
                if (objTabela_Vinculos.Rows.Count > 8)
                {
                    objLista.AppendLine(string.Format("• e mais {0} lugares", objTabela_Vinculos.Rows.Count - 8));
                }

                Util.Mensagem.Exibir_Aviso(string.Format("O centro {0} está em uso e não pode ser excluído, porque o histórico perderia a referência. Ele é usado em:{1}{2}{3}Para resolver, inative o centro em Alterar este Centro.", sDescricao, Environment.NewLine, objLista, Environment.NewLine), this);
                return;
            }

            // Answering No stops before any connection is opened.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do centro " + sDescricao + "? Ele não é usado em nenhum lugar.") == DialogResult.No)
            {
                return;
            }

            Exception objErro_Exclusao = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                clsCentro_Custo_Receita objCentro = new clsCentro_Custo_Receita(Util.Sessao.Sessao_Atual, objConexao);
                objCentro.ID = sID;

                // If the center can no longer be loaded, nothing is deleted, but the tree is still
                // reloaded below.
                if (objCentro.Carregar())
                {
                    objCentro.Excluir(new clsCALTARIX_Evento_Params_Simples(this.GetType().FullName + ".Excluir_Centro()", ""));
                }
            }
            catch (Exception objErro)
            {
                // The error is kept and reported after the finally block has run Descansar and
                // closed the connection.
                objErro_Exclusao = objErro;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }

            if (objErro_Exclusao != null)
            {
                Util.Erros.Processar_Erro(objErro_Exclusao);
                return;
            }

            // The deleted node is not in the new data, so focus falls back to nothing unless
            // another focus id is found.
            this.PreserveTreeListState(this.treeList, Recarregar_Grid, "");
        }

        // Soltar o no: sobre a raiz volta pra raiz; sobre um centro vira filho dele; sobre centro
        // sem classificacao nao pode receber ninguem
        private void Soltar_Centros(List<TreeListNode> listNodes, TreeListNode objNode_Alvo)
        {
            // A drop on empty space gives a null target and does nothing.
            if (listNodes == null || listNodes.Count == 0 || objNode_Alvo == null)
            {
                return;
            }

            string sTipo_Alvo = Tipo_Node(objNode_Alvo);

            if (sTipo_Alvo == cntTipo_Raiz)
            {
                // If every dragged center already sits directly under the root there is no change,
                // so no form opens.
                if (listNodes.All(n => Tipo_Node(n.ParentNode) == cntTipo_Raiz))
                {
                    return;
                }

                // bDestino_Topo true tells the move form the destination is the top level, since
                // the root has no id.
                Mover_Centros(listNodes, string.Empty, true);
                return;
            }

            // Targets that are not concrete centers, and centers with an empty "Classificacao",
            // cannot receive children.
            if (sTipo_Alvo != cntTipo_Centro || Convert.ToString(objNode_Alvo["Classificacao"]).IsNullOrWhiteSpace())
            {
                Util.Mensagem.Exibir_Aviso("Os centros só podem ser soltos sobre outro centro da árvore ou sobre Centros de Custo, que é o topo. Para resolver, arraste de novo e solte sobre o destino.");
                return;
            }

            // Se todos ja estao abaixo do alvo, nao ha o que mudar
            if (listNodes.All(n => ReferenceEquals(n.ParentNode, objNode_Alvo))) { return; }

            string sCompleto_Alvo = Convert.ToString(objNode_Alvo["Completo"]);
            // Inactive centers are refused as parents before the cycle check runs.
            if (Convert.ToBoolean(objNode_Alvo["Inativo"]))
            {
                Util.Mensagem.Exibir_Aviso("O centro " + sCompleto_Alvo + " está inativo e não recebe outros centros. Para resolver, solte sobre outro centro ou reative este.");
                return;
            }

            // Solto num descendente seu, o centro arrastado viraria ancestral dele mesmo.
            for (TreeListNode objNo_Subindo = objNode_Alvo; objNo_Subindo != null; objNo_Subindo = objNo_Subindo.ParentNode)
            {
                // The walk starts at the target itself, so dropping a center onto itself, or onto
                // anything below a dragged center, is refused.
                if (listNodes.Contains(objNo_Subindo))
                {
                    Util.Mensagem.Exibir_Aviso("Um centro não pode ir para dentro de si mesmo, e " + sCompleto_Alvo + " está dentro de um dos centros arrastados. Para resolver, solte sobre um centro fora deles.");
                    return;
                }
            }

            // The target's database id is passed as the new parent.
            Mover_Centros(listNodes, ID_Node(objNode_Alvo), false);
        }

        // A mudanca so e feita pelo formulario de confirmar; se ele for concluido, a arvore e recarregada.
        private void Mover_Centros(List<TreeListNode> listNodes, string sDestino_ID, bool bDestino_Topo)
        {
            // The form gets database ids; any node whose Id lacks the "C:" prefix is dropped from
            // the list.
            if (listNodes == null || listNodes.Count == 0) { return; }

            List<string> listIDs = listNodes.Select(n => ID_Node(n)).Where(s => !s.IsNullOrWhiteSpace()).ToList();

            using (frmMover_Centro_Custo objForm = new frmMover_Centro_Custo())
            {
                // When Carregar returns false the form is never shown and nothing changes.
                if (!objForm.Carregar(listIDs, sDestino_ID, bDestino_Topo))
                {
                    return;
                }

                if (objForm.ShowDialog() == DialogResult.OK)
                {
                    this.PreserveTreeListState(this.treeList, Recarregar_Grid, "");
                }
            }
        }

        private void Inicializar_Componentes()
        {
            Montar_Colunas();
        }

        /// <summary>
        /// Must be called before the tree shows anything; repeated calls rebuild only the data.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado) { Inicializar_Componentes(); }

            Recarregar_Grid();
            this.treeList.ExpandToLevel(1);
            myCarregado = true;
        }

        /// <summary>
        /// Columns are cleared and added inside BeginUpdate/EndUpdate, and EndUpdate runs even if a
        /// step throws.
        /// </summary>
        private void Montar_Colunas()
        {
            this.treeList.BeginUpdate();

            try
            {
                // The key and parent fields turn the flat table into the hierarchy;
                // FindNodeByKeyID in PreserveTreeListState searches by this "Id".
                this.treeList.KeyFieldName = "Id";
                this.treeList.ParentFieldName = "ParentId";
                // Clearing first means a second call would not duplicate columns.
                this.treeList.Columns.Clear();

                DevExpress.XtraTreeList.Columns.TreeListColumn objColunaCompleto = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Completo",
                    Caption = "Centro de Custo",
                    Visible = true,
                    VisibleIndex = 0,
                    Width = 400
                };
                this.treeList.Columns.Add(objColunaCompleto);

                DevExpress.XtraTreeList.Columns.TreeListColumn objColunaCodigo = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Codigo",
                    Caption = "Código",
                    Visible = true,
                    VisibleIndex = 1
                };
                objColunaCodigo.OptionsColumn.FixedWidth = true;
                objColunaCodigo.Width = 70;
                objColunaCodigo.AppearanceHeader.Options.UseTextOptions = true;
                objColunaCodigo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                objColunaCodigo.AppearanceCell.Options.UseTextOptions = true;
                objColunaCodigo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                this.treeList.Columns.Add(objColunaCodigo);

                DevExpress.XtraTreeList.Columns.TreeListColumn objColunaCodigoResumido = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Codigo_Resumido",
                    Caption = "Código Resumido",
                    Visible = true,
                    VisibleIndex = 2
                };
                objColunaCodigoResumido.OptionsColumn.FixedWidth = true;
                objColunaCodigoResumido.Width = 110;
                this.treeList.Columns.Add(objColunaCodigoResumido);

                // Hidden columns, like "NodeType" and "Id" below, stay out of view while the
                // handlers read them through node["..."].
                this.treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Classificacao", Caption = "Classificação", Visible = false });
                this.treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Nome", Caption = "Nome", Visible = false });

                DevExpress.XtraTreeList.Columns.TreeListColumn objColunaInativo = new DevExpress.XtraTreeList.Columns.TreeListColumn
                {
                    FieldName = "Inativo",
                    Caption = "Inativo",
                    Visible = true,
                    VisibleIndex = 3
                };
                objColunaInativo.OptionsColumn.FixedWidth = true;
                objColunaInativo.Width = 60;
                objColunaInativo.AppearanceHeader.Options.UseTextOptions = true;
                objColunaInativo.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
                objColunaInativo.AppearanceCell.Options.UseTextOptions = true;
                objColunaInativo.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
                this.treeList.Columns.Add(objColunaInativo);

                this.treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "NodeType", Caption = "Tipo", Visible = false });
                this.treeList.Columns.Add(new DevExpress.XtraTreeList.Columns.TreeListColumn { FieldName = "Id", Caption = "ID", Visible = false });

                this.treeList.OptionsBehavior.Editable = false;
                this.treeList.OptionsView.ShowIndicator = false;
                this.treeList.OptionsView.ShowColumns = true;
                this.treeList.OptionsView.ShowHorzLines = true;
                this.treeList.OptionsView.ShowVertLines = true;
                this.treeList.OptionsFind.AlwaysVisible = true;
                // Multi-select and multiple drag let several centers be moved at once; drops are
                // cancelled in BeforeDropNode anyway.
                this.treeList.OptionsSelection.MultiSelect = true;
                this.treeList.OptionsDragAndDrop.DragNodesMode = DragNodesMode.Multiple;
                this.treeList.OptionsDragAndDrop.DropNodesMode = DropNodesMode.Standard;
                this.treeList.OptionsDragAndDrop.ExpandNodeOnDrag = true;

                this.treeList.OptionsBehavior.PopulateServiceColumns = true;
            }
            finally
            {
                this.treeList.EndUpdate();
            }
        }

        /// <summary>
        /// Any failure is reported and the previous DataSource stays bound.
        /// </summary>
        private void Recarregar_Grid()
        {
            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                DataSet objDataSet = clsCentro_Custo_Receita.Pegar_Estrutura(objConexao, Convert.ToString(this.radioGroup_Situacao.EditValue) == "TODOS");

                this.treeList.DataSource = objDataSet.Tables[0];
            }
            catch (Exception objErro)
            {
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) { objConexao.Fechar(); }
            }
        }

        /// <summary>
        /// Adds a Fechar group only if the page has none named "ribbonPageGroup_Fechar", so calling
        /// it again for the same page adds no duplicate.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            bool exist = false;
            foreach (RibbonPageGroup RBPG in objRibbonPage.Groups)
            {
                if (RBPG.Name == "ribbonPageGroup_Fechar")
                {
                    exist = true;
                    break;
                }
            }

            if (exist == false)
            {
                RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
                ribbonPageGroup_Fechar.Tag = "##";
                // The button closes the form that contains this control.
                ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false).ItemClick += (s, e) => { this.ParentForm.Close(); };
            }
        }

        /// <summary>
        /// Preserva o estado da arvore (focado, expandidos).
        /// </summary>
        private void PreserveTreeListState(TreeList tree, Action reloadAction, string sFoco_Id = "")
        {
            // An explicit focus id wins; otherwise the currently focused node's Id is kept.
            string sId_Focado = sFoco_Id;
            if (sId_Focado.IsNullOrWhiteSpace() && tree.FocusedNode != null)
            {
                sId_Focado = Convert.ToString(tree.FocusedNode.GetValue("Id"));
            }

            // Guarda os nos expandidos para reabri-los depois da recarga
            HashSet<string> listIds_Expandidos = new HashSet<string>(GetAllNodes(tree)
                .Where(node => node.Expanded)
                .Select(node => Convert.ToString(node.GetValue("Id"))));

            // Ids of expanded nodes are collected into the set before the reload, because the
            // reload replaces the node objects.
            reloadAction();

            // After the reload, nodes are found again by their Id key.
            tree.RefreshDataSource();

            // Mantém nos expandidos abertos
            foreach (string sId in listIds_Expandidos)
            {
                // Ids that no longer exist, such as a deleted center, return null and are skipped.
                TreeListNode objNode = tree.FindNodeByKeyID(sId);
                if (objNode != null)
                {
                    objNode.Expanded = true;
                }
            }

            // Restaura o nó focado e expande a arvore ate ele, para nao se perder no meio da hierarquia
            if (!sId_Focado.IsNullOrWhiteSpace())
            {
                TreeListNode objNode_Focado = tree.FindNodeByKeyID(sId_Focado);
                if (objNode_Focado != null)
                {
                    // Each ancestor of the focused node is expanded so it is not hidden inside a
                    // collapsed branch.
                    for (TreeListNode objNode_Pai = objNode_Focado.ParentNode; objNode_Pai != null; objNode_Pai = objNode_Pai.ParentNode)
                    {
                        objNode_Pai.Expanded = true;
                    }
                    tree.FocusedNode = objNode_Focado;
                    tree.MakeNodeVisible(objNode_Focado);
                }
            }
        }

        /// <summary>
        /// Retorna todos os nos da arvore.
        /// </summary>
        private IEnumerable<TreeListNode> GetAllNodes(TreeList tree)
        {
            // Walks the tree lazily, depth first, parent before children, over every root node.
            foreach (TreeListNode node in tree.Nodes)
            {
                foreach (TreeListNode child in Traverse(node))
                {
                    yield return child;
                }
            }
        }

        /// <summary>
        /// Recursive pre-order walk: the node itself, then each child subtree in order.
        /// </summary>
        private IEnumerable<TreeListNode> Traverse(TreeListNode node)
        {
            yield return node;
            foreach (TreeListNode child in node.Nodes)
            {
                foreach (TreeListNode grandChild in Traverse(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}
