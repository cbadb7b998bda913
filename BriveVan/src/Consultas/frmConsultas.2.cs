/*
 * Hosts a browser of report screens: a tree on a docked side panel lists categories and their
 * reports, and clicking a report creates its user control from the Type stored in the node's Tag
 * and docks it in the central panel. The code before the first hyphen of the node's text goes into
 * the panel's Tag, and the new control replaces and disposes whatever was shown before. Its grid
 * view is tied to the ribbon's grid buttons through a helper that is built on the first grid and
 * re-pointed to each later one, and the ribbon is then merged into the parent MDI window. The
 * refresh button calls Atualizar_Grid on the current control, found by a second chain of type
 * checks, so a type listed only in the opening chain would open but never refresh.
 */
using System;
using System.Windows.Forms;

namespace BriveVan.Consultas {
    public partial class frmConsultas : DevExpress.XtraBars.Ribbon.RibbonForm {
        #region Variaveis
        /// <summary>
        /// Helper that binds one grid view to the ribbon's grid buttons; it stays null until the
        /// first control with a non-null grid is loaded, and after that it is only re-pointed.
        /// </summary>
        private CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper objGridOpcoes;
        /// <summary>
        /// Set once the helper exists, so later loads re-point it instead of building a second
        /// helper and a second close button.
        /// </summary>
        bool myRibbonIniciado = false;
        /// <summary>
        /// The control currently docked in the panel, read by the refresh handler; null until the
        /// first report is opened, and the refresh button does nothing until then.
        /// </summary>
        object myUser_Control = null;
        /// <summary>
        /// Report code parsed from the clicked node's text, or empty when the text has no hyphen;
        /// it is also copied into the panel's Tag.
        /// </summary>
        string myID_Consulta = string.Empty;
        #endregion

        /// <summary>
        /// Only builds the designer layout; handlers, images and tree content are set up in the
        /// Load handler.
        /// </summary>
        public frmConsultas() {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters: images and the close button come first, then the handlers are attached,
        /// and the tree is filled last so the cell-style handler already styles the nodes as they
        /// are added.
        /// </summary>
        private void frmConsultas_Load(object sender, EventArgs e) {
            Inicializar_Componentes();

            barButtonItem_Atualizar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Atualizar_ItemClick);
            treeList_Consultas.NodeCellStyle += new DevExpress.XtraTreeList.GetCustomNodeCellStyleEventHandler(treeList_Consultas_NodeCellStyle);
            treeList_Consultas.Click += new EventHandler(treeList_Consultas_Click);

            Inicializar_TreeList();
        }

