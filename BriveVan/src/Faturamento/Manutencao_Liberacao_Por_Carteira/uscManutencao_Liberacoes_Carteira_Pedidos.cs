// Written from its caller: frmManutencao_Liberacoes shows it as "Listagem Analítica de Pedidos Pendentes" (new,
// Criar_Ribbon(page), Gerenciar_Ribbon, Carregar). Its closest sibling is a customer's copy of this same panel
// (_Especifico/Dorvevia/Gestao_PV/uscDorvevia_Liberacoes_Carteira_Pedidos): the order items of the sales portfolio, one
// row an item, filtered by the order's issue period and by situation (Todos 0, Pendentes 1, Finalizados 12), loaded
// from the list procedure named after this panel (sp_uscManutencao_Liberacoes_Carteira_Pedidos_Atualizar_Grid; the
// customer's copy calls its own sp_DORVEVIA_ one with the same parameters) and keyed by seli_pkey. Its buttons are the
// copy's that the built program holds: release the selected orders for invoicing (Navegacao_Rapida, as the invoicing
// screen's order list does), the product's balances, the order's details, the product's stock card and information centre.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CALTARIX;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Faturamento.Manutencao_Liberacao_Por_Carteira
{
    /// <summary>
    /// Until Criar_Ribbon has stored a ribbon, Gerenciar_Ribbon returns at once, so no button state
    /// is managed. The grid starts empty and gets rows only when the filter container raises
    /// CALTARIX_Atualizar_Grid, which runs Atualizar_Grid, which in turn builds its query through
    /// Consulta.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Liberacoes_Carteira_Pedidos : UserControl
    {
        /// <summary>
        /// Its InternalPanel holds the period group, and its two events drive the refresh and the
        /// filter reset.
        /// </summary>
        private readonly CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container { Dock = DockStyle.Top, Height = 96 };
        private readonly Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao = new Componentes.CALTARIXPeriodo.CALTARIXPeriodo { Name = "caltarixPeriodo_Emissao", Dock = DockStyle.Fill };
        private readonly RadioGroup radioGroup_Situacao = new RadioGroup { Name = "radioGroup_Situacao", Dock = DockStyle.Right, Width = 130 };
        private readonly GridControl gridControl_Sintetico = new GridControl { Dock = DockStyle.Fill };
        private readonly GridView gridView_Sintetico = new GridView();
        /// <summary>
        /// The ribbon of the page given to Criar_Ribbon, used to find buttons by name; null until
        /// Criar_Ribbon runs.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set at the end of the first Carregar so later calls leave the grid setup and the user's
        /// filters alone.
        /// </summary>
        private bool myCarregado;

        public uscManutencao_Liberacoes_Carteira_Pedidos()
        {
            // Each item's value equals its caption, and Consulta compares EditValue against these
            // exact strings, so changing a value changes which situation code is sent.
            radioGroup_Situacao.Properties.Items.AddRange(new[]
            {
                new RadioGroupItem("Todos", "Todos"),
                new RadioGroupItem("Pendentes", "Pendentes"),
                new RadioGroupItem("Finalizados", "Finalizados"),
            });
            // Pendentes is preselected, so a refresh sends situation 1 until the user changes it.
            radioGroup_Situacao.EditValue = "Pendentes";
            GroupControl groupControl_Periodo = new GroupControl { Text = "Emissão do Pedido", Location = new System.Drawing.Point(5, 5), Size = new System.Drawing.Size(400, 80) };
            groupControl_Periodo.Controls.Add(caltarixPeriodo_Emissao);
            groupControl_Periodo.Controls.Add(radioGroup_Situacao);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl_Periodo);

            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.ViewCollection.Add(gridView_Sintetico);
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            // Columns appear in call order because Adicionar_Coluna takes VisibleIndex from the
            // current column count.
            Adicionar_Coluna("Pedido", "selo_docu_numb", null);
            Adicionar_Coluna("Cliente", "cust_alia", null);
            Adicionar_Coluna("Filial", "site_alia", null);
            Adicionar_Coluna("Código", "prod_bar__code", null);
            Adicionar_Coluna("Produto", "prod_desc", null);
            Adicionar_Coluna("Entrega", "seli_deli_date", "{0:dd/MM/yyyy}");
            Adicionar_Coluna("Qtde Solicitada", "seli_qty", "{0:N2}");
            Adicionar_Coluna("Qtde Pendente Faturamento", "Qtde_Pendente", "{0:N2}");
            Adicionar_Coluna("Qtde Liberada", "Qtde_Alocada", "{0:N2}");
            Adicionar_Coluna("Qtde Pendente Liberação", "Qtde_Pendente_Alocacao", "{0:N2}");
            Adicionar_Coluna("Posição Item", "selip_nome", null);
            // The sum is shown in the footer, which Carregar turns on with Exibir_Rodape.
            Adicionar_Coluna("Total Pendente Liberação", "Valor_Total_Qtde_Pendente_Alocacao", "{0:C2}").Summary.Add(new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Valor_Total_Qtde_Pendente_Alocacao", "{0:C2}"));

            // The Fill grid is added before the top filter container so the grid fills only the
            // space below it.
            Controls.Add(gridControl_Sintetico);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);

            // These two events are the only way rows are loaded or the period is reset.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => Atualizar_Grid();
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => Limpar_Filtros();
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar_PV();
            // Both focus and checkbox selection can change what Gerenciar_Ribbon counts, so both
            // events refresh the buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
        }

        /// <summary>
        /// VisibleIndex is the column count before the add, so the first call gets 0, the second
        /// gets 1, and so on. A null format leaves the default display, and the column is returned
        /// so a caller can chain a summary onto it.
        /// </summary>
        private GridColumn Adicionar_Coluna(string sTitulo, string sCampo, string sFormato)
        {
            GridColumn objColuna = new GridColumn { Caption = sTitulo, FieldName = sCampo, Name = "gridColumn_" + sCampo, Visible = true, VisibleIndex = gridView_Sintetico.Columns.Count };
            if (sFormato != null) objColuna.DisplayFormat.FormatString = sFormato;
            gridView_Sintetico.Columns.Add(objColuna);
            return objColuna;
        }

        /// <summary>The last month, up to now, as the customer's copy resets it.</summary>
        private void Limpar_Filtros()
        {
            // Both bounds take the current time of day. For example, a reset at 10:30 on 15 March
            // gives 15 February 10:30 to 15 March 10:30.
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = DateTime.Now.AddMonths(-1);
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = DateTime.Now;
        }

        /// <summary>The first call sets the grid and the filters up; the list loads when the filter panel asks.</summary>
        public void Carregar()
        {
            // A repeat call returns here, so filters the user has changed are not reset.
            if (myCarregado) return;
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
            });
            // Gerenciar_Ribbon follows the reset so the buttons match the still-empty grid.
            Limpar_Filtros();
            Gerenciar_Ribbon();
            myCarregado = true;
        }

        /// <summary>
        /// The list procedure with the filter's values: an unfilled period sends both bounds as DBNull; the situation is
        /// 0 for Todos, 1 for Pendentes and 12 for Finalizados.
        /// </summary>
        internal Stored_Procedure Consulta()
        {
            // Builds the call but does not run it; Atualizar_Grid runs it.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Liberacoes_Carteira_Pedidos_Atualizar_Grid");
            // The bounds are sent only as a pair: either both dates or both DBNull.
            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final);
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value);
            }
            string sSituacao = Convert.ToString(radioGroup_Situacao.EditValue);
            objSP.Adicionar_Parametro("@Situacao", SqlDbType.Int, sSituacao == "Todos" ? 0 : sSituacao == "Pendentes" ? 1 : 12);
            return objSP;
        }

        private void Atualizar_Grid()
        {
            // The focused row's key is read before the DataSource is replaced, because the
            // replacement loses the focus.
            string sID_Item_Selecionado = gridView_Sintetico.FocusedRowHandle >= 0 ? Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("seli_pkey")) : string.Empty;
            Stored_Procedure objSP = Consulta();
            ConexaoSqlClient objConexao = null;
            // Descansar runs in finally, so this Iniciar is always matched, even when the
            // procedure throws.
            Util.Trabalho.Iniciar(true);
            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                // Only the first result table is bound, and it replaces the previous rows
                // entirely.
                gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                // With no remembered key the loop never runs. Otherwise focus moves to the first
                // row whose seli_pkey matches, ignoring case; if that item is no longer listed,
                // focus stays where the grid put it.
                for (int i = 0; i < gridView_Sintetico.RowCount && sID_Item_Selecionado.Length > 0; i++)
                {
                    if (string.Equals(Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "seli_pkey")), sID_Item_Selecionado, StringComparison.OrdinalIgnoreCase))
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The connection is closed only if it reached the Open state; a failure while
                // constructing it leaves objConexao null.
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
                Util.Trabalho.Descansar();
                // Runs after a failure too, so the buttons always reflect the rows now shown.
                Gerenciar_Ribbon();
            }
        }

        /// <summary>Release wants at least one order selected; the item's and order's details want exactly one row.</summary>
        public void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            // Orders are counted without duplicates and items are not. For example, three items
            // from orders 7, 7 and 9 give iPedidos 2 and iItens 3: Liberar is enabled while the
            // four single-item buttons are disabled.
            int iPedidos = gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_id", false).Distinct().Count();
            int iItens = gridView_Sintetico.CALTARIX_Pegar_Chaves("seli_pkey", false).Count;
            foreach (string sBotao in new[] { "barButtonItem_Saldos", "barButtonItem_Detalhar_PV", "barButtonItem_Kardex", "barButtonItem_Info_Prod" })
            {
                // A button that cannot be found is skipped, so these names must match the ones
                // given in Criar_Ribbon.
                BarButtonItem objBotao = myRibbonControl.CALTARIX_FindBarButtonItemByName(sBotao, false);
                if (objBotao != null) objBotao.Enabled = iItens == 1;
            }
            BarButtonItem objLiberar = myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Liberar", false);
            if (objLiberar != null) objLiberar.Enabled = iPedidos >= 1;
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored first so later Gerenciar_Ribbon calls can find the buttons created below.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupo = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objGrupo.Tag = "##";
            // The name barButtonItem_Liberar is what Gerenciar_Ribbon looks up to enable this
            // button.
            objGrupo.CALTARIX_Criar_Botao("Liberar Pedido", "barButtonItem_Liberar", CALTARIX.Resources.Icones_16.OK_4, CALTARIX.Resources.Icones_32.OK_4).ItemClick += (s, e) => Liberar();
            objGrupo.CALTARIX_Criar_Botao("Posição de Saldos", "barButtonItem_Saldos", CALTARIX.Resources.Icones_16.Buscar, CALTARIX.Resources.Icones_32.Buscar).ItemClick += (s, e) => Saldos();

            RibbonPageGroup objGrupo_Consultas = objRibbonPage.CALTARIX_Criar_Grupo("Consultas", "ribbonPageGroup_Consultas");
            objGrupo_Consultas.Tag = "##";
            objGrupo_Consultas.CALTARIX_Criar_Botao("Detalhar PV", "barButtonItem_Detalhar_PV", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += (s, e) => Detalhar_PV();
            objGrupo_Consultas.CALTARIX_Criar_Botao("Ficha Kardex", "barButtonItem_Kardex", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += (s, e) =>
            {
                // Needs only a focused row and passes the item's product key, seli_prod_fkey.
                if (gridView_Sintetico.FocusedRowHandle >= 0) Util.Navegacao_Rapida.Abrir_Ficha_Kardex(Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("seli_prod_fkey")));
            };
            objGrupo_Consultas.CALTARIX_Criar_Botao("Centro de Informações", "barButtonItem_Info_Prod", CALTARIX.Resources.Icones_16.Detalhar, CALTARIX.Resources.Icones_32.Detalhar).ItemClick += (s, e) => Info_Produto();

            RibbonPageGroup objGrupo_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupo_Fechar.Tag = "##";
            // Does nothing when the control is not hosted on a form.
            objGrupo_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) => ParentForm?.Close();
        }

        private void Liberar()
        {
            // Distinct order ids are parsed to int; for example, selo_id values "7", "7" and "9"
            // become [7, 9]. An empty list stops before the release screen opens.
            List<int> listPedidos = gridView_Sintetico.CALTARIX_Pegar_Chaves("selo_id", false).Distinct().Select(int.Parse).ToList();
            if (listPedidos.Count == 0) return;
            // The grid is reloaded only when the call returns no error and bLiberado is true;
            // otherwise the rows stay as they were.
            Exception objErro = Util.Navegacao_Rapida.Abrir_Tela_Liberacao_Pedido_Venda_Faturamento(listPedidos, out bool bLiberado);
            if (objErro != null) Util.Erros.Processar_Erro(objErro);
            else if (bLiberado) Atualizar_Grid();
        }

        private void Saldos()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            var frmSaldos = new Estoque.Resumo_Saldos.frmResumo_Saldos();
            // The product object carries only its Pkey, taken from the focused item's
            // seli_prod_fkey.
            frmSaldos.Carregar(new Objetos.clsProduto(null) { Pkey = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("seli_prod_fkey")) });
            frmSaldos.ShowDialog();
        }

        private void Detalhar_PV()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Passes the order's selo_pkey as a string and discards the out result; the requests
            // panel passes selo_id as an int instead.
            Exception objErro = Util.Navegacao_Rapida.Detalhar_Tela_Pedido_Venda(ParentForm, Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("selo_pkey")), false, out _);
            if (objErro != null) Util.Erros.Processar_Erro(objErro);
        }

        private void Info_Produto()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return;
            // Iniciar covers the form's construction and Carregar, and Descansar runs before
            // ShowDialog, so the modal dialog itself is outside that span.
            Util.Trabalho.Iniciar(true);
            var frm = new Consultas.Central_Informacoes.Produtos.frmInfo_Produto(new Objetos.clsProduto(null) { Pkey = Convert.ToString(gridView_Sintetico.GetFocusedRowCellValue("seli_prod_fkey")) });
            frm.Carregar();
            Util.Trabalho.Descansar();
            frm.ShowDialog();
        }
    }
}
