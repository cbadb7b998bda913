/*
 * Read-only panel that shows how one product came out of the product generator: header fields, a
 * components grid, an attributes grid, a technical description and the manufacturing route with
 * its steps. The constructor builds the designer controls, styles the three grids through the
 * shared extension and attaches the button and grid handlers. Carregar runs a single stored
 * procedure and hands each returned table, by index, to its control. Route text and steps go
 * through Preencher_Rota. A missing header shows only the toast, and a result set without
 * generator configuration leaves only the Componentes tab and the always-shown header fields.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraLayout;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Gerador_Produto;
using BriveVan.Objetos;

namespace BriveVan.Consultas.Central_Informacoes.Produtos
{
    /// <summary>
    /// Read-only summary of how a product came out of the product generator. The header,
    /// components, attributes, technical description and route are all filled by Carregar.
    /// </summary>
    public class uscInfo_Produto_Resumo_Gerador : XtraUserControl
    {
        private IContainer components;
        /// <summary>
        /// Docked at the top and shown by Carregar only when the header table has no rows; its
        /// message is fixed in the designer.
        /// </summary>
        private LabelControl labelControl_Toast;
        /// <summary>
        /// Holds every editor, grid and tab; Carregar always sets its visibility to the opposite of
        /// the toast.
        /// </summary>
        private LayoutControl layoutControl_Main;
        private LayoutControlGroup Root;
        private TextEdit textEdit_Gerador_ID;
        /// <summary>
        /// Bound to table 1 of the result set on every load that has a header row, whether or not
        /// the product has generator configuration.
        /// </summary>
        private GridControl gridControl_Itens;
        private GridView gridView_Itens;
        private GridColumn gridColumn8;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn4;
        private GridColumn gridColumn3;
        private GridColumn gridColumn9;
        private GridColumn gridColumn12;
        private GridColumn gridColumn13;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        /// <summary>
        /// Bound to GridCol_Prod_Pkey with no VisibleIndex, so it never appears; the double-click
        /// handler reads its value by field name.
        /// </summary>
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private LayoutControlItem layoutControlItem1;
        private LayoutControlItem layoutControlItem2;
        private TextEdit textEdit_Gerador_Nome;
        private LayoutControlItem layoutControlItem3;
        private TextEdit textEdit_TAG;
        private TextEdit textEdit_Usuario;
        private TextEdit textEdit_Atualizado;
        private LayoutControlItem layoutControlItem4;
        private LayoutControlItem layoutControlItem5;
        private LayoutControlItem layoutControlItem6;
        /// <summary>
        /// Its layout item is hidden together with the configuration tabs when the result set has
        /// no generator configuration.
        /// </summary>
        private TextEdit textEdit_Criado;
        private LayoutControlItem layoutControlItem_Criado;
        private TextEdit textEdit_Codigo_Gerado;
        private LayoutControlItem layoutControlItem_Codigo_Gerado;
        private SimpleButton simpleButton_Copiar_TAG;
        private LayoutControlItem layoutControlItem_Copiar_TAG;
        /// <summary>
        /// Holds four pages; Atributos, Descrição Técnica and Rota de Fabricação are hidden for
        /// products without configuration, while Componentes is never hidden.
        /// </summary>
        private TabbedControlGroup tabbedControlGroup_Abas;
        private LayoutControlGroup layoutControlGroup_Atributos;
        private LayoutControlItem layoutControlItem_Atributos;
        private GridControl gridControl_Atributos;
        private GridView gridView_Atributos;
        private GridColumn gridColumn_Atributo_Sequencia;
        private GridColumn gridColumn_Atributo_Nome;
        private GridColumn gridColumn_Atributo_Valor;
        private GridColumn gridColumn_Atributo_Origem;
        private LayoutControlGroup layoutControlGroup_Descricao_Tecnica;
        private LayoutControlItem layoutControlItem_Descricao_Tecnica;
        private MemoEdit memoEdit_Descricao_Tecnica;
        private LayoutControlGroup layoutControlGroup_Componentes;
        private LayoutControlItem layoutControlItem_Componentes_Texto;
        private LabelControl labelControl_Componentes;
        private LayoutControlGroup layoutControlGroup_Rota;
        private LayoutControlItem layoutControlItem_Rota_Texto;
        private LabelControl labelControl_Rota;
        /// <summary>
        /// Preencher_Rota sets ContentVisible, so the grid disappears while the route text item
        /// above it stays in place.
        /// </summary>
        private LayoutControlItem layoutControlItem_Rota_Etapas;
        private GridControl gridControl_Etapas;
        private GridView gridView_Etapas;
        private GridColumn gridColumn_Etapa_Sequencia;
        private GridColumn gridColumn_Etapa_Prioridade;
        private GridColumn gridColumn_Etapa_Operacao;
        private GridColumn gridColumn_Etapa_Equipamento;
        private GridColumn gridColumn_Etapa_Tempo_Producao;
        private GridColumn gridColumn_Etapa_Tempo_Setup;
        private GridColumn gridColumn_Etapa_Orientacao;
        public uscInfo_Produto_Resumo_Gerador()
        {
            InitializeComponent();
            // Runs after InitializeComponent because it styles controls that are only created
            // there; the opposite order would throw on null fields.
            Inicializar_Componentes();
            #region Eventos
            // Handlers are attached once here, so Carregar can be called again for another product
            // without attaching them twice.
            simpleButton_Copiar_TAG.Click += (s, e) => Copiar_TAG();
            // A double click is detected from RowCellClick through e.Clicks, so single clicks
            // reach the handler too and are filtered out there.
            gridView_Itens.RowCellClick += GridView_Itens_RowCellClick;
            #endregion
        }
        private void Inicializar_Componentes()
        {
            //aviso inicial
            labelControl_Toast.CALTARIX_Estilo_Informativo(ExtLabelControl.eTipo_Informativo.Alerta, ExtLabelControl.eEstilo_Informativo.Fundo_Destacado);
            // A fixed-width font makes every character take the same width, so text laid out with
            // spaces keeps its alignment in the memo.
            memoEdit_Descricao_Tecnica.Font = new System.Drawing.Font("Consolas", 10F, System.Drawing.FontStyle.Regular);
            //mesmo padrão de grids da central de informações, sem checkbox de seleção
            gridView_Itens.CALTARIX_Ajustar_UI(Pegar_Atributos_Grid(true));
            gridView_Atributos.CALTARIX_Ajustar_UI(Pegar_Atributos_Grid(false));
            gridView_Etapas.CALTARIX_Ajustar_UI(Pegar_Atributos_Grid(false));
        }
        /// <summary>
        /// bRodape only switches the footer; every other option is the same for the three grids.
        /// </summary>
        private static ExtGridView.GridView_Atributos Pegar_Atributos_Grid(bool bRodape)
        {
            // A new settings object is built for each grid, so a change made for one grid does not
            // reach the others.
            return new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = bRodape ? DefaultBoolean.True : DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
        }
        /// <summary>
        /// produto must not be null. Its Pkey is the only parameter, and one call fills every tab
        /// from the same result set.
        /// </summary>
        public void Carregar(CALTARIX.ConexaoSqlClient objConexao,
                             clsProduto produto)
        {
            // The procedure must return its tables in this order: header at 0, components at 1,
            // attributes at 2 and 3, route link at 4, steps at 5.
            var sp = new CALTARIX.Stored_Procedure("sp_uscInfo_Produto_Resumo_Gerador_Carregar");
            // The product's Pkey is sent as VarChar; a null produto throws here before any
            // database call.
            sp.Adicionar_Parametro("@prod_pkey", System.Data.SqlDbType.VarChar, produto.Pkey, false);
            //carrega o conjunto inteiro de uma vez só: cabeçalho, componentes, atributos com respostas, vínculo de rota e etapas
            objConexao.Carregar_Stored_Procedure(sp);
            // Every later read indexes this DataSet, so the table order returned by the procedure
            // is the contract between the two.
            System.Data.DataSet objDataSet = sp.Retorno_DataSet;
            // When the header table is empty, only the toast and the layout visibility change.
            // Values from an earlier call stay in the hidden controls.
            if (objDataSet.Tables[0].Rows.Count == 0)
            {
                labelControl_Toast.Visible = true;
                layoutControl_Main.Visible = false;
                return;
            }
            labelControl_Toast.Visible = false;
            layoutControl_Main.Visible = true;
            // Only the first header row is read; any further rows are ignored.
            System.Data.DataRow drCabecalho = objDataSet.Tables[0].Rows[0];
            // ToString on a DBNull value yields an empty string, so missing ID, name, user or TAG
            // show as blank fields.
            textEdit_Gerador_ID.Text = drCabecalho["gerad_id"].ToString();
            textEdit_Gerador_Nome.Text = drCabecalho["gerad_nome"].ToString();
            // The update date has no DBNull check, unlike the creation date below.
            // Convert.ToDateTime throws on DBNull, so this column must always be filled.
            textEdit_Atualizado.Text = Convert.ToDateTime(drCabecalho["gpreg_data_atualizacao"]).ToString("dd/MM/yyyy HH:mm");
            textEdit_Usuario.Text = drCabecalho["cuse_desc"].ToString();
            // Trimmed for display; Copiar_TAG trims again before copying, in case the text was
            // changed elsewhere.
            textEdit_TAG.Text = drCabecalho["gpreg_tag"].ToString().Trim();
            //aba de componentes
            gridControl_Itens.DataSource = objDataSet.Tables[1];
            //produto sem configuração no gerador, some com as abas que dependem da configuração
            bool bGerado = objDataSet.Tables.Count >= 6 && objDataSet.Tables[0].Columns.Contains("gpreg_tag_configuracao");
            LayoutVisibility visibilidadeGerado = bGerado ? LayoutVisibility.Always : LayoutVisibility.Never;
            // Visibility is set in both directions, so loading a generated product after one
            // without configuration brings the hidden items back.
            layoutControlItem_Criado.Visibility = visibilidadeGerado;
            layoutControlItem_Codigo_Gerado.Visibility = visibilidadeGerado;
            layoutControlGroup_Atributos.Visibility = visibilidadeGerado;
            layoutControlGroup_Descricao_Tecnica.Visibility = visibilidadeGerado;
            layoutControlGroup_Rota.Visibility = visibilidadeGerado;
            // Indexes 2 to 5 and the configuration columns of the header are read only after this
            // point. The test above must cover every table index used below, or a shorter result
            // set would throw here instead of falling back to the Componentes tab.
            if (!bGerado)
            {
                // The designer selects Atributos by default, and that tab has just been hidden, so
                // another visible tab has to be selected.
                tabbedControlGroup_Abas.SelectedTabPage = layoutControlGroup_Componentes;
                return;
            }
            // A null creation date leaves the field empty instead of throwing in
            // Convert.ToDateTime.
            textEdit_Criado.Text = objDataSet.Tables[0].Rows[0]["gpreg_data_criacao"] == DBNull.Value
                ? string.Empty
                : Convert.ToDateTime(objDataSet.Tables[0].Rows[0]["gpreg_data_criacao"]).ToString("dd/MM/yyyy HH:mm");
            // Convert.ToString turns DBNull into an empty string, so Trim never sees null here.
            textEdit_Codigo_Gerado.Text = Convert.ToString(objDataSet.Tables[0].Rows[0]["gpreg_codigo_gerado"]).Trim();
            // The returned object is bound as is; its fields must match the grid's
            // GridCol_Sequencia, GridCol_Atributo, GridCol_Valor and GridCol_Origem columns or
            // those cells stay empty.
            gridControl_Atributos.DataSource = Gerador_Registro_Consulta.Montar_Atributos(objDataSet.Tables[2],
                                                                                          objDataSet.Tables[3],
                                                                                          Convert.ToString(objDataSet.Tables[0].Rows[0]["gpreg_tag_configuracao"]));
            //descrição técnica gravada na geração, registros antigos ficam vazios
            string sDescricao_Tecnica = Convert.ToString(objDataSet.Tables[0].Rows[0]["gpreg_descricao_tecnica"]);
            // Convert.ToString turns DBNull into an empty string, so a null description and a
            // blank one both show the notice.
            memoEdit_Descricao_Tecnica.Text = sDescricao_Tecnica.Trim() == string.Empty
                ? "Este produto foi gerado antes de a descrição técnica passar a ser gravada." + Environment.NewLine +
                  "As respostas de cada atributo estão na aba Atributos. A descrição técnica é gravada quando o produto for gerado de novo."
                : sDescricao_Tecnica;
            // Tables 4 and 5 are read only on this path, so the count test above is what keeps
            // these indexes in range.
            Preencher_Rota(objDataSet.Tables[4], objDataSet.Tables[5]);
            //aba que carrega por padrão é a de Atributos
            tabbedControlGroup_Abas.SelectedTabPage = layoutControlGroup_Atributos;
        }
        /// <summary>
        /// Only the first row of the route table is read. Origin 1 adds sync, manual-adjustment and
        /// matrix-changed notes. Origin 2 adds the route count when above one, for example 3 gives
        /// "O produto tem 3 rotas, e esta é a padrão.". Any other origin reports only when there
        /// are two or more routes with none marked as default.
        /// </summary>
        private void Preencher_Rota(System.Data.DataTable dtRota,
                                    System.Data.DataTable dtEtapas)
        {
            // Collects every sentence of the route text; its length later decides whether the
            // fallback message is used.
            var sbResumo = new System.Text.StringBuilder();
            // Stays false unless the origin is 1 or 2, which decides both the steps grid
            // visibility and its binding.
            bool bTemEtapas = false;
            if (dtRota.Rows.Count > 0)
            {
                var drRota = dtRota.Rows[0];
                // These Convert calls throw on DBNull, so the procedure must return rota_origem,
                // rota_qtde_produto, rota_ajustada and rota_matriz_alterada as non-null.
                int iOrigem = Convert.ToInt32(drRota["rota_origem"]);
                int iQtdeRotas = Convert.ToInt32(drRota["rota_qtde_produto"]);
                // Convert.ToString gives an empty string for DBNull, so a missing route name shows
                // as a pair of empty quotes.
                string sRotaNome = Convert.ToString(drRota["rotaf_nome"]).Trim();
                string sMatrizNome = Convert.ToString(drRota["rota_matriz_nome"]).Trim();
                if (iOrigem == 1)
                {
                    // An empty matrix name picks the shorter sentence; a name such as A gives the
                    // sentence ending in "a partir da matriz "A".".
                    sbResumo.Append(sMatrizNome == string.Empty
                                        ? "Rota \"" + sRotaNome + "\", criada pelo Gerador de Produto."
                                        : "Rota \"" + sRotaNome + "\", criada pelo Gerador de Produto a partir da matriz \"" + sMatrizNome + "\".");
                    // The date is optional; when it is DBNull the sentence is left out and no
                    // conversion is attempted.
                    if (drRota["rota_alreraizacao_data"] != DBNull.Value)
                    {
                        sbResumo.Append(" Última alreraização em " + Convert.ToDateTime(drRota["rota_alreraizacao_data"]).ToString("dd/MM/yyyy HH:mm") + ".");
                    }
                    if (Convert.ToBoolean(drRota["rota_ajustada"]))
                    {
                        // Each note starts on its own line; the label does not wrap and grows
                        // vertically, so every NewLine adds a visible line.
                        sbResumo.Append(Environment.NewLine + "A rota foi ajustada à mão depois da última alreraização com a matriz.");
                    }
                    if (Convert.ToBoolean(drRota["rota_matriz_alterada"]))
                    {
                        sbResumo.Append(Environment.NewLine + "A matriz mudou depois da última alreraização. A diferença é tratada quando o produto for gerado de novo.");
                    }
                    bTemEtapas = true;
                }
                else if (iOrigem == 2)
                {
                    sbResumo.Append("Rota \"" + sRotaNome + "\", vinculada pelo cadastro de rotas. Ela não foi criada pelo Gerador de Produto.");
                    // With exactly one route nothing is added, since the route shown is the only
                    // one.
                    if (iQtdeRotas > 1)
                    {
                        sbResumo.Append(" O produto tem " + iQtdeRotas + " rotas, e esta é a padrão.");
                    }
                    bTemEtapas = true;
                }
                else if (iQtdeRotas > 1)
                {
                    // For example origin 0 with 3 routes gives this message while bTemEtapas stays
                    // false, so no steps are shown.
                    sbResumo.Append("O produto tem " + iQtdeRotas + " rotas de fabricação e nenhuma está marcada como padrão. Consulte o cadastro de rotas.");
                }
            }
            // This covers an empty route table and also an unknown origin with at most one route.
            if (sbResumo.Length == 0)
            {
                sbResumo.Append("Este produto não tem rota de fabricação vinculada.");
            }
            labelControl_Rota.Text = sbResumo.ToString();
            // Only the content is hidden, so the space stays reserved for the layout item.
            layoutControlItem_Rota_Etapas.ContentVisible = bTemEtapas;
            // The steps table is bound only for origins 1 and 2. Setting it to null in every other
            // case clears the steps of a product loaded earlier.
            gridControl_Etapas.DataSource = bTemEtapas ? dtEtapas : null;
        }
        /// <summary>
        /// Copies the TAG shown in the header to the clipboard for use elsewhere.
        /// </summary>
        private void Copiar_TAG()
        {
            // A blank TAG copies nothing and shows no message.
            if (textEdit_TAG.Text.Trim() == string.Empty)
            {
                return;
            }
            try
            {
                // The text is trimmed again so the copied value matches what is shown. Only the
                // clipboard-busy ExternalException is turned into a warning; any other exception
                // propagates.
                Clipboard.SetText(textEdit_TAG.Text.Trim());
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
                // The warning is shown through the shared message helper; the TAG field keeps its
                // value so the user can press the button again.
                Util.Mensagem.Exibir_Aviso("Não foi possível copiar a TAG porque a área de transferência está em uso por outro programa. Tente de novo em instantes.");
            }
        }
        /// <summary>
        /// Opens the information center of the component on the double-clicked row of the
        /// components grid.
        /// </summary>
        private void GridView_Itens_RowCellClick(object sender,
                                                 RowCellClickEventArgs e)
        {
            //duplo clique na aba de componentes abre o produto para o usuário ver como ele foi
            if (e.Clicks != 2 || e.Button != MouseButtons.Left || e.RowHandle < 0)
            {
                return;
            }
            // GridCol_Prod_Pkey is bound to a column that is never made visible. The value is
            // still read from the data row.
            string sPkey = Convert.ToString(gridView_Itens.GetRowCellValue(e.RowHandle, "GridCol_Prod_Pkey"));
            // Rows with no product key, or a DBNull key turned into an empty string by
            // Convert.ToString, do nothing.
            if (sPkey.Trim() == string.Empty)
            {
                return;
            }
            try
            {
                Util.Navegacao_Rapida.Abrir_Central_Informacoes_Produto(sPkey, true);
            }
            catch (Exception ex)
            {
                // Descansar runs before the error is passed to Processar_Erro, and the exception
                // does not leave the event handler.
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(ex, null);
            }
        }
        /// <summary>
        /// Disposes the designer container when disposing and then always lets the base class
        /// release the remaining controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the controls between BeginInit and EndInit calls so property changes are applied
        /// together. The four tab contents share one location because only the selected page is
        /// shown. Main is added to Controls before the toast; WinForms docks the later-added toast
        /// first at the top, and main then fills the space left below it.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscInfo_Produto_Resumo_Gerador));
            labelControl_Toast = new LabelControl();
            layoutControl_Main = new LayoutControl();
            simpleButton_Copiar_TAG = new SimpleButton();
            textEdit_TAG = new TextEdit();
            textEdit_Codigo_Gerado = new TextEdit();
            textEdit_Usuario = new TextEdit();
            textEdit_Atualizado = new TextEdit();
            textEdit_Criado = new TextEdit();
            textEdit_Gerador_Nome = new TextEdit();
            textEdit_Gerador_ID = new TextEdit();
            gridControl_Atributos = new GridControl();
            gridView_Atributos = new GridView();
            gridColumn_Atributo_Sequencia = new GridColumn();
            gridColumn_Atributo_Nome = new GridColumn();
            gridColumn_Atributo_Valor = new GridColumn();
            gridColumn_Atributo_Origem = new GridColumn();
            memoEdit_Descricao_Tecnica = new MemoEdit();
            labelControl_Componentes = new LabelControl();
            gridControl_Itens = new GridControl();
            gridView_Itens = new GridView();
            gridColumn8 = new GridColumn();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn12 = new GridColumn();
            gridColumn13 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            labelControl_Rota = new LabelControl();
            gridControl_Etapas = new GridControl();
            gridView_Etapas = new GridView();
            gridColumn_Etapa_Sequencia = new GridColumn();
            gridColumn_Etapa_Prioridade = new GridColumn();
            gridColumn_Etapa_Operacao = new GridColumn();
            gridColumn_Etapa_Equipamento = new GridColumn();
            gridColumn_Etapa_Tempo_Producao = new GridColumn();
            gridColumn_Etapa_Tempo_Setup = new GridColumn();
            gridColumn_Etapa_Orientacao = new GridColumn();
            Root = new LayoutControlGroup();
            layoutControlItem2 = new LayoutControlItem();
            layoutControlItem3 = new LayoutControlItem();
            layoutControlItem_Criado = new LayoutControlItem();
            layoutControlItem4 = new LayoutControlItem();
            layoutControlItem5 = new LayoutControlItem();
            layoutControlItem_Codigo_Gerado = new LayoutControlItem();
            layoutControlItem6 = new LayoutControlItem();
            layoutControlItem_Copiar_TAG = new LayoutControlItem();
            tabbedControlGroup_Abas = new TabbedControlGroup();
            layoutControlGroup_Atributos = new LayoutControlGroup();
            layoutControlItem_Atributos = new LayoutControlItem();
            layoutControlGroup_Descricao_Tecnica = new LayoutControlGroup();
            layoutControlItem_Descricao_Tecnica = new LayoutControlItem();
            layoutControlGroup_Componentes = new LayoutControlGroup();
            layoutControlItem_Componentes_Texto = new LayoutControlItem();
            layoutControlItem1 = new LayoutControlItem();
            layoutControlGroup_Rota = new LayoutControlGroup();
            layoutControlItem_Rota_Texto = new LayoutControlItem();
            layoutControlItem_Rota_Etapas = new LayoutControlItem();
            ((ISupportInitialize)layoutControl_Main).BeginInit();
            layoutControl_Main.SuspendLayout();
            ((ISupportInitialize)textEdit_TAG.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Codigo_Gerado.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Usuario.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Atualizado.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Criado.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Gerador_Nome.Properties).BeginInit();
            ((ISupportInitialize)textEdit_Gerador_ID.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Atributos).BeginInit();
            ((ISupportInitialize)gridView_Atributos).BeginInit();
            ((ISupportInitialize)memoEdit_Descricao_Tecnica.Properties).BeginInit();
            ((ISupportInitialize)gridControl_Itens).BeginInit();
            ((ISupportInitialize)gridView_Itens).BeginInit();
            ((ISupportInitialize)gridControl_Etapas).BeginInit();
            ((ISupportInitialize)gridView_Etapas).BeginInit();
            ((ISupportInitialize)Root).BeginInit();
            ((ISupportInitialize)layoutControlItem2).BeginInit();
            ((ISupportInitialize)layoutControlItem3).BeginInit();
            ((ISupportInitialize)layoutControlItem_Criado).BeginInit();
            ((ISupportInitialize)layoutControlItem4).BeginInit();
            ((ISupportInitialize)layoutControlItem5).BeginInit();
            ((ISupportInitialize)layoutControlItem_Codigo_Gerado).BeginInit();
            ((ISupportInitialize)layoutControlItem6).BeginInit();
            ((ISupportInitialize)layoutControlItem_Copiar_TAG).BeginInit();
            ((ISupportInitialize)tabbedControlGroup_Abas).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Atributos).BeginInit();
            ((ISupportInitialize)layoutControlItem_Atributos).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Descricao_Tecnica).BeginInit();
            ((ISupportInitialize)layoutControlItem_Descricao_Tecnica).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Componentes).BeginInit();
            ((ISupportInitialize)layoutControlItem_Componentes_Texto).BeginInit();
            ((ISupportInitialize)layoutControlItem1).BeginInit();
            ((ISupportInitialize)layoutControlGroup_Rota).BeginInit();
            ((ISupportInitialize)layoutControlItem_Rota_Texto).BeginInit();
            ((ISupportInitialize)layoutControlItem_Rota_Etapas).BeginInit();
            SuspendLayout();
            // 
            // labelControl_Toast
            // 
            labelControl_Toast.Appearance.Options.UseTextOptions = true;
            labelControl_Toast.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl_Toast.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Toast.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            labelControl_Toast.Dock = DockStyle.Top;
            labelControl_Toast.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            labelControl_Toast.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("labelControl_Toast.ImageOptions.SvgImage");
            labelControl_Toast.ImageOptions.SvgImageSize = new System.Drawing.Size(24, 24);
            labelControl_Toast.Location = new System.Drawing.Point(0, 0);
            labelControl_Toast.Name = "labelControl_Toast";
            labelControl_Toast.Size = new System.Drawing.Size(868, 30);
            labelControl_Toast.TabIndex = 24;
            labelControl_Toast.Text = "Este produto não foi gerado através do gerador e configurador de produto.";
            labelControl_Toast.Visible = false;
            // 
            // layoutControl_Main
            // 
            layoutControl_Main.Controls.Add(simpleButton_Copiar_TAG);
            layoutControl_Main.Controls.Add(textEdit_TAG);
            layoutControl_Main.Controls.Add(textEdit_Codigo_Gerado);
            layoutControl_Main.Controls.Add(textEdit_Usuario);
            layoutControl_Main.Controls.Add(textEdit_Atualizado);
            layoutControl_Main.Controls.Add(textEdit_Criado);
            layoutControl_Main.Controls.Add(textEdit_Gerador_Nome);
            layoutControl_Main.Controls.Add(textEdit_Gerador_ID);
            layoutControl_Main.Controls.Add(gridControl_Atributos);
            layoutControl_Main.Controls.Add(memoEdit_Descricao_Tecnica);
            layoutControl_Main.Controls.Add(labelControl_Componentes);
            layoutControl_Main.Controls.Add(gridControl_Itens);
            layoutControl_Main.Controls.Add(labelControl_Rota);
            layoutControl_Main.Controls.Add(gridControl_Etapas);
            layoutControl_Main.Dock = DockStyle.Fill;
            layoutControl_Main.Location = new System.Drawing.Point(0, 30);
            layoutControl_Main.Name = "layoutControl_Main";
            layoutControl_Main.Root = Root;
            layoutControl_Main.Size = new System.Drawing.Size(868, 470);
            layoutControl_Main.TabIndex = 25;
            layoutControl_Main.Text = "layoutControl1";
            // 
            // simpleButton_Copiar_TAG
            // 
            simpleButton_Copiar_TAG.Location = new System.Drawing.Point(769, 103);
            simpleButton_Copiar_TAG.Name = "simpleButton_Copiar_TAG";
            simpleButton_Copiar_TAG.Size = new System.Drawing.Size(92, 22);
            simpleButton_Copiar_TAG.StyleController = layoutControl_Main;
            simpleButton_Copiar_TAG.TabIndex = 16;
            simpleButton_Copiar_TAG.Text = "Copiar TAG";
            simpleButton_Copiar_TAG.ToolTip = "Copiar a TAG para colar no Gerador de Produto e montar um item parecido";
            // 
            // textEdit_TAG
            // 
            textEdit_TAG.Location = new System.Drawing.Point(88, 103);
            textEdit_TAG.Name = "textEdit_TAG";
            textEdit_TAG.Properties.ReadOnly = true;
            textEdit_TAG.Size = new System.Drawing.Size(677, 20);
            textEdit_TAG.StyleController = layoutControl_Main;
            textEdit_TAG.TabIndex = 14;
            textEdit_TAG.TabStop = false;
            // 
            // textEdit_Codigo_Gerado
            // 
            textEdit_Codigo_Gerado.Location = new System.Drawing.Point(88, 79);
            textEdit_Codigo_Gerado.Name = "textEdit_Codigo_Gerado";
            textEdit_Codigo_Gerado.Properties.ReadOnly = true;
            textEdit_Codigo_Gerado.Size = new System.Drawing.Size(773, 20);
            textEdit_Codigo_Gerado.StyleController = layoutControl_Main;
            textEdit_Codigo_Gerado.TabIndex = 15;
            textEdit_Codigo_Gerado.TabStop = false;
            // 
            // textEdit_Usuario
            // 
            textEdit_Usuario.Location = new System.Drawing.Point(476, 55);
            textEdit_Usuario.Name = "textEdit_Usuario";
            textEdit_Usuario.Properties.ReadOnly = true;
            textEdit_Usuario.Size = new System.Drawing.Size(385, 20);
            textEdit_Usuario.StyleController = layoutControl_Main;
            textEdit_Usuario.TabIndex = 13;
            textEdit_Usuario.TabStop = false;
            // 
            // textEdit_Atualizado
            // 
            textEdit_Atualizado.Location = new System.Drawing.Point(309, 55);
            textEdit_Atualizado.Name = "textEdit_Atualizado";
            textEdit_Atualizado.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Atualizado.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            textEdit_Atualizado.Properties.ReadOnly = true;
            textEdit_Atualizado.Size = new System.Drawing.Size(134, 20);
            textEdit_Atualizado.StyleController = layoutControl_Main;
            textEdit_Atualizado.TabIndex = 12;
            textEdit_Atualizado.TabStop = false;
            // 
            // textEdit_Criado
            // 
            textEdit_Criado.Location = new System.Drawing.Point(88, 55);
            textEdit_Criado.Name = "textEdit_Criado";
            textEdit_Criado.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Criado.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            textEdit_Criado.Properties.ReadOnly = true;
            textEdit_Criado.Size = new System.Drawing.Size(134, 20);
            textEdit_Criado.StyleController = layoutControl_Main;
            textEdit_Criado.TabIndex = 17;
            textEdit_Criado.TabStop = false;
            // 
            // textEdit_Gerador_Nome
            // 
            textEdit_Gerador_Nome.Location = new System.Drawing.Point(146, 7);
            textEdit_Gerador_Nome.Name = "textEdit_Gerador_Nome";
            textEdit_Gerador_Nome.Properties.ReadOnly = true;
            textEdit_Gerador_Nome.Size = new System.Drawing.Size(715, 20);
            textEdit_Gerador_Nome.StyleController = layoutControl_Main;
            textEdit_Gerador_Nome.TabIndex = 11;
            textEdit_Gerador_Nome.TabStop = false;
            // 
            // textEdit_Gerador_ID
            // 
            textEdit_Gerador_ID.Location = new System.Drawing.Point(88, 7);
            textEdit_Gerador_ID.Name = "textEdit_Gerador_ID";
            textEdit_Gerador_ID.Properties.Appearance.Options.UseTextOptions = true;
            textEdit_Gerador_ID.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Center;
            textEdit_Gerador_ID.Properties.ReadOnly = true;
            textEdit_Gerador_ID.Size = new System.Drawing.Size(54, 20);
            textEdit_Gerador_ID.StyleController = layoutControl_Main;
            textEdit_Gerador_ID.TabIndex = 10;
            textEdit_Gerador_ID.TabStop = false;
            // 
            // gridControl_Atributos
            // 
            gridControl_Atributos.Location = new System.Drawing.Point(10, 165);
            gridControl_Atributos.MainView = gridView_Atributos;
            gridControl_Atributos.Name = "gridControl_Atributos";
            gridControl_Atributos.Size = new System.Drawing.Size(848, 295);
            gridControl_Atributos.TabIndex = 18;
            gridControl_Atributos.ViewCollection.AddRange(new BaseView[] { gridView_Atributos });
            // 
            // gridView_Atributos
            // 
            gridView_Atributos.Columns.AddRange(new GridColumn[] { gridColumn_Atributo_Sequencia, gridColumn_Atributo_Nome, gridColumn_Atributo_Valor, gridColumn_Atributo_Origem });
            gridView_Atributos.GridControl = gridControl_Atributos;
            gridView_Atributos.Name = "gridView_Atributos";
            // 
            // gridColumn_Atributo_Sequencia
            // 
            gridColumn_Atributo_Sequencia.AppearanceCell.Options.UseTextOptions = true;
            gridColumn_Atributo_Sequencia.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Atributo_Sequencia.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn_Atributo_Sequencia.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn_Atributo_Sequencia.Caption = "Nº";
            gridColumn_Atributo_Sequencia.FieldName = "GridCol_Sequencia";
            gridColumn_Atributo_Sequencia.Name = "gridColumn_Atributo_Sequencia";
            gridColumn_Atributo_Sequencia.OptionsColumn.FixedWidth = true;
            gridColumn_Atributo_Sequencia.Visible = true;
            gridColumn_Atributo_Sequencia.VisibleIndex = 0;
            gridColumn_Atributo_Sequencia.Width = 45;
            // 
            // gridColumn_Atributo_Nome
            // 
            gridColumn_Atributo_Nome.Caption = "Atributo";
            gridColumn_Atributo_Nome.FieldName = "GridCol_Atributo";
            gridColumn_Atributo_Nome.Name = "gridColumn_Atributo_Nome";
            gridColumn_Atributo_Nome.Visible = true;
            gridColumn_Atributo_Nome.VisibleIndex = 1;
            gridColumn_Atributo_Nome.Width = 220;
            // 
            // gridColumn_Atributo_Valor
            // 
            gridColumn_Atributo_Valor.Caption = "Valor";
            gridColumn_Atributo_Valor.FieldName = "GridCol_Valor";
            gridColumn_Atributo_Valor.Name = "gridColumn_Atributo_Valor";
            gridColumn_Atributo_Valor.Visible = true;
            gridColumn_Atributo_Valor.VisibleIndex = 2;
            gridColumn_Atributo_Valor.Width = 470;
            // 
            // gridColumn_Atributo_Origem
            // 
            gridColumn_Atributo_Origem.Caption = "Origem";
            gridColumn_Atributo_Origem.FieldName = "GridCol_Origem";
            gridColumn_Atributo_Origem.Name = "gridColumn_Atributo_Origem";
            gridColumn_Atributo_Origem.OptionsColumn.FixedWidth = true;
            gridColumn_Atributo_Origem.ToolTip = "Gravado: resposta guardada na geração. TAG: resposta lida da TAG do produto. Ambíguo: duas opções do atributo têm a mesma TAG";
            gridColumn_Atributo_Origem.Visible = true;
            gridColumn_Atributo_Origem.VisibleIndex = 3;
            gridColumn_Atributo_Origem.Width = 90;
            // 
            // memoEdit_Descricao_Tecnica
            // 
            memoEdit_Descricao_Tecnica.Location = new System.Drawing.Point(10, 165);
            memoEdit_Descricao_Tecnica.Name = "memoEdit_Descricao_Tecnica";
            memoEdit_Descricao_Tecnica.Properties.ReadOnly = true;
            memoEdit_Descricao_Tecnica.Size = new System.Drawing.Size(848, 295);
            memoEdit_Descricao_Tecnica.StyleController = layoutControl_Main;
            memoEdit_Descricao_Tecnica.TabIndex = 19;
            memoEdit_Descricao_Tecnica.TabStop = false;
            // 
            // labelControl_Componentes
            // 
            labelControl_Componentes.Appearance.Options.UseTextOptions = true;
            labelControl_Componentes.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl_Componentes.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Componentes.Location = new System.Drawing.Point(10, 165);
            labelControl_Componentes.Name = "labelControl_Componentes";
            labelControl_Componentes.Padding = new System.Windows.Forms.Padding(4);
            labelControl_Componentes.Size = new System.Drawing.Size(848, 21);
            labelControl_Componentes.StyleController = layoutControl_Main;
            labelControl_Componentes.TabIndex = 20;
            labelControl_Componentes.Text = "Componentes, quantidades e preços como foram gravados na última geração do produto." +
                " A ficha técnica atual pode ter sido alterada depois." +
                " Duplo clique abre a central do componente.";
            // 
            // gridControl_Itens
            // 
            gridControl_Itens.Location = new System.Drawing.Point(10, 190);
            gridControl_Itens.MainView = gridView_Itens;
            gridControl_Itens.Name = "gridControl_Itens";
            gridControl_Itens.Size = new System.Drawing.Size(848, 270);
            gridControl_Itens.TabIndex = 9;
            gridControl_Itens.ViewCollection.AddRange(new BaseView[] { gridView_Itens });
            // 
            // gridView_Itens
            // 
            gridView_Itens.Columns.AddRange(new GridColumn[] { gridColumn8, gridColumn1, gridColumn2, gridColumn4, gridColumn3, gridColumn9, gridColumn12, gridColumn13, gridColumn10, gridColumn11, gridColumn5, gridColumn6, gridColumn7 });
            gridView_Itens.GridControl = gridControl_Itens;
            gridView_Itens.Name = "gridView_Itens";
            gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "Origem";
            gridColumn8.FieldName = "GridCol_Origem_Atributo_Nome";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 0;
            gridColumn8.Width = 100;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Código";
            gridColumn1.FieldName = "GridCol_Codigo";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 110;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Descrição";
            gridColumn2.FieldName = "GridCol_Descricao";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 250;
            // 
            // gridColumn4
            // 
            gridColumn4.AppearanceCell.Options.UseTextOptions = true;
            gridColumn4.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn4.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn4.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn4.Caption = "Quantidade";
            gridColumn4.FieldName = "GridCol_Quantidade";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 3;
            gridColumn4.Width = 100;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Center;
            gridColumn3.Caption = "UN";
            gridColumn3.FieldName = "GridCol_UN";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 4;
            gridColumn3.Width = 50;
            // 
            // gridColumn9
            // 
            gridColumn9.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn9.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn9.Caption = "Unitário Inicial";
            gridColumn9.DisplayFormat.FormatString = "{0:C2}";
            gridColumn9.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn9.FieldName = "GridCol_Unitario_Inicial";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 5;
            gridColumn9.Width = 80;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn12.Caption = "%Desconto";
            gridColumn12.DisplayFormat.FormatString = "{0:N2}%";
            gridColumn12.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn12.FieldName = "GridCol_Percentual_Desconto";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.Visible = true;
            gridColumn12.VisibleIndex = 6;
            gridColumn12.Width = 80;
            // 
            // gridColumn13
            // 
            gridColumn13.Caption = "Unitário Final";
            gridColumn13.DisplayFormat.FormatString = "{0:C2}";
            gridColumn13.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn13.FieldName = "GridCol_Unitario_Final";
            gridColumn13.Name = "gridColumn13";
            gridColumn13.Visible = true;
            gridColumn13.VisibleIndex = 7;
            gridColumn13.Width = 80;
            // 
            // gridColumn10
            // 
            gridColumn10.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn10.AppearanceHeader.TextOptions.HAlignment = HorzAlignment.Far;
            gridColumn10.Caption = "SubTotal";
            gridColumn10.DisplayFormat.FormatString = "{0:C2}";
            gridColumn10.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn10.FieldName = "GridCol_SubTotal";
            gridColumn10.Name = "gridColumn10";
            gridColumn10.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[]
            {
                new GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_SubTotal", "{0:C2}")
            });
            gridColumn10.Visible = true;
            gridColumn10.VisibleIndex = 8;
            gridColumn10.Width = 90;
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Observações";
            gridColumn11.FieldName = "GridCol_Observacoes";
            gridColumn11.Name = "gridColumn11";
            gridColumn11.Visible = true;
            gridColumn11.VisibleIndex = 9;
            gridColumn11.Width = 200;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "GridCol_Prod_Pkey";
            gridColumn5.FieldName = "GridCol_Prod_Pkey";
            gridColumn5.Name = "gridColumn5";
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "GridCol_Origem_gratr_id";
            gridColumn6.FieldName = "GridCol_Origem_gratr_id";
            gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "GridCol_Origem_gratv_id";
            gridColumn7.FieldName = "GridCol_Origem_gratv_id";
            gridColumn7.Name = "gridColumn7";
            // 
            // labelControl_Rota
            // 
            labelControl_Rota.Appearance.Options.UseTextOptions = true;
            labelControl_Rota.Appearance.TextOptions.WordWrap = WordWrap.NoWrap;
            labelControl_Rota.AutoSizeMode = LabelAutoSizeMode.Vertical;
            labelControl_Rota.Location = new System.Drawing.Point(10, 165);
            labelControl_Rota.Name = "labelControl_Rota";
            labelControl_Rota.Padding = new System.Windows.Forms.Padding(4);
            labelControl_Rota.Size = new System.Drawing.Size(848, 21);
            labelControl_Rota.StyleController = layoutControl_Main;
            labelControl_Rota.TabIndex = 21;
            // 
            // gridControl_Etapas
            // 
            gridControl_Etapas.Location = new System.Drawing.Point(10, 190);
            gridControl_Etapas.MainView = gridView_Etapas;
            gridControl_Etapas.Name = "gridControl_Etapas";
            gridControl_Etapas.Size = new System.Drawing.Size(848, 270);
            gridControl_Etapas.TabIndex = 22;
            gridControl_Etapas.ViewCollection.AddRange(new BaseView[] { gridView_Etapas });
            // 
            // gridView_Etapas
            // 
            gridView_Etapas.Columns.AddRange(new GridColumn[] { gridColumn_Etapa_Sequencia, gridColumn_Etapa_Prioridade, gridColumn_Etapa_Operacao, gridColumn_Etapa_Equipamento, gridColumn_Etapa_Tempo_Producao, gridColumn_Etapa_Tempo_Setup, gridColumn_Etapa_Orientacao });
            gridView_Etapas.GridControl = gridControl_Etapas;
            gridView_Etapas.Name = "gridView_Etapas";
            // 
            // gridColumn_Etapa_Sequencia
            // 
            gridColumn_Etapa_Sequencia.Caption = "Sequência";
            gridColumn_Etapa_Sequencia.FieldName = "rotfi_sequencia";
            gridColumn_Etapa_Sequencia.Name = "gridColumn_Etapa_Sequencia";
            gridColumn_Etapa_Sequencia.OptionsColumn.FixedWidth = true;
            gridColumn_Etapa_Sequencia.Visible = true;
            gridColumn_Etapa_Sequencia.VisibleIndex = 0;
            gridColumn_Etapa_Sequencia.Width = 70;
            // 
            // gridColumn_Etapa_Prioridade
            // 
            gridColumn_Etapa_Prioridade.Caption = "Prioridade";
            gridColumn_Etapa_Prioridade.FieldName = "rotfi_sequencia_prioridade";
            gridColumn_Etapa_Prioridade.Name = "gridColumn_Etapa_Prioridade";
            gridColumn_Etapa_Prioridade.OptionsColumn.FixedWidth = true;
            gridColumn_Etapa_Prioridade.Visible = true;
            gridColumn_Etapa_Prioridade.VisibleIndex = 1;
            gridColumn_Etapa_Prioridade.Width = 70;
            // 
            // gridColumn_Etapa_Operacao
            // 
            gridColumn_Etapa_Operacao.Caption = "Operação";
            gridColumn_Etapa_Operacao.FieldName = "oper_desc";
            gridColumn_Etapa_Operacao.Name = "gridColumn_Etapa_Operacao";
            gridColumn_Etapa_Operacao.Visible = true;
            gridColumn_Etapa_Operacao.VisibleIndex = 2;
            gridColumn_Etapa_Operacao.Width = 150;
            // 
            // gridColumn_Etapa_Equipamento
            // 
            gridColumn_Etapa_Equipamento.Caption = "Equipamento";
            gridColumn_Etapa_Equipamento.FieldName = "ouqu_desc";
            gridColumn_Etapa_Equipamento.Name = "gridColumn_Etapa_Equipamento";
            gridColumn_Etapa_Equipamento.Visible = true;
            gridColumn_Etapa_Equipamento.VisibleIndex = 3;
            gridColumn_Etapa_Equipamento.Width = 150;
            // 
            // gridColumn_Etapa_Tempo_Producao
            // 
            gridColumn_Etapa_Tempo_Producao.Caption = "Tempo de Produção";
            gridColumn_Etapa_Tempo_Producao.DisplayFormat.FormatString = "n2";
            gridColumn_Etapa_Tempo_Producao.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Etapa_Tempo_Producao.FieldName = "rotfi_tempo_producao";
            gridColumn_Etapa_Tempo_Producao.Name = "gridColumn_Etapa_Tempo_Producao";
            gridColumn_Etapa_Tempo_Producao.OptionsColumn.FixedWidth = true;
            gridColumn_Etapa_Tempo_Producao.Visible = true;
            gridColumn_Etapa_Tempo_Producao.VisibleIndex = 4;
            gridColumn_Etapa_Tempo_Producao.Width = 80;
            // 
            // gridColumn_Etapa_Tempo_Setup
            // 
            gridColumn_Etapa_Tempo_Setup.Caption = "Tempo de Setup";
            gridColumn_Etapa_Tempo_Setup.DisplayFormat.FormatString = "n2";
            gridColumn_Etapa_Tempo_Setup.DisplayFormat.FormatType = FormatType.Numeric;
            gridColumn_Etapa_Tempo_Setup.FieldName = "rotfi_tempo_setup";
            gridColumn_Etapa_Tempo_Setup.Name = "gridColumn_Etapa_Tempo_Setup";
            gridColumn_Etapa_Tempo_Setup.OptionsColumn.FixedWidth = true;
            gridColumn_Etapa_Tempo_Setup.Visible = true;
            gridColumn_Etapa_Tempo_Setup.VisibleIndex = 5;
            gridColumn_Etapa_Tempo_Setup.Width = 80;
            // 
            // gridColumn_Etapa_Orientacao
            // 
            gridColumn_Etapa_Orientacao.Caption = "Orientação de Fabricação";
            gridColumn_Etapa_Orientacao.FieldName = "rotfi_orientacao_fabricacao";
            gridColumn_Etapa_Orientacao.Name = "gridColumn_Etapa_Orientacao";
            gridColumn_Etapa_Orientacao.Visible = true;
            gridColumn_Etapa_Orientacao.VisibleIndex = 6;
            gridColumn_Etapa_Orientacao.Width = 200;
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new BaseLayoutItem[] { layoutControlItem2, layoutControlItem3, layoutControlItem_Criado, layoutControlItem4, layoutControlItem5, layoutControlItem_Codigo_Gerado, layoutControlItem6, layoutControlItem_Copiar_TAG, tabbedControlGroup_Abas });
            Root.Name = "Root";
            Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            Root.Size = new System.Drawing.Size(868, 470);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = textEdit_Gerador_ID;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.MaxSize = new System.Drawing.Size(139, 24);
            layoutControlItem2.MinSize = new System.Drawing.Size(139, 24);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(139, 24);
            layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem2.Text = "Gerador:";
            layoutControlItem2.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = textEdit_Gerador_Nome;
            layoutControlItem3.Location = new System.Drawing.Point(139, 0);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(719, 24);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem_Criado
            // 
            layoutControlItem_Criado.Control = textEdit_Criado;
            layoutControlItem_Criado.Location = new System.Drawing.Point(0, 24);
            layoutControlItem_Criado.MaxSize = new System.Drawing.Size(219, 24);
            layoutControlItem_Criado.MinSize = new System.Drawing.Size(219, 24);
            layoutControlItem_Criado.Name = "layoutControlItem_Criado";
            layoutControlItem_Criado.Size = new System.Drawing.Size(219, 24);
            layoutControlItem_Criado.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Criado.Text = "Criado Em:";
            layoutControlItem_Criado.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem4
            // 
            layoutControlItem4.Control = textEdit_Atualizado;
            layoutControlItem4.Location = new System.Drawing.Point(219, 24);
            layoutControlItem4.MaxSize = new System.Drawing.Size(221, 24);
            layoutControlItem4.MinSize = new System.Drawing.Size(221, 24);
            layoutControlItem4.Name = "layoutControlItem4";
            layoutControlItem4.Size = new System.Drawing.Size(221, 24);
            layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem4.Text = "Atualizado Em:";
            layoutControlItem4.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem4.TextSize = new System.Drawing.Size(71, 13);
            layoutControlItem4.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            layoutControlItem5.Control = textEdit_Usuario;
            layoutControlItem5.Location = new System.Drawing.Point(440, 24);
            layoutControlItem5.Name = "layoutControlItem5";
            layoutControlItem5.Size = new System.Drawing.Size(418, 24);
            layoutControlItem5.Text = "Por:";
            layoutControlItem5.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            layoutControlItem5.TextSize = new System.Drawing.Size(20, 13);
            layoutControlItem5.TextToControlDistance = 5;
            // 
            // layoutControlItem_Codigo_Gerado
            // 
            layoutControlItem_Codigo_Gerado.Control = textEdit_Codigo_Gerado;
            layoutControlItem_Codigo_Gerado.Location = new System.Drawing.Point(0, 48);
            layoutControlItem_Codigo_Gerado.Name = "layoutControlItem_Codigo_Gerado";
            layoutControlItem_Codigo_Gerado.OptionsToolTip.ToolTip = "Código com que o produto nasceu no gerador. Fica diferente do código atual quando" +
                " o produto foi renomeado depois";
            layoutControlItem_Codigo_Gerado.Size = new System.Drawing.Size(858, 24);
            layoutControlItem_Codigo_Gerado.Text = "Código Gerado:";
            layoutControlItem_Codigo_Gerado.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem6
            // 
            layoutControlItem6.Control = textEdit_TAG;
            layoutControlItem6.Location = new System.Drawing.Point(0, 72);
            layoutControlItem6.Name = "layoutControlItem6";
            layoutControlItem6.Size = new System.Drawing.Size(762, 26);
            layoutControlItem6.Text = "TAG:";
            layoutControlItem6.TextSize = new System.Drawing.Size(77, 13);
            // 
            // layoutControlItem_Copiar_TAG
            // 
            layoutControlItem_Copiar_TAG.Control = simpleButton_Copiar_TAG;
            layoutControlItem_Copiar_TAG.Location = new System.Drawing.Point(762, 72);
            layoutControlItem_Copiar_TAG.MaxSize = new System.Drawing.Size(96, 26);
            layoutControlItem_Copiar_TAG.MinSize = new System.Drawing.Size(96, 26);
            layoutControlItem_Copiar_TAG.Name = "layoutControlItem_Copiar_TAG";
            layoutControlItem_Copiar_TAG.Size = new System.Drawing.Size(96, 26);
            layoutControlItem_Copiar_TAG.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            layoutControlItem_Copiar_TAG.TextVisible = false;
            // 
            // tabbedControlGroup_Abas
            // 
            tabbedControlGroup_Abas.Location = new System.Drawing.Point(0, 98);
            tabbedControlGroup_Abas.Name = "tabbedControlGroup_Abas";
            tabbedControlGroup_Abas.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            tabbedControlGroup_Abas.SelectedTabPage = layoutControlGroup_Atributos;
            tabbedControlGroup_Abas.Size = new System.Drawing.Size(858, 362);
            tabbedControlGroup_Abas.TabPages.AddRange(new BaseLayoutItem[] { layoutControlGroup_Atributos, layoutControlGroup_Descricao_Tecnica, layoutControlGroup_Componentes, layoutControlGroup_Rota });
            // 
            // layoutControlGroup_Atributos
            // 
            layoutControlGroup_Atributos.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Atributos });
            layoutControlGroup_Atributos.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Atributos.Name = "layoutControlGroup_Atributos";
            layoutControlGroup_Atributos.Size = new System.Drawing.Size(852, 326);
            layoutControlGroup_Atributos.Text = "Atributos";
            // 
            // layoutControlItem_Atributos
            // 
            layoutControlItem_Atributos.Control = gridControl_Atributos;
            layoutControlItem_Atributos.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Atributos.Name = "layoutControlItem_Atributos";
            layoutControlItem_Atributos.Size = new System.Drawing.Size(852, 326);
            layoutControlItem_Atributos.TextVisible = false;
            // 
            // layoutControlGroup_Descricao_Tecnica
            // 
            layoutControlGroup_Descricao_Tecnica.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Descricao_Tecnica });
            layoutControlGroup_Descricao_Tecnica.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Descricao_Tecnica.Name = "layoutControlGroup_Descricao_Tecnica";
            layoutControlGroup_Descricao_Tecnica.Size = new System.Drawing.Size(852, 326);
            layoutControlGroup_Descricao_Tecnica.Text = "Descrição Técnica";
            // 
            // layoutControlItem_Descricao_Tecnica
            // 
            layoutControlItem_Descricao_Tecnica.Control = memoEdit_Descricao_Tecnica;
            layoutControlItem_Descricao_Tecnica.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Descricao_Tecnica.Name = "layoutControlItem_Descricao_Tecnica";
            layoutControlItem_Descricao_Tecnica.Size = new System.Drawing.Size(852, 326);
            layoutControlItem_Descricao_Tecnica.TextVisible = false;
            // 
            // layoutControlGroup_Componentes
            // 
            layoutControlGroup_Componentes.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Componentes_Texto, layoutControlItem1 });
            layoutControlGroup_Componentes.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Componentes.Name = "layoutControlGroup_Componentes";
            layoutControlGroup_Componentes.Size = new System.Drawing.Size(852, 326);
            layoutControlGroup_Componentes.Text = "Componentes";
            // 
            // layoutControlItem_Componentes_Texto
            // 
            layoutControlItem_Componentes_Texto.Control = labelControl_Componentes;
            layoutControlItem_Componentes_Texto.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Componentes_Texto.Name = "layoutControlItem_Componentes_Texto";
            layoutControlItem_Componentes_Texto.Size = new System.Drawing.Size(852, 25);
            layoutControlItem_Componentes_Texto.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = gridControl_Itens;
            layoutControlItem1.Location = new System.Drawing.Point(0, 25);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(852, 301);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup_Rota
            // 
            layoutControlGroup_Rota.Items.AddRange(new BaseLayoutItem[] { layoutControlItem_Rota_Texto, layoutControlItem_Rota_Etapas });
            layoutControlGroup_Rota.Location = new System.Drawing.Point(0, 0);
            layoutControlGroup_Rota.Name = "layoutControlGroup_Rota";
            layoutControlGroup_Rota.Size = new System.Drawing.Size(852, 326);
            layoutControlGroup_Rota.Text = "Rota de Fabricação";
            // 
            // layoutControlItem_Rota_Texto
            // 
            layoutControlItem_Rota_Texto.Control = labelControl_Rota;
            layoutControlItem_Rota_Texto.Location = new System.Drawing.Point(0, 0);
            layoutControlItem_Rota_Texto.Name = "layoutControlItem_Rota_Texto";
            layoutControlItem_Rota_Texto.Size = new System.Drawing.Size(852, 25);
            layoutControlItem_Rota_Texto.TextVisible = false;
            // 
            // layoutControlItem_Rota_Etapas
            // 
            layoutControlItem_Rota_Etapas.Control = gridControl_Etapas;
            layoutControlItem_Rota_Etapas.Location = new System.Drawing.Point(0, 25);
            layoutControlItem_Rota_Etapas.Name = "layoutControlItem_Rota_Etapas";
            layoutControlItem_Rota_Etapas.Size = new System.Drawing.Size(852, 301);
            layoutControlItem_Rota_Etapas.TextVisible = false;
            // 
            // uscInfo_Produto_Resumo_Gerador
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl_Main);
            Controls.Add(labelControl_Toast);
            Name = "uscInfo_Produto_Resumo_Gerador";
            Size = new System.Drawing.Size(868, 500);
            ((ISupportInitialize)layoutControl_Main).EndInit();
            layoutControl_Main.ResumeLayout(false);
            ((ISupportInitialize)textEdit_TAG.Properties).EndInit();
            ((ISupportInitialize)textEdit_Codigo_Gerado.Properties).EndInit();
            ((ISupportInitialize)textEdit_Usuario.Properties).EndInit();
            ((ISupportInitialize)textEdit_Atualizado.Properties).EndInit();
            ((ISupportInitialize)textEdit_Criado.Properties).EndInit();
            ((ISupportInitialize)textEdit_Gerador_Nome.Properties).EndInit();
            ((ISupportInitialize)textEdit_Gerador_ID.Properties).EndInit();
            ((ISupportInitialize)gridControl_Atributos).EndInit();
            ((ISupportInitialize)gridView_Atributos).EndInit();
            ((ISupportInitialize)memoEdit_Descricao_Tecnica.Properties).EndInit();
            ((ISupportInitialize)gridControl_Itens).EndInit();
            ((ISupportInitialize)gridView_Itens).EndInit();
            ((ISupportInitialize)gridControl_Etapas).EndInit();
            ((ISupportInitialize)gridView_Etapas).EndInit();
            ((ISupportInitialize)Root).EndInit();
            ((ISupportInitialize)layoutControlItem2).EndInit();
            ((ISupportInitialize)layoutControlItem3).EndInit();
            ((ISupportInitialize)layoutControlItem_Criado).EndInit();
            ((ISupportInitialize)layoutControlItem4).EndInit();
            ((ISupportInitialize)layoutControlItem5).EndInit();
            ((ISupportInitialize)layoutControlItem_Codigo_Gerado).EndInit();
            ((ISupportInitialize)layoutControlItem6).EndInit();
            ((ISupportInitialize)layoutControlItem_Copiar_TAG).EndInit();
            ((ISupportInitialize)tabbedControlGroup_Abas).EndInit();
            ((ISupportInitialize)layoutControlGroup_Atributos).EndInit();
            ((ISupportInitialize)layoutControlItem_Atributos).EndInit();
            ((ISupportInitialize)layoutControlGroup_Descricao_Tecnica).EndInit();
            ((ISupportInitialize)layoutControlItem_Descricao_Tecnica).EndInit();
            ((ISupportInitialize)layoutControlGroup_Componentes).EndInit();
            ((ISupportInitialize)layoutControlItem_Componentes_Texto).EndInit();
            ((ISupportInitialize)layoutControlItem1).EndInit();
            ((ISupportInitialize)layoutControlGroup_Rota).EndInit();
            ((ISupportInitialize)layoutControlItem_Rota_Texto).EndInit();
            ((ISupportInitialize)layoutControlItem_Rota_Etapas).EndInit();
            ResumeLayout(false);
        }
    }
}
