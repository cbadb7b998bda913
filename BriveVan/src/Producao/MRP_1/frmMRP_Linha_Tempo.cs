/*
 * Shows what one MRP run planned for a product as a Gantt chart, in one of two views: by item,
 * with every demand, need and supply collapsed and unlinked, or by order, with a root demand and
 * the demands under it linked finish-to-start. Exibir builds the form, picks the view from whether
 * a demand ID was passed, and shows the dialog only if loading succeeded. Both views load through
 * Carregar_Tarefas, which runs one stored procedure, maps each row to a Tarefa_Linha_Tempo with
 * derived flags and text, and marks lateness up the parent chain. Exibir_Tarefas then rebinds the
 * chart, and Atualizar_Botoes aligns the ribbon with myVisao.
 */
namespace BriveVan.Producao.MRP_1
{
    using CALTARIX;
    using BriveVan.Componentes.Extensoes;
    using DevExpress.Data;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.Utils.Svg;
    using DevExpress.XtraBars;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGantt;
    using DevExpress.XtraLayout.Utils;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Windows.Forms;
    using static BriveVan.Util;

    public partial class frmMRP_Linha_Tempo : XtraForm
    {
        /// <summary>
        /// The two views; the value held in myVisao decides which check item is on, whether the
        /// back button is enabled and whether a double-click opens an order.
        /// </summary>
        private enum eVisao
        {
            Por_Item,
            Por_Pedido
        }

        /// <summary>
        /// Set by Exibir before any load and read only by the item-view load; the order-view load
        /// sends only the demand ID.
        /// </summary>
        private string myMrppr_ID;
        private string myProd_Pkey;

        /// <summary>
        /// Starts as Por_Item, the enum's first value, and is changed only after a load succeeds,
        /// so a failed switch keeps the previous view.
        /// </summary>
        private eVisao myVisao;

        /// <summary>
        /// Private, so within the shown code the form is created only through Exibir, which fills
        /// the keys before loading.
        /// </summary>
        private frmMRP_Linha_Tempo()
        {
            this.InitializeComponent();
            this.CALTARIX_Ajustar_Tela_Alreraa_Botao_1_Imagem_16(true);
            this.WindowState = FormWindowState.Maximized;
            this.Inicializar_Componentes();
        }

        /// <summary>
        /// Abre a tela e monta a visão inicial. Com o pedido da demanda o gráfico abre
        /// mostrando a cadeia atrelada daquele pedido. Sem isso mostra tudo o que este
        /// MRP calculou para o item, demanda e suprimento.
        /// </summary>
        public static void Exibir(string sMrppr_ID, string sProd_Pkey, string sMrpdm_ID = null)
        {
            // The keys must be assigned before either Mostrar call, because Carregar_Tarefas reads
            // them.
            var xTelaTemporaria = new frmMRP_Linha_Tempo();

            xTelaTemporaria.myMrppr_ID = sMrppr_ID;
            xTelaTemporaria.myProd_Pkey = sProd_Pkey;

            Boolean lExibir;

            // A null, empty or whitespace demand ID all lead to the item view.
            if (String.IsNullOrWhiteSpace(sMrpdm_ID) == true)
            {
                lExibir = xTelaTemporaria.Mostrar_Por_Item();
            }
            else
            {
                lExibir = xTelaTemporaria.Mostrar_Por_Pedido(sMrpdm_ID);
            }

            // False covers a load error, no rows or a demand without a need date; the message was
            // already shown, so the unshown form is just disposed.
            if (lExibir == true)
            {
                xTelaTemporaria.ShowDialog();
            }
            else
            {
                xTelaTemporaria.Dispose();
            } 
        }

