/*
 * A WinForms user control that holds an in-memory list of pre-quote line items, shows it in a
 * DevExpress grid and lets the user add, edit and remove items of the free-text, catalog-product
 * and Quick System TAG kinds. Each ribbon button opens the matching dialog, and on OK one of the
 * Atualizar_Item_* methods copies the dialog's values into a clsItem before Atualizar_Grid rebinds
 * the grid to myItens. CALTARIX_Carregar replaces that list with rows read from the database for
 * one pre-quote id. Callers read the current items through Itens.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Objetos;
using BriveVan.Global;

namespace BriveVan._Especifico.AZ.Vendas.Fluxo_Vendas.Pre_Cotacao
{
    public class uscCRM_Pre_Cotacao_Itens_AZ : UserControl
    {
        /// <summary>
        /// Ribbon and grid parts created in InitializeComponent; the constructor hooks the button
        /// events after that call, so the items exist by then.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarSubItem barSubItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Livre;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Cadastro;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_QS;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Item;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Item;
        /// <summary>
        /// Grid columns bind by FieldName to clsItem properties, including the computed Tipo and
        /// Item columns.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Alterar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The list the grid is bound to and that all handlers edit; a row's data-source index in
        /// the grid is its index here.
        /// </summary>
        List<clsItem> myItens = new List<clsItem>();
        /// <summary>
        /// Returns the list reference itself, so a caller sees later adds and removes. After
        /// CALTARIX_Carregar it returns a new list, and a reference taken earlier keeps the old
        /// one.
        /// </summary>
        public List<clsItem> Itens
        {
            get { return myItens; }
        }

        public uscCRM_Pre_Cotacao_Itens_AZ()
        {
            InitializeComponent();

            // Runs after InitializeComponent because it configures gridView_Item, which only
            // exists once the designer code has run.
            Inicializar_Componentes();

            // Adding a free-text item: a new clsItem is appended only when the dialog returns OK,
            // so cancelling leaves the list unchanged.
            barButtonItem_Livre.ItemClick += (s, e) =>
            {
                var frm = new frmCRM_Pre_Cotacao_Itens_Novo_Livre();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var item = new clsItem();
                    Atualizar_Item_Livre(frm, item);

                    myItens.Add(item);
                    Atualizar_Grid();
                }
            };

            // Adding a catalog item follows the same OK-only path; the product data comes from the
            // dialog's Produto.
            barButtonItem_Cadastro.ItemClick += (s, e) =>
            {
                var frm = new frmCRM_Pre_Cotacao_Itens_Novo_Item();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var item = new clsItem();
                    Atualizar_Item_Codigo(frm, item);

                    myItens.Add(item);
                    Atualizar_Grid();
                }
            };

            // Adding a Quick System item works the same way, through the TAG dialog.
            barButtonItem_QS.ItemClick += (s, e) =>
            {
                var frm = new frmCRM_Pre_Cotacao_Itens_Novo_QS();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    var item = new clsItem();
                    Atualizar_Item_QS(frm, item);

                    myItens.Add(item);
                    Atualizar_Grid();
                }
            };

            // Editing fills the dialog for the focused item's type with its current values, then
            // writes the dialog back into the same clsItem instance on OK, so the item keeps its
            // list position and ID.
            barButtonItem_Alterar.ItemClick += (s, e) =>
            {
                // A negative handle means no data row is focused, for example when the list is
                // empty.
                if (gridView_Item.FocusedRowHandle < 0) return;

                Util.Trabalho.Iniciar(true);

                // GetFocusedDataSourceRowIndex gives the index in the bound list, not the visible
                // row position, so it points straight into myItens.
                var item = myItens[gridView_Item.GetFocusedDataSourceRowIndex()];
                if (item.Tipo_ID == clsItem.eTipo.Livre)
                {
                    var frm = new frmCRM_Pre_Cotacao_Itens_Novo_Livre();
                    frm.Descritivo_HTML = item.Item_Descritivo_HTML;
                    frm.Quantidade = item.Quantidade;
                    frm.Desconto = item.Desconto_Perc;
                    frm.Observacoes = item.Observacoes;
                    frm.Fluido = item.API_Fluido;
                    frm.Concentracao = item.API_Concentracao;
                    frm.Estado = item.API_Estado;
                    frm.Vazao_Maxima = item.API_Vazao;
                    frm.Temperatura_Maxima = item.API_Temperatura;
                    frm.Pressao_Maxima = item.API_Pressao;

                    // The busy state started above is ended before the modal dialog opens, so it
                    // is not active while the user edits.
                    Util.Trabalho.Descansar();

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        // Only this branch wraps the write-back and rebind in the grid's own
                        // Iniciar/Descansar pair.
                        gridControl_Item.CALTARIX_Trabalho_Iniciar();
                        Atualizar_Item_Livre(frm, item);
                        Atualizar_Grid();
                        gridControl_Item.CALTARIX_Trabalho_Descansar();
                    }
                }
                else if (item.Tipo_ID == clsItem.eTipo.Codigo)
                {
                    var frm = new frmCRM_Pre_Cotacao_Itens_Novo_Item();
                    // The stored product key is used to reload the full product so the dialog
                    // shows it; the connection is closed once the product is assigned to the form.
                    var cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                    var produto = new clsProduto(Util.Sessao.Sessao_Atual, cnx);
                    produto.Pkey = item.Item_Prod_Pkey;
                    produto.Carregar_Para_Persistencia(clsProduto.eCarregar_Persistencia_Por.Pkey);
                    frm.Produto = produto;
                    cnx.Fechar();
                    frm.Quantidade = item.Quantidade;
                    frm.Desconto = item.Desconto_Perc;
                    frm.Observacoes = item.Observacoes;
                    frm.Fluido = item.API_Fluido;
                    frm.Concentracao = item.API_Concentracao;
                    frm.Estado = item.API_Estado;
                    frm.Vazao_Maxima = item.API_Vazao;
                    frm.Temperatura_Maxima = item.API_Temperatura;
                    frm.Pressao_Maxima = item.API_Pressao;

                    Util.Trabalho.Descansar();

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Atualizar_Item_Codigo(frm, item);
                        Atualizar_Grid();
                    }
                }
                else if (item.Tipo_ID == clsItem.eTipo.QS)
                {
                    var frm = new frmCRM_Pre_Cotacao_Itens_Novo_QS();
                    frm.TAG = item.Item_QS_TAG;
                    frm.Quantidade = item.Quantidade;
                    frm.Desconto = item.Desconto_Perc;
                    frm.Observacoes = item.Observacoes;
                    frm.Fluido = item.API_Fluido;
                    frm.Concentracao = item.API_Concentracao;
                    frm.Estado = item.API_Estado;
                    frm.Vazao_Maxima = item.API_Vazao;
                    frm.Temperatura_Maxima = item.API_Temperatura;
                    frm.Pressao_Maxima = item.API_Pressao;
                    frm.QS_Pressao_Atuador = item.QS_Pressao_Atuador;
                    frm.QS_Posicao_de_Operacao = item.QS_Posicao_Operacao;
                    frm.QS_Posicao_de_Falha = item.QS_Posicao_Falha;

                    Util.Trabalho.Descansar();

                    if (frm.ShowDialog() == DialogResult.OK)
                    {
                        Atualizar_Item_QS(frm, item);
                        Atualizar_Grid();
                    }
                }
            };

            barButtonItem_Remover.ItemClick += (s, e) =>
            {
                if (gridView_Item.FocusedRowHandle < 0) return;

                // Answering No leaves the list untouched.
                if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma remoçãp do item?") == DialogResult.No) return;

                // The bound list is changed in place, so a refresh is enough here and the data
                // source need not be reassigned.
                myItens.RemoveAt(gridView_Item.GetFocusedDataSourceRowIndex());

                gridControl_Item.RefreshDataSource();
            };
        }

        /// <summary>
        /// Overwrites every field a free-text item uses and blanks the code, description, product
        /// key and TAG. Tipo_ID is set first because its setter blanks fields; set last, it would
        /// wipe the values copied below.
        /// </summary>
        private void Atualizar_Item_Livre(frmCRM_Pre_Cotacao_Itens_Novo_Livre objForm, clsItem item)
        {
            item.Tipo_ID = clsItem.eTipo.Livre;
            item.Item_Codigo = string.Empty;
            item.Item_Descricao = string.Empty;
            item.Item_Prod_Pkey = string.Empty;
            item.Item_QS_TAG = string.Empty;
            item.Item_Descritivo_Texto = objForm.Descritivo_Texto;
            item.Item_Descritivo_HTML = objForm.Descritivo_HTML;
            item.Quantidade = objForm.Quantidade;
            item.Desconto_Perc = objForm.Desconto;
            item.Observacoes = objForm.Observacoes;
            item.API_Fluido = objForm.Fluido;
            item.API_Concentracao = objForm.Concentracao;
            item.API_Estado = objForm.Estado;
            item.API_Vazao = objForm.Vazao_Maxima;
            item.API_Temperatura = objForm.Temperatura_Maxima;
            item.API_Pressao = objForm.Pressao_Maxima;
        }

        /// <summary>
        /// Fills a catalog item from the dialog's product and clears the descriptive text, HTML and
        /// TAG. Tipo_ID again comes first so its clearing runs before the copy.
        /// </summary>
        private void Atualizar_Item_Codigo(frmCRM_Pre_Cotacao_Itens_Novo_Item objForm, clsItem item)
        {
            item.Tipo_ID = clsItem.eTipo.Codigo;
            item.Item_Codigo = objForm.Produto.Codigo;
            item.Item_Descricao = objForm.Produto.Descricao;
            item.Item_Prod_Pkey = objForm.Produto.Pkey;
            item.Item_QS_TAG = string.Empty;
            item.Item_Descritivo_Texto = string.Empty;
            item.Item_Descritivo_HTML = string.Empty;
            item.Quantidade = objForm.Quantidade;
            item.Desconto_Perc = objForm.Desconto;
            item.Observacoes = objForm.Observacoes;
            item.API_Fluido = objForm.Fluido;
            item.API_Concentracao = objForm.Concentracao;
            item.API_Estado = objForm.Estado;
            item.API_Vazao = objForm.Vazao_Maxima;
            item.API_Temperatura = objForm.Temperatura_Maxima;
            item.API_Pressao = objForm.Pressao_Maxima;
        }

        /// <summary>
        /// Fills a Quick System item, including the three QS_ fields that only this kind sets;
        /// Tipo_ID is set first for the same reason as in the other two.
        /// </summary>
        private void Atualizar_Item_QS(frmCRM_Pre_Cotacao_Itens_Novo_QS objForm, clsItem item)
        {
            item.Tipo_ID = clsItem.eTipo.QS;
            item.Item_Codigo = string.Empty;
            item.Item_Descricao = string.Empty;
            item.Item_Prod_Pkey = string.Empty;
            item.Item_QS_TAG = objForm.TAG;
            item.Item_Descritivo_Texto = string.Empty;
            item.Item_Descritivo_HTML = string.Empty;
            item.Quantidade = objForm.Quantidade;
            item.Desconto_Perc = objForm.Desconto;
            item.Observacoes = objForm.Observacoes;
            item.API_Fluido = objForm.Fluido;
            item.API_Concentracao = objForm.Concentracao;
            item.API_Estado = objForm.Estado;
            item.API_Vazao = objForm.Vazao_Maxima;
            item.API_Temperatura = objForm.Temperatura_Maxima;
            item.API_Pressao = objForm.Pressao_Maxima;
            item.QS_Pressao_Atuador = objForm.QS_Pressao_Atuador;
            item.QS_Posicao_Operacao = objForm.QS_Posicao_de_Operacao;
            item.QS_Posicao_Falha = objForm.QS_Posicao_de_Falha;
        }

        /// <summary>
        /// Applies the shared grid settings: read-only, wrapped headers, zebra rows, a footer, no
        /// auto-filter, no group panel and no search panel. Column sorting is then turned off as
        /// well.
        /// </summary>
        private void Inicializar_Componentes()
        {
            var objAtributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };
            gridView_Item.CALTARIX_Ajustar_UI(objAtributos);
            gridView_Item.OptionsCustomization.AllowSort = false;
        }

        /// <summary>
        /// The data source is reassigned every time, not just refreshed, because CALTARIX_Carregar swaps
        /// myItens for a new list. A refresh alone would keep showing the old one.
        /// </summary>
        private void Atualizar_Grid()
        {
            gridControl_Item.DataSource = myItens;
            gridControl_Item.RefreshDataSource();
        }

        public void CALTARIX_Carregar(string sCrmpc_id)
        {
            // The new list replaces the old one, so items added in the UI before loading are
            // dropped.
            myItens = new List<clsItem>();

            CALTARIX.ConexaoSqlClient cnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

            long lCrmpc_id;
            // When the text is not a number, TryParse leaves lCrmpc_id at 0 and the query then
            // filters on cpcit_crmpc_id = 0. The value in the SQL text is always this parsed long.
            long.TryParse(sCrmpc_id, out lCrmpc_id);

            StringBuilder sbQuery = new StringBuilder();
            sbQuery.AppendLine("SELECT");
            // Both LEFT JOINs keep an item row even when it has no extension row or matching
            // product. ISNULL turns a missing product code or description into an empty string,
            // and the code is trimmed on both sides.
            sbQuery.AppendLine("    CRM_Pre_Cotacao_Item.*,");
            sbQuery.AppendLine("    CRM_Pre_Cotacao_Item_Extensao.*,");
            sbQuery.AppendLine("    RTRIM(LTRIM(ISNULL(prod_bar__code, ''))) AS prod_bar__code,");
            sbQuery.AppendLine("    ISNULL(prod_desc, '') AS prod_desc");
            sbQuery.AppendLine("FROM CRM_Pre_Cotacao_Item");
            sbQuery.AppendLine("LEFT JOIN CRM_Pre_Cotacao_Item_Extensao ON pcixt_cpcit_id = cpcit_id");
            sbQuery.AppendLine("LEFT JOIN Product ON cpcit_prod_fkey = prod_pkey");
            sbQuery.AppendLine("WHERE cpcit_crmpc_id = " + lCrmpc_id);
            // Ordering by cpcit_contador fixes the order of myItens and so the grid order.
            sbQuery.AppendLine("ORDER BY cpcit_contador");

            DataSet objDataset = cnx.Carregar_DataSet(sbQuery.ToString());
            foreach(DataRow objRow in objDataset.Tables[0].Rows)
            {
                var item = new clsItem();
                item.ID = System.Convert.ToInt32(objRow["cpcit_id"]);
                // The stored number is cast straight to eTipo; a value other than 1, 2 or 3
                // matches no branch and is shown as DESCONHECIDO.
                item.Tipo_ID = (clsItem.eTipo)System.Convert.ToInt16(objRow["cpcit_tipo"]);
                // These fields are assigned after Tipo_ID because its setter blanks some of them;
                // in the other order the loaded code, description and TAG would be cleared.
                item.Item_Codigo = objRow["prod_bar__code"].ToString();
                item.Item_Descricao = objRow["prod_desc"].ToString();
                item.Item_Prod_Pkey = objRow["cpcit_prod_fkey"].ToString();
                item.Item_QS_TAG = objRow["cpcit_tag_partnumber"].ToString();
                item.Item_Descritivo_Texto = objRow["cpcit_descritivo_texto"].ToString();
                item.Item_Descritivo_HTML = objRow["cpcit_descritivo_html"].ToString();
                item.Quantidade = System.Convert.ToDecimal(objRow["cpcit_quantidade"]);
                item.Desconto_Perc = System.Convert.ToDecimal(objRow["cpcit_desconto_perc"]);
                item.Observacoes = objRow["cpcit_observacoes"].ToString();
                // The extension columns come from the LEFT JOIN. When there is no extension row
                // they are DBNull, and DBNull.ToString() gives an empty string.
                item.API_Fluido = objRow["pcixt_varchar_01"].ToString();
                item.API_Concentracao = objRow["pcixt_varchar_02"].ToString();
                item.API_Estado = objRow["pcixt_varchar_03"].ToString();
                item.API_Vazao = objRow["pcixt_varchar_04"].ToString();
                item.API_Temperatura = objRow["pcixt_varchar_05"].ToString();
                item.API_Pressao = objRow["pcixt_varchar_06"].ToString();
                item.QS_Pressao_Atuador = objRow["pcixt_varchar_07"].ToString();
                item.QS_Posicao_Operacao = objRow["pcixt_varchar_08"].ToString();
                item.QS_Posicao_Falha = objRow["pcixt_varchar_09"].ToString();
                myItens.Add(item);
            }

            // Rebinds the grid to the new list before the connection is closed.
            Atualizar_Grid();
            cnx.Fechar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a ribbon whose single visible group holds an Adicionar submenu with the three add
        /// buttons, plus Alterar and Remover, and a docked grid whose columns read clsItem
        /// properties by FieldName. Tipo_ID and Descritivo_HTML are defined as columns but are not
        /// set visible.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscCRM_Pre_Cotacao_Itens_AZ));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barSubItem_Adicionar = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem_Livre = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Cadastro = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_QS = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Remover = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Alterar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Item = new DevExpress.XtraGrid.GridControl();
            this.gridView_Item = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.AllowMinimizeRibbon = false;
            this.ribbonControl1.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.ribbonControl1.SearchEditItem,
            this.barSubItem_Adicionar,
            this.barButtonItem_Livre,
            this.barButtonItem_Cadastro,
            this.barButtonItem_QS,
            this.barButtonItem_Remover,
            this.barButtonItem_Alterar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 27;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            this.ribbonControl1.ShowQatLocationSelector = false;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(868, 31);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barSubItem_Adicionar
            // 
            this.barSubItem_Adicionar.Caption = "Adicionar";
            this.barSubItem_Adicionar.Id = 20;
            this.barSubItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barSubItem_Adicionar.ImageOptions.SvgImage")));
            this.barSubItem_Adicionar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Livre),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_Cadastro),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItem_QS)});
            this.barSubItem_Adicionar.Name = "barSubItem_Adicionar";
            // 
            // barButtonItem_Livre
            // 
            this.barButtonItem_Livre.Caption = "1 - Item Livre (Texto)";
            this.barButtonItem_Livre.Id = 21;
            this.barButtonItem_Livre.Name = "barButtonItem_Livre";
            // 
            // barButtonItem_Cadastro
            // 
            this.barButtonItem_Cadastro.Caption = "2 - Item Cadastrado (Código)";
            this.barButtonItem_Cadastro.Id = 22;
            this.barButtonItem_Cadastro.Name = "barButtonItem_Cadastro";
            // 
            // barButtonItem_QS
            // 
            this.barButtonItem_QS.Caption = "3 - Quick System (TAG)";
            this.barButtonItem_QS.Id = 23;
            this.barButtonItem_QS.Name = "barButtonItem_QS";
            // 
            // barButtonItem_Remover
            // 
            this.barButtonItem_Remover.Caption = "Remover";
            this.barButtonItem_Remover.Id = 25;
            this.barButtonItem_Remover.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Remover.ImageOptions.SvgImage")));
            this.barButtonItem_Remover.Name = "barButtonItem_Remover";
            // 
            // barButtonItem_Alterar
            // 
            this.barButtonItem_Alterar.Caption = "Alterar";
            this.barButtonItem_Alterar.Id = 26;
            this.barButtonItem_Alterar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Alterar.ImageOptions.SvgImage")));
            this.barButtonItem_Alterar.Name = "barButtonItem_Alterar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barSubItem_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Alterar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Remover);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // gridControl_Item
            // 
            this.gridControl_Item.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Item.Location = new System.Drawing.Point(0, 31);
            this.gridControl_Item.MainView = this.gridView_Item;
            this.gridControl_Item.MenuManager = this.ribbonControl1;
            this.gridControl_Item.Name = "gridControl_Item";
            this.gridControl_Item.Size = new System.Drawing.Size(868, 418);
            this.gridControl_Item.TabIndex = 2;
            this.gridControl_Item.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Item});
            // 
            // gridView_Item
            // 
            this.gridView_Item.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn11,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColumn8,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn12,
            this.gridColumn13});
            this.gridView_Item.GridControl = this.gridControl_Item;
            this.gridView_Item.Name = "gridView_Item";
            this.gridView_Item.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Tipo";
            this.gridColumn11.FieldName = "Tipo";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 0;
            this.gridColumn11.Width = 90;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Item";
            this.gridColumn1.FieldName = "Item";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 300;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn2.Caption = "Quantidade";
            this.gridColumn2.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn2.FieldName = "Quantidade";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 2;
            this.gridColumn2.Width = 90;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "%Desconto";
            this.gridColumn3.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "Desconto_Perc";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 3;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Observações";
            this.gridColumn4.FieldName = "Observacoes";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 4;
            this.gridColumn4.Width = 170;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "API: Fluído";
            this.gridColumn5.FieldName = "API_Fluido";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 5;
            this.gridColumn5.Width = 120;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "API: Concentração";
            this.gridColumn6.FieldName = "API_Concentracao";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 6;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "API: Estado";
            this.gridColumn7.FieldName = "API_Estado";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 7;
            this.gridColumn7.Width = 120;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "API: Vazão";
            this.gridColumn8.FieldName = "API_Vazao";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 8;
            this.gridColumn8.Width = 120;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "API: Temperatura";
            this.gridColumn9.FieldName = "API_Temperatura";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 9;
            this.gridColumn9.Width = 120;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "API: Pressão";
            this.gridColumn10.FieldName = "API_Pressao";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 10;
            this.gridColumn10.Width = 120;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "Tipo_ID";
            this.gridColumn12.FieldName = "Tipo_ID";
            this.gridColumn12.Name = "gridColumn12";
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Descritivo_HTML";
            this.gridColumn13.FieldName = "Descritivo_HTML";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // uscCRM_Pre_Cotacao_Itens_AZ
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Item);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscCRM_Pre_Cotacao_Itens_AZ";
            this.Size = new System.Drawing.Size(868, 449);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Item)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Item)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// One quote line. Tipo_ID decides which identifying fields matter, and Tipo and Item turn
        /// them into text for the grid.
        /// </summary>
        public class clsItem
        {
            /// <summary>
            /// Items created in the UI keep int.MinValue; CALTARIX_Carregar sets it from cpcit_id.
            /// </summary>
            public int ID { get; set; } = int.MinValue;

            public enum eTipo
            {
                Desconhecido = -1,
                Livre = 1,
                Codigo = 2,
                QS = 3
            }
            private eTipo myTipo_ID = eTipo.Desconhecido;
            /// <summary>
            /// The setter blanks the identifying fields the new type does not use, and any other
            /// value blanks them all. It never touches the quantity, discount, notes, API_ or QS_
            /// fields.
            /// </summary>
            public eTipo Tipo_ID 
            { 
                get { return myTipo_ID; }
                set 
                {
                    if (value == eTipo.Livre)
                    {
                        Item_Codigo = string.Empty;
                        Item_Descricao = string.Empty;
                        Item_Prod_Pkey = string.Empty;
                        Item_QS_TAG = string.Empty;
                    }
                    else if (value == eTipo.Codigo)
                    {
                        Item_Descritivo_Texto = string.Empty;
                        Item_Descritivo_HTML = string.Empty;
                        Item_QS_TAG = string.Empty;
                    }
                    else if (value == eTipo.QS)
                    {
                        Item_Codigo = string.Empty;
                        Item_Descricao = string.Empty;
                        Item_Descritivo_Texto = string.Empty;
                        Item_Descritivo_HTML = string.Empty;
                        Item_Prod_Pkey = string.Empty;
                    }
                    else
                    {
                        Item_Codigo = string.Empty;
                        Item_Descricao = string.Empty;
                        Item_Descritivo_Texto = string.Empty;
                        Item_Descritivo_HTML = string.Empty;
                        Item_Prod_Pkey = string.Empty;
                        Item_QS_TAG = string.Empty;
                    }
                    myTipo_ID = value; 
                } 
            }

            /// <summary>
            /// Text for the grid's Tipo column; any value outside the three named kinds, including
            /// Desconhecido, shows as DESCONHECIDO.
            /// </summary>
            public string Tipo
            {
                get
                {
                    if (Tipo_ID == eTipo.Livre) return "LIVRE";
                    else if (Tipo_ID == eTipo.Codigo) return "CÓDIGO";
                    else if (Tipo_ID == eTipo.QS) return "QUICK SYSTEM";
                    else return "DESCONHECIDO";
                }
            }

            public string Item_Codigo { get; set; } = string.Empty;
            public string Item_Descricao { get; set; } = string.Empty;
            public string Item_Prod_Pkey { get; set; } = string.Empty;
            public string Item_QS_TAG { get; set; } = string.Empty;
            public string Item_Descritivo_Texto { get; set; } = string.Empty;
            public string Item_Descritivo_HTML { get; set; } = string.Empty;

            /// <summary>
            /// Text for the grid's Item column, chosen by type. For a catalog item with code "123"
            /// and description "X" it returns "123 | X".
            /// </summary>
            public string Item
            {
                get
                {
                    if (Tipo_ID == eTipo.Livre)
                    {
                        return Item_Descritivo_Texto;
                    }
                    else if(Tipo_ID == eTipo.Codigo)
                    {
                        return Item_Codigo + " | " + Item_Descricao;
                    }
                    else if (Tipo_ID == eTipo.QS)
                    {
                        return Item_QS_TAG;
                    }
                    else
                    {
                        return string.Empty;
                    }
                }
            }

            /// <summary>
            /// Starts at zero; the grid shows it with two decimals.
            /// </summary>
            private decimal myQuantidade = default(decimal);
            public decimal Quantidade
            {
                get {  return myQuantidade; }
                set {  myQuantidade = value; }
            }

            /// <summary>
            /// Percentage discount, stored as given by the dialog or database; nothing here limits
            /// its range.
            /// </summary>
            private decimal myDesconto_Perc = default(decimal);

            public decimal Desconto_Perc
            {
                get {  return myDesconto_Perc; }
                set {  myDesconto_Perc = value; }
            }
            public string Observacoes { get; set; } = string.Empty;
            public string API_Fluido { get; set; } = string.Empty;
            public string API_Concentracao { get; set; } = string.Empty;
            public string API_Estado { get; set; } = string.Empty;
            public string API_Vazao { get; set; } = string.Empty;
            public string API_Temperatura { get; set; } = string.Empty;
            public string API_Pressao { get; set; } = string.Empty;
            /// <summary>
            /// Filled only for Quick System items, by Atualizar_Item_QS or by loading; the type
            /// setter does not clear these fields.
            /// </summary>
            public string QS_Pressao_Atuador { get; set; } = string.Empty;
            public string QS_Posicao_Operacao { get; set; } = string.Empty;
            public string QS_Posicao_Falha { get; set; } = string.Empty;
        }
    }
}