        /// <summary>
        /// Category nodes carry no Tag, so clicking one does nothing; only report nodes, whose Tag
        /// holds a Type, open a control.
        /// </summary>
        private void treeList_Consultas_Click(object sender, EventArgs e) {
            if (treeList_Consultas.FocusedNode != null && treeList_Consultas.FocusedNode.Tag != null) {
                Util.Trabalho.Iniciar(true);
                try {
                    // Worked example: "R10.1 - Vendas Por Forn. Preferencial" has its hyphen at
                    // index 6, Substring(0, 6) gives "R10.1 ", and Trim gives "R10.1". For text
                    // without a hyphen, such as "RQD Sucata: Tipos de Defeito", IndexOf returns -1
                    // and Substring throws, so the catch leaves the code empty.
                    myID_Consulta = treeList_Consultas.FocusedNode.GetDisplayText(0).Substring(0, treeList_Consultas.FocusedNode.GetDisplayText(0).IndexOf("-")).Trim();
                } catch (Exception) {
                    myID_Consulta = string.Empty;
                }

                // The code is stored before the control is created, so the value is already in
                // place when the new control is made and added.
                panelControl_Consulta.Tag = myID_Consulta;

                // The node's Type must have a public parameterless constructor and derive from
                // UserControl, or this call or the cast throws. Each branch below passes the
                // control and its GridView_Consulta property, and a type matched by no branch is
                // created but never shown.
                UserControl objUC = (UserControl)Activator.CreateInstance(treeList_Consultas.FocusedNode.Tag as Type);

                //  R10.1 - Vendas Por Forn. Preferencial
                if (objUC is Vendas.uscFornecedor_Preferencial_Sint) Carregar_User_Control(objUC as Vendas.uscFornecedor_Preferencial_Sint, (objUC as Vendas.uscFornecedor_Preferencial_Sint).GridView_Consulta);

                //  R10.2 - Vendas Por Forn. Preferencial (Custo)
                else if (objUC is Vendas.uscFornecedor_Preferencial_Anal) Carregar_User_Control(objUC as Vendas.uscFornecedor_Preferencial_Anal, (objUC as Vendas.uscFornecedor_Preferencial_Anal).GridView_Consulta);

                //  R10.3 - Vendas Por Vendedor x Forn. Preferencial (Custo)
                else if (objUC is Vendas.uscFornecedor_Preferencial_Anal_Vend) Carregar_User_Control(objUC as Vendas.uscFornecedor_Preferencial_Anal_Vend, (objUC as Vendas.uscFornecedor_Preferencial_Anal_Vend).GridView_Consulta);

                //  R10.3 - Vendas Por Vendedor x Forn. Preferencial
                else if (objUC is Vendas.uscVendedor_Referencia_Fornecedor) Carregar_User_Control(objUC as Vendas.uscVendedor_Referencia_Fornecedor, (objUC as Vendas.uscVendedor_Referencia_Fornecedor).GridView_Consulta);

                //  Compras Por Vendedor (Pedidos de Compra)
                else if (objUC is Compras.uscPC_Fornecedor_Preferencial_Sint) Carregar_User_Control(objUC as Compras.uscPC_Fornecedor_Preferencial_Sint, (objUC as Compras.uscPC_Fornecedor_Preferencial_Sint).GridView_Consulta);

                //  Produção e Qualidade
                else if (objUC is Producao.uscRQD_Sucata_Defeitos) Carregar_User_Control(objUC as Producao.uscRQD_Sucata_Defeitos, (objUC as Producao.uscRQD_Sucata_Defeitos).GridView_Consulta);
                else if (objUC is Producao.uscRQD_Retrabalho_Defeitos) Carregar_User_Control(objUC as Producao.uscRQD_Retrabalho_Defeitos, (objUC as Producao.uscRQD_Retrabalho_Defeitos).GridView_Consulta);
                else if (objUC is Producao.uscRQD_Retrabalho_Horas) Carregar_User_Control(objUC as Producao.uscRQD_Retrabalho_Horas, (objUC as Producao.uscRQD_Retrabalho_Horas).GridView_Consulta);
                else if (objUC is Producao.uscRQD_Retrabalho_Causas_de_Defeito) Carregar_User_Control(objUC as Producao.uscRQD_Retrabalho_Causas_de_Defeito, (objUC as Producao.uscRQD_Retrabalho_Causas_de_Defeito).GridView_Consulta);
                else if (objUC is Producao.uscRQD_Sucata_Causas_de_Defeito) Carregar_User_Control(objUC as Producao.uscRQD_Sucata_Causas_de_Defeito, (objUC as Producao.uscRQD_Sucata_Causas_de_Defeito).GridView_Consulta);
                else if (objUC is Producao.uscRQD_Produtos_Sucata) Carregar_User_Control(objUC as Producao.uscRQD_Produtos_Sucata, (objUC as Producao.uscRQD_Produtos_Sucata).GridView_Consulta);
                else if (objUC is Producao.uscRQD_Produtos_Retrabalho) Carregar_User_Control(objUC as Producao.uscRQD_Produtos_Retrabalho, (objUC as Producao.uscRQD_Produtos_Retrabalho).GridView_Consulta);

                //  Vendas por Fornecedor Preferencial (Pedidos de Venda)
                else if (objUC is Vendas.uscPedidos_Fornecedor_Preferencial_Anal) Carregar_User_Control(objUC as Vendas.uscPedidos_Fornecedor_Preferencial_Anal, (objUC as Vendas.uscPedidos_Fornecedor_Preferencial_Anal).GridView_Consulta);

                //  Turnos de OPs
                else if (objUC is Producao.uscTurno_Horas_Producao) Carregar_User_Control(objUC as Producao.uscTurno_Horas_Producao, (objUC as Producao.uscTurno_Horas_Producao).GridView_Consulta);

                //  Financeiro
                else if (objUC is Financeiro.uscFinanceiro_Apuracoes) Carregar_User_Control(objUC as Financeiro.uscFinanceiro_Apuracoes, (objUC as Financeiro.uscFinanceiro_Apuracoes).GridView_Consulta);

                //  Faturamento
                else if (objUC is Faturamento.uscFaturamento_Apuracoes) Carregar_User_Control(objUC as Faturamento.uscFaturamento_Apuracoes, (objUC as Faturamento.uscFaturamento_Apuracoes).GridView_Consulta);

                //  Serviços
                else if (objUC is Servicos.uscServicos_Apuracoes) Carregar_User_Control(objUC as Servicos.uscServicos_Apuracoes, (objUC as Servicos.uscServicos_Apuracoes).GridView_Consulta);

                //  Recebimento
                else if (objUC is Recebimento.uscRecebimento_Apuracoes) Carregar_User_Control(objUC as Recebimento.uscRecebimento_Apuracoes, (objUC as Recebimento.uscRecebimento_Apuracoes).GridView_Consulta);

                //  Estoque
                else if (objUC is Estoque.uscEstoque_Apuracoes) Carregar_User_Control(objUC as Estoque.uscEstoque_Apuracoes, (objUC as Estoque.uscEstoque_Apuracoes).GridView_Consulta);

                // Reached only after one of the branches above, or none, has run without an
                // exception.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Only category nodes have children in this tree, so they are drawn in bold and report
        /// leaves keep the normal font.
        /// </summary>
        private void treeList_Consultas_NodeCellStyle(object sender, DevExpress.XtraTreeList.GetCustomNodeCellStyleEventArgs e) {
            if (e.Node.HasChildren)
                e.Appearance.Font = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold);
        }

        /// <summary>
        /// Shows one report control and wires its grid; a null grid view still docks the control
        /// but skips the ribbon wiring and merge.
        /// </summary>
        private void Carregar_User_Control(System.Windows.Forms.UserControl objControle, DevExpress.XtraGrid.Views.Grid.GridView objGridView_Consulta) {
            // Saved first so the refresh button acts on this control even when it has no grid.
            myUser_Control = objControle;

            // The previous report is removed from the panel and disposed once the new one is in.
            System.Windows.Forms.Control[] objAnteriores = new System.Windows.Forms.Control[panelControl_Consulta.Controls.Count];
            // Copied before Clear because Clear empties the collection, which would leave no
            // reference for the later Dispose.
            panelControl_Consulta.Controls.CopyTo(objAnteriores, 0);
            panelControl_Consulta.Controls.Clear();
            // Added before the old controls are disposed, so the panel is never left empty while
            // the new control is being set up.
            panelControl_Consulta.Controls.Add(objControle);
            objControle.Dock = System.Windows.Forms.DockStyle.Fill;

            if (objGridView_Consulta != null) {
                // First grid only: build the helper, hide the ribbonPageGroup_Fechar group on the
                // first page, and create another close button wired to the same close handler.
                if (!myRibbonIniciado) {
                    //  Iniciar o componente do ribbon para as rotinas de filtro do grid
                    objGridOpcoes = new CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper(objGridView_Consulta, ribbon_Consultas);
                    // The helper is built with this grid and the form's ribbon, then started with
                    // false.
                    objGridOpcoes.Iniciar(false);
                    myRibbonIniciado = true;
                    ribbon_Consultas.Pages[0].GetGroupByName("ribbonPageGroup_Fechar").Visible = false;

                    DevExpress.XtraBars.BarButtonItem Botao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Consultas.Pages[0]);
                    Botao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Fechar_ItemClick);
                } else {
                    //  Setar o grid como controlador dos botões da ribbon
                    objGridOpcoes.GridView_Controlado = objGridView_Consulta;
                }

                // The form must be hosted under an mdiPrincipal window: a null ParentForm fails at
                // the next line and another parent type fails at the cast.
                mdiPrincipal TelaPrincipal = (mdiPrincipal)this.ParentForm;
                // Runs on every load that has a grid, so the parent window's ribbon shows this
                // form's ribbon after the buttons change.
                TelaPrincipal.Atualizar_Merge(ribbon_Consultas);
            }

