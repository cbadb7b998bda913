/*
 * Turns a product's exploded structure into a flat, costed list of components for a chosen
 * quantity and binds it to a grid. Processar drives the work: it reads the quantity and the
 * consolidation toggle from the ribbon and calls the CALTARIX_Fonte_Estrutura delegate. It folds
 * the qualifying structure rows into Linha_Resumo objects and looks up replacement costs through
 * Pegar_Custo_Reposicao. Estrutura then fills average and last-entry costs before every line is
 * copied into a DataTable. The host must set both Produto and CALTARIX_Fonte_Estrutura before
 * Processar does anything, and the grid's DataSource tells the consolidation toggle whether a
 * result already exists.
 */
using CALTARIX;
using BriveVan.Cadastros.Produto;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.Filtros;
using BriveVan.Negocios.Producao.Estrutura;
using BriveVan.Objetos;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security;
using System.Text;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Producao.Ficha_Tecnica
{
    /// <summary>
    /// This control lists the leaf components of Produto's exploded structure multiplied by the
    /// chosen quantity. Replacement, average and last-entry costs and weights are filled in for
    /// each line.
    /// </summary>
    public class uscFicha_Tecnica_Resumo : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Inicializar_Componentes turns this text into a Guid for the ribbon grid functions, so it
        /// must stay a valid GUID string or the constructor throws.
        /// </summary>
        private const System.String myGrid_Layout_ID = "5E5CF673-E8BA-466F-BB15-415C1E47F497";
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Rota;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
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
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Processar;
        private DevExpress.XtraBars.BarEditItem barEditItem_Quantidade;
        private RepositoryItemTextEdit repositoryItemTextEdit_Quantidade;
        private BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado_searchLookUpEdit1;
        /// <summary>
        /// The warehouse chosen here is the one Processar passes to the average-cost calculation.
        /// </summary>
        private CALTARIXFiltro_Almoxarifado_searchLookUpEdit caltarixFiltro_Almoxarifado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ocorrencias;
        /// <summary>
        /// The designer starts this checked, so a first run consolidates by product unless the user
        /// unticks it.
        /// </summary>
        private BarCheckItem barCheckItem_Consolidado;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private GridColumn gridColumn_Peso_Liquido_Unitario;
        private GridColumn gridColumn_Peso_Liquido_Total;
        private GridColumn gridColumn_Peso_Bruto_Unitario;
        private GridColumn gridColumn_Peso_Bruto_Total;

        /// <summary>
        /// Processar reads this only to guard its start and to build the Estrutura object, so
        /// changing it does not refresh the grid by itself.
        /// </summary>
        public clsProduto Produto { get; set; }

        /// <summary>
        /// Fonte da estrutura explodida. Deve devolver um recordset com todos os niveis.
        /// </summary>
        public System.Func<DataTable> CALTARIX_Fonte_Estrutura { get; set; }

        /// <summary>
        /// InitializeComponent must run first because Inicializar_Componentes and the handlers
        /// below use the controls it creates.
        /// </summary>
        public uscFicha_Tecnica_Resumo()
        {
            InitializeComponent();
            this.Inicializar_Componentes();

            // The handler takes no arguments from the event, so a run always uses the current
            // ribbon quantity, toggle and warehouse.
            barButtonItem_Processar.ItemClick += (s, e) => { this.Processar(); };
            barButtonItem_Detalhes.ItemClick += (s, e) =>
            {
                // A negative handle means no data row is focused, so there is no product key to
                // open.
                if (gridView_Itens.FocusedRowHandle < 0)
                    return;
                // This starts an application-wide busy state, separate from the grid-level one
                // that Processar uses.
                Trabalho.Iniciar(true);
                // The key comes from the bound DataTable's "Produto_Pkey" column, which Processar
                // fills, not from the visible grid columns.
                var Produto_Pkey = gridView_Itens.GetFocusedRowCellValue("Produto_Pkey").ToString();
                frmCad_Produto objFrmProduto = new frmCad_Produto();
                // The product form is loaded by key before it is shown, so the data is in place
                // when the dialog opens.
                objFrmProduto.Carregar(Produto_Pkey, BriveVan.Componentes.CALTARIXCadastroCRUD.CALTARIXCadastroCRUD.eBotao.Nenhum);
                // The busy state ends before ShowDialog so it does not stay on while the modal
                // form is open.
                Trabalho.Descansar();
                objFrmProduto.ShowDialog();
            };

            // Each unit-cost column shares a colour with its recursive total (replacement
            // LightCyan, average PaleTurquoise, last entry LightBlue), and the tests are separate
            // ifs, so a total column gets both its colour and the bold font below.
            gridView_Itens.CustomDrawCell += (s, e) =>
            {
                if (e.Column.FieldName == "Quantidade_Recursiva")
                    e.Appearance.BackColor = Color.PapayaWhip;
                if (e.Column.FieldName == "Produto_Custo_Reposicao"
                 || e.Column.FieldName == "Total_Custo_Reposicao_Recursivo")
                    e.Appearance.BackColor = Color.LightCyan;
                if (e.Column.FieldName == "Produto_Custo_Medio"
                 || e.Column.FieldName == "Total_Custo_Medio_Recursivo")
                    e.Appearance.BackColor = Color.PaleTurquoise;
                if (e.Column.FieldName == "Produto_Custo_Ultima_Entrada"
                 || e.Column.FieldName == "Total_Custo_Ultima_Entrada_Recursivo")
                    e.Appearance.BackColor = Color.LightBlue;
                // The three recursive total columns also get a bold font on top of their colour.
                if (e.Column.FieldName == "Total_Custo_Reposicao_Recursivo"
                 || e.Column.FieldName == "Total_Custo_Medio_Recursivo"
                 || e.Column.FieldName == "Total_Custo_Ultima_Entrada_Recursivo")
                    e.Appearance.Font = new Font(e.Appearance.Font.FontFamily, e.Appearance.Font.Size, FontStyle.Bold);
            };
        }

        /// <summary>
        /// Sets up the grid look, the default quantity and its mask, the warehouse list and the
        /// ribbon grid functions, all once per control instance.
        /// </summary>
        private void Inicializar_Componentes()
        {
            this.gridView_Itens.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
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
                Exibir_Painel_Busca = true
            });

            // Starting at 1 makes the first run show quantities for a single unit of the product.
            this.barEditItem_Quantidade.EditValue = 1.0;
            // The mask keeps two decimal places in the editor, while the grid quantity column
            // shows up to eight.
            this.repositoryItemTextEdit_Quantidade.CALTARIX_Ajustar_Campo_Numerico("#,###,###,##0.00");

            //Almoxarifado
            var caltarix = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
            // This overrides the designer value of true. The chosen warehouse is passed to the
            // average-cost calculation, which then always gets a single warehouse.
            this.caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = false;
            // The branch default is assigned before the list loads, so it is preselected once the
            // options exist.
            this.caltarixFiltro_Almoxarifado.Almoxarifado = Logon.Filial_Atual.Almoxarifado_Padrao;
            // The connection is opened only to fill the warehouse list and is closed straight
            // after, so the control keeps no connection between runs.
            this.caltarixFiltro_Almoxarifado.CALTARIX_Carregar(caltarix);
            caltarix.Fechar();

            // The key "consolidado" must match the name registered with svgImageCollection in
            // InitializeComponent.
            this.barCheckItem_Consolidado.ImageOptions.SvgImage = this.svgImageCollection["consolidado"];
            this.barCheckItem_Consolidado.ItemClick += (s, e) =>
            {
                // Clicar "Consolidar por Produto" refaz a mesma pesquisa. Nao mexe
                // na tela se o usuario nem pesquisou ainda.
                if (this.gridControl_Itens.DataSource != null)
                    this.Processar();
            };

            // The layout Guid ties saved grid layouts to this grid, so changing it would detach
            // layouts stored under the old value.
            this.ribbonControl_Rota.CALTARIX_Adicionar_Funcoes_Grid(this.gridView_Itens, new System.Guid(myGrid_Layout_ID));
        }

        /// <summary>
        /// Clears the result without touching the quantity, the toggle or the warehouse.
        /// </summary>
        public void Limpar()
        {
            // With DataSource null, the consolidation toggle will not reprocess until the user
            // runs the search again.
            this.gridControl_Itens.DataSource = null;
            this.gridControl_Itens.RefreshDataSource();
        }

        public void Carregar()
        {
        }

        /// <summary>
        /// Rebuilds the whole result on each call from the structure source, the ribbon inputs and
        /// fresh cost lookups. It either binds a new table or reports the error and leaves the old
        /// one in place.
        /// </summary>
        public void Processar()
        {
            // Nothing happens, and no message is shown, until both a product and a structure
            // source are set.
            if (Produto == null)
                return;
            if (CALTARIX_Fonte_Estrutura == null)
                return;

            // This busy state is scoped to the grid, and both exits of the try block below end it.
            this.gridControl_Itens.CALTARIX_Trabalho_Iniciar();
            // The connection is declared outside the try so the catch can close it if a cost
            // lookup fails.
            CALTARIX.ConexaoSqlClient caltarix = null;
            try
            {
                // A null EditValue converts to 0, which makes every quantity and total zero. Text
                // that is not a number throws and is reported by the catch.
                var Quantidade = Convert.ToDecimal(this.barEditItem_Quantidade.EditValue);
                // The toggle is read once here, so clicking it again mid-run has no effect on this
                // pass.
                var Consolidado = this.barCheckItem_Consolidado.Checked;
                // The source is called again on every run, so the consolidation toggle rebuilds
                // from fresh structure data.
                var tableEstrutura = CALTARIX_Fonte_Estrutura();

                //Monta uma linha por item, lendo direto o DataTable da estrutura
                //(sem converter para objeto e devolver de novo)
                var listLinhas = new List<Linha_Resumo>();
                //Quando consolida, cada produto vira uma linha so, e o resto das
                //passadas cai em cima da mesma
                var Mapa_Consolidado = new Dictionary<string, Linha_Resumo>();
                // Each structure row must carry Profundidade, Composto, prod_pkey, Codigo,
                // Descricao, UN, Peso_Liquido_Filhos, Peso_Bruto_Filhos and Total_Requerido. A
                // missing column or a DBNull in a numeric one throws, and the catch reports it.
                foreach (DataRow Row in tableEstrutura.Rows)
                {
                    //O item em Profundidade 0 e o proprio produto raiz da tela.
                    if (Convert.ToInt32(Row["Profundidade"]) == 0)
                        continue;

                    // Only rows whose Composto is exactly "Não" are summed. Any other text is
                    // skipped, including an empty value from DBNull or a different spelling.
                    if (Row["Composto"].ToString() != "Não")
                        continue;

                    // This key is used for the consolidation map, the cost lookup and the details
                    // button.
                    var Produto_Pkey = Row["prod_pkey"].ToString();

                    Linha_Resumo Linha = null;
                    // Without consolidation the map is never read, so Linha stays null and every
                    // structure row produces its own line, even for a repeated product.
                    if (Consolidado)
                        Mapa_Consolidado.TryGetValue(Produto_Pkey, out Linha);

                    if (Linha == null)
                    {
                        Linha = new Linha_Resumo();
                        Linha.Item = new Estrutura_Item(Sessao.Sessao_Atual, null);
                        Linha.Item.Produto_Pkey = Produto_Pkey;
                        Linha.Item.Produto_Codigo = Row["Codigo"].ToString();
                        Linha.Item.Produto_Descricao = Row["Descricao"].ToString();
                        Linha.Item.Produto_UN = Row["UN"].ToString();
                        // In consolidated mode the unit weights come from the first occurrence of
                        // the product only. Later rows for the same prod_pkey never overwrite
                        // them.
                        Linha.Peso_Liquido_Unitario = Convert.ToDecimal(Row["Peso_Liquido_Filhos"]);
                        Linha.Peso_Bruto_Unitario = Convert.ToDecimal(Row["Peso_Bruto_Filhos"]);
                        // Lines are added in the order of first appearance, so the grid follows
                        // the structure order and not product order.
                        listLinhas.Add(Linha);
                        if (Consolidado)
                            Mapa_Consolidado.Add(Produto_Pkey, Linha);
                    }

                    // Each structure row adds its required quantity times the screen quantity.
                    // With Total_Requerido 2.5 and Quantidade 4 a line gets 10. When
                    // consolidating, a second occurrence with 1.5 adds 6, giving 16 with
                    // Ocorrencias 2.
                    Linha.Item.Quantidade_Recursiva += (Convert.ToDecimal(Row["Total_Requerido"]) * Quantidade);
                    // In consolidated mode this counts every merged structure row, which the
                    // Ocorrencias column then shows.
                    Linha.Ocorrencias++;
                }

                // The connection is opened only after the structure loop, which works from the
                // DataTable alone. It is closed before the table is built. On failure the catch
                // closes it if it is still open.
                caltarix = new ConexaoSqlClient(Logon.String_Conexao);

                //Custo de compra. Custo medio e de ultima entrada o Estrutura
                //calcula nos proprios metodos dele abaixo
                var Dic_Reposicao = this.Pegar_Custo_Reposicao(listLinhas, caltarix);

                // listItens holds the Item of each line, in the same order, for the two Estrutura
                // fill methods.
                var listItens = new List<Estrutura_Item>();
                foreach (var Linha in listLinhas)
                {
                    decimal Custo_Reposicao;
                    // A product missing from the procedure result keeps whatever replacement cost
                    // the item already had.
                    if (Dic_Reposicao.TryGetValue(Linha.Item.Produto_Pkey, out Custo_Reposicao))
                        Linha.Item.Produto_Custo_Reposicao = Custo_Reposicao;
                    listItens.Add(Linha.Item);
                }

                // The Estrutura object gets the same open connection that was used for replacement
                // costs.
                var objEstrutura = new BriveVan.Negocios.Producao.Estrutura.Estrutura(Sessao.Sessao_Atual, caltarix, Produto);
                // Average cost is taken at the server's current date for the selected warehouse.
                var objErro = objEstrutura.Preencher_Custo_Medio(listItens, caltarix.Pegar_Data_Servidor(), this.caltarixFiltro_Almoxarifado.Almoxarifado, caltarix);
                // A returned error is thrown so the catch block reports it and ends the busy
                // state. The grid then keeps its previous data source.
                if (objErro != null) throw objErro;
                objErro = objEstrutura.Preencher_Custo_Ultima_Entrada(listItens, caltarix);
                if (objErro != null) throw objErro;

                // The connection is closed here only on success. Building the table needs no
                // database access.
                caltarix.Fechar();

                // These column names must match the grid FieldNames, the names tested in
                // CustomDrawCell and the "Produto_Pkey" read by the details button.
                var table = new DataTable();
                table.Columns.Add("Produto_Pkey", typeof(string));
                table.Columns.Add("Produto_Codigo", typeof(string));
                table.Columns.Add("Produto_Descricao", typeof(string));
                table.Columns.Add("Produto_UN", typeof(string));
                table.Columns.Add("Quantidade_Recursiva", typeof(decimal));
                table.Columns.Add("Ocorrencias", typeof(int));
                table.Columns.Add("Produto_Custo_Reposicao", typeof(decimal));
                table.Columns.Add("Total_Custo_Reposicao_Recursivo", typeof(decimal));
                table.Columns.Add("Produto_Custo_Medio", typeof(decimal));
                table.Columns.Add("Total_Custo_Medio_Recursivo", typeof(decimal));
                table.Columns.Add("Produto_Custo_Ultima_Entrada", typeof(decimal));
                table.Columns.Add("Total_Custo_Ultima_Entrada_Recursivo", typeof(decimal));
                table.Columns.Add("Peso_Liquido_Unitario", typeof(decimal));
                table.Columns.Add("Peso_Liquido_Total", typeof(decimal));
                table.Columns.Add("Peso_Bruto_Unitario", typeof(decimal));
                table.Columns.Add("Peso_Bruto_Total", typeof(decimal));

                // Exactly one table row is written per Linha_Resumo, so the grid shows the same
                // lines in the same order as listLinhas.
                foreach (var Linha in listLinhas)
                {
                    var Row = table.NewRow();
                    Row["Produto_Pkey"] = Linha.Item.Produto_Pkey;
                    Row["Produto_Codigo"] = Linha.Item.Produto_Codigo;
                    Row["Produto_Descricao"] = Linha.Item.Produto_Descricao;
                    Row["Produto_UN"] = Linha.Item.Produto_UN;
                    Row["Quantidade_Recursiva"] = Linha.Item.Quantidade_Recursiva;
                    Row["Ocorrencias"] = Linha.Ocorrencias;
                    Row["Produto_Custo_Reposicao"] = Linha.Item.Produto_Custo_Reposicao;
                    Row["Total_Custo_Reposicao_Recursivo"] = Linha.Item.Total_Custo_Reposicao_Recursivo;
                    Row["Produto_Custo_Medio"] = Linha.Item.Produto_Custo_Medio;
                    Row["Total_Custo_Medio_Recursivo"] = Linha.Item.Total_Custo_Medio_Recursivo;
                    Row["Produto_Custo_Ultima_Entrada"] = Linha.Item.Produto_Custo_Ultima_Entrada;
                    Row["Total_Custo_Ultima_Entrada_Recursivo"] = Linha.Item.Total_Custo_Ultima_Entrada_Recursivo;
                    Row["Peso_Liquido_Unitario"] = Linha.Peso_Liquido_Unitario;
                    // Totals are quantity times unit weight. For example, 16 × 0.25 gives 4.000 in
                    // the N3 display.
                    Row["Peso_Liquido_Total"] = Linha.Item.Quantidade_Recursiva * Linha.Peso_Liquido_Unitario;
                    Row["Peso_Bruto_Unitario"] = Linha.Peso_Bruto_Unitario;
                    // Gross total follows the same rule as the net total: quantity times the unit
                    // gross weight.
                    Row["Peso_Bruto_Total"] = Linha.Item.Quantidade_Recursiva * Linha.Peso_Bruto_Unitario;
                    table.Rows.Add(Row);
                }
                // A new DataTable replaces the previous one on each run instead of being merged
                // into it.
                this.gridControl_Itens.DataSource = table;
                this.gridControl_Itens.RefreshDataSource();
                // There is no finally block, so both this path and the catch must end the busy
                // state themselves.
                this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
            }
            catch (Exception ex)
            {
                // The open-state check avoids closing a connection that was never opened or was
                // already closed at the success path.
                if (caltarix != null && caltarix.Estado_Conexao == System.Data.ConnectionState.Open)
                    caltarix.Fechar();
                this.gridControl_Itens.CALTARIX_Trabalho_Descansar();
                // The error goes to the shared error handler instead of propagating to the ribbon
                // click.
                Util.Erros.Processar_Erro(ex);
            }
        }



        // Carrega o custo de reposicao de uma vez para os produtos da lista.
        private Dictionary<string, decimal> Pegar_Custo_Reposicao(List<Linha_Resumo> listLinhas, ConexaoSqlClient objConexao)
        {
            // Products missing from the procedure result stay out of this dictionary, so the
            // caller's TryGetValue leaves their cost as it was.
            var dicRetorno = new Dictionary<string, decimal>();
            // An empty list returns without calling the procedure, so a structure with no
            // qualifying rows needs no query.
            if (listLinhas.Count == 0)
                return dicRetorno;

            // The set dedupes keys, so with five unconsolidated lines of two products the XML
            // holds only two entries.
            var produtos = new HashSet<string>();
            // Each product key goes into the XML once, even when unconsolidated lines repeat it.
            // Escape keeps characters such as < or & in a key from breaking the document.
            var xml = new StringBuilder("<r>");
            // For keys 10 and 20 this builds "<r><p>10</p><p>20</p></r>".
            foreach (var Linha in listLinhas)
            {
                if (produtos.Add(Linha.Item.Produto_Pkey))
                    xml.Append("<p>").Append(SecurityElement.Escape(Linha.Item.Produto_Pkey)).Append("</p>");
            }
            xml.Append("</r>");

            // The whole key list goes to the procedure as one VarChar parameter, so the number of
            // products does not change the number of calls.
            var objSp = new Stored_Procedure("sp_uscFicha_Tecnica_Estrutura_Explodida_Carregar_Cadastro");
            objSp.Adicionar_Parametro("@produtos", SqlDbType.VarChar, xml.ToString());
            objConexao.Carregar_Stored_Procedure(objSp);

            // The indexer assignment lets a repeated prod_pkey in the result overwrite the earlier
            // one instead of throwing as Add would. A DBNull Custo_Reposicao throws and reaches
            // the catch in Processar.
            foreach (DataRow Row in objSp.Retorno_DataSet.Tables[0].Rows)
                dicRetorno[Row["prod_pkey"].ToString()] = Convert.ToDecimal(Row["Custo_Reposicao"]);

            return dicRetorno;
        }

        /// <summary>
        /// Adds a close group to a ribbon page owned by the host. The button closes whichever form
        /// contains this control.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            var objFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objFechar.Tag = "##";
            var btn = objFechar.CALTARIX_Criar_Botao_Fechar();
            btn.ItemClick += (e, s) => { this.ParentForm.Close(); };
        }

        /// <summary>
        /// Disposing components also disposes the SVG image collection, which was created with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column FieldNames here must match the DataTable that Processar builds. Most captions,
        /// widths and visibility come from the resource file. Of the four weight columns, only the
        /// unit gross weight sets neither Visible nor VisibleIndex here, and the two weight totals
        /// show a Sum summary in N3.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscFicha_Tecnica_Resumo));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl_Rota = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barCheckItem_Consolidado = new DevExpress.XtraBars.BarCheckItem();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.barButtonItem_Detalhes = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Processar = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem_Quantidade = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit_Quantidade = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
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
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ocorrencias = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Liquido_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Peso_Bruto_Total = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.caltarixFiltro_Almoxarifado = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit1 = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Almoxarifado_searchLookUpEdit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Rota)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Quantidade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonControl_Rota
            // 
            resources.ApplyResources(this.ribbonControl_Rota, "ribbonControl_Rota");
            this.ribbonControl_Rota.AllowMinimizeRibbon = false;
            this.ribbonControl_Rota.DrawGroupCaptions = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Rota.DrawGroupsBorderMode = DevExpress.Utils.DefaultBoolean.True;
            this.ribbonControl_Rota.ExpandCollapseItem.Id = 0;
            this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.ImageIndex = ((int)(resources.GetObject("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.ImageIndex")));
            this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.LargeImageIndex")));
            this.ribbonControl_Rota.ExpandCollapseItem.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("ribbonControl_Rota.ExpandCollapseItem.ImageOptions.SvgImage")));
            this.ribbonControl_Rota.ExpandCollapseItem.SearchTags = resources.GetString("ribbonControl_Rota.ExpandCollapseItem.SearchTags");
            this.ribbonControl_Rota.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl_Rota.ExpandCollapseItem,
            this.ribbonControl_Rota.SearchEditItem,
            this.barButtonItem_Detalhes,
            this.barButtonItem_Processar,
            this.barEditItem_Quantidade,
            this.barStaticItem1,
            this.barCheckItem_Consolidado});
            this.ribbonControl_Rota.MaxItemId = 25;
            this.ribbonControl_Rota.Name = "ribbonControl_Rota";
            this.ribbonControl_Rota.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage2});
            this.ribbonControl_Rota.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit_Quantidade});
            this.ribbonControl_Rota.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2019;
            this.ribbonControl_Rota.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Rota.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Rota.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Rota.ShowMoreCommandsButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Rota.ShowPageHeadersInFormCaption = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl_Rota.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl_Rota.ShowQatLocationSelector = false;
            this.ribbonControl_Rota.ShowToolbarCustomizeItem = false;
            this.ribbonControl_Rota.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl_Rota.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Detalhes
            // 
            resources.ApplyResources(this.barButtonItem_Detalhes, "barButtonItem_Detalhes");
            this.barButtonItem_Detalhes.Id = 17;
            this.barButtonItem_Detalhes.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Detalhes.ImageOptions.ImageIndex")));
            this.barButtonItem_Detalhes.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Detalhes.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Detalhes.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Detalhes.ImageOptions.SvgImage")));
            this.barButtonItem_Detalhes.Name = "barButtonItem_Detalhes";
            // 
            // barButtonItem_Processar
            // 
            resources.ApplyResources(this.barButtonItem_Processar, "barButtonItem_Processar");
            this.barButtonItem_Processar.Id = 20;
            this.barButtonItem_Processar.ImageOptions.ImageIndex = ((int)(resources.GetObject("barButtonItem_Processar.ImageOptions.ImageIndex")));
            this.barButtonItem_Processar.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barButtonItem_Processar.ImageOptions.LargeImageIndex")));
            this.barButtonItem_Processar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Processar.ImageOptions.SvgImage")));
            this.barButtonItem_Processar.Name = "barButtonItem_Processar";
            // 
            // barCheckItem_Consolidado
            // 
            this.barCheckItem_Consolidado.Caption = "Consolidar por Produto";
            this.barCheckItem_Consolidado.Checked = true;
            this.barCheckItem_Consolidado.Id = 24;
            this.barCheckItem_Consolidado.Name = "barCheckItem_Consolidado";
            toolTipTitleItem1.Text = "Consolidar por Produto";
            toolTipItem1.Text = "Marcado, cada produto aparece numa linha só, com a quantidade somada de todas as vezes em que ele entra na estrutura. A coluna Ocorrências na Estrutura diz quantas vezes foram. É a lista para comprar ou separar.\r\n\r\nDesmarcado, a grade mostra uma linha para cada vez que o item aparece na estrutura.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barCheckItem_Consolidado.SuperTip = superToolTip1;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("consolidado", "image://svgimages/snap/insertgroupfooter.svg");
            // 
            // barEditItem_Quantidade
            // 
            resources.ApplyResources(this.barEditItem_Quantidade, "barEditItem_Quantidade");
            this.barEditItem_Quantidade.Edit = this.repositoryItemTextEdit_Quantidade;
            this.barEditItem_Quantidade.Id = 22;
            this.barEditItem_Quantidade.ImageOptions.ImageIndex = ((int)(resources.GetObject("barEditItem_Quantidade.ImageOptions.ImageIndex")));
            this.barEditItem_Quantidade.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barEditItem_Quantidade.ImageOptions.LargeImageIndex")));
            this.barEditItem_Quantidade.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barEditItem_Quantidade.ImageOptions.SvgImage")));
            this.barEditItem_Quantidade.Name = "barEditItem_Quantidade";
            // 
            // repositoryItemTextEdit_Quantidade
            // 
            resources.ApplyResources(this.repositoryItemTextEdit_Quantidade, "repositoryItemTextEdit_Quantidade");
            this.repositoryItemTextEdit_Quantidade.Name = "repositoryItemTextEdit_Quantidade";
            // 
            // barStaticItem1
            // 
            resources.ApplyResources(this.barStaticItem1, "barStaticItem1");
            this.barStaticItem1.Id = 23;
            this.barStaticItem1.ImageOptions.ImageIndex = ((int)(resources.GetObject("barStaticItem1.ImageOptions.ImageIndex")));
            this.barStaticItem1.ImageOptions.LargeImageIndex = ((int)(resources.GetObject("barStaticItem1.ImageOptions.LargeImageIndex")));
            this.barStaticItem1.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barStaticItem1.ImageOptions.SvgImage")));
            this.barStaticItem1.Name = "barStaticItem1";
            // 
            // ribbonPage2
            // 
            resources.ApplyResources(this.ribbonPage2, "ribbonPage2");
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup3,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage2.Name = "ribbonPage2";
            // 
            // ribbonPageGroup3
            // 
            resources.ApplyResources(this.ribbonPageGroup3, "ribbonPageGroup3");
            this.ribbonPageGroup3.ItemLinks.Add(this.barEditItem_Quantidade);
            this.ribbonPageGroup3.ItemLinks.Add(this.barStaticItem1);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            // 
            // ribbonPageGroup1
            // 
            resources.ApplyResources(this.ribbonPageGroup1, "ribbonPageGroup1");
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Processar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barCheckItem_Consolidado);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            resources.ApplyResources(this.ribbonPageGroup2, "ribbonPageGroup2");
            this.ribbonPageGroup2.ItemLinks.Add(this.barButtonItem_Detalhes);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            // 
            // gridControl_Itens
            // 
            resources.ApplyResources(this.gridControl_Itens, "gridControl_Itens");
            this.gridControl_Itens.EmbeddedNavigator.AccessibleDescription = resources.GetString("gridControl_Itens.EmbeddedNavigator.AccessibleDescription");
            this.gridControl_Itens.EmbeddedNavigator.AccessibleName = resources.GetString("gridControl_Itens.EmbeddedNavigator.AccessibleName");
            this.gridControl_Itens.EmbeddedNavigator.AllowHtmlTextInToolTip = ((DevExpress.Utils.DefaultBoolean)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.AllowHtmlTextInToolTip")));
            this.gridControl_Itens.EmbeddedNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.Anchor")));
            this.gridControl_Itens.EmbeddedNavigator.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.BackgroundImage")));
            this.gridControl_Itens.EmbeddedNavigator.BackgroundImageLayout = ((System.Windows.Forms.ImageLayout)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.BackgroundImageLayout")));
            this.gridControl_Itens.EmbeddedNavigator.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.ImeMode")));
            this.gridControl_Itens.EmbeddedNavigator.MaximumSize = ((System.Drawing.Size)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.MaximumSize")));
            this.gridControl_Itens.EmbeddedNavigator.TextLocation = ((DevExpress.XtraEditors.NavigatorButtonsTextLocation)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.TextLocation")));
            this.gridControl_Itens.EmbeddedNavigator.ToolTip = resources.GetString("gridControl_Itens.EmbeddedNavigator.ToolTip");
            this.gridControl_Itens.EmbeddedNavigator.ToolTipIconType = ((DevExpress.Utils.ToolTipIconType)(resources.GetObject("gridControl_Itens.EmbeddedNavigator.ToolTipIconType")));
            this.gridControl_Itens.EmbeddedNavigator.ToolTipTitle = resources.GetString("gridControl_Itens.EmbeddedNavigator.ToolTipTitle");
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.MenuManager = this.ribbonControl_Rota;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            resources.ApplyResources(this.gridView_Itens, "gridView_Itens");
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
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
            this.gridColumn11,
            this.gridColumn_Ocorrencias,
            this.gridColumn_Peso_Liquido_Unitario,
            this.gridColumn_Peso_Liquido_Total,
            this.gridColumn_Peso_Bruto_Unitario,
            this.gridColumn_Peso_Bruto_Total});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            resources.ApplyResources(this.gridColumn1, "gridColumn1");
            this.gridColumn1.FieldName = "Produto_Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn2
            // 
            resources.ApplyResources(this.gridColumn2, "gridColumn2");
            this.gridColumn2.FieldName = "Produto_Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Produto_Descricao", "{0} itens")});
            // 
            // gridColumn3
            // 
            resources.ApplyResources(this.gridColumn3, "gridColumn3");
            this.gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn3.FieldName = "Produto_UN";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            resources.ApplyResources(this.gridColumn4, "gridColumn4");
            this.gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn4.DisplayFormat.FormatString = "{0:#,###,##0.00######}";
            this.gridColumn4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn4.FieldName = "Quantidade_Recursiva";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn5
            // 
            resources.ApplyResources(this.gridColumn5, "gridColumn5");
            this.gridColumn5.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn5.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn5.FieldName = "Produto_Custo_Reposicao";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn6
            // 
            resources.ApplyResources(this.gridColumn6, "gridColumn6");
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn6.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn6.FieldName = "Total_Custo_Reposicao_Recursivo";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn6.Summary"))), resources.GetString("gridColumn6.Summary1"), resources.GetString("gridColumn6.Summary2"))});
            // 
            // gridColumn7
            // 
            resources.ApplyResources(this.gridColumn7, "gridColumn7");
            this.gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn7.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn7.FieldName = "Produto_Custo_Medio";
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn8
            // 
            resources.ApplyResources(this.gridColumn8, "gridColumn8");
            this.gridColumn8.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn8.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn8.FieldName = "Total_Custo_Medio_Recursivo";
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn8.Summary"))), resources.GetString("gridColumn8.Summary1"), resources.GetString("gridColumn8.Summary2"))});
            // 
            // gridColumn9
            // 
            resources.ApplyResources(this.gridColumn9, "gridColumn9");
            this.gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn9.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn9.FieldName = "Produto_Custo_Ultima_Entrada";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem()});
            // 
            // gridColumn10
            // 
            resources.ApplyResources(this.gridColumn10, "gridColumn10");
            this.gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn10.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn10.FieldName = "Total_Custo_Ultima_Entrada_Recursivo";
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(((DevExpress.Data.SummaryItemType)(resources.GetObject("gridColumn10.Summary"))), resources.GetString("gridColumn10.Summary1"), resources.GetString("gridColumn10.Summary2"))});
            // 
            // gridColumn11
            // 
            resources.ApplyResources(this.gridColumn11, "gridColumn11");
            this.gridColumn11.FieldName = "Produto_Pkey";
            this.gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn_Ocorrencias
            // 
            this.gridColumn_Ocorrencias.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Ocorrencias.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Ocorrencias.Caption = "Ocorrências na Estrutura";
            this.gridColumn_Ocorrencias.DisplayFormat.FormatString = "{0:N0}";
            this.gridColumn_Ocorrencias.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Ocorrencias.FieldName = "Ocorrencias";
            this.gridColumn_Ocorrencias.Name = "gridColumn_Ocorrencias";
            this.gridColumn_Ocorrencias.Visible = true;
            this.gridColumn_Ocorrencias.VisibleIndex = 10;
            this.gridColumn_Ocorrencias.Width = 90;
            // 
            // gridColumn_Peso_Liquido_Unitario
            // 
            this.gridColumn_Peso_Liquido_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Unitario.Caption = "Peso Líquido Unitário";
            this.gridColumn_Peso_Liquido_Unitario.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Unitario.FieldName = "Peso_Liquido_Unitario";
            this.gridColumn_Peso_Liquido_Unitario.Name = "gridColumn_Peso_Liquido_Unitario";
            this.gridColumn_Peso_Liquido_Unitario.Visible = true;
            this.gridColumn_Peso_Liquido_Unitario.VisibleIndex = 11;
            this.gridColumn_Peso_Liquido_Unitario.Width = 100;
            // 
            // gridColumn_Peso_Liquido_Total
            // 
            this.gridColumn_Peso_Liquido_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Liquido_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Liquido_Total.Caption = "Peso Líquido Total";
            this.gridColumn_Peso_Liquido_Total.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Liquido_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Liquido_Total.FieldName = "Peso_Liquido_Total";
            this.gridColumn_Peso_Liquido_Total.Name = "gridColumn_Peso_Liquido_Total";
            this.gridColumn_Peso_Liquido_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Liquido_Total", "{0:N3}")});
            this.gridColumn_Peso_Liquido_Total.Visible = true;
            this.gridColumn_Peso_Liquido_Total.VisibleIndex = 12;
            this.gridColumn_Peso_Liquido_Total.Width = 110;
            // 
            // gridColumn_Peso_Bruto_Unitario
            // 
            this.gridColumn_Peso_Bruto_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Unitario.Caption = "Peso Bruto Unitário";
            this.gridColumn_Peso_Bruto_Unitario.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Unitario.FieldName = "Peso_Bruto_Unitario";
            this.gridColumn_Peso_Bruto_Unitario.Name = "gridColumn_Peso_Bruto_Unitario";
            this.gridColumn_Peso_Bruto_Unitario.Width = 100;
            // 
            // gridColumn_Peso_Bruto_Total
            // 
            this.gridColumn_Peso_Bruto_Total.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Peso_Bruto_Total.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Peso_Bruto_Total.Caption = "Peso Bruto Total";
            this.gridColumn_Peso_Bruto_Total.DisplayFormat.FormatString = "{0:N3}";
            this.gridColumn_Peso_Bruto_Total.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Peso_Bruto_Total.FieldName = "Peso_Bruto_Total";
            this.gridColumn_Peso_Bruto_Total.Name = "gridColumn_Peso_Bruto_Total";
            this.gridColumn_Peso_Bruto_Total.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "Peso_Bruto_Total", "{0:N3}")});
            this.gridColumn_Peso_Bruto_Total.Visible = true;
            this.gridColumn_Peso_Bruto_Total.VisibleIndex = 13;
            this.gridColumn_Peso_Bruto_Total.Width = 110;
            // 
            // panelControl1
            // 
            resources.ApplyResources(this.panelControl1, "panelControl1");
            this.panelControl1.Controls.Add(this.caltarixFiltro_Almoxarifado);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Name = "panelControl1";
            // 
            // caltarixFiltro_Almoxarifado
            // 
            resources.ApplyResources(this.caltarixFiltro_Almoxarifado, "caltarixFiltro_Almoxarifado");
            this.caltarixFiltro_Almoxarifado.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado.Name = "caltarixFiltro_Almoxarifado";
            // 
            // labelControl1
            // 
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // caltarixFiltro_Almoxarifado_searchLookUpEdit1
            // 
            resources.ApplyResources(this.caltarixFiltro_Almoxarifado_searchLookUpEdit1, "caltarixFiltro_Almoxarifado_searchLookUpEdit1");
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit1.Almoxarifado = null;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit1.CALTARIX_Permitir_Opcao_Todos = true;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit1.CALTARIX_ReadOnly = false;
            this.caltarixFiltro_Almoxarifado_searchLookUpEdit1.Name = "caltarixFiltro_Almoxarifado_searchLookUpEdit1";
            // 
            // uscFicha_Tecnica_Resumo
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.ribbonControl_Rota);
            this.Name = "uscFicha_Tecnica_Resumo";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl_Rota)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit_Quantidade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //Uma linha do resultado.
        private class Linha_Resumo
        {
            /// <summary>
            /// The item carries the key, code, description, unit and accumulated quantity, and it
            /// receives the three costs that are filled later.
            /// </summary>
            public Estrutura_Item Item;
            /// <summary>
            /// Copied from the Peso_Liquido_Filhos column of the structure row that created the
            /// line.
            /// </summary>
            public decimal Peso_Liquido_Unitario;
            /// <summary>
            /// Copied from the Peso_Bruto_Filhos column of the structure row that created the line.
            /// </summary>
            public decimal Peso_Bruto_Unitario;
            /// <summary>
            /// This is the number of structure rows merged into the line. It is always 1 when not
            /// consolidating.
            /// </summary>
            public int Ocorrencias;
        }


    }
}