        private void Inicializar_Componentes()
        {
            // The tree is built from the ID and Pai_ID strings; root rows carry an empty Pai_ID.
            this.ganttControl_Linha_Tempo.TreeListMappings.KeyFieldName = "ID";
            this.ganttControl_Linha_Tempo.TreeListMappings.ParentFieldName = "Pai_ID";

            this.ganttControl_Linha_Tempo.ChartMappings.TextFieldName = "Texto";
            this.ganttControl_Linha_Tempo.ChartMappings.StartDateFieldName = "Inicio";
            // The bar's end comes from Fim_Barra, a separate field from Fim, which the Data column
            // shows.
            this.ganttControl_Linha_Tempo.ChartMappings.FinishDateFieldName = "Fim_Barra";

            // These names match the properties of the Dependencia_Linha_Tempo objects built in
            // Mostrar_Por_Pedido.
            this.ganttControl_Linha_Tempo.DependencyMappings.PredecessorFieldName = "Predecessora_ID";
            this.ganttControl_Linha_Tempo.DependencyMappings.SuccessorFieldName = "Sucessora_ID";
            this.ganttControl_Linha_Tempo.DependencyMappings.TypeFieldName = "Tipo";

            // Lateness is tested first and returns, so a row that is both late and an unmet need
            // gets the Danger colour, not Warning.
            this.ganttControl_Linha_Tempo.CustomDrawTask += (s, e) =>
            {
                // A demanda chega depois da data em que precisa.
                if (Convert.ToBoolean(e.Node["Atrasado"]) == true)
                {
                    e.Appearance.BackColor = DXSkinColors.FillColors.Danger;
                    return;
                }

                // Nó de necessidade = falta atender. Se não virou compra nem produção,
                // o material simplesmente não aparece em lugar nenhum para comprar.
                if (Convert.ToBoolean(e.Node["Necessidade"]) == true)
                {
                    e.Appearance.BackColor = DXSkinColors.FillColors.Warning;
                }
            };

            // Dois cliques na visão Por Item abre a cadeia do pedido da demanda focada.
            this.ganttControl_Linha_Tempo.DoubleClick += (s, e) =>
            {
                // In the order view the tree is already a single order's chain, so a double-click
                // does nothing there.
                if (this.myVisao != eVisao.Por_Item)
                {
                    return;
                }

                if (this.ganttControl_Linha_Tempo.FocusedNode == null)
                {
                    return;
                }

                this.Abrir_Pedido_Do_No_Focado();
            };

            // A check item toggles itself when clicked, so when no reload happens Atualizar_Botoes
            // puts its state back to match myVisao.
            this.barCheckItem_Por_Item.ItemClick += (s, e) =>
            {
                if (this.myVisao == eVisao.Por_Pedido)
                {
                    this.Mostrar_Por_Item();
                }
                else
                {
                    this.Atualizar_Botoes();
                }
            };

            // Switching needs a focused node; if it is missing or the load fails,
            // Abrir_Pedido_Do_No_Focado resets the check items.
            this.barCheckItem_Por_Pedido.ItemClick += (s, e) =>
            {
                if (this.myVisao != eVisao.Por_Pedido)
                {
                    this.Abrir_Pedido_Do_No_Focado();
                }
                else
                {
                    this.Atualizar_Botoes();
                }
            };

            // Going back reloads the item view from the database instead of restoring the earlier
            // list.
            this.barButtonItem_Voltar.ItemClick += (s, e) => this.Mostrar_Por_Item();

            this.barButtonItem_Expandir.ItemClick += (s, e) => this.ganttControl_Linha_Tempo.ExpandAll();
            this.barButtonItem_Recolher.ItemClick += (s, e) => this.ganttControl_Linha_Tempo.CollapseAll();

            this.barButtonItem_Aproximar.ItemClick += (s, e) => this.ganttControl_Linha_Tempo.ZoomIn();
            this.barButtonItem_Afastar.ItemClick += (s, e) => this.ganttControl_Linha_Tempo.ZoomOut();
            this.barButtonItem_Hoje.ItemClick += (s, e) => this.ganttControl_Linha_Tempo.ScrollChartToDate(DateTime.Today);

            this.barButtonItem_Imprimir.ItemClick += (s, e) => this.ganttControl_Linha_Tempo.ShowRibbonPrintPreview();
        }

        /// <summary>
        /// Called after each rebind and after a refused switch, so the check items and the back
        /// button always follow myVisao rather than the last click.
        /// </summary>
        private void Atualizar_Botoes()
        {
            this.barCheckItem_Por_Item.Checked = (this.myVisao == eVisao.Por_Item);
            this.barCheckItem_Por_Pedido.Checked = (this.myVisao == eVisao.Por_Pedido);

            this.barButtonItem_Voltar.Enabled = (this.myVisao == eVisao.Por_Pedido);
        }