            // Disposed only after the new control is in place and the ribbon has been merged.
            foreach (System.Windows.Forms.Control objAnterior in objAnteriores) {
                objAnterior.Dispose();
            }
        }

        /// <summary>
        /// Dispatches the refresh to the current control by exact type; each type must appear here
        /// as well as in the click handler.
        /// </summary>
        private void barButtonItem_Atualizar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            if (myUser_Control == null)
                return;

            // Unlike the click handler, this wait bracket has no condition around it beyond the
            // null check above.
            Util.Trabalho.Iniciar(true);

            //  R10.1 - Vendas Por Forn. Preferencial
            if (myUser_Control is Vendas.uscFornecedor_Preferencial_Sint) (myUser_Control as Vendas.uscFornecedor_Preferencial_Sint).Atualizar_Grid();

            //  R10.2 - Vendas Por Forn. Preferencial (Custo)
            else if (myUser_Control is Vendas.uscFornecedor_Preferencial_Anal) (myUser_Control as Vendas.uscFornecedor_Preferencial_Anal).Atualizar_Grid();

            //  R10.3 - Vendas Por Vendedor x Forn. Preferencial (Custo)
            else if (myUser_Control is Vendas.uscFornecedor_Preferencial_Anal_Vend) (myUser_Control as Vendas.uscFornecedor_Preferencial_Anal_Vend).Atualizar_Grid();

