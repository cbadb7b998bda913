/*
 * Drives the inventory listing window: the user picks an inventory in the lookup, chooses a count
 * (first, second or third) and product filters, and Atualizar_Grid fills the grid from a stored
 * procedure. Ribbon buttons act on the selected inventory through clsInventario and clsProduto.
 * They register uncounted products, open count-entry and log dialogs, apply cost, compute stock
 * differences, import counts from an Access file, and build and save product locations. Almost
 * every action reads the same shared state: the lookup's EditValue as the inventory key and
 * radioGroup_Contagem.SelectedIndex + 1 as the count number. Most actions warn and stop while no
 * inventory is selected. Handlers are attached in the Load handler, and then
 * Inicializar_Componentes fills the lookup and sets the starting button states, which the lookup's
 * EditValueChanged handler recomputes for each inventory.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace BriveVan.Estoque
{
    public partial class frmLista_Inventario : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        /// <summary>
        /// These fields complete the control declarations used by InitializeComponent, which
        /// creates and places each control but attaches only the Load handler; every other event is
        /// wired in frmLista_Inventario_Load.
        /// </summary>
        private CALTARIX.Winforms.Util.Funcoes_GridView.BotoesGridHelper objGridOpcoes;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanel1;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.RadioGroup radioGroup_Contagem;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Descartaveis;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Exibir_Ativos;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Apurar_Diferenca_Estoque;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Log_Lancamento;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar_Access;
        private System.Windows.Forms.OpenFileDialog openFileDialog_Abrir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Aplicar_Custo_Resposicao;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Aplicar_Custo_Medio;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Recalcular_Custo_Reposicao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Recalcular_Custo_Medio;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Atualizar_Grid;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraBars.BarSubItem barSubItem_Localizacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Calcular_Localizacao;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Atualizar_Localizacoes;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn23;
        private DevExpress.XtraBars.BarSubItem barSubItem_Diferencas;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Apurar_Diferenca_Contagem;
        private DevExpress.XtraBars.BarSubItem barSubItem_Custo;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Lancamento;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Novo_Lancamento_Lote;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Zerar_Nao_Contados;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Apurar_Nao_Contados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn24;

        /// <summary>
        /// Only builds the controls; handlers are attached and data is loaded later, when the form
        /// raises Load.
        /// </summary>
        public frmLista_Inventario()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Attaches every ribbon, grid, lookup and button handler, then calls
        /// Inicializar_Componentes last, so the lookup list and the starting enabled states are set
        /// once all handlers are in place.
        /// </summary>
        private void frmLista_Inventario_Load(object sender, EventArgs e)
        {
            barButtonItem_Apurar_Diferenca_Contagem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Apurar_Diferenca_Contagem_ItemClick);
            // Handler names do not all match their buttons: Apurar_Diferenca_Estoque runs
            // barButtonItem_Apurar_Diferencas_ItemClick and Aplicar_Custo_Resposicao runs
            // barButtonItem_Custo_Resposição_ItemClick, so check the pairing here before editing a
            // handler.
            barButtonItem_Apurar_Diferenca_Estoque.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Apurar_Diferencas_ItemClick);
            barButtonItem_Apurar_Nao_Contados.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Apurar_Nao_Contados_ItemClick);
            barButtonItem_Log_Lancamento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Log_Lancamento_ItemClick);
            barButtonItem_Importar_Access.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Importar_Access_ItemClick);
            barButtonItem_Aplicar_Custo_Resposicao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Custo_Resposição_ItemClick);
            barButtonItem_Aplicar_Custo_Medio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Aplicar_Custo_Medio_ItemClick);
            barButtonItem_Recalcular_Custo_Medio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Recalcular_Custo_Medio_ItemClick);
            barButtonItem_Recalcular_Custo_Reposicao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Recalcular_Custo_Reposicao_ItemClick);
            barButtonItem_Calcular_Localizacao.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Calcular_Localizacao_ItemClick);
            barButtonItem_Atualizar_Localizacoes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Atualizar_Localizacoes_ItemClick);
            barButtonItem_Novo_Lancamento.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(barButtonItem_Novo_Lancamento_ItemClick);
            barButtonItem_Zerar_Nao_Contados.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(BarButtonItem_Zerar_Nao_Contados_ItemClick);

            searchLookUpEdit_Inventario.EditValueChanged += new EventHandler(searchLookUpEdit_Inventario_EditValueChanged);

            gridView_Listagem.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridView_Listagem_ShowingEditor);
            gridView_Listagem.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_Listagem_CellValueChanged);
            simpleButton_Atualizar_Grid.Click += new EventHandler(simpleButton_Atualizar_Grid_Click);
            simpleButton_Limpar.Click += new EventHandler(simpleButton_Limpar_Click);

            Inicializar_Componentes();
        }

        /// <summary>
        /// Shows the products not counted in the selected inventory in the full-screen query
        /// window. It always asks clsInventario for those of count 1, whatever radio option is
        /// chosen. The wait indicator started here is stopped only after the window call returns
        /// and the connection is closed.
        /// </summary>
        private void BarButtonItem_Apurar_Nao_Contados_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Guid guidRotina = Guid.Parse("00D999AB-13ED-4395-9852-B2F2F5FE9B67");
            Guid sqlID = Guid.Parse("00D999AB-13ED-4395-9852-B2F2F5FE9B67");

            // EditValue holds the selected inve_pkey, because ValueMember is set in
            // Inicializar_Componentes. Null means nothing is picked, and the ToString() calls on
            // it below rely on this check.
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário primeiro.");
                return;
            }
            Util.Trabalho.Iniciar(true);

            CALTARIX.ConexaoSqlClient conn;
            DataSet datNaoContados;

            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.Inventario.clsInventario clsInventario;
            clsInventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, conn);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            datNaoContados = clsInventario.Pegar_Nao_Contados(BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem.Contagem_1);

            int intKeyCol = 13;
            // The DataTable from Pegar_Nao_Contados goes to the shared full-screen viewer together
            // with the routine and SQL identifiers and the key column index. The flag arguments
            // are positional, so keep their order when editing.
            BriveVan.Consultas._SQLQuery.SQLQuery_Util.Exibir_Tela_Cheia("Apurar os itens Não Contados", guidRotina.ToString(), sqlID.ToString(), null,
                datNaoContados.Tables[0], intKeyCol, true, true, false, true, true, false, true);

            conn.Fechar();
            conn = null;

            Util.Trabalho.Descansar();

        }

        /// <summary>
        /// Inserts the products not yet counted into the selected count with zero quantity and
        /// cost. It first checks that counting is still open and then asks the user to confirm.
        /// </summary>
        private void BarButtonItem_Zerar_Nao_Contados_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário primeiro.");
                return;
            }

            CALTARIX.ConexaoSqlClient conn;

            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            DialogResult resposta;
            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, conn);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            clsInventario.Carregar();
            // Data_Final_Contagem equal to DateTime.MinValue means no end date is recorded. Any
            // other value means counting was closed, and new entries are refused.
            if (clsInventario.Data_Final_Contagem != DateTime.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Não é possível efetuar lançamentos em um inventário já encerrado.");
                return;
            }

            resposta = Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja registrar os produtos não contados no inventário? Eles serão inseridos com quantidade e custo zerados.");

            if (resposta == DialogResult.No)
                return;

            Util.Trabalho.Iniciar("Zerando os não contados, aguarde...", true);

            // SelectedIndex 0 maps to Contagem_1 and 1 maps to Contagem_2. With the third count
            // selected neither call runs, and only the grid is refreshed.
            if (radioGroup_Contagem.SelectedIndex == 0)
                clsInventario.Registrar_Nao_Contados(BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem.Contagem_1);
            else if (radioGroup_Contagem.SelectedIndex == 1)
                clsInventario.Registrar_Nao_Contados(BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem.Contagem_2);

            // Reloads the grid so the newly registered zero rows appear; Atualizar_Grid starts and
            // stops its own wait indicator inside the one started above.
            Atualizar_Grid();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Opens frmInventario_Contagem for the selected inventory and hands it the clsInventario
        /// loaded here, which is built on this method's connection with a null session. The grid is
        /// reloaded only when the dialog closes with OK.
        /// </summary>
        private void barButtonItem_Novo_Lancamento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário primeiro.");
                return;
            }

            CALTARIX.ConexaoSqlClient conn;
            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(null, conn);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            clsInventario.Carregar();
            if (clsInventario.Data_Final_Contagem != DateTime.MinValue)
            {
                Util.Mensagem.Exibir_Aviso("Não é possível efetuar lançamentos em um inventário já encerrado.");
                return;
            }

            frmInventario_Contagem frm = new frmInventario_Contagem();
            frm.Inventario = clsInventario;
            frm.ShowDialog();

            if (frm.DialogResult == DialogResult.OK)
                Atualizar_Grid();
        }

        private void barButtonItem_Apurar_Diferenca_Contagem_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void barButtonItem_Recalcular_Custo_Reposicao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Mensagem.Exibir_Informacao("Recurso ainda não disponível.");
        }

        private void barButtonItem_Aplicar_Custo_Medio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Util.Mensagem.Exibir_Informacao("Recurso ainda não disponível.");
        }
        /// <summary>
        /// Writes the grid's Localizacao values into the product records after a yes/no
        /// confirmation. The button starts disabled in the designer and is enabled only by a
        /// confirmed run of the location calculation.
        /// </summary>
        private void barButtonItem_Atualizar_Localizacoes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário consultado primeiro.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma atualização das localizações no cadastro de produtos com base nas localizações montadas?") == DialogResult.Yes)
            {
                Atualizar_Localizacoes();
            }
            else
            {
                return;
            }
        }
        /// <summary>
        /// Builds each row's location text from the count log after confirmation, then enables the
        /// save-locations button. Saving is therefore possible only after a calculation has filled
        /// the column in this form session.
        /// </summary>
        private void barButtonItem_Calcular_Localizacao_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário consultado primeiro.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma montagem das localizações?") == DialogResult.Yes)
            {
                Calcular_Localizacoes();
                // ativa o botão de atualização das localizações
                barButtonItem_Atualizar_Localizacoes.Enabled = true;
            }
            else
            {
                return;
            }
        }

        /// <summary>
        /// Resets the filters to their defaults and empties the grid. Setting EditValue to null
        /// fires EditValueChanged, which returns at once for null, so the ribbon buttons keep the
        /// enabled state of the last inventory.
        /// </summary>
        private void simpleButton_Limpar_Click(object sender, EventArgs e)
        {
            Limpar_Campos();
        }
        /// <summary>
        /// Atualizar_Grid passes EditValue straight to the stored procedure, so this check is its
        /// precondition when the user refreshes manually.
        /// </summary>
        private void simpleButton_Atualizar_Grid_Click(object sender, EventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário consultado primeiro.");
                return;
            }
            Atualizar_Grid();
        }

        /// <summary>
        /// Assigns the average cost to every item of the selected count through
        /// Aplicar_Custo_Medio, with its second argument false. If Carregar returns false, nothing
        /// happens and no message is shown.
        /// </summary>
        private void barButtonItem_Recalcular_Custo_Medio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um inventário primeiro.");
                return;
            }

            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            if (clsInventario.Carregar())
            {
                // This check uses the Finalizado flag, while the lookup handler enables the same
                // button from Data_Final_Contagem; both gates apply.
                if (clsInventario.Finalizado == true)
                {
                    clsInventario = null;
                    Util.Mensagem.Exibir_Informacao("O inventário encontra-se finalizando, não sendo possível efetuar recálculos.");
                    return;
                }

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma atribuição de Custo Médio para todos os itens da listagem?")) == DialogResult.Yes)
                {
                    Util.Trabalho.Iniciar("Aplicando custo médio...", true);
                    // SelectedIndex + 1 is cast to eInventario_Contagem, so radio index 0 gives
                    // enum value 1. Every call that passes a count from the radio group uses this
                    // mapping.
                    clsInventario.Aplicar_Custo_Medio((BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem)(radioGroup_Contagem.SelectedIndex + 1), false);
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                clsInventario = null;
            }
        }
        /// <summary>
        /// Fills replacement cost into the selected count through Aplicar_Custo_Reposicao, with its
        /// second argument true. The confirmation text limits this to items whose cost is zero, and
        /// the Access import offers the same call afterwards.
        /// </summary>
        private void barButtonItem_Custo_Resposição_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um inventário primeiro.");
                return;
            }

            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            if (clsInventario.Carregar())
            {
                if (clsInventario.Finalizado == true)
                {
                    clsInventario = null;
                    Util.Mensagem.Exibir_Informacao("O inventário encontra-se finalizando, não sendo possível efetuar importações.");
                    return;
                }

                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma atribuição de Custo de Reposição nos itens da listagem cujo custo esteja igual a zero?")) == DialogResult.Yes)
                {
                    Util.Trabalho.Iniciar("Aplicando custo...", true);
                    clsInventario.Aplicar_Custo_Reposicao((BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem)(radioGroup_Contagem.SelectedIndex + 1), true);
                    Atualizar_Grid();
                    Util.Trabalho.Descansar();
                }
                clsInventario = null;
            }
        }

        /// <summary>
        /// Handles edits of the Custo column (matched case-insensitively). It recomputes the row's
        /// Total in the grid, refreshes the footer sums and then stores the new cost in the
        /// database.
        /// </summary>
        private void gridView_Listagem_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView gridView;
            decimal decQuantidade;
            decimal decCusto;
            decimal decTotal;
            string strPkey;

            gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // Only cost edits are handled; Localizacao, the other editable column, is left in the
            // grid until Atualizar_Localizacoes saves it.
            if (e.Column.FieldName.ToUpper() == "CUSTO")
            {
                decQuantidade = Convert.ToDecimal(gridView.GetRowCellValue(e.RowHandle, "Fisico_Contado"));
                decCusto = Convert.ToDecimal(e.Value);
                // Example: Fisico_Contado 12 and a new cost of 2.50 give a Total of 30.00, and
                // UpdateSummary then refreshes the footer sum of Total.
                decTotal = decQuantidade * decCusto;
                strPkey = gridView.GetRowCellValue(e.RowHandle, "Pkey").ToString();
                gridView.SetRowCellValue(e.RowHandle, "Total", decTotal);
                gridView.UpdateSummary();

                long lngPkey;
                // A Pkey that does not parse as long stops here after the grid Total has already
                // changed, so that edit is shown but not stored.
                if (!long.TryParse(strPkey, out lngPkey))
                    return;

                CALTARIX.SQLEdit objSql;
                objSql = new CALTARIX.SQLEdit();
                // Builds an UPDATE of ivt1_custo in Inventory_Count_1 for the row whose ivt1_pkey
                // equals the grid's Pkey. Only the cost is written; the Total computed above stays
                // in the grid.
                objSql.Edit("Inventory_Count_1", string.Format("WHERE ivt1_pkey = {0}", lngPkey), CALTARIX.SQLEdit.eType.Update);
                objSql.Fd("ivt1_custo", decCusto, CALTARIX.SQLEdit.eSQLEdit_DataType.Number);
                objSql.CreateSQL();

                // Each cost edit opens its own connection, runs the single statement and closes
                // it, which is one database round trip per edited cell.
                CALTARIX.ConexaoSqlClient conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                conn.Executar_Sql(objSql.SQL);
                conn.Fechar();
                conn = null;
            }
        }

        private void gridView_Listagem_ShowingEditor(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // bloquear a edição em colunas que não sejam o custo e a localização
            DevExpress.XtraGrid.Views.Grid.GridView Grid;
            // pode stays false unless the focused column's FieldName is Custo or Localizacao, and
            // e.Cancel then stops the in-place editor. This works together with Editable = true in
            // Inicializar_Componentes.
            bool pode = false;
            Grid = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            if (Grid.FocusedColumn.FieldName.ToUpper() == "CUSTO" || Grid.FocusedColumn.FieldName.ToUpper() == "LOCALIZACAO")
            {

                pode = true;
            }

            if (!pode)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs the Access import for the selected inventory unless it is finalized, may offer
        /// replacement cost, and then reloads the grid. If the user cancels the file dialog,
        /// Importar_MSAccess returns without importing, but the cost offer and the reload still
        /// follow.
        /// </summary>
        private void barButtonItem_Importar_Access_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário consultado primeiro.");
                return;
            }

            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            if (clsInventario.Carregar())
            {
                if (clsInventario.Finalizado == true)
                {
                    clsInventario = null;
                    Util.Mensagem.Exibir_Informacao("O inventário encontra-se finalizando, não sendo possível efetuar importações.");
                    return;
                }

                Importar_MSAccess();
                Util.Trabalho.Descansar();

                // The offer to apply replacement cost appears only for inventories whose
                // Custo_Sugerido is Custo_Reposicao. It makes the same call as the
                // replacement-cost button, for the selected count.
                if (clsInventario.Custo_Sugerido == BriveVan.Objetos.Inventario.clsInventario.eInventario_Custo_Sugerido.Custo_Reposicao)
                {
                    if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Deseja aplicar Custo de Reposição nos itens onde o Custo Médio estiver zerado?") ==DialogResult.Yes)
                    {
                        Util.Trabalho.Iniciar("Aplicando custo...", true);
                        clsInventario.Aplicar_Custo_Reposicao((BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem)(radioGroup_Contagem.SelectedIndex + 1), true);
                        Util.Trabalho.Descansar();
                    }
                }

                Atualizar_Grid();
                clsInventario = null;
            }
        }

        private void barButtonItem_Log_Lancamento_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            string strProduto = string.Empty;
            // Any failure while reading prod_pkey, such as no focused row or a null value, ends
            // the action silently.
            try
            {
                strProduto = gridView_Listagem.GetRowCellValue(gridView_Listagem.FocusedRowHandle,"prod_pkey").ToString();
            }
            catch
            {
                return;
            }

            Util.Trabalho.Iniciar(true);
            frmInventario_Log_Lancamento frm = new frmInventario_Log_Lancamento();
            frm.Prod_Pkey = strProduto;
            frm.Contagem = radioGroup_Contagem.SelectedIndex + 1;
            frm.Inve_Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            // The log dialog's grid is filled before ShowDialog, so the wait indicator covers the
            // load and is already gone while the dialog is open.
            frm.Atualizar_Grid();
            Util.Trabalho.Descansar();
            frm.ShowDialog();
        }

        /// <summary>
        /// Asks for confirmation with a warning about run time, then Apurar_Diferenças recomputes
        /// the Kardex balance and both differences for the grid rows.
        /// </summary>
        private void barButtonItem_Apurar_Diferencas_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
            {
                Util.Mensagem.Exibir_Aviso("Selecione o inventário primeiro.");
                return;
            }

            System.Text.StringBuilder objStr = new System.Text.StringBuilder();
            objStr.Append("Confirma cálculo das diferenças de saldo e custo entre o que foi contado e o existente atualmente em estoque?\n\n");
            objStr.Append("ATENÇÃO: Dependendo do número de itens esse cálculo pode demorar vários minutos.");

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(objStr.ToString()) == DialogResult.No)
                return;

            Apurar_Diferenças();
        }

        /// <summary>
        /// Recomputes which ribbon actions the chosen inventory allows; a null value, set by
        /// Limpar_Campos, returns without changing anything.
        /// </summary>
        private void searchLookUpEdit_Inventario_EditValueChanged(object sender, EventArgs e)
        {
            if (searchLookUpEdit_Inventario.EditValue == null)
                return;

            Util.Trabalho.Iniciar(true);

            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            clsInventario.Carregar();

            // DateTime.MinValue marks a date that is not set. The difference and not-counted
            // actions stay enabled until the stock update date exists, and the four cost actions
            // until counting is closed. Example: counting closed but stock not yet updated leaves
            // the difference buttons on and the cost buttons off.
            barButtonItem_Apurar_Diferenca_Estoque.Enabled = (clsInventario.Data_Atualizacao_Estoque == DateTime.MinValue);

            barButtonItem_Apurar_Nao_Contados.Enabled = (clsInventario.Data_Atualizacao_Estoque == DateTime.MinValue);
            barButtonItem_Aplicar_Custo_Medio.Enabled = (clsInventario.Data_Final_Contagem == DateTime.MinValue);
            barButtonItem_Aplicar_Custo_Resposicao.Enabled = (clsInventario.Data_Final_Contagem == DateTime.MinValue);
            barButtonItem_Recalcular_Custo_Medio.Enabled = (clsInventario.Data_Final_Contagem == DateTime.MinValue);
            barButtonItem_Recalcular_Custo_Reposicao.Enabled = (clsInventario.Data_Final_Contagem == DateTime.MinValue);

            // clsInventario was built from the connection string rather than from a connection
            // owned here, so its Conexao is closed through the object.
            clsInventario.Conexao.Fechar();
            clsInventario = null;

            Util.Trabalho.Descansar();

        }

        /// <summary>
        /// Sets the grid look, loads the inventory list into the lookup, sets ribbon images, the
        /// grid options bar and the close button, and sets starting button states. The cost and
        /// stock-difference buttons start disabled until EditValueChanged enables them.
        /// </summary>
        private void Inicializar_Componentes()
        {
            CALTARIX.ConexaoSqlClient conn;
            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp;
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos gridAttributes = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
            };
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Listagem, gridAttributes);


            // The first table returned by this procedure becomes the lookup's DataSource. The
            // popup view binds its columns by field name (inve_desc, inve_star_date,
            // inve_stop_date, inve_update_date, almx_desc) to that table.
            sp = new CALTARIX.Stored_Procedure("sp_EVRANO_frmLista_Inventario_searchLookUpEdit_Inventario");
            conn.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

            searchLookUpEdit_Inventario.Properties.NullText = "[Nenhum Inventário Selecionado]";
            searchLookUpEdit_Inventario.Properties.ShowClearButton = false;
            searchLookUpEdit_Inventario.Properties.DisplayMember = "inve_desc";
            // ValueMember inve_pkey makes EditValue the inventory key that every action passes on
            // as Pkey or @Inve_Pkey. With ShowClearButton off, the Limpar button is the only way
            // to clear it.
            searchLookUpEdit_Inventario.Properties.ValueMember = "inve_pkey";
            searchLookUpEdit_Inventario.Properties.DataSource = sp.Retorno_DataSet.Tables[0];
            searchLookUpEdit_Inventario.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;

            // The ImageIndex and LargeImageIndex values below index into these two collections, so
            // they depend on the order of images produced by Criar_ImageCollection_16 and
            // Criar_ImageCollection_32.
            ribbon_Inventario.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            ribbon_Inventario.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();

            // Links the options bar to the listing grid; of its buttons only columns, expand,
            // collapse and print are shown.
            evranoOpcoesGridView_Grid.CALTARIX_GridView_Controlado = gridView_Listagem;

            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Colunas = true;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Desmarcar = false;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Editar = false;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Expandir = true;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Exportar = false;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Imprimir = true;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Marcar = false;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Processar = false;
            evranoOpcoesGridView_Grid.CALTARIX_Exibir_Botao_Recolher = true;

            // This must come after CALTARIX_Ajustar_UI, which receives Editavel = False. Setting
            // it here turns editing back on, and ShowingEditor then limits it to the cost and
            // location columns.
            gridView_Listagem.OptionsBehavior.Editable = true;
            simpleButton_Limpar.Image = CALTARIX.Resources.Icones_32.Limpar_Filtros;
            simpleButton_Atualizar_Grid.Image = CALTARIX.Resources.Icones_32.Atualizar;

            DevExpress.XtraBars.BarItem btn_Fechar;
            // Adds a close button to the first ribbon page; its handler,
            // frmLista_Inventario_ItemClick, just closes the form.
            btn_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(ribbon_Inventario.Pages[0]);
            btn_Fechar.ItemClick += frmLista_Inventario_ItemClick;

            barButtonItem_Novo_Lancamento.ImageIndex = 3;
            barButtonItem_Novo_Lancamento.LargeImageIndex = 3;
            barButtonItem_Novo_Lancamento_Lote.ImageIndex = 3;
            barButtonItem_Novo_Lancamento_Lote.LargeImageIndex = 3;
            barButtonItem_Zerar_Nao_Contados.ImageIndex = 76;
            barButtonItem_Zerar_Nao_Contados.LargeImageIndex = 76;

            barSubItem_Diferencas.ImageIndex = 10;
            barSubItem_Diferencas.LargeImageIndex = 10;
            // Disabled at start so no stock-difference run can begin before an inventory is
            // picked; the cost buttons below start disabled for the same reason.
            barButtonItem_Apurar_Diferenca_Estoque.Enabled = false;

            barButtonItem_Log_Lancamento.ImageIndex = 30;
            barButtonItem_Log_Lancamento.LargeImageIndex = 30;

            barButtonItem_Importar_Access.ImageIndex = 63;
            barButtonItem_Importar_Access.LargeImageIndex = 63;

            barSubItem_Custo.ImageIndex = 43;
            barSubItem_Custo.LargeImageIndex = 43;

            barButtonItem_Aplicar_Custo_Resposicao.ImageIndex = 43;
            barButtonItem_Aplicar_Custo_Resposicao.LargeImageIndex = 43;
            barButtonItem_Aplicar_Custo_Resposicao.Enabled = false;

            barButtonItem_Aplicar_Custo_Medio.ImageIndex = 44;
            barButtonItem_Aplicar_Custo_Medio.LargeImageIndex = 44;
            barButtonItem_Aplicar_Custo_Medio.Enabled = false;

            barButtonItem_Recalcular_Custo_Reposicao.ImageIndex = 46;
            barButtonItem_Recalcular_Custo_Reposicao.LargeImageIndex = 46;
            barButtonItem_Recalcular_Custo_Reposicao.Enabled = false;

            barButtonItem_Recalcular_Custo_Medio.ImageIndex = 48;
            barButtonItem_Recalcular_Custo_Medio.LargeImageIndex = 48;
            barButtonItem_Recalcular_Custo_Medio.Enabled = false;

            barSubItem_Localizacao.ImageIndex = 12;
            barSubItem_Localizacao.LargeImageIndex = 12;

            // The connection served only the lookup query; the filled DataTable stays bound to the
            // lookup after the connection is closed.
            conn.Fechar();
            conn = null;
            sp = null;
        }

        private void frmLista_Inventario_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Close();
        }

        private void Atualizar_Grid()
        {
            CALTARIX.ConexaoSqlClient conn;
            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp;
            sp = new CALTARIX.Stored_Procedure("sp_EVRANO_frmLista_Inventario_Atualizar_Grid");

            Util.Trabalho.Iniciar(true);

            // @Contagem is 1, 2 or 3, taken from the radio index plus one, the same count number
            // the other actions use.
            sp.Adicionar_Parametro("@Contagem", SqlDbType.TinyInt, (radioGroup_Contagem.SelectedIndex + 1), false);
            sp.Adicionar_Parametro("@Inve_Pkey", SqlDbType.Char, searchLookUpEdit_Inventario.EditValue, false);

            // The active-only box sends @Prod_Type "2", otherwise an empty string; the second box
            // sends @Ignorar_Descartaveis 1 when checked and 0 when not.
            if (checkEdit_Exibir_Ativos.Checked)
                sp.Adicionar_Parametro("@Prod_Type", SqlDbType.Char, "2", false);
            else
                sp.Adicionar_Parametro("@Prod_Type", SqlDbType.Char, "", false);
            sp.Adicionar_Parametro("@Ignorar_Descartaveis", SqlDbType.Bit, (checkEdit_Exibir_Descartaveis.Checked ? 1 : 0), false);

            // The timeout of 240 applies only to this load, because the connection is created anew
            // on each call and closed right after.
            conn.CommandTimeout = 240;
            conn.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);
            gridControl_Listagem.DataSource = sp.Retorno_DataSet.Tables[0];
            conn.Fechar();
            conn = null;
            sp = null;
            Util.Trabalho.Descansar();
        }

        private void Limpar_Campos()
        {
            searchLookUpEdit_Inventario.EditValue = null;
            gridControl_Listagem.DataSource = null;
            // Index 0 is the first count, and both check boxes return to checked, which is also
            // how the designer creates them.
            radioGroup_Contagem.SelectedIndex = 0;
            checkEdit_Exibir_Ativos.Checked = true;
            checkEdit_Exibir_Descartaveis.Checked = true;
        }

        /// <summary>
        /// Recomputes, for each grid row, the Kardex balance at the server's current date and the
        /// quantity and cost differences against the counted values. Only grid cells change;
        /// nothing here writes to the database.
        /// </summary>
        private void Apurar_Diferenças()
        {
            CALTARIX.ConexaoSqlClient conn;
            BriveVan.Objetos.clsProduto clsProduto;
            DateTime dataInventario;
            decimal decSaldoPesquisa;
            decimal decCustoMedioPesquisa;
            decimal decSaldoContado;
            decimal decCustoUnitarioContado;
            decimal decCustoUnitarioMedio;
            decimal decDiferenca_Qtde;
            decimal decDiferenca_Custo;
            int intRowHandle;

            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            // The server's date, not the client's, is the reference date for every row's
            // retroactive balance.
            dataInventario = conn.Pegar_Data_Servidor();

            BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(null, conn);
            clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
            clsInventario.Carregar();

            // The loop covers DataRowCount, the data rows the view holds after filtering, by row
            // handle 0..n-1. Rows hidden by the auto-filter are not recomputed, and an empty grid
            // makes the loop do nothing.
            Util.Trabalho.Progresso.Iniciar(gridView_Listagem.DataRowCount, false);
            // BeginUpdate and EndUpdate hold repainting until every row has been written.
            gridView_Listagem.BeginUpdate();
            for (intRowHandle = 0; intRowHandle <= gridView_Listagem.DataRowCount - 1; intRowHandle++)
            {
                // Atualiza o saldo e custo de estoque
                clsProduto = new BriveVan.Objetos.clsProduto(null);
                clsProduto.Pkey = gridView_Listagem.GetRowCellValue(intRowHandle, "prod_pkey").ToString();
                // Pegar_Saldo_Retroativo returns the balance at that date and gives the average
                // cost through the out argument; the balance goes to Saldo_Kardex.
                decSaldoPesquisa = clsInventario.Almoxarifado.Pegar_Saldo_Retroativo(dataInventario, clsProduto, out decCustoMedioPesquisa);
                gridView_Listagem.SetRowCellValue(intRowHandle, "Saldo_Kardex", decSaldoPesquisa);

                decSaldoContado = Convert.ToDecimal(gridView_Listagem.GetRowCellValue(intRowHandle, "Fisico_Contado"));
                decDiferenca_Qtde = decSaldoContado - decSaldoPesquisa;

                // Despite their names, both values are quantity times cost totals. Example:
                // counted 10 at 3.00 gives 30.00, and Kardex 8 at 3.50 gives 28.00, so Dif_Qtde is
                // 2 and Dif_Custo is 2.00.
                decCustoUnitarioContado = Convert.ToDecimal(gridView_Listagem.GetRowCellValue(intRowHandle, "Fisico_Contado")) * Convert.ToDecimal(gridView_Listagem.GetRowCellValue(intRowHandle, "Custo"));
                decCustoUnitarioMedio = decSaldoPesquisa * decCustoMedioPesquisa;

                decDiferenca_Custo = decCustoUnitarioContado - decCustoUnitarioMedio;

                gridView_Listagem.SetRowCellValue(intRowHandle, "Dif_Custo", decDiferenca_Custo);
                gridView_Listagem.SetRowCellValue(intRowHandle, "Dif_Qtde", decDiferenca_Qtde);

                Util.Trabalho.Progresso.Incrementar();
            }
            gridView_Listagem.EndUpdate();

            Util.Trabalho.Descansar();
        }
        /// <summary>
        /// Imports count entries from an Access file chosen by the user into the selected inventory
        /// and count. It reads the file's user from Identificacao and its entries from Contagem,
        /// then registers each entry inside one SQL Server transaction.
        /// </summary>
        private void Importar_MSAccess()
        {
            string conexao = string.Empty;

            openFileDialog_Abrir.Title = "Localizar Arquivo de Inventário";
            // Both .accdb and .xls are listed under the Access entry, and whatever is chosen is
            // opened through the ACE OLEDB provider.
            openFileDialog_Abrir.Filter = "Arquivos do ACCESS (*.accdb)|*.accdb; *.xls|Todos os Arquivos (*.*)|*.*";
            openFileDialog_Abrir.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory.ToString();
            openFileDialog_Abrir.FileName = string.Empty;
            openFileDialog_Abrir.CheckFileExists = true;
            openFileDialog_Abrir.CheckPathExists = true;
            openFileDialog_Abrir.Multiselect = false;

            if (openFileDialog_Abrir.ShowDialog() == DialogResult.OK)
            {
                // Cria a string de conexão
                conexao = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};", openFileDialog_Abrir.FileName);
                // Tenta abrir a conexão com o MS-Access
                System.Data.OleDb.OleDbConnection accessConn;
                try
                {
                    accessConn = new System.Data.OleDb.OleDbConnection(conexao);
                    accessConn.Open();

                }
                catch (Exception ex)
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("Não foi possível abrir o banco de dados selecionado devido ao erro abaixo:\n\n{0}", ex.Message));
                    return;
                }

                // Inicializa a conexão auxiliar
                CALTARIX.ConexaoSqlClient evranoConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                DataSet datAccess;
                string strID = string.Empty;

                // Identificacao must hold exactly one row. Its ident_usua_id identifies the user
                // whose earlier imported entries are removed and to whom the new entries are
                // credited.
                string sql = "SELECT ident_usua_id FROM Identificacao";

                using (var command = new System.Data.OleDb.OleDbCommand(sql, accessConn))
                using (var adapter = new System.Data.OleDb.OleDbDataAdapter(command))
                {
                    try
                    {
                        datAccess = new DataSet();
                        adapter.Fill(datAccess);
                    }
                    catch (Exception ex2)
                    {
                        // Fecha e libera recursos antes de propagar
                        accessConn.Close();
                        accessConn.Dispose();
                        // A failed SELECT closes and disposes the Access connection and rethrows
                        // with the Access error text, so nothing after the import call in the
                        // click handler runs.
                        throw new Exception("Erro ao executar SELECT no Access: " + ex2.Message, ex2);
                    }
                }

                // Zero rows and several rows are both treated as an uninitialised file.
                if (datAccess.Tables[0].Rows.Count != 1)
                {
                    Util.Mensagem.Exibir_Aviso("O banco de dados selecionado é válido mas não está inicializado.");
                    accessConn.Close();
                    accessConn.Dispose();
                    return;
                }

                strID = datAccess.Tables[0].Rows[0]["ident_usua_id"].ToString();

                // Each Contagem row supplies conta_produ_id, conta_data, conta_quantidade and
                // conta_localizacao for one count entry.
                using (var selectCommand = new System.Data.OleDb.OleDbCommand("SELECT * FROM Contagem", accessConn))
                using (var adapter = new System.Data.OleDb.OleDbDataAdapter(selectCommand))
                {
                    try
                    {
                        datAccess = new DataSet();
                        adapter.Fill(datAccess);
                    }
                    catch (Exception ex2)
                    {
                        // Fecha e libera recursos antes de propagar
                        accessConn.Close();
                        accessConn.Dispose();
                        throw new Exception("Erro ao executar SELECT no Access: " + ex2.Message, ex2);
                    }
                }

                // An empty Contagem table stops the import before the transaction starts, so
                // nothing in SQL Server is touched.
                if (datAccess.Tables[0].Rows.Count == 0)
                {
                    Util.Mensagem.Exibir_Aviso("O banco de dados selecionado é válido mas não possui nenhuma contagem registrada.");
                    accessConn.Close();
                    accessConn.Dispose();
                    return;
                }

                Util.Trabalho.Progresso.Iniciar(datAccess.Tables[0].Rows.Count, false);

                BriveVan.Objetos.Inventario.clsInventario clsInventario = new BriveVan.Objetos.Inventario.clsInventario(null, evranoConn);
                clsInventario.Pkey = searchLookUpEdit_Inventario.EditValue.ToString();
                clsInventario.Carregar();
                // The transaction begins after Carregar. The removal of earlier entries, every
                // registration and the total recalculation run inside it and are committed
                // together at the end.
                evranoConn.Transacao_Begin();

                BriveVan.Objetos.clsUsuario clsUsuario = new BriveVan.Objetos.clsUsuario(evranoConn);
                clsUsuario.ID = strID;

                // Called with the file's user and the selected count before any row is registered,
                // so whatever it removes is gone before the new entries are added.
                clsInventario.OBSOLETO_Excluir_Lancamentos_Importacao_MSAccess(clsUsuario, (BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem)(radioGroup_Contagem.SelectedIndex + 1));
                foreach (DataRow datAccessRow in datAccess.Tables[0].Rows)
                {
                    // Obtém o produto para empregar a pkey da sessão atual
                    BriveVan.Objetos.clsProduto clsProduto;
                    decimal decCusto = 0;
                    clsProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual);
                    clsProduto.Pkey = datAccessRow["conta_produ_id"].ToString();
                    // Only the out cost is used: the cost at the entry's own count date becomes
                    // the entry's cost, and the returned balance is discarded.
                    clsInventario.Almoxarifado.Pegar_Saldo_Retroativo(Convert.ToDateTime(datAccessRow["conta_data"]), clsProduto, out decCusto);
                    // Example: a row with quantity 4 and location A1 is registered with quantity
                    // 4, the cost found for its date, location A1, and "Importado de" followed by
                    // the file path as its note.
                    clsInventario.Registrar_Contagem_Soma(clsUsuario, (BriveVan.Objetos.Inventario.clsInventario.eInventario_Contagem)(radioGroup_Contagem.SelectedIndex + 1), clsProduto, Convert.ToDateTime(datAccessRow["conta_data"]), Convert.ToDecimal(datAccessRow["conta_quantidade"]), decCusto, string.Format("Importado de {0}", openFileDialog_Abrir.FileName), datAccessRow["conta_localizacao"].ToString());

                    Util.Trabalho.Progresso.Incrementar();
                }
                // Recalcula a quantidade total
                clsInventario.OBSOLETO_Recalcular_Quantidade_Total();

                // Reached only after every row was registered; the Access connection is closed and
                // disposed here, as on the early-return paths above.
                evranoConn.Transacao_Commit(false);
                accessConn.Close();
                accessConn.Dispose();
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Informacao("Importação realizada com sucesso.");
            }
        }

        /// <summary>
        /// For each grid row, asks a stored procedure for the location entries logged for that
        /// product in the selected inventory and count. It joins them with single spaces and writes
        /// the result to the Localizacao cell.
        /// </summary>
        private void Calcular_Localizacoes()
        {
            CALTARIX.ConexaoSqlClient conn;
            conn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure sp;
            string prodPkey = string.Empty;
            string local = string.Empty;
            string gridMaxLinha = (gridView_Listagem.DataRowCount - 1).ToString(); // somente para informar no caption

            Util.Trabalho.Progresso.Iniciar("Montando Localizações, aguarde...", string.Empty, gridView_Listagem.DataRowCount, false);
            gridView_Listagem.BeginUpdate();

            for (int i = 0; i <= gridView_Listagem.DataRowCount - 1; i++)
            {
                // Obtém o pkey para processar
                prodPkey = gridView_Listagem.GetRowCellValue(i, "prod_pkey").ToString();

                // A new Stored_Procedure is built for each row so parameters never carry over,
                // while the single connection is reused for all rows and closed at the end.
                sp = new CALTARIX.Stored_Procedure("sp_EVRANO_frmLista_Inventario_Calcular_Localizacoes");
                sp.Adicionar_Parametro("@cilog_contagem", SqlDbType.TinyInt, (radioGroup_Contagem.SelectedIndex + 1), false);
                sp.Adicionar_Parametro("@cilog_inve_fkey", SqlDbType.Char, searchLookUpEdit_Inventario.EditValue, false);
                sp.Adicionar_Parametro("@cilog_prod_fkey", SqlDbType.Char, prodPkey, false);

                conn.Carregar_Stored_Procedure(sp, CALTARIX.ConexaoSqlClient.eTipo_Retorno_SP.DataSet);

                local = string.Empty;
                // Example: result rows A1 and B2 build "A1 B2 ", and Trim gives "A1 B2". When no
                // rows return, the cell keeps its previous value.
                if (sp.Retorno_DataSet.Tables[0].Rows.Count > 0)
                {
                    local = string.Empty;
                    foreach (DataRow datRow in sp.Retorno_DataSet.Tables[0].Rows)
                    {
                        local = string.Format("{0}{1} ", local, datRow["cilog_localizacao"].ToString());
                    }

                    local = local.Trim();
                    gridView_Listagem.SetRowCellValue(i, "Localizacao", local);
                }

                Util.Trabalho.Progresso.Incrementar();
                // The progress caption shows the one-based row number, the gridMaxLinha value and
                // the row's description.
                Util.Trabalho.Progresso.Atualizar(string.Format("{0} de {1} - {2}", (i + 1).ToString(), gridMaxLinha, gridView_Listagem.GetRowCellValue(i, "Descricao")), i);
            }

            gridView_Listagem.EndUpdate();
            conn.Fechar();
            conn = null;
            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Saves each grid row's Localizacao into its product through one clsProduto whose Pkey is
        /// reassigned per row. The values written are whatever the grid holds, whether built by
        /// Calcular_Localizacoes or typed into the editable column.
        /// </summary>
        private void Atualizar_Localizacoes()
        {
            BriveVan.Objetos.clsProduto clsProduto = new BriveVan.Objetos.clsProduto(Util.Sessao.Sessao_Atual, Util.Logon.String_Conexao);

            string prodPkey = string.Empty;
            string local = string.Empty;
            string gridMaxLinha = (gridView_Listagem.DataRowCount - 1).ToString(); // somente para informar no caption

            Util.Trabalho.Progresso.Iniciar("Atualizando Localizações, aguarde...", string.Empty, gridView_Listagem.DataRowCount, false);

            for (int i = 0; i <= gridView_Listagem.DataRowCount - 1; i++)
            {
                // Obtém o pkey para processar
                prodPkey = gridView_Listagem.GetRowCellValue(i, "prod_pkey").ToString();
                local = gridView_Listagem.GetRowCellValue(i, "Localizacao").ToString();

                clsProduto.Pkey = prodPkey;
                clsProduto.Atualizar_Localizacao(local);

                Util.Trabalho.Progresso.Incrementar();
                Util.Trabalho.Progresso.Atualizar(string.Format("{0} de {1} - {2}", (i + 1).ToString(), gridMaxLinha, gridView_Listagem.GetRowCellValue(i, "Descricao")), i);
            }

            // The single product object's connection is closed once, after the last row has been
            // written.
            clsProduto.Conexao.Fechar();
            clsProduto = null;
            Util.Trabalho.Descansar();
        }
    }
}