        private void Abrir_Pedido_Do_No_Focado()
        {
            if (this.ganttControl_Linha_Tempo.FocusedNode == null)
            {
                Mensagem.Exibir_Aviso("Selecione uma demanda para ver a cadeia do pedido dela.");
                this.Atualizar_Botoes();
                return;
            }

            // Demanda_ID is a demand's own ID or a supply's parent ID, so focusing a supply row
            // opens the chain of the demand it serves.
            String xMrpdm_ID = Convert.ToString(this.ganttControl_Linha_Tempo.FocusedNode["Demanda_ID"]);

            if (Mostrar_Por_Pedido(xMrpdm_ID) == false)
            {
                this.Atualizar_Botoes();
            }
        }

        /// <summary>
        /// Visão Por Item: todas as demandas deste MRP para este produto. Também mostra a necessidade e
        /// os suprimentos que atendem o item, para enxergar na mesma tela o que falta e o que chega. As
        /// dependências (cadeia do pedido) não entram aqui, só no Por Pedido.
        /// </summary>
        private Boolean Mostrar_Por_Item()
        {
            // Null means the load failed and the error was already reported.
            List<Tarefa_Linha_Tempo> xTarefas = this.Carregar_Tarefas(null);

            if (xTarefas == null)
            {
                return false;
            }

            if (xTarefas.Count == 0)
            {
                Mensagem.Exibir_Aviso("Este item não tem demanda com data de necessidade atendida neste MRP.");
                return false;
            }

            // Cabeçalho com o nome do produto, pra ficar claro quem esse gráfico está explicando.
            Tarefa_Linha_Tempo xProduto = xTarefas.First(x => x.Tipo == "DEMANDA");

            this.myVisao = eVisao.Por_Item;
            this.Text = "Linha do Tempo - Por Item: " + xProduto.Produto_Codigo + " - " + xProduto.Produto_Descricao;

            this.Exibir_Tarefas(xTarefas, new List<Dependencia_Linha_Tempo>());
            this.ganttControl_Linha_Tempo.CollapseAll();
            // The chart opens at the earliest demand start; supply dates are ignored here.
            this.ganttControl_Linha_Tempo.ScrollChartToDate(xTarefas.Where(x => x.Tipo == "DEMANDA").Min(x => x.Inicio));

            return true;
        }

        /// <summary>
        /// Visão Por Pedido: o pedido (na raiz) e todas as demandas que ele disparou, com a linha
        /// amarrada na ordem em que cada uma precisa ser atendida.
        /// </summary>
        private Boolean Mostrar_Por_Pedido(String sMrpdm_ID)
        {
            List<Tarefa_Linha_Tempo> xTarefas = this.Carregar_Tarefas(sMrpdm_ID);

            if (xTarefas == null)
            {
                return false;
            }

            // Sem data de necessidade (reposição de estoque) não existe pedido a expandir aqui,
            // então avisa em vez de mostrar uma cadeia vazia.
            Tarefa_Linha_Tempo xDemandaRaiz = xTarefas.FirstOrDefault(x => x.Tipo == "DEMANDA" && String.IsNullOrEmpty(x.Pai_ID));

            // A missing root demand, or a root whose Fim year is 1900 or earlier or 2099 or later,
            // is treated as having no need date; for example Fim in 1900 shows the warning and
            // nothing changes.
            if (xDemandaRaiz == null || xDemandaRaiz.Fim.Year <= 1900 || xDemandaRaiz.Fim.Year >= 2099)
            {
                Mensagem.Exibir_Aviso("Esta demanda é de reposição de estoque e não tem data de necessidade. A visão Por Pedido vale para demandas de pedido de venda, ordem de produção e ordem de serviço.");
                return false;
            }

            // The view and the title change only after the check passes.
            this.myVisao = eVisao.Por_Pedido;
            this.Text = "Linha do Tempo - Por Pedido: " + xDemandaRaiz.Documento;

            // Amarra cada demanda filha à demanda que a gerou: a filha termina antes de a pai começar.
            List<Dependencia_Linha_Tempo> xDependencias = xTarefas
                .Where(x => x.Tipo == "DEMANDA" && String.IsNullOrEmpty(x.Pai_ID) == false)
                .Select(x => new Dependencia_Linha_Tempo()
                {
                    Predecessora_ID = x.ID,
                    Sucessora_ID = x.Pai_ID,
                    Tipo = DependencyType.FinishToStart
                })
                .ToList();

            // Each demand that has a parent becomes a finish-to-start link from itself to its
            // parent; root demands and all supplies get no link.
            this.Exibir_Tarefas(xTarefas, xDependencias);
            // Expanded so the whole chain is visible at once, unlike the collapsed item view.
            this.ganttControl_Linha_Tempo.ExpandAll();

            // Abre com a tarefa marcada como selecionada em foco; sem ela, a demanda raiz.
            Tarefa_Linha_Tempo xFoco = xTarefas.FirstOrDefault(x => x.Selecionada) ?? xDemandaRaiz;

            // Looked up through the ID key mapping; if no node matches, the focus is left as the
            // control set it.
            TreeListNode xNoFoco = this.ganttControl_Linha_Tempo.FindNodeByKeyID(xFoco.ID);

            if (xNoFoco != null)
            {
                this.ganttControl_Linha_Tempo.FocusedNode = xNoFoco;
            }

            // Here the earliest start of all tasks, supplies included, decides where the chart
            // opens.
            this.ganttControl_Linha_Tempo.ScrollChartToDate(xTarefas.Min(x => x.Inicio));

            return true;
        }