            //  R10.3 - Vendas Por Vendedor x Forn. Preferencial
            else if (myUser_Control is Vendas.uscVendedor_Referencia_Fornecedor) (myUser_Control as Vendas.uscVendedor_Referencia_Fornecedor).Atualizar_Grid();

            //  Compras Por Vendedor (Pedidos de Compra)
            else if (myUser_Control is Compras.uscPC_Fornecedor_Preferencial_Sint) (myUser_Control as Compras.uscPC_Fornecedor_Preferencial_Sint).Atualizar_Grid();

            //  Produção e Qualidade
            else if (myUser_Control is Producao.uscRQD_Sucata_Defeitos) (myUser_Control as Producao.uscRQD_Sucata_Defeitos).Atualizar_Grid();
            else if (myUser_Control is Producao.uscRQD_Retrabalho_Defeitos) (myUser_Control as Producao.uscRQD_Retrabalho_Defeitos).Atualizar_Grid();
            else if (myUser_Control is Producao.uscRQD_Retrabalho_Horas) (myUser_Control as Producao.uscRQD_Retrabalho_Horas).Atualizar_Grid();
            else if (myUser_Control is Producao.uscRQD_Retrabalho_Causas_de_Defeito) (myUser_Control as Producao.uscRQD_Retrabalho_Causas_de_Defeito).Atualizar_Grid();
            else if (myUser_Control is Producao.uscRQD_Sucata_Causas_de_Defeito) (myUser_Control as Producao.uscRQD_Sucata_Causas_de_Defeito).Atualizar_Grid();
            else if (myUser_Control is Producao.uscRQD_Produtos_Sucata) (myUser_Control as Producao.uscRQD_Produtos_Sucata).Atualizar_Grid();
            else if (myUser_Control is Producao.uscRQD_Produtos_Retrabalho) (myUser_Control as Producao.uscRQD_Produtos_Retrabalho).Atualizar_Grid();

            //  Pedidos de Venda
            else if (myUser_Control is Vendas.uscPedidos_Fornecedor_Preferencial_Anal) (myUser_Control as Vendas.uscPedidos_Fornecedor_Preferencial_Anal).Atualizar_Grid();

            //  Turnos de OPs
            else if (myUser_Control is Producao.uscTurno_Horas_Producao) (myUser_Control as Producao.uscTurno_Horas_Producao).Atualizar_Grid();

            //  Financeiro
            else if (myUser_Control is Financeiro.uscFinanceiro_Apuracoes) (myUser_Control as Financeiro.uscFinanceiro_Apuracoes).Atualizar_Grid();

            //  Faturamento
            else if (myUser_Control is Faturamento.uscFaturamento_Apuracoes) (myUser_Control as Faturamento.uscFaturamento_Apuracoes).Atualizar_Grid();

            //  Serviços
            else if (myUser_Control is Servicos.uscServicos_Apuracoes) (myUser_Control as Servicos.uscServicos_Apuracoes).Atualizar_Grid();

            //  Recebimento
            else if (myUser_Control is Recebimento.uscRecebimento_Apuracoes) (myUser_Control as Recebimento.uscRecebimento_Apuracoes).Atualizar_Grid();

