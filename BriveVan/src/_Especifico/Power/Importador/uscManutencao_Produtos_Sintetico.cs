using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

using CALTARIX.Extensions;

using DevExpress.Spreadsheet;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Estoque.Transacao_Estoque;
using BriveVan.Objetos;

using ExtGridView = BriveVan.Componentes.Extensoes.ExtGridView;
using ExtRibbonPage = BriveVan.Componentes.Extensoes.ExtRibbonPage;
using ExtRibbonPageGroup = BriveVan.Componentes.Extensoes.ExtRibbonPageGroup;
using ExtRibbonControl = BriveVan.Componentes.Extensoes.ExtRibbonControl;
using ExtString = CALTARIX.Extensions.Extensoes;

namespace BriveVan._Especifico.Power.Importador
{
    ///
    /// <summary>
    /// Importador de produtos da Power a partir da planilha padrão da Power.
    ///
    /// Colunas lidas do cabeçalho (linha 1) da aba:
    ///   - obrigatórias: "Nome do produto" e "Código do produto (SKU)" — o SKU vai para o produto novo como código;
    ///   - opcionais: "Quantidade em estoque", "Custo médio", "Preço de venda 1",
    ///                "Código de barras (GTIN)", "Unidade de medida", "NCM",
    ///                "Peso bruto", "Peso líquido", "Estoque máximo", "Estoque mínimo",
    ///                "Origem do produto", "CEST", "Família", "Fabricante", "Tipo de produto".
    /// Colunas desconhecidas são ignoradas.
    ///
    /// O produto é achado pelo SKU igual ao campo CÓDIGO do cadastro (sem diferenciar maiúsculas).
    /// Quando não existe o produto é criado pelo SKU; familia/fabricante/tipo são obrigatórios
    /// e devem resolver a um cadastro existente.
    /// Campos marcados na tela: descrição, NCM, peso, origem, unidade, preço e saldo.
    ///
    /// O saldo passa pela Transação de Estoque no caminho oficial:
    /// Inserir → Carregar → Processar.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Produtos_Sintetico : UserControl
    {
        #region Constantes

        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes and passed with the logged-on user to
        /// load this grid's saved layouts; a value that is not a valid Guid throws there, and
        /// changing it leaves layouts saved under the old value unused.
        /// </summary>
        private const String myGrid_Layout_ID = "7c1e5a9d-2b64-4f3e-8a17-5d9b0c6e2f41";

        /// <summary>
        /// Unit given to a created product when its UnidadeNova is blank; existing products never
        /// receive it, because Atualizar_Cadastro only sends the spreadsheet's unit.
        /// </summary>
        private const String PADRAO_UNIDADE = "PC";
        /// <summary>
        /// Tax situation codes used only by Criar_Produtos: the origin default applies when the
        /// row's OrigemNova is blank, while the ICMS, PIS, IPI, COFINS, CSOSN and SPED item-type
        /// defaults below are set on every created product whatever the spreadsheet says.
        /// </summary>
        private const String PADRAO_CST_ORIGEM = "0";
        private const String PADRAO_CST_ICMS = "00";
        private const String PADRAO_CST_PIS = "99";
        private const String PADRAO_CST_IPI = "99";
        private const String PADRAO_CST_COFINS = "99";
        private const String PADRAO_CSOSN = "101";
        private const String PADRAO_SPED_TIPO_ITEM = "04";
        /// <summary>
        /// ICMS rate and calculation base written to every created product; the same step sets the
        /// IPI, PIS and COFINS rates and IVA to zero.
        /// </summary>
        private static readonly Decimal PADRAO_ICMS_ALIQUOTA = 18M;
        private static readonly Decimal PADRAO_ICMS_BASE_CALCULO = 100M;

        /// Limite do campo prod_bar__code no banco da Power.
        private const Int32 TAMANHO_MAX_CODIGO = 60;

        /// Colunas cujo valor o usuário pode corrigir no grid.
        private static readonly String[] CAMPOS_EDITAVEIS =
            {
                "Sel",
                "DescricaoNova",
                "NcmNovo",
                "UnidadeNova",
                "OrigemNova",
                "PrecoNovo",
                "PesoBrutoNovo",
                "PesoLiquidoNovo",
                "Quantidade",
                "Custo",
                "Familia",
                "Fabricante",
                "TipoProduto"
            };

        #endregion

        #region Atributos de tela

        /// <summary>
        /// Assigned by Criar_Ribbon; while it is null Gerenciar_Ribbon returns at once, so any call
        /// made before the ribbon exists changes no buttons.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar so Inicializar_Componentes runs once; a second run would attach
        /// RowCellStyle again and reload layouts.
        /// </summary>
        private Boolean myCarregado;

        /// Parâmetros escolhidos para a importação em andamento/atual.
        private Parametros_Importacao_Produtos myParametros;

        /// Índices das colunas da planilha (-1 = ausente).
        private Int32 COL_NOME = -1;
        /// <summary>
        /// Every COL_ field is a zero-based worksheet column index that Mapear_Colunas resets to -1
        /// and refills on each read; Celula turns -1 into a null cell, so a missing optional column
        /// reads as empty text or a null number.
        /// </summary>
        private Int32 COL_SKU = -1;
        private Int32 COL_QUANTIDADE = -1;
        private Int32 COL_CUSTO = -1;
        private Int32 COL_PRECO = -1;
        private Int32 COL_EAN = -1;
        private Int32 COL_UNIDADE = -1;
        private Int32 COL_NCM = -1;
        private Int32 COL_PESO_BRUTO = -1;
        private Int32 COL_PESO_LIQUIDO = -1;
        private Int32 COL_ESTOQUE_MAX = -1;
        private Int32 COL_ESTOQUE_MIN = -1;
        private Int32 COL_ORIGEM = -1;
        private Int32 COL_CEST = -1;
        private Int32 COL_FAMILIA = -1;
        private Int32 COL_FABRICANTE = -1;
        private Int32 COL_TIPO_PRODUTO = -1;

        #endregion

        #region Atributos de dados

        /// <summary>
        /// Fonte do grid. Uma linha por linha da planilha; as colunas "Atual" são o que está
        /// gravado agora e as "Novo" é o que será gravado. Produto encontrado pelo SKU.
        /// </summary>
        private DataTable dtPreview;

        /// <summary>Já passou por Simular/Atualizar desde a última leitura da planilha.</summary>
        private Boolean bSimulado;

        /// Códigos que aparecem em mais de um produto no cadastro (já repetidos no banco de origem).
        private HashSet<String> CodigosDuplicadosBanco = new HashSet<String>(StringComparer.OrdinalIgnoreCase);

        /// Códigos de unidade aceitos pelo cadastro, para detectar unidade inválida.
        private HashSet<String> UnidadesValidas = new HashSet<String>(StringComparer.OrdinalIgnoreCase);

        /// Famílias, fabricantes e tipos de produto por chave → pkey.
        private Cadastro_Auxiliar myFamilias = new Cadastro_Auxiliar();
        /// <summary>
        /// All three lookups are emptied and refilled on every Recarregar_Valores_Atuais;
        /// Validar_Criacao and Criar_Produtos resolve the row's text through the same instance, so
        /// the pkey checked during validation is the one written to the product.
        /// </summary>
        private Cadastro_Auxiliar myFabricantes = new Cadastro_Auxiliar();
        private Cadastro_Auxiliar myTipos_Produto = new Cadastro_Auxiliar();

        /// prod_desc_tamanho: tamanho máximo aceito pelo campo da descrição no cadastro Power.
        private Int32 iDescricao_Tamanho_Max;

        /// <summary>
        /// Bold font built from the grid row font the first time a cell is highlighted and reused
        /// afterwards, so RowCellStyle does not create a Font on each paint.
        /// </summary>
        private Font myFonte_Negrito;

        #endregion

        #region Controles

        private System.ComponentModel.IContainer components = null;
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.LabelControl lblComo_Funciona;
        private DevExpress.XtraEditors.LabelControl lblParametros;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Selecionado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Linha;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DescricaoAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_DescricaoNova;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NcmAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_NcmNovo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UnidadeAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_UnidadeNova;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OrigemAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OrigemNova;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PrecoAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PrecoNovo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PesoBrutoAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PesoBrutoNovo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PesoLiquidoAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_PesoLiquidoNovo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SaldoAtual;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Quantidade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SaldoNovo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_SaldoDiferenca;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Custo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Familia;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Fabricante;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_TipoProduto;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repChkSelecionado;
        private DevExpress.XtraEditors.PanelControl panelControl_Log;
        private DevExpress.XtraEditors.MemoEdit memoLog;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControl;

        #endregion

        #region Construtores

        /// <summary>
        /// InitializeComponent must run first because Criar_DataTable_Preview binds the new table
        /// to gridControl_Sintetico, which exists only after the designer code; layouts, editable
        /// columns and ribbon state wait until Carregar.
        /// </summary>
        public uscManutencao_Produtos_Sintetico()
        {
            InitializeComponent();

            Criar_DataTable_Preview();

            // The filter container's refresh event rereads and resimulates the last spreadsheet;
            // its clear-filters event goes to a handler with an empty body.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += CaltarixMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid;
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += CaltarixMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros;
        }

        #endregion

        #region Métodos de Tela

        /// <summary>
        /// Configures the options control, the grid look, the editable columns and cell painting,
        /// then shows the parameter summary and refreshes the ribbon; reached only through
        /// Carregar, once per control.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Must run before CALTARIX_Carregar_Layouts so the saved layout is applied to this grid.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Applies the general grid look through the shared extension with editing off; the
            // call after it then names the columns in CAMPOS_EDITAVEIS as editable, so the columns
            // not listed there, such as Status and the "Atual" columns, stay read-only.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            /// Só "Sel" e as colunas "Novo" são editáveis. O resto é para conferência.
            gridView_Sintetico.CALTARIX_Definir_Campos_Editaveis(CAMPOS_EDITAVEIS);
            // Cell painting is wired here rather than in the designer; the handler reads row state
            // on every paint and must cope with rows that have not been simulated yet.
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;

            /// Colunas com largura própria e rolagem horizontal.
            gridView_Sintetico.OptionsView.ColumnAutoWidth = false;

            Exibir_Parametros();
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Entry point the host calls when showing the control; initialization runs only on the
        /// first call, and any exception goes to the shared error handler instead of reaching the
        /// host.
        /// </summary>
        public void Carregar()
        {
            try
            {
                if (!myCarregado)
                {
                    Inicializar_Componentes();
                }

                myCarregado = true;
            }
            catch (Exception objErro)
            {
                Util.Erros.Processar_Erro(objErro);
            }
        }

        /// <summary>
        /// Define as colunas e os tipos do DataTable usado no grid.
        /// </summary>
        private void Criar_DataTable_Preview()
        {
            // These column names are the contract for the whole class: the designer's FieldName
            // values, CAMPOS_EDITAVEIS and every Texto or Numero call use the same strings, so
            // renaming one means renaming all of them. Columns from Sel to TipoProduto have
            // designer grid columns; the rest only hold state for validation and writing.
            dtPreview = new DataTable();
            dtPreview.Columns.Add("Sel", typeof(Boolean));
            dtPreview.Columns.Add("Linha", typeof(Int32));
            dtPreview.Columns.Add("Codigo", typeof(String));          /// prod_bar__code
            dtPreview.Columns.Add("Status", typeof(String));
            dtPreview.Columns.Add("DescricaoAtual", typeof(String));  /// prod_desc
            dtPreview.Columns.Add("DescricaoNova", typeof(String));
            dtPreview.Columns.Add("NcmAtual", typeof(String));        /// prod_fisc_clas
            dtPreview.Columns.Add("NcmNovo", typeof(String));
            dtPreview.Columns.Add("UnidadeAtual", typeof(String));    /// prod_unit
            dtPreview.Columns.Add("UnidadeNova", typeof(String));
            dtPreview.Columns.Add("OrigemAtual", typeof(String));     /// prod_trib_situ_a
            dtPreview.Columns.Add("OrigemNova", typeof(String));
            dtPreview.Columns.Add("PrecoAtual", typeof(Decimal));    /// prod_sell_price
            dtPreview.Columns.Add("PrecoNovo", typeof(Decimal));
            dtPreview.Columns.Add("PesoBrutoAtual", typeof(Decimal)); /// prod_peso_bruto
            dtPreview.Columns.Add("PesoBrutoNovo", typeof(Decimal));
            dtPreview.Columns.Add("PesoLiquidoAtual", typeof(Decimal)); /// prod_peso_liquido
            dtPreview.Columns.Add("PesoLiquidoNovo", typeof(Decimal));
            dtPreview.Columns.Add("SaldoAtual", typeof(Decimal));     /// saldo físico no almoxarifado escolhido
            dtPreview.Columns.Add("Quantidade", typeof(Decimal));     /// quantidade da planilha
            dtPreview.Columns.Add("SaldoNovo", typeof(Decimal));      /// o que vai ficar gravado
            dtPreview.Columns.Add("SaldoDiferenca", typeof(Decimal));
            dtPreview.Columns.Add("Custo", typeof(Decimal));
            dtPreview.Columns.Add("Familia", typeof(String));
            dtPreview.Columns.Add("Fabricante", typeof(String));
            dtPreview.Columns.Add("TipoProduto", typeof(String));
            // Filled from the listing procedure, or by Criar_Produtos after a product is created;
            // an empty value is what Encontrado reads as "not in the register", which decides
            // between creating and updating the row.
            dtPreview.Columns.Add("prod_pkey", typeof(String));
            dtPreview.Columns.Add("ErroLeitura", typeof(String));     /// linha com problema na planilha
            dtPreview.Columns.Add("ErroVinculo", typeof(String));     /// SKU que não bate com o cadastro
            // Set by Recalcular_Status to true only when the row has no validation error and at
            // least one change; Atualizar writes rows that are both selected and pending, and its
            // button is enabled only while some row is pending.
            dtPreview.Columns.Add("Pendente", typeof(Boolean));       /// tem algo a gravar nesta linha
            dtPreview.Columns.Add("Ean", typeof(String));             /// auxiliar p/ criar
            dtPreview.Columns.Add("EstoqueMax", typeof(Decimal));     /// auxiliar p/ criar
            dtPreview.Columns.Add("EstoqueMin", typeof(Decimal));     /// auxiliar p/ criar
            dtPreview.Columns.Add("Cest", typeof(String));            /// auxiliar p/ criar

            // The grid is bound once; later reads call dtPreview.Clear and refill the same table,
            // so the binding never has to be replaced.
            gridControl_Sintetico.DataSource = dtPreview;
        }

        /// <summary>
        /// Resume os parâmetros da importação na faixa do topo.
        /// </summary>
        private void Exibir_Parametros()
        {
            // Before the first import the label shows a prompt instead of a summary; the <b> tags
            // render because the designer turns on AllowHtmlString for this label.
            if (myParametros == null)
            {
                lblParametros.Text = "Nenhuma planilha carregada. Clique em <b>Importar Planilha</b> no ribbon.";
                return;
            }

            List<String> lstAtualizar = new List<String>();
            if (myParametros.Atualizar_Descricao) lstAtualizar.Add("descrição");
            if (myParametros.Atualizar_Ncm) lstAtualizar.Add("NCM");
            if (myParametros.Atualizar_Peso) lstAtualizar.Add("peso");
            if (myParametros.Atualizar_Origem) lstAtualizar.Add("origem");
            if (myParametros.Atualizar_Unidade) lstAtualizar.Add("unidade");
            if (myParametros.Atualizar_Preco) lstAtualizar.Add("preço de venda 1");

            // The warehouse name is read with a null-conditional, so a missing warehouse prints as
            // an empty bold name instead of throwing; the suffix says whether items will carry the
            // spreadsheet cost or the system's average cost.
            String sSaldo = myParametros.Atualizar_Saldo
                              ? string.Format("saldo no almoxarifado <b>{0}</b>{1}",
                                              myParametros.Almoxarifado?.Descricao,
                                              myParametros.Usar_Custo_Planilha ? " (custo da planilha)" : " (custo médio do sistema)")
                              : "saldo NÃO";
            String sCriar = myParametros.Criar_Produtos ? "cria os produtos que não existem" : "NÃO cria produto novo";

            // Only the file name is shown, not its folder; with no register option checked, the
            // second part reads "nenhum campo do cadastro".
            lblParametros.Text = string.Format("<b>Planilha:</b> {0} — <b>Atualiza:</b> {1}; {2}; {3}.",
                                               Path.GetFileName(myParametros.Arquivo),
                                               lstAtualizar.Count > 0 ? string.Join(", ", lstAtualizar) : "nenhum campo do cadastro",
                                               sSaldo,
                                               sCriar);
        }

        #endregion

        #region Leitura da planilha

        /// <summary>
        /// Pergunta os parâmetros e já lê/simula a planilha escolhida.
        /// </summary>
        private void Importar_Planilha()
        {
            try
            {
                // The dialog is seeded with the current options so a second import starts from the
                // previous choices; closing it with anything but OK leaves options, grid and log
                // untouched.
                using (frmImportacao_Produtos objTela = new frmImportacao_Produtos(myParametros))
                {
                    if (objTela.ShowDialog(this.ParentForm) != DialogResult.OK) return;

                    // Options are replaced before reading, so even a failed read leaves the new
                    // file and choices ready for Recarregar_Planilha.
                    myParametros = objTela.Parametros;
                }

                // The log is cleared for each new import but not by Recarregar_Planilha, whose
                // messages append to the existing log.
                memoLog.Text = string.Empty;
                Exibir_Parametros();

                // A failed read has already shown its own message, so the import just stops; the
                // finally block still refreshes the ribbon so the reload button reflects the new
                // options.
                if (!Ler_Planilha()) return;

                /// Já comparar com o banco para o usuário ver o resultado na tela.
                Simular();
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Relê a planilha da última importação e simula de novo. Serve para corrigir na planilha e checar.
        /// </summary>
        private void Recarregar_Planilha()
        {
            // Without an earlier import there is no file to reread, so the full import dialog runs
            // instead.
            if (myParametros == null)
            {
                Importar_Planilha();
                return;
            }

            // Rereads the same file with the same options, replacing any values edited in the grid
            // with the file's contents; simulation runs only when the read kept at least one row.
            if (Ler_Planilha())
            {
                Simular();
            }

            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Abre o arquivo com o DevExpress Spreadsheet e monta o DataTable usado no grid.
        /// Cuida com o arquivo local, sem mexer no banco. Se não conseguir ler, devolve False e põe um aviso.
        /// </summary>
        private Boolean Ler_Planilha()
        {
            // Reads only the local file: it replaces every row of dtPreview, records read errors
            // per row in ErroLeitura and leaves the "Atual" columns empty until Simular fills
            // them. Returns false, after its own message, when the file cannot be opened, the
            // header lacks the required columns or no data row remains.
            try
            {
                Iniciar_Trabalho();

                Adicionar_Log("Lendo planilha: " + Path.GetFileName(myParametros.Arquivo));
                // Any earlier simulation no longer matches the new rows, so Atualizar is blocked
                // until Simular runs again.
                bSimulado = false;
                dtPreview.Clear();

                using (DevExpress.Spreadsheet.Workbook objPlanilha = new DevExpress.Spreadsheet.Workbook())
                {
                    // FileShare.ReadWrite lets the file be read while another program still has it
                    // open for writing; the stream is closed right after loading, before any row
                    // is processed.
                    using (FileStream objArquivo = new FileStream(myParametros.Arquivo,
                                                                   FileMode.Open,
                                                                   FileAccess.Read,
                                                                   FileShare.ReadWrite))
                    {
                        // Only an ".xls" extension, in any case, selects the legacy format; every
                        // other extension is loaded as Xlsx.
                        DevExpress.Spreadsheet.DocumentFormat objFormato = Path.GetExtension(myParametros.Arquivo).Equals(".xls", StringComparison.OrdinalIgnoreCase)
                                                                            ? DevExpress.Spreadsheet.DocumentFormat.Xls
                                                                            : DevExpress.Spreadsheet.DocumentFormat.Xlsx;

                        objPlanilha.LoadDocument(objArquivo, objFormato);
                    }

                    /// Prefere a aba "Produtos", senão a primeira.
                    DevExpress.Spreadsheet.Worksheet objAba = null;
                    // Sheet names are trimmed and compared without case, so " produtos " also
                    // matches; when none matches, the first sheet is used whatever its name.
                    foreach (DevExpress.Spreadsheet.Worksheet objPlan in objPlanilha.Worksheets)
                    {
                        if (objPlan.Name.Trim().Equals("Produtos", StringComparison.OrdinalIgnoreCase))
                        {
                            objAba = objPlan;
                            break;
                        }
                    }
                    if (objAba == null) objAba = objPlanilha.Worksheets[0];

                    // Header mapping fills the COL_ fields that every Celula call below depends
                    // on; on failure it has already shown the warning.
                    if (!Mapear_Colunas(objAba)) return false;

                    // The last used row bounds the loop; blank rows inside that range are skipped
                    // below instead of ending the read.
                    Int32 iUltimaLinha = objAba.GetUsedRange().BottomRowIndex;

                    /// Códigos já lidos, para apontar duplicado na planilha.
                    Dictionary<String, Int32> dicCodigosLidos = new Dictionary<String, Int32>(StringComparer.OrdinalIgnoreCase);

                    Int32 iNumeroInvalido = 0;

                    for (Int32 iLinha = 1; iLinha <= iUltimaLinha; iLinha++) /// 0 é o cabeçalho.
                    {
                        Int32 iLinhaUsuario = iLinha + 1;

                        String sNome = Ler_Texto(Celula(objAba, iLinha, COL_NOME));
                        String sSku = Ler_Texto(Celula(objAba, iLinha, COL_SKU));
                        String sNcm = Ler_Texto(Celula(objAba, iLinha, COL_NCM));

                        // Each Ler_Decimal returns false only for text that is not a number and
                        // leaves its out value null, so an invalid cell is logged once and the row
                        // goes on as if that cell were empty.
                        Nullable<Decimal> iQtde, dCusto, dPreco, dBruto, dLiquido;
                        Boolean bQuantidadeOk = Ler_Decimal(Celula(objAba, iLinha, COL_QUANTIDADE), out iQtde);
                        Boolean bCustoOk = Ler_Decimal(Celula(objAba, iLinha, COL_CUSTO), out dCusto);
                        Boolean bPrecoOk = Ler_Decimal(Celula(objAba, iLinha, COL_PRECO), out dPreco);
                        Boolean bBrutoOk = Ler_Decimal(Celula(objAba, iLinha, COL_PESO_BRUTO), out dBruto);
                        Boolean bLiquidoOk = Ler_Decimal(Celula(objAba, iLinha, COL_PESO_LIQUIDO), out dLiquido);

                        // A row counts as empty only when SKU, name, NCM, quantity, both weights
                        // and price are all blank, so a row holding only cost, unit, origin, EAN
                        // or lookup columns is also skipped.
                        if (sSku == String.Empty && sNome == String.Empty && sNcm == String.Empty
                            && iQtde == null && dBruto == null && dLiquido == null && dPreco == null)
                        {
                            continue; /// linha vazia
                        }

                        // Each invalid number is counted on its own, so a row with a bad quantity
                        // and a bad price adds two to the summary total.
                        if (!bQuantidadeOk)
                        {
                            Adicionar_Log(string.Format("Linha {0}: quantidade '{1}' inválida, ignorada.",
                                                        iLinhaUsuario,
                                                        Ler_Texto(Celula(objAba, iLinha, COL_QUANTIDADE))));
                            iNumeroInvalido++;
                        }
                        if (!bCustoOk)
                        {
                            Adicionar_Log(string.Format("Linha {0}: custo '{1}' inválido, ignorado.",
                                                        iLinhaUsuario,
                                                        Ler_Texto(Celula(objAba, iLinha, COL_CUSTO))));
                            iNumeroInvalido++;
                        }
                        if (!bPrecoOk)
                        {
                            Adicionar_Log(string.Format("Linha {0}: preço de venda '{1}' inválido, ignorado.",
                                                        iLinhaUsuario,
                                                        Ler_Texto(Celula(objAba, iLinha, COL_PRECO))));
                            iNumeroInvalido++;
                        }
                        if (!bBrutoOk)
                        {
                            Adicionar_Log(string.Format("Linha {0}: peso bruto '{1}' inválido, ignorado.",
                                                        iLinhaUsuario,
                                                        Ler_Texto(Celula(objAba, iLinha, COL_PESO_BRUTO))));
                            iNumeroInvalido++;
                        }
                        if (!bLiquidoOk)
                        {
                            Adicionar_Log(string.Format("Linha {0}: peso líquido '{1}' inválido, ignorado.",
                                                        iLinhaUsuario,
                                                        Ler_Texto(Celula(objAba, iLinha, COL_PESO_LIQUIDO))));
                            iNumeroInvalido++;
                        }

                        DataRow objLinha = dtPreview.NewRow();
                        // Every kept row starts selected and not pending; Pendente is decided
                        // later by Recalcular_Status.
                        objLinha["Sel"] = true;
                        objLinha["Linha"] = iLinhaUsuario;
                        objLinha["Codigo"] = sSku;
                        // Blank text becomes DBNull rather than an empty string, so a missing
                        // column and an empty cell look the same to Texto and Numero; the
                        // description is upper-cased here, and that text is what Altera_Descricao
                        // compares and Atualizar_Cadastro sends.
                        objLinha["DescricaoNova"] = sNome != String.Empty ? sNome.ToUpper() : (Object)DBNull.Value;
                        objLinha["NcmNovo"] = sNcm != String.Empty ? sNcm : (Object)DBNull.Value;
                        objLinha["PesoBrutoNovo"] = dBruto ?? (Object)DBNull.Value;
                        objLinha["PesoLiquidoNovo"] = dLiquido ?? (Object)DBNull.Value;
                        objLinha["Quantidade"] = iQtde ?? (Object)DBNull.Value;
                        objLinha["Custo"] = dCusto ?? (Object)DBNull.Value;
                        objLinha["PrecoNovo"] = dPreco ?? (Object)DBNull.Value;
                        objLinha["Pendente"] = false;

                        // The unit is upper-cased here and again when written; UnidadesValidas
                        // ignores case, so "pc" and "PC" are treated alike.
                        String sUnidade = Ler_Texto(Celula(objAba, iLinha, COL_UNIDADE)).ToUpper();
                        objLinha["UnidadeNova"] = sUnidade != String.Empty ? sUnidade : (Object)DBNull.Value;

                        String sOrigem = Ler_Texto(Celula(objAba, iLinha, COL_ORIGEM));
                        objLinha["OrigemNova"] = sOrigem != String.Empty ? sOrigem : (Object)DBNull.Value;

                        // Maximum and minimum stock are used only when a product is created; their
                        // parse result is discarded, so invalid text here is neither logged nor
                        // counted and simply becomes null.
                        Nullable<Decimal> dEstoqueMax, dEstoqueMin;
                        Ler_Decimal(Celula(objAba, iLinha, COL_ESTOQUE_MAX), out dEstoqueMax);
                        Ler_Decimal(Celula(objAba, iLinha, COL_ESTOQUE_MIN), out dEstoqueMin);

                        // EAN, CEST and the three lookup texts are kept as plain strings, empty
                        // when absent; only rows that will create a product use them.
                        objLinha["Ean"] = Ler_Texto(Celula(objAba, iLinha, COL_EAN));
                        objLinha["EstoqueMax"] = dEstoqueMax ?? (Object)DBNull.Value;
                        objLinha["EstoqueMin"] = dEstoqueMin ?? (Object)DBNull.Value;
                        objLinha["Cest"] = Ler_Texto(Celula(objAba, iLinha, COL_CEST));
                        objLinha["Familia"] = Ler_Texto(Celula(objAba, iLinha, COL_FAMILIA));
                        objLinha["Fabricante"] = Ler_Texto(Celula(objAba, iLinha, COL_FABRICANTE));
                        objLinha["TipoProduto"] = Ler_Texto(Celula(objAba, iLinha, COL_TIPO_PRODUTO));

                        // Read errors block the row in Validar before any other rule; an empty SKU
                        // is never added to dicCodigosLidos, so several rows without SKU are each
                        // reported as empty rather than as duplicates.
                        if (sSku == String.Empty)
                        {
                            objLinha["ErroLeitura"] = "Código (SKU) vazio na planilha";
                        }
                        else if (dicCodigosLidos.ContainsKey(sSku))
                        {
                            objLinha["ErroLeitura"] = string.Format("Código repetido na planilha (já aparece na linha {0})",
                                                                    dicCodigosLidos[sSku]);
                        }
                        else
                        {
                            dicCodigosLidos.Add(sSku, iLinhaUsuario);
                        }

                        dtPreview.Rows.Add(objLinha);
                    }

                    // The summary counts every row kept in dtPreview, including rows with read
                    // errors, plus the number of invalid numeric cells.
                    Adicionar_Log(string.Format("{0} linha(s) lida(s) da aba \"{1}\".",
                                                dtPreview.Rows.Count,
                                                objAba.Name) + (iNumeroInvalido > 0 ? string.Format(" {0} valor(es) inválido(s) ignorado(s).", iNumeroInvalido) : string.Empty));
                }

                // The grid is refreshed before the empty check, so a file with no data rows also
                // clears the rows it showed before.
                gridControl_Sintetico.RefreshDataSource();

                if (dtPreview.Rows.Count == 0)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("Nenhum produto encontrado na planilha.");
                    return false;
                }

                return true;
            }
            catch (IOException objErro)
            {
                // Open or read failures of the file appear as a plain warning with the system
                // message instead of going to the generic error handler, and the caller is told
                // the read failed.
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("Não foi possível abrir o arquivo.\n\n" + objErro.Message);
                return false;
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
                return false;
            }
            finally
            {
                // The busy indicator is released on every exit path, including the early returns
                // inside the using block.
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Acha as colunas pelos nomes do cabeçalho (linha 1). SKU e Nome são obrigatórios.
        /// </summary>
        private Boolean Mapear_Colunas(DevExpress.Spreadsheet.Worksheet aba)
        {
            // All indexes are reset first so a column that existed in an earlier file but not in
            // this one is not read from a stale position.
            COL_NOME = COL_SKU = COL_QUANTIDADE = COL_CUSTO = COL_PRECO =
                COL_EAN = COL_UNIDADE = COL_NCM = -1;
            COL_PESO_BRUTO = COL_PESO_LIQUIDO = COL_ESTOQUE_MAX = COL_ESTOQUE_MIN =
                COL_ORIGEM = COL_CEST = -1;
            COL_FAMILIA = COL_FABRICANTE = COL_TIPO_PRODUTO = -1;

            List<String> lstIgnoradas = new List<String>();

            // Only columns inside the used range are examined, and headers come from row index 0.
            Int32 iUltimaColuna = aba.GetUsedRange().RightColumnIndex;

            for (Int32 iColuna = 0; iColuna <= iUltimaColuna; iColuna++)
            {
                String sCabecalho = Ler_Texto(aba.Cells[0, iColuna]);
                String sNome = Normalizar_Cabecalho(sCabecalho);
                // Blank headers are skipped without being listed as ignored.
                if (sNome == String.Empty) continue;

                // The first pattern that matches takes the column, so the order of these tests
                // matters: "Código do produto (SKU)" reaches the SKU test before the EAN test, and
                // "Código de barras (GTIN)" passes the SKU test by neither containing "sku" nor
                // starting with "codigo do produto".
                if (Atribuir(ref COL_NOME, iColuna, sNome.StartsWith("nome"))) continue;
                if (Atribuir(ref COL_SKU, iColuna, sNome.Contains("sku") || sNome.StartsWith("codigo do produto"))) continue;
                if (Atribuir(ref COL_QUANTIDADE, iColuna, sNome.StartsWith("quantidade"))) continue;
                if (Atribuir(ref COL_CUSTO, iColuna, sNome.StartsWith("custo"))) continue;
                if (Atribuir(ref COL_PRECO, iColuna, sNome.StartsWith("preco de venda"))) continue;
                // EAN matches by substring, so any header not claimed above that contains
                // "barras", "gtin" or "ean" anywhere lands here.
                if (Atribuir(ref COL_EAN, iColuna, sNome.Contains("barras") || sNome.Contains("gtin") || sNome.Contains("ean"))) continue;
                if (Atribuir(ref COL_UNIDADE, iColuna, sNome.StartsWith("unidade"))) continue;
                if (Atribuir(ref COL_NCM, iColuna, sNome.StartsWith("ncm"))) continue;
                if (Atribuir(ref COL_PESO_BRUTO, iColuna, sNome.StartsWith("peso bruto"))) continue;
                if (Atribuir(ref COL_PESO_LIQUIDO, iColuna, sNome.StartsWith("peso liquido"))) continue;
                if (Atribuir(ref COL_ESTOQUE_MAX, iColuna, sNome.StartsWith("estoque maximo"))) continue;
                if (Atribuir(ref COL_ESTOQUE_MIN, iColuna, sNome.StartsWith("estoque minimo"))) continue;
                if (Atribuir(ref COL_ORIGEM, iColuna, sNome.StartsWith("origem"))) continue;
                if (Atribuir(ref COL_CEST, iColuna, sNome.StartsWith("cest"))) continue;
                if (Atribuir(ref COL_FAMILIA, iColuna, sNome.StartsWith("familia"))) continue;
                if (Atribuir(ref COL_FABRICANTE, iColuna, sNome.StartsWith("fabricante"))) continue;
                // Product type accepts a header starting with "tipo de produto" or equal to
                // "tipo"; other headers that merely start with "tipo" fall through to the ignored
                // list.
                if (Atribuir(ref COL_TIPO_PRODUTO, iColuna, sNome.StartsWith("tipo de produto") || sNome == "tipo")) continue;

                // Ignored headers are logged by their first line only, keeping their original case
                // and accents.
                lstIgnoradas.Add(Primeira_Linha(sCabecalho));
            }

            // Name and SKU are the only required columns; without either the read stops before any
            // row is processed.
            if (COL_NOME < 0 || COL_SKU < 0)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Aviso("A aba \"" + aba.Name + "\" não está no layout da planilha modelo.\n\n" +
                                           "Não encontrei no cabeçalho (linha 1) as colunas obrigatórias " +
                                           "\"Nome do produto\" e \"Código do produto (SKU)\".");
                return false;
            }

            if (lstIgnoradas.Count > 0)
            {
                Adicionar_Log("Colunas ignoradas (não usadas pelo importador): " +
                              String.Join(", ", lstIgnoradas));
            }

            /// Colunas que o importador conhece mas a planilha não tem: só avisa uma vez, no resumo.
            List<String> lstAusentes = new List<String>();
            // Missing optional columns are logged but not fatal; their cells read as empty through
            // Celula, so, for example, a file without a quantity column never changes any balance.
            if (COL_QUANTIDADE < 0) lstAusentes.Add("Quantidade em estoque");
            if (COL_CUSTO < 0) lstAusentes.Add("Custo médio");
            if (COL_PRECO < 0) lstAusentes.Add("Preço de venda 1");
            if (COL_UNIDADE < 0) lstAusentes.Add("Unidade de medida");
            if (COL_ORIGEM < 0) lstAusentes.Add("Origem do produto");
            if (COL_NCM < 0) lstAusentes.Add("NCM");
            if (COL_PESO_BRUTO < 0) lstAusentes.Add("Peso bruto");
            if (COL_PESO_LIQUIDO < 0) lstAusentes.Add("Peso líquido");
            if (COL_FAMILIA < 0) lstAusentes.Add("Família");
            if (COL_FABRICANTE < 0) lstAusentes.Add("Fabricante");
            if (COL_TIPO_PRODUTO < 0) lstAusentes.Add("Tipo de produto");
            if (lstAusentes.Count > 0)
            {
                Adicionar_Log("⚠ Colunas não encontradas na planilha (lidas como vazias): " +
                              String.Join(", ", lstAusentes));
            }

            return true;
        }

        /// <summary>
        /// Primeiro com o padrão do cabeçalho vira atual; repetido é ignorado e avisa no log.
        /// </summary>
        private Boolean Atribuir(ref Int32 iCampo, Int32 iColuna, Boolean bCasou)
        {
            // Returns true whenever the pattern matched, even for a repeat, so the caller stops
            // testing and the repeated column is neither remapped nor listed among ignored
            // headers; the log reports both positions 1-based, e.g. column 5 repeating column 2.
            if (!bCasou) return false;

            if (iCampo < 0)
            {
                iCampo = iColuna;
                return true;
            }

            Adicionar_Log(string.Format("Coluna {0} ignorada: repete um campo que já está na coluna {1}.",
                                        iColuna + 1,
                                        iCampo + 1));
            return true;
        }

        /// <summary>
        /// Primeira linha do cabeçalho, para o log mostrar um nome só.
        /// </summary>
        private static String Primeira_Linha(String sTexto)
        {
            // Example: "Nome do produto\r\n(obrigatório)" becomes "Nome do produto"; a null header
            // yields an empty string.
            return (sTexto ?? String.Empty).Replace("\r", String.Empty).Split('\n')[0].Trim();
        }

        /// <summary>
        /// Tira observação de coluna, asterisco, acento e caixa.
        /// </summary>
        private static String Normalizar_Cabecalho(String sTexto)
        {
            // Example: " Código do produto (SKU)* " becomes "codigo do produto (sku)": the
            // asterisk and outer spaces go, the text is lower-cased, and FormD splits "ó" into "o"
            // plus a combining mark that the loop below drops.
            String sNormalizar = Primeira_Linha(sTexto)
                                   .Replace("*", String.Empty)
                                   .Trim()
                                   .ToLowerInvariant()
                                   .Normalize(NormalizationForm.FormD);

            StringBuilder oBuilder = new StringBuilder(sNormalizar.Length);
            foreach (Char cChar in sNormalizar)
            {
                Char cBase = cChar;
                // Combining marks, category NonSpacingMark, are dropped, which removes accents and
                // the cedilla: "preço" becomes "preco" and "líquido" becomes "liquido", matching
                // the patterns in Mapear_Colunas.
                if (CharUnicodeInfo.GetUnicodeCategory(cBase) != UnicodeCategory.NonSpacingMark)
                {
                    oBuilder.Append(cBase);
                }
            }

            return oBuilder.ToString().Normalize(NormalizationForm.FormC);
        }

        /// <summary>
        /// Célula da linha, ou null se a coluna não existe na planilha.
        /// </summary>
        private static DevExpress.Spreadsheet.Cell Celula(DevExpress.Spreadsheet.Worksheet aba, Int32 iLinha, Int32 iColuna)
        {
            // A negative index means the column is absent; Ler_Texto and Ler_Decimal accept the
            // resulting null cell as empty.
            return iColuna >= 0 ? aba.Cells[iLinha, iColuna] : null;
        }

        /// <summary>
        /// Valor gravado e sem espaços.
        /// </summary>
        private static String Ler_Texto(DevExpress.Spreadsheet.Cell celula)
        {
            if (celula == null) return String.Empty;

            CellValue oValor = celula.Value;
            if (oValor == null || oValor.IsEmpty) return String.Empty;

            // Numeric cells print in the invariant culture without exponent or trailing zeros: a
            // SKU typed as the number 7891000100103 reads as "7891000100103" and 12.50 as "12.5",
            // so codes stored as numbers compare as text.
            if (oValor.IsNumeric)
            {
                return Convert.ToDecimal(oValor.NumericValue).ToString("0.##########", CultureInfo.InvariantCulture);
            }

            // Every other value type uses the cell value's string form, trimmed.
            return oValor.ToString().Trim();
        }

        /// <summary>
        /// Número da célula. Se o texto não for número, devolve false e a linha fica com o valor vazio.
        /// </summary>
        private static Boolean Ler_Decimal(DevExpress.Spreadsheet.Cell celula, out Nullable<Decimal> valor)
        {
            // Returns true with a null value for an absent column, an empty cell or blank text,
            // and false only for text that cannot be parsed.
            valor = null;

            if (celula == null) return true;

            CellValue oValor = celula.Value;
            if (oValor == null || oValor.IsEmpty) return true;

            if (oValor.IsNumeric)
            {
                // Numeric cells are rounded to six decimal places.
                valor = Math.Round(Convert.ToDecimal(oValor.NumericValue), 6);
                return true;
            }

            // Inner spaces are removed before parsing, so "1 234,50" becomes "1234,50" and then
            // 1234.50.
            String sTexto = oValor.ToString().Trim().Replace(" ", String.Empty);
            if (sTexto == String.Empty) return true;

            Decimal dValor;
            if (Converter_Decimal(sTexto, out dValor))
            {
                valor = dValor;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Número escrito com ponto ou vírgula.
        /// </summary>
        private static Boolean Converter_Decimal(String sTexto, out Decimal valor)
        {
            // Whichever separator appears last is taken as the decimal point: "1.234,56" drops the
            // dot and gives 1234.56, and "1,234.56" drops the comma and gives 1234.56. With only
            // one kind present it is always the decimal point, so "12,5" gives 12.5 and "1.234"
            // gives 1.234.
            Int32 iPosPonto = sTexto.LastIndexOf('.');
            Int32 iPosVirgula = sTexto.LastIndexOf(',');

            if (iPosPonto >= 0 && iPosVirgula >= 0)
            {
                /// Os dois: o que veio por último é o decimal.
                if (iPosVirgula > iPosPonto) sTexto = sTexto.Replace(".", String.Empty).Replace(",", ".");
                else sTexto = sTexto.Replace(",", String.Empty);
            }
            else
            {
                sTexto = sTexto.Replace(",", ".");
            }

            // After normalising, parsing uses the invariant culture, so the result does not depend
            // on the machine's regional settings; text such as "1.2.3" still fails and returns
            // false.
            return Decimal.TryParse(sTexto, NumberStyles.Number, CultureInfo.InvariantCulture, out valor);
        }

        #endregion

        #region Simulação e atualização

        /// <summary>
        /// Compara o DataTable com o banco e mostra o que mudaria sem gravar nada.
        /// </summary>
        private void Simular()
        {
            // Fills the "Atual" columns from the database, then recomputes Status, Pendente and
            // the final balance of every row and logs totals, without writing anything; bSimulado
            // is set only after the reload succeeds, which is what lets Atualizar run.
            try
            {
                Iniciar_Trabalho();
                // Commits a value still being edited in a grid cell so the recomputation sees it.
                gridView_Sintetico.CloseEditor();

                // A failed reload has already shown its error and leaves bSimulado unchanged.
                if (!Recarregar_Valores_Atuais()) return;

                bSimulado = true;
                Recalcular_Todos();

                // These counters use every row: pending rows, rows not in the register whether or
                // not they will be created, and rows with any validation error; the counts made
                // through Contar below only include rows without errors.
                Int32 iPendentes = dtPreview.AsEnumerable().Count(r => Convert.ToBoolean(r["Pendente"]));
                Int32 iSemProduto = dtPreview.AsEnumerable().Count(r => !Encontrado(r));
                Int32 iComErro = dtPreview.AsEnumerable().Count(r => Validar(r).Count > 0);

                Adicionar_Log("=== SIMULAÇÃO ===");
                Adicionar_Log(string.Format("Linhas: {0} | Com alteração: {1} | Com erro: {2} | Não existem no cadastro: {3}",
                                            dtPreview.Rows.Count, iPendentes, iComErro, iSemProduto));
                Adicionar_Log(string.Format("  Criar produto: {0} | Descrição: {1} | NCM: {2} | Peso: {3} | " +
                                            "Origem: {4} | Unidade: {5} | Preço: {6} | Saldo: {7}",
                                            Contar(Vai_Criar),
                                            Contar(Altera_Descricao),
                                            Contar(Altera_Ncm),
                                            Contar(Altera_Peso),
                                            Contar(Altera_Origem),
                                            Contar(Altera_Unidade),
                                            Contar(Altera_Preco),
                                            Contar(r => Altera_Saldo(r) || Novo_Com_Saldo(r))));

                // Non-piece products that already have stock keep it and are reported separately:
                // a product in MT with current balance 3 and spreadsheet quantity 5 stays at 3.
                Int32 iMantidoMedida = Contar(Saldo_Mantido_Medida);
                if (iMantidoMedida > 0)
                {
                    Adicionar_Log(string.Format("  {0} produto(s) de medida (MM, FR, MT...) já têm saldo: o saldo deles não é sobrescrito.",
                                                iMantidoMedida));
                }

                // Rows whose balance would be posted but is blocked because spreadsheet cost is
                // required and the cost is missing, zero or negative.
                Int32 iSemCusto = Contar(Saldo_Sem_Custo);
                if (iSemCusto > 0)
                {
                    Adicionar_Log(string.Format("  ⚠ {0} produto(s) com custo zero ou vazio na planilha: o saldo deles não será lançado.",
                                                iSemCusto));
                }
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Quantas linhas sem erro têm a alteração pedida.
        /// </summary>
        private Int32 Contar(Func<DataRow, Boolean> fAltera)
        {
            // Counts rows that pass Validar and satisfy the predicate; Validar runs again for
            // every row on each call, so each counter walks and revalidates the whole table.
            return dtPreview.AsEnumerable().Count(r => Validar(r).Count == 0 && fAltera(r));
        }

        /// <summary>
        /// Lê do banco os valores atuais dos produtos da planilha e atualiza as colunas "Atual" do
        /// DataTable. Usado pela simulação e antes de confirmar a gravação.
        ///
        /// Casa o SKU com o código do cadastro (prod_bar__code), sem diferenciar maiúsculas.
        /// Também já junta o saldo de cada produto no almoxarifado escolhido.
        /// </summary>
        private Boolean Recarregar_Valores_Atuais()
        {
            // Runs the listing procedure for the chosen warehouse, or with DBNull when none is
            // set, refreshes the validation lookups on the same connection, then matches each grid
            // row by trimmed SKU. Exceptions from the procedure or the lookup queries reach the
            // caller; only the unit query is allowed to fail. Returns false, after an error
            // message, when the procedure returns no table.
            BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado = myParametros?.Almoxarifado;
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Power_Importacao_Produtos_Listar");
            if (objAlmoxarifado != null && !objAlmoxarifado.Pkey.IsNullOrWhiteSpace())
            {
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, Guid.Parse(objAlmoxarifado.Pkey));
            }
            else
            {
                objSP.Adicionar_Parametro("@almx_pkey", SqlDbType.UniqueIdentifier, DBNull.Value);
            }

            CALTARIX.ConexaoSqlClient objConexao = null;
            DataTable dtProdutos;
            Dictionary<String, DataRow> dicPorCodigo;

            try
            {
                // The connection is closed in the finally block even when the procedure or a
                // lookup query throws; the longer command timeout covers a large product list.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.CommandTimeout = 240;
                objConexao.Carregar_Stored_Procedure(objSP);

                /// Cadastros para validar na tela antes de atualizar, para apontar o erro na linha
                /// e não na execução. Sem eles a gravação continua validando no banco.
                try
                {
                    // Unit codes are trimmed and kept case-insensitive; if this query throws, the
                    // set is emptied, which turns off the unit check in Validar_Unidade instead of
                    // flagging every unit.
                    DataSet dsUnidades = objConexao.Carregar_DataSet(
                        "SELECT RTRIM(LTRIM(unme_pkey)) AS unme_pkey FROM Unit_Measure WITH (NOLOCK)");
                    UnidadesValidas.Clear();
                    foreach (DataRow oRowUnidade in dsUnidades.Tables[0].Rows)
                    {
                        UnidadesValidas.Add(oRowUnidade["unme_pkey"].ToString().Trim());
                    }
                }
                catch
                {
                    UnidadesValidas.Clear();
                }

                /// Família, fabricante e tipo: a tela casa por chave, código, descrição ou apelido.
                Carregar_Cadastro_Auxiliar(objConexao, myFamilias,
                    "SELECT fal3_pkey AS pkey, fal3_code AS codigo, fal3_desc AS descricao, '' AS apelido FROM FamilyL3 WITH (NOLOCK)");
                // Unlike the unit query, the family, manufacturer and product-type loads are not
                // guarded, so a failing query aborts the whole reload.
                Carregar_Cadastro_Auxiliar(objConexao, myFabricantes,
                    "SELECT fact_pkey AS pkey, fact_code AS codigo, fact_desc AS descricao, fact_alia AS apelido FROM Factory WITH (NOLOCK)");
                Carregar_Cadastro_Auxiliar(objConexao, myTipos_Produto,
                    "SELECT tipr_pkey AS pkey, tipr_code AS codigo, tipr_desc AS descricao, '' AS apelido FROM Product_Type WITH (NOLOCK)");
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                {
                    objConexao.Fechar();
                }
            }

            // Checked after the connection is closed: without a result table the caller stops and
            // bSimulado stays as it was.
            if (objSP.Retorno_DataSet == null || objSP.Retorno_DataSet.Tables.Count == 0)
            {
                Util.Trabalho.Descansar();
                Util.Mensagem.Exibir_Erro("Não foi possível carregar os produtos do banco. Confira se o Procedures.sql da Power foi rodado na base.");
                return false;
            }

            dtProdutos = objSP.Retorno_DataSet.Tables[0];

            /// Tamanho máximo da descrição no cadastro, informado pela própria procedure.
            if (dtProdutos.Rows.Count > 0 && dtProdutos.Rows[0]["prod_desc_tamanho"] != DBNull.Value)
            {
                // The description limit comes from the first product row only; when no products
                // come back the previous value stays, and while it is 0 the length checks in
                // Validar and Validar_Criacao are skipped.
                iDescricao_Tamanho_Max = Convert.ToInt32(dtProdutos.Rows[0]["prod_desc_tamanho"]);
            }

            // Register codes are trimmed and matched ignoring case, the same way as the SKUs read
            // from the spreadsheet.
            dicPorCodigo = new Dictionary<String, DataRow>(StringComparer.OrdinalIgnoreCase);
            CodigosDuplicadosBanco.Clear();

            foreach (DataRow objRowProduto in dtProdutos.Rows)
            {
                String sCodigo = objRowProduto["prod_bar__code"].ToString().Trim();
                // The first product with a code stays in the dictionary and any later one only
                // marks the code as duplicated; the row still gets its "Atual" columns from that
                // first product, but ErroVinculo then makes Validar reject it.
                if (dicPorCodigo.ContainsKey(sCodigo))
                {
                    /// Código repetido no banco é erro na base de origem e não pode virar um
                    /// produto casado ao acaso: a linha recebe erro de vínculo.
                    CodigosDuplicadosBanco.Add(sCodigo);
                }
                else
                {
                    dicPorCodigo.Add(sCodigo, objRowProduto);
                }
            }

            // Every grid row is matched again on each reload, so a product created or recoded in
            // the meantime switches the row between creating and updating.
            foreach (DataRow objRowPreview in dtPreview.Rows)
            {
                String sCodigo = objRowPreview["Codigo"].ToString().Trim();
                DataRow objProduto;
                dicPorCodigo.TryGetValue(sCodigo, out objProduto);

                // The link error is cleared first, so a duplicate corrected in the register stops
                // blocking the row on the next simulation.
                objRowPreview["ErroVinculo"] = DBNull.Value;
                if (objProduto != null && CodigosDuplicadosBanco.Contains(sCodigo))
                {
                    objRowPreview["ErroVinculo"] = "Código " + sCodigo + " cadastrado em mais de um produto";
                }

                if (objProduto != null)
                {
                    objRowPreview["prod_pkey"] = objProduto["prod_pkey"].ToString();
                    objRowPreview["DescricaoAtual"] = objProduto["prod_desc"].ToString();
                    objRowPreview["NcmAtual"] = objProduto["prod_fisc_clas"].ToString();
                    objRowPreview["UnidadeAtual"] = objProduto["prod_unit"].ToString();
                    objRowPreview["OrigemAtual"] = objProduto["prod_trib_situ_a"].ToString();
                    objRowPreview["PrecoAtual"] = Convert.ToDecimal(objProduto["prod_sell_price"]);
                    objRowPreview["PesoBrutoAtual"] = Convert.ToDecimal(objProduto["prod_peso_bruto"]);
                    objRowPreview["PesoLiquidoAtual"] = Convert.ToDecimal(objProduto["prod_peso_liquido"]);
                    objRowPreview["SaldoAtual"] = Convert.ToDecimal(objProduto["saldo_fisico"]);
                }
                else
                {
                    // Not found: prod_pkey and every "Atual" column are cleared, which makes
                    // Encontrado false and turns the row into a creation candidate when that
                    // option is on.
                    objRowPreview["prod_pkey"] = DBNull.Value;
                    objRowPreview["DescricaoAtual"] = DBNull.Value;
                    objRowPreview["NcmAtual"] = DBNull.Value;
                    objRowPreview["UnidadeAtual"] = DBNull.Value;
                    objRowPreview["OrigemAtual"] = DBNull.Value;
                    objRowPreview["PrecoAtual"] = DBNull.Value;
                    objRowPreview["PesoBrutoAtual"] = DBNull.Value;
                    objRowPreview["PesoLiquidoAtual"] = DBNull.Value;
                    objRowPreview["SaldoAtual"] = DBNull.Value;
                }
            }

            return true;
        }

        /// <summary>
        /// Carrega um cadastro auxiliar em memória, com pkey, código, descrição e apelido.
        /// </summary>
        private static void Carregar_Cadastro_Auxiliar(CALTARIX.ConexaoSqlClient objConexao, Cadastro_Auxiliar cadastro, String sSql)
        {
            // Each call replaces the lookup's content; the query must return columns named pkey,
            // codigo, descricao and apelido, passed in that order so the descricao value lands in
            // the index Adicionar keeps as the description.
            cadastro.Limpar();
            DataSet dsDados = objConexao.Carregar_DataSet(sSql);
            foreach (DataRow oRow in dsDados.Tables[0].Rows)
            {
                cadastro.Adicionar(oRow["pkey"].ToString(), oRow["codigo"].ToString(), oRow["descricao"].ToString(), oRow["apelido"].ToString());
            }
        }

        /// <summary>
        /// Código gravado no cadastro: o SKU sem espaços nas pontas.
        /// </summary>
        private static String Codigo_Para_Criar(String sSku)
        {
            // Returns the trimmed SKU, never null; used both to check the code length and as the
            // code written to a new product.
            return (sSku ?? String.Empty).Trim();
        }

        /// <summary>
        /// Texto da coluna sem espaços nas pontas, ou vazio se nulo.
        /// </summary>
        private static String Texto(DataRow row, String sCampo)
        {
            // DBNull gives an empty string and any other value its trimmed text, so callers
            // compare with String.Empty rather than null.
            return row[sCampo] != DBNull.Value ? row[sCampo].ToString().Trim() : String.Empty;
        }

        /// <summary>
        /// Número da coluna, ou null se vazia.
        /// </summary>
        private static Nullable<Decimal> Numero(DataRow row, String sCampo)
        {
            // DBNull gives null; any other value is converted to decimal, which covers the decimal
            // columns of dtPreview and values typed into the grid.
            return row[sCampo] != DBNull.Value ? Convert.ToDecimal(row[sCampo]) : (Nullable<Decimal>)null;
        }

        /// <summary>
        /// Só os números.
        /// </summary>
        private static String Somente_Digitos(String sTexto)
        {
            // Keeps only digit characters: "8471.30.12" becomes "84713012", so NCM, GTIN and CEST
            // are compared and written without punctuation.
            return new String((sTexto ?? String.Empty).Where(Char.IsDigit).ToArray());
        }

        /// <summary>
        /// A row counts as found only when prod_pkey holds non-blank text; this one test drives the
        /// choice between creating and updating everywhere.
        /// </summary>
        private static Boolean Encontrado(DataRow row)
        {
            return Texto(row, "prod_pkey") != String.Empty;
        }

        #endregion

        #region Alterações por linha

        /// <summary>
        /// Each Altera_ check returns false when its option is off or the product was not found, so
        /// rows that will be created never count as register changes.
        /// </summary>
        private Boolean Altera_Descricao(DataRow row)
        {
            if (!myParametros.Atualizar_Descricao || !Encontrado(row)) return false;

            String sNova = Texto(row, "DescricaoNova");
            // Blank spreadsheet text never clears a field, and the comparison ignores case, so a
            // description that differs only in case is not a change.
            return sNova != String.Empty && !String.Equals(sNova, Texto(row, "DescricaoAtual"), StringComparison.OrdinalIgnoreCase);
        }

        private Boolean Altera_Ncm(DataRow row)
        {
            if (!myParametros.Atualizar_Ncm || !Encontrado(row)) return false;

            // NCMs are compared by their digits only, so "8471.30.12" against a stored "84713012"
            // is no change.
            String sNova = Somente_Digitos(Texto(row, "NcmNovo"));
            return sNova != String.Empty && sNova != Somente_Digitos(Texto(row, "NcmAtual"));
        }

        private Boolean Altera_Peso_Bruto(DataRow row)
        {
            if (!myParametros.Atualizar_Peso || !Encontrado(row)) return false;

            Nullable<Decimal> dNovo = Numero(row, "PesoBrutoNovo");
            // Weights are compared after rounding to three decimals, and a missing current weight
            // counts as 0: 1.2341 against 1.2344 both round to 1.234 and are no change.
            return dNovo != null && Math.Round(dNovo.Value, 3) != Math.Round(Numero(row, "PesoBrutoAtual") ?? 0, 3);
        }

        private Boolean Altera_Peso_Liquido(DataRow row)
        {
            if (!myParametros.Atualizar_Peso || !Encontrado(row)) return false;

            Nullable<Decimal> dNovo = Numero(row, "PesoLiquidoNovo");
            return dNovo != null && Math.Round(dNovo.Value, 3) != Math.Round(Numero(row, "PesoLiquidoAtual") ?? 0, 3);
        }

        /// <summary>
        /// "Peso" counts as changed when either weight changes; Atualizar_Cadastro then sends both
        /// weights.
        /// </summary>
        private Boolean Altera_Peso(DataRow row)
        {
            return Altera_Peso_Bruto(row) || Altera_Peso_Liquido(row);
        }

        private Boolean Altera_Origem(DataRow row)
        {
            if (!myParametros.Atualizar_Origem || !Encontrado(row)) return false;

            String sNova = Texto(row, "OrigemNova");
            // Origin is compared exactly, as trimmed text.
            return sNova != String.Empty && sNova != Texto(row, "OrigemAtual");
        }

        private Boolean Altera_Unidade(DataRow row)
        {
            if (!myParametros.Atualizar_Unidade || !Encontrado(row)) return false;

            String sNova = Texto(row, "UnidadeNova");
            // The unit comparison ignores case.
            return sNova != String.Empty && !String.Equals(sNova, Texto(row, "UnidadeAtual"), StringComparison.OrdinalIgnoreCase);
        }

        private Boolean Altera_Preco(DataRow row)
        {
            if (!myParametros.Atualizar_Preco || !Encontrado(row)) return false;

            Nullable<Decimal> dNovo = Numero(row, "PrecoNovo");
            // Prices are compared at four decimals; a missing current price counts as 0, so any
            // non-zero new price is a change for such a product.
            return dNovo != null && Math.Round(dNovo.Value, 4) != Math.Round(Numero(row, "PrecoAtual") ?? 0, 4);
        }

        /// <summary>
        /// True when any register field changes; Atualizar uses it to pick rows for
        /// Atualizar_Cadastro and to decide whether the edit permission is needed.
        /// </summary>
        private Boolean Altera_Cadastro(DataRow row)
        {
            return Altera_Descricao(row) || Altera_Ncm(row) || Altera_Peso(row)
                   || Altera_Origem(row) || Altera_Unidade(row) || Altera_Preco(row);
        }

        /// <summary>
        /// Saldo que o produto ficará depois da importação.
        /// Peça soma. Medida com saldo mantém. Medida sem saldo recebe a qtde da planilha.
        /// </summary>
        private Nullable<Decimal> Saldo_Final(DataRow row)
        {
            // A missing, zero or negative quantity means no balance operation at all. Worked
            // cases: not found with quantity 5 gives 5; a piece unit (Eh_Peca true) with current
            // 10 and quantity 5 gives 15; a non-piece unit with current 3 stays 3; a non-piece
            // unit with current 0 or negative gives 5. The piece test uses the unit stored in the
            // register, not the spreadsheet unit.
            Nullable<Decimal> dQuantidade = Numero(row, "Quantidade");
            if (dQuantidade == null || dQuantidade.Value <= 0) return null;

            if (!Encontrado(row)) return dQuantidade.Value;

            Decimal dAtual = Numero(row, "SaldoAtual") ?? 0;

            return Regras_Saldo_Power.Eh_Peca(Texto(row, "UnidadeAtual"))
                       ? dAtual + dQuantidade.Value
                       : (dAtual > 0 ? dAtual : dQuantidade.Value);
        }

        /// <summary>
        /// Produto de medida que já tem saldo: o saldo não é mexido, só o texto avisa.
        /// </summary>
        private Boolean Saldo_Mantido_Medida(DataRow row)
        {
            // True only for existing non-piece products with a positive current balance and a
            // positive spreadsheet quantity; for them Saldo_Final equals the current balance, so
            // Saldo_Diferente is false and only a note is shown.
            if (!myParametros.Atualizar_Saldo || !Encontrado(row)) return false;

            Nullable<Decimal> dQuantidade = Numero(row, "Quantidade");
            return dQuantidade != null
                   && dQuantidade.Value > 0 && !Regras_Saldo_Power.Eh_Peca(Texto(row, "UnidadeAtual"))
                   && (Numero(row, "SaldoAtual") ?? 0) > 0;
        }

        /// <summary>
        /// Compares the final balance with the current one, a missing current balance counting as
        /// 0: a piece with current 10 and quantity 5 differs, 15 against 10, while a non-piece with
        /// current 3 does not.
        /// </summary>
        private Boolean Saldo_Diferente(DataRow row)
        {
            if (!myParametros.Atualizar_Saldo || !Encontrado(row)) return false;

            Nullable<Decimal> dFinal = Saldo_Final(row);
            return dFinal != null && dFinal.Value != (Numero(row, "SaldoAtual") ?? 0);
        }

        /// <summary>
        /// O saldo muda e o custo não bloqueia o lançamento.
        /// </summary>
        private Boolean Altera_Saldo(DataRow row)
        {
            // Only existing products can return true, since Saldo_Diferente requires Encontrado;
            // new products with a quantity go through Novo_Com_Saldo.
            return Saldo_Diferente(row) && !Custo_Bloqueia_Saldo(row);
        }


        /// <summary>
        /// Custo ausente ou não positivo bloqueia a transação de saldo quando o usuário escolheu "Usar custo da planilha".
        /// Sem essa opção, o item entra sem custo informado.
        /// </summary>
        private Boolean Custo_Bloqueia_Saldo(DataRow row)
        {
            // Blocks only when both balance updating and spreadsheet cost are on; a null cost
            // counts as 0, so an empty Custo cell blocks the same way as 0 or a negative value.
            return myParametros.Atualizar_Saldo && myParametros.Usar_Custo_Planilha && (Numero(row, "Custo") ?? 0) <= 0;
        }

        /// <summary>
        /// Saldo que deixa de ser lançado por falta de custo.
        /// </summary>
        private Boolean Saldo_Sem_Custo(DataRow row)
        {
            // Existing products count only when their balance would actually change; new products
            // count whenever their quantity is positive.
            if (!Custo_Bloqueia_Saldo(row)) return false;

            return Vai_Criar(row) ? (Numero(row, "Quantidade") ?? 0) > 0 : Saldo_Diferente(row);
        }

        /// <summary>Produto novo: linha sem código no cadastro vinda da coluna Codigo (SKU).</summary>
        private Boolean Vai_Criar(DataRow row)
        {
            // Rows with a read error are never created; a row with a link error was found in the
            // register, so it never reaches creation either.
            return myParametros.Criar_Produtos && !Encontrado(row) && Texto(row, "ErroLeitura") == String.Empty;
        }

        /// <summary>
        /// Cadastro e quantidade na mesma planilha.
        /// </summary>
        private Boolean Novo_Com_Saldo(DataRow row)
        {
            // A new product that also receives stock needs the balance option on, a quantity above
            // zero and no cost block.
            return Vai_Criar(row) && myParametros.Atualizar_Saldo
                   && (Numero(row, "Quantidade") ?? 0) > 0 && !Custo_Bloqueia_Saldo(row);
        }

        /// <summary>
        /// O que o saldo vai fazer, com a conta pronta.
        /// </summary>
        private String Descrever_Saldo(DataRow row)
        {
            // Builds the text used in Status and in each stock item's observation, with the format
            // #,##0.#### in the current culture: a piece with current 10 and quantity 5 gives
            // "Saldo (peça: 10 + 5 = 15)", and a new product with quantity 5 gives "Saldo 5".
            Decimal dQuantidade = Numero(row, "Quantidade") ?? 0;
            Nullable<Decimal> dFinal = Saldo_Final(row);

            if (!Encontrado(row) || dFinal == null)
            {
                return string.Format("Saldo {0:#,##0.####}", dQuantidade);
            }

            Decimal dAtual = Numero(row, "SaldoAtual") ?? 0;
            String sUnidade = Texto(row, "UnidadeAtual");

            if (Regras_Saldo_Power.Eh_Peca(sUnidade))
            {
                return string.Format("Saldo (peça: {0:#,##0.####} + {1:#,##0.####} = {2:#,##0.####})", dAtual, dQuantidade, dFinal.Value);
            }

            // Non-piece branch, reached for a posted balance when the current balance was not
            // positive: a product in MT with current 0 and quantity 5 reads "Saldo (MT sem saldo:
            // 0 → 5)".
            return string.Format("Saldo ({0} sem saldo: {1:#,##0.####} → {2:#,##0.####})",
                                 sUnidade == String.Empty ? "sem unidade" : sUnidade, dAtual, dFinal.Value);
        }

        /// <summary>
        /// Nomes do que a linha altera.
        /// </summary>
        private List<String> Lista_Alteracoes(DataRow row)
        {
            List<String> lst = new List<String>();
            // A creation row reports only "Criar produto" and, if stock is posted, "Saldo",
            // because creation itself writes its register fields; the "Saldo" label is also what
            // Atualizar leaves out when judging a row after writing.
            if (Vai_Criar(row))
            {
                lst.Add("Criar produto");
                if (Novo_Com_Saldo(row)) lst.Add("Saldo");
                return lst;
            }

            if (Altera_Descricao(row)) lst.Add("Descrição");
            if (Altera_Ncm(row)) lst.Add("NCM");
            if (Altera_Peso(row)) lst.Add("Peso");
            if (Altera_Origem(row)) lst.Add("Origem");
            if (Altera_Unidade(row)) lst.Add("Unidade");
            if (Altera_Preco(row)) lst.Add("Preço");
            if (Altera_Saldo(row)) lst.Add("Saldo");

            return lst;
        }

        /// <summary>
        /// Motivos do que pode impedir a gravação de uma linha da planilha.
        /// Vazio = a linha pode ser gravada.
        /// </summary>
        private List<String> Validar(DataRow row)
        {
            // Checks run in a fixed order, and the first three return at once: read error, not
            // found with creation off, link error; a creation row then gets only Validar_Criacao's
            // rules. For existing rows each rule applies only while its option is on, so a bad NCM
            // in the file is ignored while NCM updating is off.
            List<String> lst = new List<String>();

            String sErroLeitura = Texto(row, "ErroLeitura");
            if (sErroLeitura != String.Empty)
            {
                lst.Add(sErroLeitura);
                return lst;
            }

            if (!Encontrado(row) && !myParametros.Criar_Produtos)
            {
                lst.Add("Produto não encontrado pelo SKU (a opção \"Criar os produtos que não existem\" está desmarcada)");
                return lst;
            }

            String sErroVinculo = Texto(row, "ErroVinculo");
            if (sErroVinculo != String.Empty)
            {
                lst.Add(sErroVinculo);
                return lst;
            }

            if (!Encontrado(row))
            {
                return Validar_Criacao(row);
            }

            /// Descrição maior que o campo do cadastro: avisa aqui em vez de estourar na procedure.
            if (myParametros.Atualizar_Descricao)
            {
                Int32 iTamanho = Texto(row, "DescricaoNova").Length;
                if (iDescricao_Tamanho_Max > 0 && iTamanho > iDescricao_Tamanho_Max)
                {
                    lst.Add(string.Format("Descrição com {0} caracteres (máx. {1})", iTamanho, iDescricao_Tamanho_Max));
                }
            }

            // The NCM must have exactly 8 digits once other characters are dropped: "8471.30.12"
            // passes and "847130" fails; a blank NCM passes.
            if (myParametros.Atualizar_Ncm)
            {
                String sNovo = Texto(row, "NcmNovo");
                if (sNovo != String.Empty && Somente_Digitos(sNovo).Length != 8) lst.Add("NCM '" + sNovo + "' inválido (precisa ter 8 dígitos)");
            }

            // Negative weights are rejected; a null weight counts as 0 and passes.
            if (myParametros.Atualizar_Peso)
            {
                if ((Numero(row, "PesoBrutoNovo") ?? 0) < 0 || (Numero(row, "PesoLiquidoNovo") ?? 0) < 0) lst.Add("Peso negativo");
            }

            if (myParametros.Atualizar_Origem)
            {
                Validar_Origem(lst, Texto(row, "OrigemNova"));
            }
            if (myParametros.Atualizar_Unidade)
            {
                Validar_Unidade(lst, Texto(row, "UnidadeNova"));
            }

            if (myParametros.Atualizar_Preco)
            {
                if ((Numero(row, "PrecoNovo") ?? 0) < 0) lst.Add("Preço de venda negativo");
            }

            // Quantity is checked only with balance updating on, and cost only when spreadsheet
            // cost is used; a zero cost is not an error here but blocks the balance through
            // Custo_Bloqueia_Saldo.
            if (myParametros.Atualizar_Saldo)
            {
                if ((Numero(row, "Quantidade") ?? 0) < 0) lst.Add("Quantidade negativa");
                if (myParametros.Usar_Custo_Planilha && (Numero(row, "Custo") ?? 0) < 0) lst.Add("Custo negativo");
            }

            return lst;
        }

        /// <summary>
        /// Creation rules check every field whatever the update options, because a new product
        /// takes all values from the row: a code of at most TAMANHO_MAX_CODIGO characters, a
        /// description within the register limit, a family, manufacturer and type that resolve, and
        /// valid NCM, unit, origin, weights and price. Every problem is collected, not only the
        /// first.
        /// </summary>
        private List<String> Validar_Criacao(DataRow row)
        {
            List<String> lst = new List<String>();

            String sCodigo = Codigo_Para_Criar(Texto(row, "Codigo"));
            if (sCodigo == String.Empty)
            {
                lst.Add("Código vazio");
            }
            else if (sCodigo.Length > TAMANHO_MAX_CODIGO)
            {
                lst.Add(string.Format("Código com {0} caracteres (máx. {1})", sCodigo.Length, TAMANHO_MAX_CODIGO));
            }

            String sDescricao = Texto(row, "DescricaoNova");
            if (sDescricao == String.Empty)
            {
                lst.Add("Descrição obrigatória");
            }
            else if (iDescricao_Tamanho_Max > 0 && sDescricao.Length > iDescricao_Tamanho_Max)
            {
                lst.Add(string.Format("Descrição com {0} caracteres (máx. {1})", sDescricao.Length, iDescricao_Tamanho_Max));
            }

            // Family, manufacturer and type must each be filled and found in the lookups loaded by
            // the last reload.
            Validar_Cadastro_Auxiliar(lst, "Família", Texto(row, "Familia"), myFamilias);
            Validar_Cadastro_Auxiliar(lst, "Fabricante", Texto(row, "Fabricante"), myFabricantes);
            Validar_Cadastro_Auxiliar(lst, "Tipo de produto", Texto(row, "TipoProduto"), myTipos_Produto);

            String sNcm = Texto(row, "NcmNovo");
            if (sNcm != String.Empty && Somente_Digitos(sNcm).Length != 8) lst.Add("NCM '" + sNcm + "' inválido (precisa ter 8 dígitos)");

            // A blank unit and a blank origin pass here; Criar_Produtos then writes PADRAO_UNIDADE
            // and PADRAO_CST_ORIGEM instead.
            Validar_Unidade(lst, Texto(row, "UnidadeNova"));
            Validar_Origem(lst, Texto(row, "OrigemNova"));

            if ((Numero(row, "PesoBrutoNovo") ?? 0) < 0 || (Numero(row, "PesoLiquidoNovo") ?? 0) < 0) lst.Add("Peso negativo");
            if ((Numero(row, "PrecoNovo") ?? 0) < 0) lst.Add("Preço de venda negativo");

            if (myParametros.Atualizar_Saldo)
            {
                if ((Numero(row, "Quantidade") ?? 0) < 0) lst.Add("Quantidade negativa");
                if (myParametros.Usar_Custo_Planilha && (Numero(row, "Custo") ?? 0) < 0) lst.Add("Custo negativo");
            }

            return lst;
        }

        /// <summary>
        /// Adds an error when a non-blank unit is not among the codes loaded from the units table;
        /// blank units always pass.
        /// </summary>
        private void Validar_Unidade(List<String> lst, String sUnidade)
        {
            /// Lista vazia: o cadastro de unidades não pôde ser lido, e nesse caso a gravação
            /// continua sendo validada no banco. Não vira erro falso.
            if (sUnidade != String.Empty && UnidadesValidas.Count > 0 && !UnidadesValidas.Contains(sUnidade))
            {
                lst.Add("Unidade '" + sUnidade + "' não cadastrada");
            }
        }

        private static void Validar_Origem(List<String> lst, String sOrigem)
        {
            // The origin must be one character from '0' to '8': "3" passes, while "10" and "A"
            // fail; a blank origin passes.
            if (sOrigem != String.Empty && (sOrigem.Length != 1 || sOrigem[0] < '0' || sOrigem[0] > '8'))
            {
                lst.Add("Origem '" + sOrigem + "' inválida (0 a 8)");
            }
        }

        /// <summary>
        /// Em branco ou não resolvido vira erro na linha: é obrigatório para criar.
        /// </summary>
        private static void Validar_Cadastro_Auxiliar(List<String> lst, String sNome, String sInformado, Cadastro_Auxiliar cadastro)
        {
            // Blank and unresolved values get different messages; Cadastro_Auxiliar.Resolver
            // accepts pkey, code, description or alias and tolerates leading zeros.
            if (sInformado == String.Empty)
            {
                lst.Add(sNome + " obrigatório(a) para criar");
                return;
            }

            if (cadastro.Resolver(sInformado) == String.Empty)
            {
                lst.Add(sNome + " '" + sInformado + "' não cadastrado(a)");
            }
        }

        /// <summary>
        /// Monta o texto da coluna Status para a linha.
        /// </summary>
        private void Recalcular_Status(DataRow row)
        {
            // Derives Status, Pendente, SaldoNovo and SaldoDiferenca for one row from the current
            // options; Recalcular_Todos calls it for every row and CellValueChanged for one edited
            // row. RowCellStyle picks colors from the first character of Status, so the ❌, ➕ and 🔄
            // prefixes must stay first.
            List<String> lstErros = Validar(row);
            // Changes are listed only for rows without errors.
            List<String> lstAlteracoes = lstErros.Count == 0 ? Lista_Alteracoes(row) : new List<String>();

            if (lstErros.Count > 0)
            {
                // Creation rows with errors get their own prefix so the user sees that the product
                // would not be created.
                row["Status"] = (Vai_Criar(row) ? "❌ Não dá para criar: " : "❌ ") + String.Join("; ", lstErros);
            }
            else if (Vai_Criar(row))
            {
                // Shows the trimmed SKU that becomes the product code and, when stock is posted
                // too, the balance text.
                row["Status"] = "➕ Criar produto " + Codigo_Para_Criar(Texto(row, "Codigo"))
                                + (Novo_Com_Saldo(row) ? " + " + Descrever_Saldo(row) : String.Empty);
            }
            else if (lstAlteracoes.Count > 0)
            {
                // The "Saldo" entry is replaced by the worked balance text from Descrever_Saldo.
                row["Status"] = "🔄 Alterar: " + String.Join(", ",
                                     lstAlteracoes.Select(s => s == "Saldo" ? Descrever_Saldo(row) : s));
            }
            else
            {
                row["Status"] = "⚪ Sem alterações (" + Motivo_Sem_Alteracao(row) + ")";
            }

            // A cost-blocked balance note takes precedence over the kept-measure note; either is
            // appended to the main text after a "·" separator.
            if (lstErros.Count == 0 && lstAlteracoes.Count > 0)
            {
                if (Saldo_Sem_Custo(row))
                {
                    row["Status"] = Texto(row, "Status") + " · " + AVISO_SALDO_SEM_CUSTO;
                }
                else if (Saldo_Mantido_Medida(row))
                {
                    row["Status"] = Texto(row, "Status") + " · " + Descrever_Saldo_Mantido(row);
                }
            }

            /// Só linha sem erro e com alteração conta como pendente pro botão Atualizar.
            row["Pendente"] = lstErros.Count == 0 && lstAlteracoes.Count > 0;

            // SaldoNovo and SaldoDiferenca are filled only when a balance will really be posted,
            // e.g. 15 and 5 for a piece with current 10 and quantity 5; otherwise both are cleared
            // so values from an earlier set of options disappear.
            Nullable<Decimal> dSaldoFinal = Saldo_Final(row);
            if (myParametros.Atualizar_Saldo && dSaldoFinal != null && (Altera_Saldo(row) || Novo_Com_Saldo(row)))
            {
                row["SaldoNovo"] = dSaldoFinal.Value;
                row["SaldoDiferenca"] = dSaldoFinal.Value - (Numero(row, "SaldoAtual") ?? 0);
            }
            else
            {
                row["SaldoNovo"] = DBNull.Value;
                row["SaldoDiferenca"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Texto do saldo mantido de produto de medida que já tem saldo.
        /// </summary>
        private String Descrever_Saldo_Mantido(DataRow row)
        {
            // Text for a non-piece product that keeps its balance, e.g. "saldo mantido: MT já tem
            // saldo 3".
            String sUnidade = Texto(row, "UnidadeAtual");
            return string.Format("saldo mantido: {0} já tem saldo {1:#,##0.####}",
                                 sUnidade == String.Empty ? "produto sem unidade" : sUnidade,
                                 Numero(row, "SaldoAtual") ?? 0);
        }

        /// <summary>
        /// Motivo quando não vai gravar: nenhuma opção marcada OU opções marcadas mas sem diferença com a planilha.
        /// </summary>
        private String Motivo_Sem_Alteracao(DataRow row)
        {
            // Lists one reason per enabled option, telling an empty spreadsheet value apart from
            // an equal one; "nenhuma opção marcada" appears only when no option is on and the row
            // has no positive quantity.
            List<String> lst = new List<String>();

            if (myParametros.Atualizar_Descricao)
                lst.Add(Texto(row, "DescricaoNova") == String.Empty ? "descrição vazia" : "descrição igual");
            if (myParametros.Atualizar_Ncm)
                lst.Add(Texto(row, "NcmNovo") == String.Empty ? "NCM vazio" : "NCM igual");
            if (myParametros.Atualizar_Peso)
                lst.Add(Numero(row, "PesoBrutoNovo") == null && Numero(row, "PesoLiquidoNovo") == null ? "peso vazio" : "peso igual");
            if (myParametros.Atualizar_Origem)
                lst.Add(Texto(row, "OrigemNova") == String.Empty ? "origem vazia" : "origem igual");
            if (myParametros.Atualizar_Unidade)
                lst.Add(Texto(row, "UnidadeNova") == String.Empty ? "unidade vazia" : "unidade igual");
            if (myParametros.Atualizar_Preco)
                lst.Add(Numero(row, "PrecoNovo") == null ? "preço vazio" : "preço igual");

            Nullable<Decimal> dQuantidade = Numero(row, "Quantidade");
            if (myParametros.Atualizar_Saldo)
            {
                // With balance updating on, reasons are tested in this order: no quantity, kept
                // measure balance, cost block, and otherwise an unchanged balance.
                if (dQuantidade == null || dQuantidade.Value == 0)
                    lst.Add("quantidade vazia ou 0");
                else if (Saldo_Mantido_Medida(row))
                    lst.Add(Descrever_Saldo_Mantido(row));
                else if (Saldo_Sem_Custo(row))
                    lst.Add(AVISO_SALDO_SEM_CUSTO);
                else
                    lst.Add("saldo igual");
            }
            else if (dQuantidade != null && dQuantidade.Value > 0)
                lst.Add("planilha tem quantidade, mas \"Saldo de estoque\" está desmarcado");

            return lst.Count > 0 ? String.Join("; ", lst) : "nenhuma opção marcada";
        }

        /// <summary>
        /// Aviso do Status quando o saldo é bloqueado por falta de custo.
        /// </summary>
        private const String AVISO_SALDO_SEM_CUSTO = "⚠ saldo não lançado: custo zero ou vazio na planilha";

        /// <summary>
        /// Revalida todas as linhas com base nos parâmetros da importação.
        /// </summary>
        private void Recalcular_Todos()
        {
            // Without options there is nothing to evaluate, so the rows keep their current values.
            if (myParametros == null) return;

            foreach (DataRow row in dtPreview.Rows)
            {
                Recalcular_Status(row);
            }

            // The grid is refreshed once after all rows, and the ribbon follows so the Atualizar
            // button matches the new Pendente values.
            gridControl_Sintetico.RefreshDataSource();
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Observação da transação de estoque, que identifica a planilha.
        /// </summary>
        private String Observacao_Transacao()
        {
            // This text is stored on the stock transaction and is also what Saldo_Ja_Importado
            // searches for; it depends only on the file name, so the same name in another folder
            // counts as already imported.
            return "Importação de produtos via planilha (" + Path.GetFileName(myParametros.Arquivo) + ")";
        }

        /// <summary>
        /// Grava as linhas marcadas no banco da Power.
        /// </summary>
        private void Atualizar()
        {
            // Writes selected pending rows in three stages: creation, register update, then stock.
            // It reloads current values first, checks permissions and asks for confirmation, and
            // afterwards reloads again to judge each row by what the database now holds.
            if (myParametros == null || !bSimulado)
            {
                Util.Mensagem.Exibir_Aviso("Importe a planilha antes de atualizar.");
                return;
            }

            /// Pega o que estava sendo digitado em uma célula do grid.
            gridView_Sintetico.CloseEditor();
            // Commits a pending cell edit and ends the row edit so the value reaches dtPreview
            // before rows are chosen.
            gridView_Sintetico.UpdateCurrentRow();

            /// Relê o cadastro atual antes de gravar, para não usar valores velhos.
            try
            {
                Iniciar_Trabalho();
                // Recomputing against fresh data drops rows whose changes were already written
                // elsewhere since the simulation.
                if (!Recarregar_Valores_Atuais()) return;
                Recalcular_Todos();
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
            }

            // Sel can be DBNull after a grid edit, and such rows are skipped; Pendente was just
            // set for every row by Recalcular_Todos.
            List<DataRow> lstPendentes = dtPreview.AsEnumerable()
                                                  .Where(r => r["Sel"] != DBNull.Value
                                                              && Convert.ToBoolean(r["Sel"])
                                                              && Convert.ToBoolean(r["Pendente"]))
                                                  .ToList();

            if (lstPendentes.Count == 0)
            {
                Util.Mensagem.Exibir_Aviso("Nenhuma linha marcada com alteração pendente.");
                return;
            }

            // These sets are computed before anything is written: creation rows are not found, so
            // Altera_Cadastro leaves them out, and iComSaldo counts both existing rows whose
            // balance changes and new rows that will get stock.
            List<DataRow> lstCriacao = lstPendentes.Where(Vai_Criar).ToList();
            List<DataRow> lstCadastro = lstPendentes.Where(Altera_Cadastro).ToList();
            Int32 iComSaldo = lstPendentes.Count(r => Altera_Saldo(r) || Novo_Com_Saldo(r));

            BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado = myParametros.Almoxarifado;
            // A warehouse is needed only when some row posts a balance, so register-only imports
            // work without one.
            if (iComSaldo > 0 && (objAlmoxarifado == null || objAlmoxarifado.Pkey.IsNullOrWhiteSpace()))
            {
                Util.Mensagem.Exibir_Aviso("Escolha o almoxarifado do saldo em Importar Planilha.");
                return;
            }

            // Stops a second stock import from a file with the same name, since posting piece
            // balances again would add them twice; it also stops when its own query fails.
            if (iComSaldo > 0 && Saldo_Ja_Importado()) return;

            // Permissions are asked only for the kinds of writes actually pending: creation,
            // editing or both.
            if (lstCriacao.Count > 0 && !Validar_Permissao_Criacao()) return;
            if (lstCadastro.Count > 0 && !Validar_Permissao_Edicao()) return;

            // Counted over every selected row without validation errors, pending or not, for the
            // warning that their stock will not be posted.
            Int32 iSemCustoConfirmar = dtPreview.AsEnumerable().Count(r =>
                                             r["Sel"] != DBNull.Value && Convert.ToBoolean(r["Sel"])
                                             && Validar(r).Count == 0
                                             && Saldo_Sem_Custo(r));
            String sAvisoCusto = String.Empty;

            if (iComSaldo > 0 && !myParametros.Usar_Custo_Planilha)
            {
                sAvisoCusto = "\n\nATENÇÃO: \"Usar custo da planilha\" está desmarcado. " +
                              "As entradas de saldo vão usar o custo médio do produto no almoxarifado, se existir. " +
                              "Produto sem movimento entra com custo zero.";
            }

            if (iSemCustoConfirmar > 0)
            {
                sAvisoCusto += string.Format("\n\nATENÇÃO: {0} produto(s) estão com custo zero ou vazio na planilha. ",
                                             iSemCustoConfirmar) +
                               "O cadastro será gravado, mas o saldo deles NÃO será lançado (veja o Status no grid).";
            }

            // The database and server names come from the connection string so the user sees which
            // database will be written.
            String sNomeBase = Nome_Base();
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a importação de {0} produto(s) na base {1}?\n\n", lstPendentes.Count, sNomeBase) +
                                               string.Format("Produtos NOVOS a criar: {0}\n", lstCriacao.Count) +
                                               string.Format("Cadastro (descrição/NCM/peso/origem/unidade/preço): {0}\n", lstCadastro.Count) +
                                               string.Format("Saldo de estoque: {0}", iComSaldo) + (iComSaldo > 0 ? " (almoxarifado " + objAlmoxarifado.Descricao + ")" : String.Empty) +
                                               sAvisoCusto + "\n\nEsta operação grava no banco.", this) != DialogResult.Yes)
                return;

            Dictionary<DataRow, String> dicErros = new Dictionary<DataRow, String>();
            // Changes are captured before writing, because afterwards Lista_Alteracoes describes
            // what still differs and no longer names what was done.
            Dictionary<DataRow, List<String>> dicAlteracoesPrevistas = lstPendentes.ToDictionary(r => r, r => Lista_Alteracoes(r));

            try
            {
                Iniciar_Trabalho();

                Adicionar_Log("=== ATUALIZAÇÃO ===");
                progressBarControl.Properties.Minimum = 0;
                // The bar counts one step per created product and per register update, plus one
                // per stock row, which the stock stage adds all at once at the end.
                progressBarControl.Properties.Maximum = lstCriacao.Count + lstCadastro.Count + iComSaldo;
                progressBarControl.Position = 0;

                // Creation must come first: Criar_Produtos fills prod_pkey, SaldoAtual = 0 and
                // UnidadeAtual in each created row, so the Altera_Saldo filter below treats those
                // rows as found and includes their quantity in the stock transaction.
                if (lstCriacao.Count > 0)
                {
                    Criar_Produtos(lstCriacao, dicErros);
                }
                if (lstCadastro.Count > 0)
                {
                    Atualizar_Cadastro(lstCadastro, dicErros);
                }

                // Rows that failed creation or register update stay out of the stock stage;
                // Altera_Saldo, evaluated after creation filled the rows, also covers new products
                // with a quantity.
                List<DataRow> lstSaldo = lstPendentes.Where(r => !dicErros.ContainsKey(r) && Altera_Saldo(r)).ToList();
                if (lstSaldo.Count > 0)
                {
                    Atualizar_Saldos(lstSaldo, objAlmoxarifado, dicErros);
                }

                /// Relê o cadastro para conferir o que foi gravado.
                Recarregar_Valores_Atuais();
                // Reload and recompute so each row's remaining differences reflect the database
                // after writing; the loop below then overwrites Status for the pending rows.
                Recalcular_Todos();

                Int32 iAtualizados = 0;
                Int32 iComErro = 0;

                foreach (DataRow row in lstPendentes)
                {
                    String sErro;
                    dicErros.TryGetValue(row, out sErro);

                    // Success is judged on register fields only: for a piece, Saldo_Final is
                    // always current plus quantity, so "Saldo" would still appear after a correct
                    // posting and is left out. A row succeeds when no register difference remains
                    // and no stage recorded an error.
                    List<String> lstAlteradasCadastro = Lista_Alteracoes(row).Where(s => s != "Saldo").ToList();

                    if (lstAlteradasCadastro.Count == 0 && sErro.IsNullOrWhiteSpace())
                    {
                        String sAlterado = string.Join(", ", dicAlteracoesPrevistas[row]);
                        // Success text uses the changes captured before writing, with "Criar
                        // produto" reworded as "Produto criado".
                        row["Status"] = dicAlteracoesPrevistas[row].Contains("Criar produto")
                                        ? "✅ " + sAlterado.Replace("Criar produto", "Produto criado")
                                        : "✅ Atualizado: " + sAlterado;
                        /// Cadastro gravado, mas o saldo não foi lançado por falta de custo.
                        if (Saldo_Sem_Custo(row))
                        {
                            row["Status"] = Texto(row, "Status") + " · " + AVISO_SALDO_SEM_CUSTO;
                        }

                        // Successful rows are unselected and no longer pending, so pressing
                        // Atualizar again will not send them again.
                        row["Sel"] = false;
                        row["Pendente"] = false;
                        iAtualizados++;
                    }
                    else
                    {
                        // Failure text joins the register fields that still differ with the
                        // recorded error; Trim removes the leading " - " when only the error
                        // exists.
                        String sMotivo = lstAlteradasCadastro.Count > 0 ? "pendente " + String.Join(", ", lstAlteradasCadastro) : String.Empty;
                        if (!sErro.IsNullOrWhiteSpace())
                        {
                            sMotivo = (sMotivo + " - " + sErro).Trim(' ', '-');
                        }

                        row["Status"] = "❌ Não atualizado: " + sMotivo;
                        Adicionar_Log(string.Format("Linha {0} ({1}): {2}", row["Linha"], row["Codigo"], sMotivo));
                        iComErro++;
                    }
                }

                // A new simulation is required before writing again, and Gerenciar_Ribbon turns
                // the Atualizar button off.
                bSimulado = false;
                gridControl_Sintetico.RefreshDataSource();
                Gerenciar_Ribbon();

                // Pending rows that pass validation but had their stock skipped for lack of cost,
                // reported in the log and the final message.
                Int32 iSemSaldoPorCusto = lstPendentes.Count(r => Validar(r).Count == 0 && Saldo_Sem_Custo(r));

                Adicionar_Log(string.Format("Concluído. Atualizados: {0} | Com erro: {1} | Saldo não lançado por falta de custo: {2}",
                                            iAtualizados, iComErro, iSemSaldoPorCusto));

                String sObsSaldo = iSemSaldoPorCusto > 0
                                       ? string.Format("\n{0} produto(s) ficaram SEM saldo lançado por custo zero/vazio na planilha (veja o Status no grid).",
                                         iSemSaldoPorCusto)
                                       : String.Empty;

                Util.Trabalho.Descansar();

                // An informational message appears only when nothing failed and no balance was
                // skipped for cost; otherwise a warning adds the counts.
                if (iComErro == 0 && iSemSaldoPorCusto == 0)
                {
                    Util.Mensagem.Exibir_Informacao(string.Format("Atualização concluída!\n\n{0} produto(s) atualizado(s).", iAtualizados));
                }
                else
                {
                    Util.Mensagem.Exibir_Aviso(string.Format("Atualização concluída com pendências.\n\n{0} produto(s) atualizado(s).\n{1} com erro (veja o Status no grid e o log).",
                                                             iAtualizados, iComErro) + sObsSaldo, this);
                }
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                Util.Trabalho.Descansar();
            }
        }

        /// <summary>
        /// Confere se a planilha já lançou saldo em uma transação anterior. Se lançou, avisa e bloqueia
        /// (também bloqueia quando a consulta falha).
        /// </summary>
        private Boolean Saldo_Ja_Importado()
        {
            // Asks the database for earlier stock transactions whose observation matches
            // Observacao_Transacao(). Returns false only when the query succeeds and finds
            // nothing; a failing query is reported and returns true, so nothing is written.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Power_Importacao_Produtos_Transacoes_Arquivo");
            objSP.Adicionar_Parametro("@trest_observacoes", SqlDbType.VarChar, Observacao_Transacao());

            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
            }
            catch (Exception objErro)
            {
                Util.Erros.Processar_Erro(objErro);
                return true;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // No table or no rows means no earlier transaction, so the import may continue.
            if (objSP.Retorno_DataSet == null || objSP.Retorno_DataSet.Tables.Count == 0 ||
                objSP.Retorno_DataSet.Tables[0].Rows.Count == 0) return false;

            List<String> lst = new List<String>();
            foreach (DataRow objRow in objSP.Retorno_DataSet.Tables[0].Rows)
            {
                // Each earlier transaction is listed with its id, issue date and item count.
                lst.Add(string.Format("#{0} em {1:dd/MM/yyyy HH:mm} ({2} item(ns))",
                                      objRow["trest_id"],
                                      Convert.ToDateTime(objRow["trest_data_emissao"]),
                                      objRow["itens"]));
            }

            Util.Mensagem.Exibir_Aviso("A planilha \"" + Path.GetFileName(myParametros.Arquivo) +
                                       "\" já lançou saldo de estoque:\n\n" + String.Join("\n", lst) +
                                       "\n\nImportar o saldo de novo somaria outra vez o estoque das peças. Nada foi gravado.\n\n" +
                                       "Para atualizar só o cadastro, desmarque \"Saldo de estoque\" em Importar Planilha. " +
                                       "Se for mesmo um lançamento novo, salve a planilha com outro nome.", this);
            return true;
        }

        /// <summary>
        /// Database and server names for the confirmation text; if the connection string cannot be
        /// parsed a generic word is used so the dialog still appears.
        /// </summary>
        private static String Nome_Base()
        {
            try
            {
                SqlConnectionStringBuilder objBuilder = new SqlConnectionStringBuilder(Util.Logon.String_Conexao);
                return objBuilder.InitialCatalog + " (" + objBuilder.DataSource + ")";
            }
            catch
            {
                return "conectada";
            }
        }

        /// <summary>
        /// Permissão de edição do cadastro de produtos.
        /// </summary>
        private Boolean Validar_Permissao_Edicao()
        {
            // Runs the shared restriction check for the product-edit right; Atualizar stops when
            // it returns false.
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Edicao, "DRTV_CADPROD_EDITAR");
            return objRestricoes.Validar(String.Empty,
                                         String.Empty,
                                         this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                                         "",
                                         null);
        }

        /// <summary>
        /// Same check for the product-creation right, used only when some pending row will be
        /// created.
        /// </summary>
        private Boolean Validar_Permissao_Criacao()
        {
            BriveVan._Util.Seguranca.clsRestricoes objRestricoes = new BriveVan._Util.Seguranca.clsRestricoes();
            objRestricoes.Adicionar(BriveVan._Util.Seguranca.clsRestricoes.eTipo_Informativo.Permissao_Para_Criacao, "DRTV_CADPROD_NOVO");
            return objRestricoes.Validar(String.Empty,
                                         String.Empty,
                                         this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                                         "",
                                         null);
        }

        /// <summary>
        /// Cadastra os produtos que não existem, usando o SKU como código.
        /// Campos que a planilha não traz recebem os padrões fiscais, e a
        /// família/fabricante/tipo resolve o vínculo pelo código, descrição ou apelido.
        /// </summary>
        private void Criar_Produtos(List<System.Data.DataRow> lstLinhas, Dictionary<DataRow, String> dicErros)
        {
            // Creates one product per row on a single connection; rows are independent, so a
            // failure stores its message in dicErros and the loop goes on. After success the row
            // is updated so later stages and the post-write reload treat it as an existing
            // product.
            Int32 iCriados = 0;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.CommandTimeout = 240;

                foreach (DataRow row in lstLinhas)
                {
                    try
                    {
                        // Code, description and unit are trimmed here; description and unit are
                        // upper-cased again because values typed into the grid are not.
                        String sCodigo = Texto(row, "Codigo");
                        String sDescricao = Texto(row, "DescricaoNova").ToUpper();
                        String sUnidade = Texto(row, "UnidadeNova").ToUpper();
                        String sOrigem = Texto(row, "OrigemNova");

                        BriveVan.Objetos.clsProduto objProduto = new BriveVan.Objetos.clsProduto(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objProduto.Codigo = Codigo_Para_Criar(sCodigo);
                        objProduto.Descricao = sDescricao;
                        objProduto.Apelido = sDescricao;
                        objProduto.Localizacao = String.Empty;
                        objProduto.Ativo = true;

                        // Lookup IDs come from the same texts Validar_Criacao resolved, set on new
                        // objects built with this connection.
                        objProduto.Familia_Nivel_3 = new BriveVan.Objetos.clsFamilia_Nivel_3(null, objConexao) { ID = myFamilias.Resolver(Texto(row, "Familia")) };
                        objProduto.Fabricante = new BriveVan.Objetos.clsFabricante(null, objConexao) { ID = myFabricantes.Resolver(Texto(row, "Fabricante")) };
                        objProduto.Tipo_Produto = new BriveVan.Objetos.clsTipo_Produto(null, objConexao) { ID = myTipos_Produto.Resolver(Texto(row, "TipoProduto")) };
                        // A blank unit falls back to PADRAO_UNIDADE, and a blank origin to
                        // PADRAO_CST_ORIGEM below.
                        objProduto.Unidade_Medida = new BriveVan.Objetos.clsUnidade_Medida(null, objConexao) { ID = sUnidade != String.Empty ? sUnidade : PADRAO_UNIDADE };

                        // NCM, GTIN and CEST are stored as digits only.
                        objProduto.NCM = Somente_Digitos(Texto(row, "NcmNovo"));
                        objProduto.Codigo_GTIN = Somente_Digitos(Texto(row, "Ean"));
                        objProduto.Codigo_CEST = Somente_Digitos(Texto(row, "Cest"));

                        // Weights round to three decimals and price to four, the same precision
                        // the comparisons use; missing numbers become 0.
                        objProduto.Peso_Bruto = Math.Round(Numero(row, "PesoBrutoNovo") ?? 0, 3);
                        objProduto.Peso_Liquido = Math.Round(Numero(row, "PesoLiquidoNovo") ?? 0, 3);

                        objProduto.Estoque_Maximo = Numero(row, "EstoqueMax") ?? 0;
                        objProduto.Estoque_Minimo = Numero(row, "EstoqueMin") ?? 0;
                        objProduto.Preco_01 = Math.Round(Numero(row, "PrecoNovo") ?? 0, 4);
                        objProduto.Eh_Servico = false;

                        objProduto.ICMS_Aliquota = PADRAO_ICMS_ALIQUOTA;
                        objProduto.ICMS_Base_Calculo = PADRAO_ICMS_BASE_CALCULO;
                        objProduto.IPI_Aliquota = 0M;
                        objProduto.PIS_Aliquota = 0M;
                        objProduto.COFINS_Aliquota = 0M;
                        objProduto.IVA = 0M;

                        objProduto.CST_Origem = new BriveVan.Objetos.clsCST_ICMS_Origem(null, objConexao) { ID = sOrigem != String.Empty ? sOrigem : PADRAO_CST_ORIGEM };
                        objProduto.CST_ICMS = new BriveVan.Objetos.clsCST_ICMS(null, objConexao) { ID = PADRAO_CST_ICMS };
                        objProduto.CST_PIS = new BriveVan.Objetos.clsCST_PIS(null, objConexao) { ID = PADRAO_CST_PIS };
                        objProduto.CST_IPI = new BriveVan.Objetos.clsCST_IPI(null, objConexao) { ID = PADRAO_CST_IPI };
                        objProduto.CST_COFINS = new BriveVan.Objetos.clsCST_COFINS(null, objConexao) { ID = PADRAO_CST_COFINS };
                        objProduto.CSOSN = new BriveVan.Objetos.clsCSOSN(null, objConexao) { ID = PADRAO_CSOSN };
                        objProduto.SPED_Tipo_Item = new BriveVan.Objetos.SPED.clsSPED_Tipo_Item(null, objConexao) { ID = PADRAO_SPED_TIPO_ITEM };

                        objProduto.Codigo_ANP = new clsCodigo_ANP(null, objConexao);
                        objProduto.Codigo_Conta_Contabil_Analitica_Creditada_Debitada = String.Empty;
                        objProduto.Descricao_Tecnica_EN = String.Empty;

                        // Salvar runs before Transacao_Begin, so the transaction below covers only
                        // the event registration.
                        objProduto.Salvar();

                        objConexao.Transacao_Begin();
                        BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                            objConexao,
                            BriveVan.Objetos.Eventos.eEventos.Produto_Criado,
                            this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                            objProduto.Codigo,
                            objProduto.Pkey,
                            string.Format("Produto criado pela importação de planilha ({0}, linha {1}, SKU {2})",
                                          Path.GetFileName(myParametros.Arquivo),
                                          row["Linha"],
                                          sCodigo));
                        objConexao.Transacao_Commit();

                        // Marks the row as found with zero current stock and the unit actually
                        // stored, so Saldo_Final later treats it like an existing product of that
                        // unit: quantity 5 on a piece gives 0 + 5 = 5.
                        row["prod_pkey"] = objProduto.Pkey;
                        row["SaldoAtual"] = 0M;
                        row["UnidadeAtual"] = objProduto.Unidade_Medida_ID;
                        iCriados++;
                    }
                    catch (Exception objErro)
                    {
                        // Rolls back only when the event transaction was open; the message is kept
                        // per row for the final status.
                        if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                        dicErros[row] = objErro.Message;
                    }

                    // Progress advances for failures too, and DoEvents repaints the bar and the
                    // log during the loop.
                    progressBarControl.Position++;
                    Application.DoEvents();
                }

                // Logs how many of the rows handed in were created and how many failed.
                Adicionar_Log(string.Format("Produtos novos: {0} criado(s)", iCriados) +
                              (iCriados < lstLinhas.Count ? string.Format(", {0} com erro.", lstLinhas.Count - iCriados) : "."));
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Atualiza descrição, NCM, peso, origem, unidade e preço de cada produto, com procedure.
        /// O peso que a planilha está sem valor substitui pelo atual para não zerar por engano.
        /// </summary>
        private void Atualizar_Cadastro(List<DataRow> lstLinhas, Dictionary<DataRow, String> dicErros)
        {
            // Updates each found product through one procedure call and one event record inside a
            // transaction per row; a failing row is rolled back and recorded, and the loop goes
            // on.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.CommandTimeout = 240;

                foreach (DataRow row in lstLinhas)
                {
                    // Change flags are recomputed per row at write time and sent beside every
                    // value, so the procedure receives all fields together with which ones the
                    // import decided to change.
                    Boolean bDescricao = Altera_Descricao(row);
                    Boolean bNcm = Altera_Ncm(row);
                    Boolean bPeso = Altera_Peso(row);
                    Boolean bOrigem = Altera_Origem(row);
                    Boolean bUnidade = Altera_Unidade(row);
                    Boolean bPreco = Altera_Preco(row);

                    // A blank spreadsheet weight is replaced by the current one: new bruto 1.5
                    // with a blank líquido and current líquido 1.2 sends 1.5 and 1.2.
                    Decimal dPesoBruto = Numero(row, "PesoBrutoNovo") ?? Numero(row, "PesoBrutoAtual") ?? 0;
                    Decimal dPesoLiquido = Numero(row, "PesoLiquidoNovo") ?? Numero(row, "PesoLiquidoAtual") ?? 0;

                    try
                    {
                        CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_Power_Importacao_Produtos_Atualizar");
                        objSP.Adicionar_Parametro("@prod_pkey", SqlDbType.Char, Texto(row, "prod_pkey"));

                        objSP.Adicionar_Parametro("@atualizar_descricao", SqlDbType.Bit, bDescricao);
                        objSP.Adicionar_Parametro("@prod_desc", SqlDbType.VarChar, Texto(row, "DescricaoNova").ToUpper());

                        objSP.Adicionar_Parametro("@atualizar_ncm", SqlDbType.Bit, bNcm);
                        objSP.Adicionar_Parametro("@prod_fisc_clas", SqlDbType.VarChar, Somente_Digitos(Texto(row, "NcmNovo")));

                        objSP.Adicionar_Parametro("@atualizar_peso", SqlDbType.Bit, bPeso);
                        objSP.Adicionar_Parametro("@prod_peso_bruto", SqlDbType.Decimal, Math.Round(dPesoBruto, 3));
                        objSP.Adicionar_Parametro("@prod_peso_liquido", SqlDbType.Decimal, Math.Round(dPesoLiquido, 3));

                        objSP.Adicionar_Parametro("@atualizar_origem", SqlDbType.Bit, bOrigem);
                        objSP.Adicionar_Parametro("@prod_trib_situ_a", SqlDbType.Char, Texto(row, "OrigemNova"));

                        objSP.Adicionar_Parametro("@atualizar_unidade", SqlDbType.Bit, bUnidade);
                        objSP.Adicionar_Parametro("@prod_unit", SqlDbType.VarChar, Texto(row, "UnidadeNova").ToUpper());

                        objSP.Adicionar_Parametro("@atualizar_preco", SqlDbType.Bit, bPreco);
                        objSP.Adicionar_Parametro("@prod_sell_price", SqlDbType.Decimal, Math.Round(Numero(row, "PrecoNovo") ?? 0, 4));

                        // The current user's ID is passed as a parameter with the product fields.
                        objSP.Adicionar_Parametro("@prod_cuse_fkey", SqlDbType.VarChar, Util.Sessao.Sessao_Atual.Usuario.ID.ToString());

                        objConexao.Transacao_Begin();
                        objConexao.Executar_Stored_Procedure(objSP);

                        BriveVan.Global.GlobalUtil.Seguranca.Registrar_Evento(
                            objConexao,
                            BriveVan.Objetos.Eventos.eEventos.Produto_Alterado_via_Importador,
                            this.GetType().FullName + "." + MethodBase.GetCurrentMethod().Name + "()",
                            Texto(row, "Codigo"),
                            Texto(row, "prod_pkey"),
                            Descrever_Alteracao_Cadastro(row, bDescricao, bNcm, bPeso, bOrigem, bUnidade, bPreco));

                        objConexao.Transacao_Commit();
                    }
                    catch (Exception objErro)
                    {
                        if (objConexao.Em_Transacao) objConexao.Transacao_Rollback();
                        dicErros[row] = objErro.Message;
                    }

                    progressBarControl.Position++;
                    Application.DoEvents();
                }

                // The logged count is the rows handed in minus those with a recorded error.
                Adicionar_Log(string.Format("Cadastro: {0} produto(s) gravado(s).",
                                            lstLinhas.Count - lstLinhas.Count(r => dicErros.ContainsKey(r))));
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }
        }

        /// <summary>
        /// Descreve para o registro de evento o que a linha altera.
        /// </summary>
        private String Descrever_Alteracao_Cadastro(DataRow row,
                                                    Boolean bDescricao,
                                                    Boolean bNcm,
                                                    Boolean bPeso,
                                                    Boolean bOrigem,
                                                    Boolean bUnidade,
                                                    Boolean bPreco)
        {
            // Builds the event text: file and line, then "old -> new" for each flagged field
            // joined by " | "; blank new weights show as the current weight, matching what was
            // sent.
            List<String> lst = new List<String>();
            lst.Add(string.Format("Importação de produtos via planilha ({0}, linha {1})",
                                  Path.GetFileName(myParametros.Arquivo),
                                  row["Linha"]));

            if (bDescricao) lst.Add("Descrição: '" + Texto(row, "DescricaoAtual") + "' -> '" + Texto(row, "DescricaoNova").ToUpper() + "'");
            if (bNcm) lst.Add("NCM: '" + Texto(row, "NcmAtual") + "' -> '" + Somente_Digitos(Texto(row, "NcmNovo")) + "'");
            if (bPeso) lst.Add(string.Format("Peso bruto: {0:N3} -> {1:N3}; Peso líquido: {2:N3} -> {3:N3}",
                                             Numero(row, "PesoBrutoAtual") ?? 0,
                                             Numero(row, "PesoBrutoNovo") ?? Numero(row, "PesoBrutoAtual") ?? 0,
                                             Numero(row, "PesoLiquidoAtual") ?? 0,
                                             Numero(row, "PesoLiquidoNovo") ?? Numero(row, "PesoLiquidoAtual") ?? 0));
            if (bOrigem) lst.Add("Origem: '" + Texto(row, "OrigemAtual") + "' -> '" + Texto(row, "OrigemNova") + "'");
            if (bUnidade) lst.Add("Unidade: '" + Texto(row, "UnidadeAtual") + "' -> '" + Texto(row, "UnidadeNova").ToUpper() + "'");
            if (bPreco) lst.Add(string.Format("Preço de venda 1: {0:N4} -> {1:N4}", Numero(row, "PrecoAtual") ?? 0, Numero(row, "PrecoNovo") ?? 0));

            return String.Join(" | ", lst);
        }

        /// <summary>
        /// Lança o saldo dos produtos validados em uma Transação de Estoque: cria o cabeçalho,
        /// insere um item por produto com o saldo final e depois carrega e processa a transação.
        /// </summary>
        private void Atualizar_Saldos(List<DataRow> lstLinhas,
                                      BriveVan.Objetos.clsAlmoxarifado objAlmoxarifado,
                                      Dictionary<DataRow, String> dicErros)
        {
            // Creates one stock transaction for all rows on its own connection, inserts one item
            // per row, closes the connection, then hands the transaction to the stock engine to
            // load and process. An exception while listing movement types or inserting the header
            // leaves this method and reaches Atualizar's error handler; item failures are recorded
            // per row.
            BriveVan.Objetos.clsTransacao_Estoque objTransacao = null;
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                /// Tipos de movimento marcados como ajuste de estoque.
                BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento objMovimentos = new BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                // Only movement types flagged for stock adjustment are listed; the first entry
                // type and the first exit type found are used.
                objMovimentos.Filtros = new BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro { Movimento_Ajuste_Estoque = BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_Filtro.eMV_Boolean.Sim };
                objMovimentos.Atualizar_Grid();

                /// A transação leva um movimento de entrada e um de saída no cabeçalho.
                BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_GridCol objMovimentoEntrada = objMovimentos.Itens.FirstOrDefault(item => item.Tipo == BriveVan.Objetos.clsTipo_Movimento.eTipo.Entrada);
                BriveVan.Negocios.Fiscal.Tipo_Movimento.Manutencao_Tipos_Movimento_GridCol objMovimentoSaida = objMovimentos.Itens.FirstOrDefault(item => item.Tipo == BriveVan.Objetos.clsTipo_Movimento.eTipo.Saida);

                // Without both types no transaction is created and every row gets the same error.
                if (objMovimentoEntrada == null || objMovimentoSaida == null)
                {
                    String sErro = "Nenhum tipo de movimento de " + (objMovimentoEntrada == null ? "ENTRADA" : "SAÍDA") + " para ajuste de estoque está configurado.";
                    foreach (DataRow row in lstLinhas)
                    {
                        dicErros[row] = sErro;
                    }
                    Adicionar_Log("Saldo: " + sErro);
                    return;
                }

                // One adjustment transaction in the chosen warehouse, carrying both movement types
                // in its header.
                objTransacao = new BriveVan.Objetos.clsTransacao_Estoque(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                objTransacao.Tipo = BriveVan.Objetos.clsTransacao_Estoque.eTipo.Ajuste_Manual_Estoque;
                objTransacao.Tipo_Transacao = BriveVan.Objetos.clsTransacao_Estoque.eTransacao.Transacao_Unica;
                objTransacao.Tipo_Movimento_Entrada = new BriveVan.Objetos.clsTipo_Movimento(null) { ID = objMovimentoEntrada.GridCol_ID };
                objTransacao.Tipo_Movimento_Saida = new BriveVan.Objetos.clsTipo_Movimento(null) { ID = objMovimentoSaida.GridCol_ID };
                objTransacao.Almoxarifado = objAlmoxarifado;
                objTransacao.Observacoes = Observacao_Transacao();
                // The header is inserted before the items so they can reference it; its ID appears
                // in the log and in per-row errors.
                objTransacao.Inserir();

                Adicionar_Log(string.Format("Saldo: transação de estoque #{0} criada com {1} item(ns). Processando (pode demorar)...",
                                            objTransacao.ID, lstLinhas.Count));

                foreach (DataRow row in lstLinhas)
                {
                    try
                    {
                        Decimal dCusto = Numero(row, "Custo") ?? 0M;

                        BriveVan.Objetos.clsTransacao_Estoque_Item objItem = new BriveVan.Objetos.clsTransacao_Estoque_Item(BriveVan.Global.GlobalUtil.Sessao.Sessao_Atual, objConexao);
                        objItem.Transacao_Estoque = objTransacao;
                        objItem.Almoxarifado_Origem = objAlmoxarifado;
                        objItem.Almoxarifado_Destino = null;
                        // Only the pkey is set on the product reference; rows created earlier in
                        // Atualizar already hold their new pkey.
                        objItem.Produto = new BriveVan.Objetos.clsProduto(null) { Pkey = Texto(row, "prod_pkey") };
                        objItem.Tipo = BriveVan.Objetos.clsTransacao_Estoque_Item.eTipo.Somar;
                        // The item quantity is Saldo_Final(row), the value shown as "Saldo
                        // (final)": current plus quantity for pieces, the spreadsheet quantity for
                        // new products and for non-piece products without stock. It is never null
                        // here, because rows reach this stage through Altera_Saldo, which requires
                        // a final balance.
                        objItem.Quantidade = Saldo_Final(row).Value;
                        // The spreadsheet cost is used only when that option is on and the cost is
                        // positive; otherwise Decimal.MinValue is passed.
                        objItem.Custo = myParametros.Usar_Custo_Planilha && dCusto > 0M ? dCusto : Decimal.MinValue;
                        // The transaction date and the lot validity are passed as
                        // DateTime.MinValue and the lot number as empty.
                        objItem.Data_Transacao = DateTime.MinValue;
                        objItem.Lote_Numero = String.Empty;
                        objItem.Lote_Validade = DateTime.MinValue;
                        objItem.Documento = "IMPORTACAO PLANILHA";
                        objItem.Observacoes = string.Format("Planilha linha {0}: {1}", row["Linha"], Descrever_Saldo(row));
                        objItem.Inserir(true);
                    }
                    catch (Exception objErro)
                    {
                        // A failed item does not stop the others; because its row already has an
                        // error, the processing messages below skip it.
                        dicErros[row] = objErro.Message;
                    }
                }
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open) objConexao.Fechar();
            }

            // Loading and processing run after the connection is closed; Carregar and Processar
            // report failure through a returned Exception, and Processar runs only if Carregar
            // succeeded.
            BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque objMotorTransacao = new BriveVan.Negocios.Estoque.Transacao_Estoque.Transacao_Estoque(objTransacao);

            Exception objErroProcessamento = objMotorTransacao.Carregar();
            Int32 iItensComErro = 0;

            if (objErroProcessamento == null)
            {
                objErroProcessamento = objMotorTransacao.Processar(out iItensComErro);
            }

            // The stock stage advances the bar by its whole row count at once.
            progressBarControl.Position += lstLinhas.Count;
            Application.DoEvents();

            // A load or processing failure leaves the transaction unprocessed, and every row
            // without its own error gets a message naming the transaction.
            if (objErroProcessamento != null)
            {
                Adicionar_Log(string.Format("Saldo: a transação #{0} não foi processada: {1}",
                                            objTransacao.ID, objErroProcessamento.Message));
                Adicionar_Log("       Ela ficou pendente na tela de Transações de Estoque para conferência/processamento.");

                foreach (DataRow row in lstLinhas.Where(r => !dicErros.ContainsKey(r)))
                {
                    dicErros[row] = string.Format("transação de estoque #{0} pendente: {1}", objTransacao.ID, objErroProcessamento.Message);
                }
            }
            else
            {
                Adicionar_Log(string.Format("Saldo: transação #{0} processada", objTransacao.ID) +
                              (iItensComErro > 0 ? string.Format(" com {0} item(ns) com erro (veja a transação).", iItensComErro) : "."));

                // Item errors are counted but not tied to rows here, so every row without its own
                // error is marked to check the transaction.
                if (iItensComErro > 0)
                {
                    foreach (DataRow row in lstLinhas.Where(r => !dicErros.ContainsKey(r)))
                    {
                        dicErros[row] = string.Format("ver erro do item na transação de estoque #{0}", objTransacao.ID);
                    }
                }
            }
        }

        #endregion

        #region Métodos de Ribbon

        /// <summary>
        /// Liga e desliga os botões do ribbon conforme o estado da tela.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Only the three state-dependent buttons are touched, and they are found by the names
            // given in Criar_Ribbon, so renaming a button there breaks its enabling here; any
            // exception is swallowed and leaves the buttons as they were.
            if (myRibbonControl == null) return;

            try
            {
                Boolean bTemLinhas = dtPreview != null && dtPreview.Rows.Count > 0;

                // The details button needs a focused data row whose product exists; group rows
                // have negative handles and are ignored.
                DataRow row = gridView_Sintetico.FocusedRowHandle >= 0
                              ? gridView_Sintetico.GetDataRow(gridView_Sintetico.FocusedRowHandle)
                              : null;
                Boolean bEncontrado = row != null && Encontrado(row);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = bEncontrado;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Recarregar_Planilha").Enabled = myParametros != null;
                // Atualizar needs a finished simulation and at least one pending row, whether or
                // not that row is selected.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Atualizar_Importacao").Enabled =
                    bSimulado && bTemLinhas &&
                    dtPreview.AsEnumerable().Any(r => Convert.ToBoolean(r["Pendente"]));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Cria os grupos e botões da tela no ribbon:
        /// Importar Planilha, Simular de Novo, Atualizar, Cadastro do Produto, Fechar.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Keeps the ribbon so Gerenciar_Ribbon can find the buttons later; the reload,
            // Atualizar and details buttons start disabled until state enables them.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objGrupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Importação", "ribbonPageGroup_Importacao");
            objGrupoPrincipal.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotaoImportar = objGrupoPrincipal.CALTARIX_Criar_Botao("Importar Planilha", "barButtonItem_Importar_Planilha",
                                                                                                   CALTARIX.Resources.Icones_16.Exportar_XLS,
                                                                                                   CALTARIX.Resources.Icones_32.Exportar_XLS,
                                                                                                   null);
            objBotaoImportar.ItemClick += ObjBotao_Importar_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotaoRecarregar = objGrupoPrincipal.CALTARIX_Criar_Botao("Simular de Novo", "barButtonItem_Recarregar_Planilha",
                                                                                                     CALTARIX.Resources.Icones_16.Atualizar,
                                                                                                     CALTARIX.Resources.Icones_32.Atualizar,
                                                                                                     null);
            objBotaoRecarregar.ItemClick += ObjBotao_Recarregar_ItemClick;
            objBotaoRecarregar.Enabled = false;

            DevExpress.XtraBars.BarButtonItem objBotaoAtualizar = objGrupoPrincipal.CALTARIX_Criar_Botao("Atualizar", "barButtonItem_Atualizar_Importacao",
                                                                                                    CALTARIX.Resources.Icones_16.Processar,
                                                                                                    CALTARIX.Resources.Icones_32.Processar,
                                                                                                    null);
            objBotaoAtualizar.ItemClick += ObjBotao_Atualizar_ItemClick;
            objBotaoAtualizar.Enabled = false;

            RibbonPageGroup objGrupoProduto = objRibbonPage.CALTARIX_Criar_Grupo("Produto", "ribbonPageGroup_Produto");
            objGrupoProduto.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotaoDetalhes = objGrupoProduto.CALTARIX_Criar_Botao_Detalhes();
            objBotaoDetalhes.Caption = "Cadastro do Produto";
            objBotaoDetalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            objBotaoDetalhes.Enabled = false;

            RibbonPageGroup objGrupoFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem objBotaoFechar = objGrupoFechar.CALTARIX_Criar_Botao_Fechar();
            objBotaoFechar.ItemClick += ObjBotao_Fechar_ItemClick;

            Gerenciar_Ribbon();
        }

        #endregion

        #region Eventos dos botões

        private void ObjBotao_Importar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Importar_Planilha();
        }

        private void ObjBotao_Recarregar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Recarregar_Planilha();
        }

        private void ObjBotao_Atualizar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Atualizar();
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Abrir_Cadastro_Produto();
        }

        private void ObjBotao_Fechar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// Abre o cadastro do produto da linha focada.
        /// Vem do duplo clique na linha ou do botão "Cadastro do Produto" no ribbon.
        /// </summary>
        private void Abrir_Cadastro_Produto()
        {
            // Ignores group rows and the no-focus case; a row not in the register gets a warning
            // instead of opening.
            if (gridView_Sintetico.FocusedRowHandle < 0) return;

            DataRow row = gridView_Sintetico.GetDataRow(gridView_Sintetico.FocusedRowHandle);
            if (row == null) return;

            String sPkey = Texto(row, "prod_pkey");
            if (sPkey == String.Empty)
            {
                Util.Mensagem.Exibir_Aviso("O SKU \"" + Texto(row, "Codigo") + "\" não existe no cadastro.");
                return;
            }

            try
            {
                // An error while opening is reported and does not skip the re-simulation below.
                Util.Navegacao_Rapida.Abrir_Cadastro_Produto(sPkey);
            }
            catch (Exception objErro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(objErro);
            }

            /// O cadastro pode ter mudado: simula de novo se já havia simulação.
            if (bSimulado)
            {
                // Re-simulates only if a simulation existed, since the product may have been
                // changed in the register screen; spreadsheet values in the grid are kept.
                Simular();
            }
        }

        #endregion

        #region Eventos da Tela

        /// <summary>
        /// A refresh from the filter container rereads the file, the same as "Simular de Novo".
        /// </summary>
        private void CaltarixMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Atualizar_Grid(object sender, EventArgs e)
        {
            Recarregar_Planilha();
        }

        private void CaltarixMenu_Navegacao_Filtro_Container_Principal_CALTARIX_Limpar_Filtros(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// A focus change only affects which product the details button can open.
        /// </summary>
        private void GridView_Sintetico_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            Gerenciar_Ribbon();
        }

        private void GridView_Sintetico_DoubleClick(object sender, EventArgs e)
        {
            Abrir_Cadastro_Produto();
        }

        /// <summary>
        /// Marcar/desmarcar "Atualizar?" com uma clicada no checkbox, sem ter que editar a célula depois.
        /// </summary>
        private void RepChkSelecionado_EditValueChanged(object sender, EventArgs e)
        {
            // Posting the checkbox value at once stores Sel in dtPreview without leaving the cell;
            // CellValueChanged then ignores this column.
            gridView_Sintetico.PostEditor();
        }

        /// <summary>
        /// Valor corrigido no grid: refaz a linha e a contagem do ribbon na hora.
        /// </summary>
        private void GridView_Sintetico_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            // Selection changes need no recomputation, since Sel affects neither Status nor
            // Pendente.
            if (e.Column == gridColumn_Selecionado) return;

            DataRow row = gridView_Sintetico.GetDataRow(e.RowHandle);
            if (row == null) return;

            // Before a simulation the "Atual" columns are empty, so the edit is only kept and gets
            // evaluated by the next Simular.
            if (bSimulado)
            {
                Recalcular_Status(row);
                Gerenciar_Ribbon();
            }
        }

        /// <summary>
        /// Pinta o Status pela situação, o Custo que bloqueia o saldo em vermelho claro e destaca
        /// as células que vão ser gravadas.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Runs for every painted cell: Status is colored from its text before and after
            // simulation, while highlighting of values to be written needs bSimulado.
            DataRow row = gridView_Sintetico.GetDataRow(e.RowHandle);
            if (row == null || myParametros == null) return;

            if (e.Column == gridColumn_Status)
            {
                String sStatus = Texto(row, "Status");
                if (sStatus.StartsWith("❌"))
                {
                    e.Appearance.ForeColor = Color.Firebrick;
                }
                else if (sStatus.StartsWith("✅"))
                {
                    e.Appearance.ForeColor = Color.ForestGreen;
                }
                else if (sStatus.StartsWith("🔄"))
                {
                    e.Appearance.ForeColor = Color.DarkOrange;
                }
                else if (sStatus.StartsWith("➕"))
                {
                    e.Appearance.ForeColor = Color.RoyalBlue;
                }

                // The cost-blocked note overrides the prefix color, so a creation or change whose
                // balance is skipped shows orange.
                if (sStatus.Contains(AVISO_SALDO_SEM_CUSTO))
                {
                    e.Appearance.ForeColor = Color.DarkOrange;
                }
                return;
            }

            if (!bSimulado) return;

            // The Custo cell turns light red when it blocks a balance on a row that is otherwise
            // valid.
            if (e.Column == gridColumn_Custo && Saldo_Sem_Custo(row) && Validar(row).Count == 0)
            {
                e.Appearance.BackColor = Color.FromArgb(255, 205, 205);
                e.Appearance.ForeColor = Color.Black;
                return;
            }

            Boolean bDeErro;

            /// Produto a criar: tudo o que vem da linha é cor de "novo".
            if (Vai_Criar(row))
            {
                // For creation rows the code, every filled new value, the three lookup columns and
                // a posted final balance are highlighted, since all of them go into the new
                // product.
                if (e.Column == gridColumn_Codigo
                    || e.Column == gridColumn_DescricaoNova && Texto(row, "DescricaoNova") != String.Empty
                    || e.Column == gridColumn_NcmNovo && Texto(row, "NcmNovo") != String.Empty
                    || e.Column == gridColumn_UnidadeNova && Texto(row, "UnidadeNova") != String.Empty
                    || e.Column == gridColumn_OrigemNova && Texto(row, "OrigemNova") != String.Empty
                    || e.Column == gridColumn_PrecoNovo && Numero(row, "PrecoNovo") != null
                    || e.Column == gridColumn_PesoBrutoNovo && Numero(row, "PesoBrutoNovo") != null
                    || e.Column == gridColumn_PesoLiquidoNovo && Numero(row, "PesoLiquidoNovo") != null
                    || e.Column == gridColumn_SaldoNovo && Novo_Com_Saldo(row)
                    || e.Column == gridColumn_Familia || e.Column == gridColumn_Fabricante
                    || e.Column == gridColumn_TipoProduto)
                {
                    bDeErro = true;
                }
                else
                {
                    bDeErro = false;
                }
            }
            else
            {
                // For existing rows a cell is highlighted only when its own field will change; the
                // two weights are tested separately so only the one that differs is marked.
                Boolean bAlteraCampoEditavel =
                    e.Column == gridColumn_DescricaoNova && Altera_Descricao(row)
                    || e.Column == gridColumn_NcmNovo && Altera_Ncm(row)
                    || e.Column == gridColumn_UnidadeNova && Altera_Unidade(row)
                    || e.Column == gridColumn_OrigemNova && Altera_Origem(row)
                    || e.Column == gridColumn_PrecoNovo && Altera_Preco(row)
                    || e.Column == gridColumn_PesoBrutoNovo && Altera_Peso_Bruto(row)
                    || e.Column == gridColumn_PesoLiquidoNovo && Altera_Peso_Liquido(row)
                    /// Saldo final e diferença só quando o saldo muda.
                    || (e.Column == gridColumn_SaldoNovo || e.Column == gridColumn_SaldoDiferenca)
                        && Altera_Saldo(row);
                bDeErro = bAlteraCampoEditavel;
            }

            if (bDeErro)
            {
                // The highlight is a pale yellow background with black bold text.
                if (myFonte_Negrito == null)
                    myFonte_Negrito = new Font(gridView_Sintetico.Appearance.Row.Font ?? this.Font, FontStyle.Bold);
                e.Appearance.BackColor = Color.FromArgb(255, 224, 130);
                e.Appearance.ForeColor = Color.Black;
                e.Appearance.Font = myFonte_Negrito;
            }
        }

        #endregion

        #region Métodos auxiliares

        /// <summary>
        /// Inicia o indicador de trabalho; se a chamada falhar com InvalidOperationException,
        /// inicia de novo com o outro modo.
        /// </summary>
        private static void Iniciar_Trabalho()
        {
            // Starts the shared busy indicator with true and, if that throws
            // InvalidOperationException, once more with false; any other exception propagates.
            try
            {
                Util.Trabalho.Iniciar(true);
            }
            catch (InvalidOperationException)
            {
                Util.Trabalho.Iniciar(false);
            }
        }

        /// <summary>
        /// Appends a line stamped with the local time as HH:mm:ss, moves the caret to the end so
        /// the newest line is visible, and pumps messages so the log repaints during long loops;
        /// each call rebuilds the whole text.
        /// </summary>
        private void Adicionar_Log(String mensagem)
        {
            String sHora = DateTime.Now.ToString("HH:mm:ss");
            memoLog.Text += "[" + sHora + "] " + mensagem + "\r\n";
            memoLog.SelectionStart = memoLog.Text.Length;
            memoLog.ScrollToCaret();
            Application.DoEvents();
        }

        #endregion

        #region Métodos de dispose e buscas

        /// <summary>
        /// Releases the designer container when disposing explicitly, then lets the base control
        /// finish.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null)) components.Dispose();

            base.Dispose(disposing);
        }

        #endregion

        #region Código do designer

        /// <summary>
        /// Designer layout: the filter container holding the help and parameter labels and the grid
        /// options panel dock at the top, the log memo and its progress bar dock at the bottom, and
        /// the grid is added to Controls first so WinForms docking gives it the remaining space. It
        /// also wires the grid's focus, cell-change and double-click events and the Sel checkbox,
        /// and adds a row count in the footer under the SKU column.
        /// </summary>
        private void InitializeComponent()
        {
            this.caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.lblParametros = new DevExpress.XtraEditors.LabelControl();
            this.lblComo_Funciona = new DevExpress.XtraEditors.LabelControl();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Selecionado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Linha = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Status = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_DescricaoAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_DescricaoNova = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NcmAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_NcmNovo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UnidadeAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_UnidadeNova = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OrigemAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OrigemNova = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PrecoAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PrecoNovo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PesoBrutoAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PesoBrutoNovo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PesoLiquidoAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_PesoLiquidoNovo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SaldoAtual = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SaldoNovo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_SaldoDiferenca = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Custo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Familia = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Fabricante = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_TipoProduto = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repChkSelecionado = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.panelControl_Log = new DevExpress.XtraEditors.PanelControl();
            this.memoLog = new DevExpress.XtraEditors.MemoEdit();
            this.progressBarControl = new DevExpress.XtraEditors.ProgressBarControl();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChkSelecionado)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).BeginInit();
            this.panelControl_Log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).BeginInit();
            this.SuspendLayout();
            //
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            //
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.lblParametros);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(this.lblComo_Funciona);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(810, 112);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            //
            // lblComo_Funciona
            //
            this.lblComo_Funciona.AllowHtmlString = true;
            this.lblComo_Funciona.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblComo_Funciona.Appearance.ForeColor = System.Drawing.Color.DimGray;
            this.lblComo_Funciona.Appearance.Options.UseForeColor = true;
            this.lblComo_Funciona.Appearance.Options.UseTextOptions = true;
            this.lblComo_Funciona.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblComo_Funciona.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblComo_Funciona.Location = new System.Drawing.Point(10, 8);
            this.lblComo_Funciona.Name = "lblComo_Funciona";
            this.lblComo_Funciona.Size = new System.Drawing.Size(790, 65);
            this.lblComo_Funciona.TabIndex = 0;
            this.lblComo_Funciona.Text = "<b>Importação de produtos por planilha</b><br>1. <b>Importar Planilha</b> (ribbon): escolha o arquivo, o almoxarifado e o que atualizar. A planilha é lida e simulada aqui no grid, sem gravar nada.<br>2. Confira o Status de cada linha. Dá para corrigir os valores novos e desmarcar linhas no próprio grid. <b>Cadastro do Produto</b> abre o produto da linha.<br>3. <b>Atualizar</b> grava só as linhas marcadas. O produto é achado pelo SKU idêntico ao código do cadastro. O saldo é ajustado por Transação de Estoque (gera kardex).";
            //
            // lblParametros
            //
            this.lblParametros.AllowHtmlString = true;
            this.lblParametros.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.lblParametros.Appearance.Options.UseTextOptions = true;
            this.lblParametros.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblParametros.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblParametros.Location = new System.Drawing.Point(10, 80);
            this.lblParametros.Name = "lblParametros";
            this.lblParametros.Size = new System.Drawing.Size(790, 26);
            this.lblParametros.TabIndex = 1;
            this.lblParametros.Text = "Nenhuma planilha carregada.";
            //
            // InternalPanel_panelControl_Fundo
            //
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(909, 116);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            //
            // InternalPanel_xtraScrollableControl
            //
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(2, 2);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(810, 112);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(909, 116);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            //
            // panelControl_Opcoes_Grid
            //
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 116);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            //
            // caltarixOpcoesGridView_Principal
            //
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            //
            // gridControl_Sintetico
            //
            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 152);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repChkSelecionado});
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 216);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            //
            // gridView_Sintetico
            //
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Selecionado,
            this.gridColumn_Linha,
            this.gridColumn_Codigo,
            this.gridColumn_Status,
            this.gridColumn_DescricaoAtual,
            this.gridColumn_DescricaoNova,
            this.gridColumn_NcmAtual,
            this.gridColumn_NcmNovo,
            this.gridColumn_UnidadeAtual,
            this.gridColumn_UnidadeNova,
            this.gridColumn_OrigemAtual,
            this.gridColumn_OrigemNova,
            this.gridColumn_PrecoAtual,
            this.gridColumn_PrecoNovo,
            this.gridColumn_PesoBrutoAtual,
            this.gridColumn_PesoBrutoNovo,
            this.gridColumn_PesoLiquidoAtual,
            this.gridColumn_PesoLiquidoNovo,
            this.gridColumn_SaldoAtual,
            this.gridColumn_Quantidade,
            this.gridColumn_SaldoNovo,
            this.gridColumn_SaldoDiferenca,
            this.gridColumn_Custo,
            this.gridColumn_Familia,
            this.gridColumn_Fabricante,
            this.gridColumn_TipoProduto});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridView_Sintetico.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.GridView_Sintetico_FocusedRowChanged);
            this.gridView_Sintetico.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.GridView_Sintetico_CellValueChanged);
            this.gridView_Sintetico.DoubleClick += new System.EventHandler(this.GridView_Sintetico_DoubleClick);
            //
            // gridColumn_Selecionado
            //
            this.gridColumn_Selecionado.Caption = "Atualizar?";
            this.gridColumn_Selecionado.ColumnEdit = this.repChkSelecionado;
            this.gridColumn_Selecionado.FieldName = "Sel";
            this.gridColumn_Selecionado.Name = "gridColumn_Selecionado";
            this.gridColumn_Selecionado.Visible = true;
            this.gridColumn_Selecionado.VisibleIndex = 0;
            this.gridColumn_Selecionado.Width = 65;
            //
            // gridColumn_Linha
            //
            this.gridColumn_Linha.Caption = "Linha";
            this.gridColumn_Linha.FieldName = "Linha";
            this.gridColumn_Linha.Name = "gridColumn_Linha";
            this.gridColumn_Linha.Visible = true;
            this.gridColumn_Linha.VisibleIndex = 1;
            this.gridColumn_Linha.Width = 45;
            //
            // gridColumn_Codigo
            //
            this.gridColumn_Codigo.Caption = "Código (SKU)";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Codigo", "{0} linha(s)")});
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 2;
            this.gridColumn_Codigo.Width = 140;
            //
            // gridColumn_Status
            //
            this.gridColumn_Status.Caption = "Status";
            this.gridColumn_Status.FieldName = "Status";
            this.gridColumn_Status.Name = "gridColumn_Status";
            this.gridColumn_Status.ToolTip = "O que a linha vai fazer ao Atualizar (ou por que não vai).";
            this.gridColumn_Status.Visible = true;
            this.gridColumn_Status.VisibleIndex = 3;
            this.gridColumn_Status.Width = 320;
            //
            // gridColumn_DescricaoAtual
            //
            this.gridColumn_DescricaoAtual.Caption = "Descrição (atual)";
            this.gridColumn_DescricaoAtual.FieldName = "DescricaoAtual";
            this.gridColumn_DescricaoAtual.Name = "gridColumn_DescricaoAtual";
            this.gridColumn_DescricaoAtual.Visible = true;
            this.gridColumn_DescricaoAtual.VisibleIndex = 4;
            this.gridColumn_DescricaoAtual.Width = 220;
            //
            // gridColumn_DescricaoNova
            //
            this.gridColumn_DescricaoNova.Caption = "Descrição (nova)";
            this.gridColumn_DescricaoNova.FieldName = "DescricaoNova";
            this.gridColumn_DescricaoNova.Name = "gridColumn_DescricaoNova";
            this.gridColumn_DescricaoNova.Visible = true;
            this.gridColumn_DescricaoNova.VisibleIndex = 5;
            this.gridColumn_DescricaoNova.Width = 220;
            //
            // gridColumn_NcmAtual
            //
            this.gridColumn_NcmAtual.Caption = "NCM (atual)";
            this.gridColumn_NcmAtual.FieldName = "NcmAtual";
            this.gridColumn_NcmAtual.Name = "gridColumn_NcmAtual";
            this.gridColumn_NcmAtual.Visible = true;
            this.gridColumn_NcmAtual.VisibleIndex = 6;
            this.gridColumn_NcmAtual.Width = 80;
            //
            // gridColumn_NcmNovo
            //
            this.gridColumn_NcmNovo.Caption = "NCM (novo)";
            this.gridColumn_NcmNovo.FieldName = "NcmNovo";
            this.gridColumn_NcmNovo.Name = "gridColumn_NcmNovo";
            this.gridColumn_NcmNovo.Visible = true;
            this.gridColumn_NcmNovo.VisibleIndex = 7;
            this.gridColumn_NcmNovo.Width = 80;
            //
            // gridColumn_UnidadeAtual
            //
            this.gridColumn_UnidadeAtual.Caption = "Unidade (atual)";
            this.gridColumn_UnidadeAtual.FieldName = "UnidadeAtual";
            this.gridColumn_UnidadeAtual.Name = "gridColumn_UnidadeAtual";
            this.gridColumn_UnidadeAtual.Visible = true;
            this.gridColumn_UnidadeAtual.VisibleIndex = 8;
            this.gridColumn_UnidadeAtual.Width = 65;
            //
            // gridColumn_UnidadeNova
            //
            this.gridColumn_UnidadeNova.Caption = "Unidade (nova)";
            this.gridColumn_UnidadeNova.FieldName = "UnidadeNova";
            this.gridColumn_UnidadeNova.Name = "gridColumn_UnidadeNova";
            this.gridColumn_UnidadeNova.Visible = true;
            this.gridColumn_UnidadeNova.VisibleIndex = 9;
            this.gridColumn_UnidadeNova.Width = 65;
            //
            // gridColumn_OrigemAtual
            //
            this.gridColumn_OrigemAtual.Caption = "Origem (atual)";
            this.gridColumn_OrigemAtual.FieldName = "OrigemAtual";
            this.gridColumn_OrigemAtual.Name = "gridColumn_OrigemAtual";
            this.gridColumn_OrigemAtual.Visible = true;
            this.gridColumn_OrigemAtual.VisibleIndex = 10;
            this.gridColumn_OrigemAtual.Width = 60;
            //
            // gridColumn_OrigemNova
            //
            this.gridColumn_OrigemNova.Caption = "Origem (nova)";
            this.gridColumn_OrigemNova.FieldName = "OrigemNova";
            this.gridColumn_OrigemNova.Name = "gridColumn_OrigemNova";
            this.gridColumn_OrigemNova.ToolTip = "Origem da mercadoria (0 a 8).";
            this.gridColumn_OrigemNova.Visible = true;
            this.gridColumn_OrigemNova.VisibleIndex = 11;
            this.gridColumn_OrigemNova.Width = 60;
            //
            // gridColumn_PrecoAtual
            //
            this.gridColumn_PrecoAtual.Caption = "Preço venda 1 (atual)";
            this.gridColumn_PrecoAtual.DisplayFormat.FormatString = "n2";
            this.gridColumn_PrecoAtual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PrecoAtual.FieldName = "PrecoAtual";
            this.gridColumn_PrecoAtual.Name = "gridColumn_PrecoAtual";
            this.gridColumn_PrecoAtual.Visible = true;
            this.gridColumn_PrecoAtual.VisibleIndex = 12;
            this.gridColumn_PrecoAtual.Width = 90;
            //
            // gridColumn_PrecoNovo
            //
            this.gridColumn_PrecoNovo.Caption = "Preço venda 1 (novo)";
            this.gridColumn_PrecoNovo.DisplayFormat.FormatString = "n2";
            this.gridColumn_PrecoNovo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PrecoNovo.FieldName = "PrecoNovo";
            this.gridColumn_PrecoNovo.Name = "gridColumn_PrecoNovo";
            this.gridColumn_PrecoNovo.Visible = true;
            this.gridColumn_PrecoNovo.VisibleIndex = 13;
            this.gridColumn_PrecoNovo.Width = 90;
            //
            // gridColumn_PesoBrutoAtual
            //
            this.gridColumn_PesoBrutoAtual.Caption = "Peso bruto (atual)";
            this.gridColumn_PesoBrutoAtual.DisplayFormat.FormatString = "n3";
            this.gridColumn_PesoBrutoAtual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PesoBrutoAtual.FieldName = "PesoBrutoAtual";
            this.gridColumn_PesoBrutoAtual.Name = "gridColumn_PesoBrutoAtual";
            this.gridColumn_PesoBrutoAtual.Visible = true;
            this.gridColumn_PesoBrutoAtual.VisibleIndex = 14;
            this.gridColumn_PesoBrutoAtual.Width = 85;
            //
            // gridColumn_PesoBrutoNovo
            //
            this.gridColumn_PesoBrutoNovo.Caption = "Peso bruto (novo)";
            this.gridColumn_PesoBrutoNovo.DisplayFormat.FormatString = "n3";
            this.gridColumn_PesoBrutoNovo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PesoBrutoNovo.FieldName = "PesoBrutoNovo";
            this.gridColumn_PesoBrutoNovo.Name = "gridColumn_PesoBrutoNovo";
            this.gridColumn_PesoBrutoNovo.Visible = true;
            this.gridColumn_PesoBrutoNovo.VisibleIndex = 15;
            this.gridColumn_PesoBrutoNovo.Width = 85;
            //
            // gridColumn_PesoLiquidoAtual
            //
            this.gridColumn_PesoLiquidoAtual.Caption = "Peso líquido (atual)";
            this.gridColumn_PesoLiquidoAtual.DisplayFormat.FormatString = "n3";
            this.gridColumn_PesoLiquidoAtual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PesoLiquidoAtual.FieldName = "PesoLiquidoAtual";
            this.gridColumn_PesoLiquidoAtual.Name = "gridColumn_PesoLiquidoAtual";
            this.gridColumn_PesoLiquidoAtual.Visible = true;
            this.gridColumn_PesoLiquidoAtual.VisibleIndex = 16;
            this.gridColumn_PesoLiquidoAtual.Width = 85;
            //
            // gridColumn_PesoLiquidoNovo
            //
            this.gridColumn_PesoLiquidoNovo.Caption = "Peso líquido (novo)";
            this.gridColumn_PesoLiquidoNovo.DisplayFormat.FormatString = "n3";
            this.gridColumn_PesoLiquidoNovo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_PesoLiquidoNovo.FieldName = "PesoLiquidoNovo";
            this.gridColumn_PesoLiquidoNovo.Name = "gridColumn_PesoLiquidoNovo";
            this.gridColumn_PesoLiquidoNovo.Visible = true;
            this.gridColumn_PesoLiquidoNovo.VisibleIndex = 17;
            this.gridColumn_PesoLiquidoNovo.Width = 85;
            //
            // gridColumn_SaldoAtual
            //
            this.gridColumn_SaldoAtual.Caption = "Saldo (atual)";
            this.gridColumn_SaldoAtual.DisplayFormat.FormatString = "#,##0.####";
            this.gridColumn_SaldoAtual.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_SaldoAtual.FieldName = "SaldoAtual";
            this.gridColumn_SaldoAtual.Name = "gridColumn_SaldoAtual";
            this.gridColumn_SaldoAtual.Visible = true;
            this.gridColumn_SaldoAtual.VisibleIndex = 18;
            this.gridColumn_SaldoAtual.Width = 80;
            //
            // gridColumn_Quantidade
            //
            this.gridColumn_Quantidade.Caption = "Qtde (planilha)";
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "#,##0.####";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.FieldName = "Quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.ToolTip = "Quantidade da coluna 'Quantidade em estoque' da planilha.";
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 19;
            this.gridColumn_Quantidade.Width = 80;
            //
            // gridColumn_SaldoNovo
            //
            this.gridColumn_SaldoNovo.Caption = "Saldo (final)";
            this.gridColumn_SaldoNovo.DisplayFormat.FormatString = "#,##0.####";
            this.gridColumn_SaldoNovo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_SaldoNovo.FieldName = "SaldoNovo";
            this.gridColumn_SaldoNovo.Name = "gridColumn_SaldoNovo";
            this.gridColumn_SaldoNovo.ToolTip = "Saldo que vai ficar no almoxarifado: peça soma a planilha ao saldo atual; medida com saldo não muda; medida sem saldo e produto novo recebem a quantidade da planilha.";
            this.gridColumn_SaldoNovo.Visible = true;
            this.gridColumn_SaldoNovo.VisibleIndex = 20;
            this.gridColumn_SaldoNovo.Width = 80;
            //
            // gridColumn_SaldoDiferenca
            //
            this.gridColumn_SaldoDiferenca.Caption = "Diferença saldo";
            this.gridColumn_SaldoDiferenca.DisplayFormat.FormatString = "#,##0.####";
            this.gridColumn_SaldoDiferenca.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_SaldoDiferenca.FieldName = "SaldoDiferenca";
            this.gridColumn_SaldoDiferenca.Name = "gridColumn_SaldoDiferenca";
            this.gridColumn_SaldoDiferenca.Visible = true;
            this.gridColumn_SaldoDiferenca.VisibleIndex = 21;
            this.gridColumn_SaldoDiferenca.Width = 85;
            //
            // gridColumn_Custo
            //
            this.gridColumn_Custo.Caption = "Custo (planilha)";
            this.gridColumn_Custo.DisplayFormat.FormatString = "n4";
            this.gridColumn_Custo.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Custo.FieldName = "Custo";
            this.gridColumn_Custo.Name = "gridColumn_Custo";
            this.gridColumn_Custo.Visible = true;
            this.gridColumn_Custo.VisibleIndex = 22;
            this.gridColumn_Custo.Width = 90;
            //
            // gridColumn_Familia
            //
            this.gridColumn_Familia.Caption = "Família (produto novo)";
            this.gridColumn_Familia.FieldName = "Familia";
            this.gridColumn_Familia.Name = "gridColumn_Familia";
            this.gridColumn_Familia.Visible = true;
            this.gridColumn_Familia.VisibleIndex = 23;
            this.gridColumn_Familia.Width = 130;
            //
            // gridColumn_Fabricante
            //
            this.gridColumn_Fabricante.Caption = "Fabricante (produto novo)";
            this.gridColumn_Fabricante.FieldName = "Fabricante";
            this.gridColumn_Fabricante.Name = "gridColumn_Fabricante";
            this.gridColumn_Fabricante.Visible = true;
            this.gridColumn_Fabricante.VisibleIndex = 24;
            this.gridColumn_Fabricante.Width = 130;
            //
            // gridColumn_TipoProduto
            //
            this.gridColumn_TipoProduto.Caption = "Tipo de produto (produto novo)";
            this.gridColumn_TipoProduto.FieldName = "TipoProduto";
            this.gridColumn_TipoProduto.Name = "gridColumn_TipoProduto";
            this.gridColumn_TipoProduto.Visible = true;
            this.gridColumn_TipoProduto.VisibleIndex = 25;
            this.gridColumn_TipoProduto.Width = 150;
            //
            // repChkSelecionado
            //
            this.repChkSelecionado.AutoHeight = false;
            this.repChkSelecionado.Name = "repChkSelecionado";
            this.repChkSelecionado.EditValueChanged += new System.EventHandler(this.RepChkSelecionado_EditValueChanged);
            //
            // panelControl_Log
            //
            this.panelControl_Log.Controls.Add(this.memoLog);
            this.panelControl_Log.Controls.Add(this.progressBarControl);
            this.panelControl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl_Log.Location = new System.Drawing.Point(0, 368);
            this.panelControl_Log.Name = "panelControl_Log";
            this.panelControl_Log.Size = new System.Drawing.Size(909, 120);
            this.panelControl_Log.TabIndex = 7;
            //
            // memoLog
            //
            this.memoLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memoLog.Location = new System.Drawing.Point(2, 2);
            this.memoLog.Name = "memoLog";
            this.memoLog.Properties.ReadOnly = true;
            this.memoLog.Size = new System.Drawing.Size(905, 98);
            this.memoLog.TabIndex = 0;
            this.memoLog.TabStop = false;
            //
            // progressBarControl
            //
            this.progressBarControl.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBarControl.Location = new System.Drawing.Point(2, 100);
            this.progressBarControl.Name = "progressBarControl";
            this.progressBarControl.Size = new System.Drawing.Size(905, 18);
            this.progressBarControl.TabIndex = 1;
            this.progressBarControl.TabStop = false;
            //
            // uscManutencao_Produtos_Sintetico
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Log);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.caltarixMenu_Navegacao_Filtro_Container_Principal);
            this.Name = "uscManutencao_Produtos_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repChkSelecionado)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Log)).EndInit();
            this.panelControl_Log.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memoLog.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControl.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        /// <summary>
        /// Cadastro auxiliar (família, fabricante, tipo de produto) resolvido por chave.
        /// Guarda pkey, código, descrição e apelido, sem diferenciar maiúsculas, para o vínculo
        /// da planilha poder usar qualquer um deles.
        /// </summary>
        private class Cadastro_Auxiliar
        {
            /// <summary>
            /// Maps each identifier and its zero-stripped form to a pkey, ignoring case; the first
            /// record to claim an identifier keeps it, so a code shared by two records resolves to
            /// the one loaded first.
            /// </summary>
            private Dictionary<String, String> myChaves = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);
            /// <summary>
            /// One description per pkey, taken from the second identifier passed to Adicionar.
            /// </summary>
            private Dictionary<String, String> myDescricoes = new Dictionary<String, String>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Number of distinct pkeys registered, because myDescricoes holds one entry per pkey.
            /// </summary>
            public Int32 Quantidade { get { return myDescricoes.Count; } }

            /// <summary>
            /// Empties both maps; called before each load so removed records stop resolving.
            /// </summary>
            public void Limpar()
            {
                myChaves.Clear();
                myDescricoes.Clear();
            }

            /// <summary>
            /// Registra sob pkey e cada identificador; também sem os zeros à esquerda,
            /// que é como planilhas guardam código numérico ("007" vira "7").
            /// </summary>
            public void Adicionar(String sPkey, params String[] sIdentificadores)
            {
                sPkey = (sPkey ?? String.Empty).Trim();
                // A record without a pkey is ignored entirely.
                if (sPkey == String.Empty) return;

                myDescricoes[sPkey] = sIdentificadores.Length > 1 ? (sIdentificadores[1] ?? String.Empty).Trim() : String.Empty;

                // The pkey itself is registered first, so a pkey typed in the spreadsheet also
                // resolves.
                Registrar(sPkey, sPkey);
                foreach (String sIdentificador in sIdentificadores)
                {
                    Registrar(sIdentificador, sPkey);
                }
            }

            private void Registrar(String sIdentificador, String sPkey)
            {
                sIdentificador = (sIdentificador ?? String.Empty).Trim();
                if (sIdentificador == String.Empty) return;

                if (!myChaves.ContainsKey(sIdentificador)) myChaves.Add(sIdentificador, sPkey);

                // Example: code "007" is registered as "007" and "7"; an identifier made only of
                // zeros, such as "000", has no stripped form and is registered only as itself.
                String sSemZeros = sIdentificador.TrimStart('0');
                if (sSemZeros != String.Empty && !myChaves.ContainsKey(sSemZeros)) myChaves.Add(sSemZeros, sPkey);
            }

            /// <summary>
            /// pkey do cadastro pelo código, apelido, pkey ou descrição, ou vazio se não existir.
            /// </summary>
            public String Resolver(String sTexto)
            {
                // Tries the trimmed text as typed, then without leading zeros: "0012" finds a
                // record registered as "12" or "012". Blank input and no match both return an
                // empty string, which callers treat as not found.
                sTexto = (sTexto ?? String.Empty).Trim();
                if (sTexto == String.Empty) return String.Empty;

                String sPkey;
                if (myChaves.TryGetValue(sTexto, out sPkey)) return sPkey;

                String sSemZeros = sTexto.TrimStart('0');
                if (sSemZeros != String.Empty && myChaves.TryGetValue(sSemZeros, out sPkey)) return sPkey;

                return String.Empty;
            }
        }
    }
}