        private void Exibir_Tarefas(List<Tarefa_Linha_Tempo> listTarefas, List<Dependencia_Linha_Tempo> listLigacoes)
        {
            // Clearing both first means neither old source stays bound while the other is
            // replaced.
            this.ganttControl_Linha_Tempo.DependencySource = null;
            this.ganttControl_Linha_Tempo.DataSource = null;

            // Liga as dependências antes de carregar as tarefas.
            this.ganttControl_Linha_Tempo.DependencySource = listLigacoes;
            this.ganttControl_Linha_Tempo.DataSource = listTarefas;

            // After every rebind the ribbon reflects the view just loaded.
            this.Atualizar_Botoes();
        }

        private List<Tarefa_Linha_Tempo> Carregar_Tarefas(String sMrpdm_ID)
        {
            ConexaoSqlClient xConexao = null;

            try
            {
                // Paired with Descansar in finally, which runs on both success and failure.
                Trabalho.Iniciar(true);

                xConexao = new ConexaoSqlClient(Logon.String_Conexao);
                Stored_Procedure xSp = new Stored_Procedure("sp_frmMRP_Linha_Tempo_Carregar");

                // With a demand ID only @mrpdm_id is sent; a value that is not a GUID makes
                // Guid.Parse throw, which the catch turns into a null result.
                if (String.IsNullOrWhiteSpace(sMrpdm_ID) == false)
                {
                    xSp.Adicionar_Parametro("@mrpdm_id", SqlDbType.UniqueIdentifier, Guid.Parse(sMrpdm_ID), false);
                }
                else
                {
                    xSp.Adicionar_Parametro("@mrppr_id", SqlDbType.Int, myMrppr_ID, false);
                    xSp.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, myProd_Pkey, false);
                }

                xConexao.Carregar_Stored_Procedure(xSp);

                List<Tarefa_Linha_Tempo> xTarefas = new List<Tarefa_Linha_Tempo>();

                // Only the first result table is read, and rows become tasks in the order the
                // procedure returns them.
                foreach (DataRow xLinha in xSp.Retorno_DataSet.Tables[0].Rows)
                {
                    Tarefa_Linha_Tempo xTarefa = new Tarefa_Linha_Tempo();

                    xTarefa.Tipo = xLinha["Tipo"].ToString();
                    xTarefa.ID = xLinha["ID"].ToString();
                    // A null Pai_ID becomes an empty string through ToString, which is why roots
                    // are tested with IsNullOrEmpty.
                    xTarefa.Pai_ID = xLinha["Pai_ID"].ToString();
                    xTarefa.Origem = xLinha["Origem"].ToString();

                    xTarefa.Documento = xLinha["Documento"].ToString();
                    xTarefa.Produto_Codigo = xLinha["Produto_Codigo"].ToString();
                    xTarefa.Produto_Descricao = xLinha["Produto_Descricao"].ToString();

                    // A null in Quantidade, Inicio or Fim makes the conversion throw, so the whole
                    // load returns null.
                    xTarefa.Quantidade = Convert.ToDecimal(xLinha["Quantidade"]);

                    xTarefa.Inicio = Convert.ToDateTime(xLinha["Inicio"]);
                    xTarefa.Fim = Convert.ToDateTime(xLinha["Fim"]);

                    // A null stays null; any value, including 0 or a negative one, later counts as
                    // late.
                    if (xLinha["Atraso_Dias"] != DBNull.Value)
                    {
                        xTarefa.Atraso_Dias = Convert.ToInt32(xLinha["Atraso_Dias"]);
                    }

                    xTarefa.Selecionada = Convert.ToBoolean(xLinha["Selecionada"]);

                    // Only supply rows whose Origem is NECESSIDADE count as unmet need.
                    xTarefa.Necessidade = (xTarefa.Tipo == "SUPRIMENTO" && xTarefa.Origem == "NECESSIDADE");
                    xTarefa.Atrasado = xTarefa.Atraso_Dias.HasValue;
                    xTarefa.Demanda_ID = (xTarefa.Tipo == "DEMANDA" ? xTarefa.ID : xTarefa.Pai_ID);

                    // Text rule: a supply shows its document, a child demand its product, a root
                    // demand in the item view its document, and a root demand in the order view
                    // "document: code - description".
                    if (xTarefa.Tipo == "SUPRIMENTO")
                    {
                        xTarefa.Texto = xTarefa.Documento;
                    }
                    else if (String.IsNullOrEmpty(xTarefa.Pai_ID) == false)
                    {
                        xTarefa.Texto = xTarefa.Produto_Codigo + " - " + xTarefa.Produto_Descricao;
                    }
                    else if (String.IsNullOrWhiteSpace(sMrpdm_ID) == true)
                    {
                        xTarefa.Texto = xTarefa.Documento;
                    }
                    else
                    {
                        xTarefa.Texto = xTarefa.Documento + ": " + xTarefa.Produto_Codigo + " - " + xTarefa.Produto_Descricao;
                    }

                    xTarefas.Add(xTarefa);
                }

                // O atraso sobe a cadeia inteira: quando uma tarefa atrasa, todas as tarefas acima
                // dela também ficam marcadas como atrasadas.
                Dictionary<String, Tarefa_Linha_Tempo> xTarefasPorId = xTarefas.ToDictionary(x => x.ID);

                // ToDictionary throws on a duplicate ID, which makes the load return null. Each
                // late task is then walked upward through its parents: a late supply under demand
                // D2 whose parent is D1 marks D2 and D1 late too.
                foreach (Tarefa_Linha_Tempo xAtrasada in xTarefas.Where(x => x.Atrasado).ToList())
                {
                    String xPaiID = xAtrasada.Pai_ID;

                    // The walk stops at a root, at a parent ID not in the list, or after 100
                    // steps, so a cycle in Pai_ID cannot loop forever.
                    for (Int32 i = 0; String.IsNullOrEmpty(xPaiID) == false && xTarefasPorId.TryGetValue(xPaiID, out Tarefa_Linha_Tempo xPai) && i < 100; xPaiID = xPai.Pai_ID, i++)
                    {
                        xPai.Atrasado = true;
                    }
                }

                return xTarefas;
            }
            catch (Exception e)
            {
                // The error is reported here and null is returned, which every caller treats as
                // "show nothing".
                Trabalho.Descansar();
                Erros.Processar_Erro(e, null);

                return null;
            }
            finally
            {
                Trabalho.Descansar();

                // The connection is closed only if it was created and is still open.
                if (xConexao != null && xConexao.Estado_Conexao == ConnectionState.Open)
                {
                    xConexao.Fechar();
                }
            }
        }
    }
}