            //  Estoque
            else if (myUser_Control is Estoque.uscEstoque_Apuracoes) (myUser_Control as Estoque.uscEstoque_Apuracoes).Atualizar_Grid();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Assigns the 16 and 32 pixel image collections the ribbon items index into, then adds the
        /// close button.
        /// </summary>
        private void Inicializar_Componentes() {
            ribbon_Consultas.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Consultas.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // An index into the large collection assigned on the line above, so it must stay valid
            // for that collection.
            barButtonItem_Atualizar.LargeImageIndex = 10;

            // This first close button is the one shown until a grid is loaded; the first grid load
            // hides ribbonPageGroup_Fechar and adds another.
            DevExpress.XtraBars.BarButtonItem Botao_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Consultas.Pages[0]);
            Botao_Fechar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(Fechar_ItemClick);
        }

        /// <summary>
        /// Wired to every close button this form creates.
        /// </summary>
        private void Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Builds the two-level tree: category nodes at the root and report nodes under them, and
        /// only the reports carry a Type in Tag.
        /// </summary>
        private void Inicializar_TreeList() {
            treeList_Consultas.OptionsBehavior.Editable = false;
            treeList_Consultas.OptionsBehavior.EnableFiltering = true;
            treeList_Consultas.OptionsView.ShowAutoFilterRow = true;
            treeList_Consultas.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            // With Contains on column 0, typing "Sucata" in the filter row matches every report
            // whose text includes that word.
            treeList_Consultas.Columns[0].OptionsFilter.AutoFilterCondition = DevExpress.XtraTreeList.Columns.AutoFilterCondition.Contains;

            // Every node is appended between BeginUnboundLoad and EndUnboundLoad.
            treeList_Consultas.BeginUnboundLoad();

            //  Compras

            DevExpress.XtraTreeList.Nodes.TreeListNode Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Compras (Pedidos de Compra Emitidos)" }, null);
            // The leaf's text is both the label and the source of the report code: the part before
            // its first hyphen becomes the code, so "Compras Por Fornecedor Preferencial" yields
            // an empty code.
            DevExpress.XtraTreeList.Nodes.TreeListNode Node_Consulta = treeList_Consultas.AppendNode(new object[] { "Compras Por Fornecedor Preferencial" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Compras.uscPC_Fornecedor_Preferencial_Sint);

            //  Estoque

            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Estoque" }, null);
            // "E10.1 - Listagem ..." yields the code "E10.1" when clicked.
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "E10.1 - Listagem de Origem de Lotes, Corridas ou Números de Série" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Estoque.uscEstoque_Apuracoes);

            // Faturamento
            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Faturamento" }, null);
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "F10.1 - Pontualidade de Entrega por Administrador de Contrato" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Faturamento.uscFaturamento_Apuracoes);

            //  Financeiro

            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Financeiro" }, null);
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "Apurações por Centro de Custo e Receita" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Financeiro.uscFinanceiro_Apuracoes);

            //  Produção

            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Produção e Qualidade" }, null);

            // None of the Produção texts contains a hyphen, so every report in this group opens
            // with an empty code.
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Sucata: Tipos de Defeito" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Sucata_Defeitos);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Sucata: Causas de Defeito" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Sucata_Causas_de_Defeito);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Sucata: Produtos Top N" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Produtos_Sucata);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Tipos de Defeito" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Retrabalho_Defeitos);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Horas Aplicadas" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Retrabalho_Horas);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Causas de Defeitos" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Retrabalho_Causas_de_Defeito);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "RQD Retrabalho: Produtos Top N" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Producao.uscRQD_Produtos_Retrabalho);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "Índices de Produtividade" }, Node_Tipo);
            // This leaf reuses the Produção category node, so it appears under "Produção e
            // Qualidade" after the RQD reports.
            Node_Consulta.Tag = typeof(Consultas.Producao.uscTurno_Horas_Producao);

            //  Recebimento
            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Recebimento (Documentos de Terceiros)" }, null);
            // Both Recebimento leaves create the same control type; what differs between them when
            // opened is the code, "R10.1" or "R10.2", placed in the panel's Tag.
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "R10.1 - Prazo de Liberação na Quarentena Sintético" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Recebimento.uscRecebimento_Apuracoes);
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "R10.2 - Prazo de Liberação na Quarentena Analítico" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Recebimento.uscRecebimento_Apuracoes);

            //  Serviços
            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Serviços" }, null);
            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "Apurações sobre Ordens de Serviço" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Servicos.uscServicos_Apuracoes);

            //  Vendedores e Pedidos de Venda

            Node_Tipo = treeList_Consultas.AppendNode(new object[] { "Vendas (Pedidos de Venda Emitidos)" }, null);

            //  Pedidos de venda

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "R10.1 - Vendas Por Forn. Preferencial" }, Node_Tipo);
            // Vendas leaves are listed with their codes, so each one stores "R10.x" in the panel's
            // Tag when clicked.
            Node_Consulta.Tag = typeof(Consultas.Vendas.uscFornecedor_Preferencial_Sint);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "R10.2 - Vendas Por Forn. Preferencial (Custo)" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Vendas.uscFornecedor_Preferencial_Sint);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "R10.3 - Vendas Por Forn. Preferencial Analítico" }, Node_Tipo);
            // R10.3 and R10.4 share one control type, and, as with Recebimento, what differs
            // between them when opened is the code placed in the panel's Tag.
            Node_Consulta.Tag = typeof(Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal);

            Node_Consulta = treeList_Consultas.AppendNode(new object[] { "R10.4 - Vendas Por Forn. Preferencial Analítico (Custo)" }, Node_Tipo);
            Node_Consulta.Tag = typeof(Consultas.Vendas.uscPedidos_Fornecedor_Preferencial_Anal);

            // Expanded inside the unbound load, so all categories are already open when the form
            // first appears.
            treeList_Consultas.ExpandAll();
            treeList_Consultas.EndUnboundLoad();
        }
    }
}
