/*
 * Hosts a screen that lets the user pick one of a fixed set of sales-note analyses, runs that
 * analysis's stored procedure with the current filter values, and shows the result in a newly
 * built analytics panel. Inicializar_Componentes loads the analysis list into the lookup, and
 * Carregar_Filtro places the externally supplied filter control in the top area. Atualizar_Grid
 * reads both of them to build the procedure's parameter list, runs the procedure on a pool thread
 * through Carregar_Stored_Procedure, and then loads the panel by the batch GUID it passed to the
 * procedure. The filter control must be assigned through CALTARIX_Componente_Filtro before
 * Carregar_Filtro or Atualizar_Grid is called, and Criar_Ribbon adds a close button to a host
 * ribbon page.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static CALTARIX.Winforms.Util;
using CALTARIX.Extensions;
using BriveVan.Componentes.CALTARIXAnalytics;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;

namespace BriveVan.Faturamento.Manutencao_Notas
{
    /// <summary>
    /// The control stacks three docked areas from top to bottom: the filter host (185 px tall), the
    /// analysis chooser bar (36 px) and the results area, which fills the rest. Each refresh
    /// discards the results area's contents and puts a new analytics panel in its place.
    /// </summary>
    internal class uscManutencao_Nota_Propria_Analytics : UserControl
    {
        /// <summary>
        /// Criar_Ribbon sets this to the ribbon that owns the page passed to it.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// This control is supplied from outside and is not created here. Carregar_Filtro puts it
        /// on screen, and Atualizar_Grid reads every filter value from it on each refresh.
        /// </summary>
        private uscManutencao_Nota_Propria_Filtro myUscManutencao_Nota_Propria_Filtro;

        /// <summary>
        /// This container owns svgImageCollection, so Dispose releases that collection through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// This is the bar between the filters and the results. It holds the label and the lookup
        /// where the user picks the analysis.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// This area receives the filter control in Carregar_Filtro and holds nothing else.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Filtros;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// The results area holds both the progress panel toggled by CALTARIX_Trabalhando and the
        /// analytics panel that Atualizar_Grid swaps in.
        /// </summary>
        private DevExpress.XtraEditors.XtraUserControl xtraUserControl_Consulta;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// This lookup holds the entries built in Inicializar_Componentes. Atualizar_Grid reads the
        /// user's current choice from its CALTARIX_Consulta_Selecionada.
        /// </summary>
        private CALTARIXAnalytics_searchLookUpEdit caltarixAnalytics_searchLookUpEdit;

        /// <summary>
        /// This is write-only. It must be assigned before Carregar_Filtro and Atualizar_Grid, which
        /// both use this filter control.
        /// </summary>
        public uscManutencao_Nota_Propria_Filtro CALTARIX_Componente_Filtro
        {
            // Assigning a new control only replaces this reference. The control already added by
            // Carregar_Filtro stays on screen until Carregar_Filtro runs again, while
            // Atualizar_Grid reads from the new one at once.
            set
            {
                myUscManutencao_Nota_Propria_Filtro = value;
            }
        }

        /// <summary>
        /// Shows or hides an opaque progress panel over the results area only. Atualizar_Grid sets
        /// it back to false on both success and failure.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // The value is not stored here: the getter asks the results area whether its progress
            // panel is currently showing.
            get { return xtraUserControl_Consulta.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    // Only xtraUserControl_Consulta gets the panel, so the filter area and the
                    // chooser bar are not covered while work runs.
                    xtraUserControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_0);
                }
                else
                {
                    xtraUserControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// Each value becomes the Col_ID of one report entry and is the key the lookup selects by.
        /// Values must stay distinct and within Int16, because Convert.ToInt16 throws above 32767.
        /// Entries of one breakdown take consecutive values; for example, Produto_Total_Produto,
        /// Produto_Peso_Liquido and Produto_Quantidade are 50, 51 and 52.
        /// </summary>
        enum eTipoAnalise
        {
            /// <summary>
            /// The values are grouped by breakdown in blocks: Cliente in the 10s, Vendedor in the
            /// 20s, Produto in the 50s and Grupo_Produto in the 80s.
            /// </summary>
            Cliente_Total_Produto = 10,
            Cliente_Peso_Liquido = 11,
            Vendedor_01_do_Cliente_Total_Produto = 20,
            Vendedor_01_do_Cliente_Peso_Liquido = 21,
            Produto_Total_Produto = 50,
            Produto_Peso_Liquido = 51,
            Produto_Quantidade = 52,
            Grupo_Produto_Total_Produto = 80,
            Grupo_Produto_Peso_Liquido = 81,
            Grupo_Produto_Quantidade = 82,
            /// <summary>
            /// Cidade, UF and UF_Grupo_Produto share the run from 100 to 105 with no gap between
            /// them. A new Cidade measure therefore cannot take 102 without colliding with
            /// UF_Total_Produto.
            /// </summary>
            Cidade_Total_Produto = 100,
            Cidade_Peso_Liquido = 101,
            UF_Total_Produto = 102,
            UF_Peso_Liquido = 103,
            UF_Grupo_Produto_Total_Produto = 104,
            UF_Grupo_Produto_Peso_Liquido = 105
        }

        /// <summary>
        /// This field starts as Cliente_Total_Produto. The analysis that Atualizar_Grid runs is
        /// read from the lookup, not from this field.
        /// </summary>
        eTipoAnalise myTipo_Analise = eTipoAnalise.Cliente_Total_Produto;

        /// <summary>
        /// This builds only the designer layout. The lookup stays empty until
        /// Inicializar_Componentes is called.
        /// </summary>
        public uscManutencao_Nota_Propria_Analytics()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This fills the lookup that Atualizar_Grid reads the selected analysis from, so it must
        /// be called before the first refresh. It also replaces the designer's int.MinValue ID with
        /// Cliente_Total_Produto as the starting choice.
        /// </summary>
        public void Inicializar_Componentes()
        {
            // A new list of 16 entries, one per eTipoAnalise member, is built on every call and
            // handed to the lookup at the end.
            UtilAnalytics.Reports myReports = new UtilAnalytics.Reports();

            // Each entry ties one breakdown and measure to its procedure. Its dimension names and
            // flags are copied onto the panel in Atualizar_Grid, and any left unset here are
            // copied as they are.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Cliente_Total_Produto),
                Col_Dimensao = "Por Cliente",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Cliente_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Fantasia",
                CALTARIX_Dimensao_Nome_03 = "Cidade",
                CALTARIX_Dimensao_Nome_04 = "UF"
            });

            // This entry has the same four dimensions as the previous one. Only the summary text
            // and the procedure differ, and the same pairing repeats for every breakdown below.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Cliente_Peso_Liquido),
                Col_Dimensao = "Por Cliente",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Cliente_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Fantasia",
                CALTARIX_Dimensao_Nome_03 = "Cidade",
                CALTARIX_Dimensao_Nome_04 = "UF"
            });

            // The salesperson breakdown names only two dimensions, code and name, unlike the four
            // used for customers.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Vendedor_01_do_Cliente_Total_Produto),
                Col_Dimensao = "Por Vendedor 1 do Cliente",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Vendedor_01_Cliente_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Nome"
            });

            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Vendedor_01_do_Cliente_Peso_Liquido),
                Col_Dimensao = "Por Vendedor 1 do Cliente",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Vendedor_01_Cliente_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Nome"
            });

            // Produto is one of only two breakdowns with a third measure, Quantidade (52).
            // Grupo_Produto is the other, with value 82.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Produto_Total_Produto),
                Col_Dimensao = "Por Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Produto_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Descrição",
                CALTARIX_Dimensao_Nome_03 = "UN"
            });

            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Produto_Peso_Liquido),
                Col_Dimensao = "Por Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Produto_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Descrição",
                CALTARIX_Dimensao_Nome_03 = "UN"
            });

            // Here the summary is the plain quantity, with no multiplication by price or weight.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Produto_Quantidade),
                Col_Dimensao = "Por Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Quantidade",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Produto_Quantidade",
                CALTARIX_Dimensao_Nome_01 = "Código",
                CALTARIX_Dimensao_Nome_02 = "Descrição",
                CALTARIX_Dimensao_Nome_03 = "UN"
            });

            // Group entries label their third dimension "Caminho" instead of a unit or location.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Grupo_Produto_Total_Produto),
                Col_Dimensao = "Por Grupo de Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Grupo_Produto_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "ID Grupo",
                CALTARIX_Dimensao_Nome_02 = "Nome",
                CALTARIX_Dimensao_Nome_03 = "Caminho"
            });


            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Grupo_Produto_Peso_Liquido),
                Col_Dimensao = "Por Grupo de Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Grupo_Produto_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "ID Grupo",
                CALTARIX_Dimensao_Nome_02 = "Nome",
                CALTARIX_Dimensao_Nome_03 = "Caminho"
            });

            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Grupo_Produto_Quantidade),
                Col_Dimensao = "Por Grupo de Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Quantidade",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Grupo_Produto_Quantidade",
                CALTARIX_Dimensao_Nome_01 = "ID Grupo",
                CALTARIX_Dimensao_Nome_02 = "Nome",
                CALTARIX_Dimensao_Nome_03 = "Caminho"
            });

            // The first and second dimensions are both named "Cidade", and the first is marked
            // hidden.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Cidade_Total_Produto),
                Col_Dimensao = "Por Cidade de Entrega",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Cidade_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "Cidade",
                CALTARIX_Esconder_Coluna_Dimensao_01 = true,
                CALTARIX_Dimensao_Nome_02 = "Cidade",
                CALTARIX_Dimensao_Nome_03 = "UF"
            });

            // This entry has the same hidden first "Cidade" dimension as the Cidade_Total_Produto
            // entry above.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.Cidade_Peso_Liquido),
                Col_Dimensao = "Por Cidade de Entrega",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_Cidade_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "Cidade",
                CALTARIX_Esconder_Coluna_Dimensao_01 = true,
                CALTARIX_Dimensao_Nome_02 = "Cidade",
                CALTARIX_Dimensao_Nome_03 = "UF"
            });

            // Neither UF entry hides any dimension, so all three columns (Sigla, Nome and Região)
            // stay visible.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.UF_Total_Produto),
                Col_Dimensao = "Por UF de Entrega",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_UF_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "Sigla",
                CALTARIX_Dimensao_Nome_02 = "Nome",
                CALTARIX_Dimensao_Nome_03 = "Região"
            });

            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.UF_Peso_Liquido),
                Col_Dimensao = "Por UF de Entrega",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_UF_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "Sigla",
                CALTARIX_Dimensao_Nome_02 = "Nome",
                CALTARIX_Dimensao_Nome_03 = "Região"
            });

            // Dimension 01 is the combined "UF-GRUPO" and is marked hidden.
            // CALTARIX_Agrupar_Dimensao = 2 refers to the second dimension, "UF".
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.UF_Grupo_Produto_Total_Produto),
                Col_Dimensao = "Por UF de Entrega X Grupo Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Total do Produto (Quantidade x Unitário)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_UF_x_Grupo_Produto_Total_Produto",
                CALTARIX_Dimensao_Nome_01 = "UF-GRUPO",
                CALTARIX_Dimensao_Nome_02 = "UF",
                CALTARIX_Dimensao_Nome_03 = "Grupo",
                CALTARIX_Agrupar_Dimensao = 2,
                CALTARIX_Esconder_Coluna_Dimensao_01 = true
            });


            // This entry mirrors the previous one in dimensions, grouping and hidden flag. Only
            // the measure and the procedure change.
            myReports.Itens.Add(new UtilAnalytics.Reports.Item
            {
                Col_ID = Convert.ToInt16(eTipoAnalise.UF_Grupo_Produto_Peso_Liquido),
                Col_Dimensao = "Por UF de Entrega X Grupo Produto",
                Col_Data_Periodo = "Emissão da Nota",
                Col_Sumario = "Peso Líquido (Quantidade x Peso Líquido do Cadastro de Produto)",
                Observacoes = "",
                Stored_Procedure = "sp_uscManutencao_Nota_Propria_Analytics_Gerar_Dados_UF_x_Grupo_Produto_Peso_Liquido",
                CALTARIX_Dimensao_Nome_01 = "UF-GRUPO",
                CALTARIX_Dimensao_Nome_02 = "UF",
                CALTARIX_Dimensao_Nome_03 = "Grupo",
                CALTARIX_Agrupar_Dimensao = 2,
                CALTARIX_Esconder_Coluna_Dimensao_01 = true
            });


            // This selects the starting entry by its Col_ID. That entry exists only after the list
            // has been loaded on the previous line.
            caltarixAnalytics_searchLookUpEdit.CALTARIX_Carregar(myReports);
            // Cliente_Total_Produto converts to 10, which matches the Col_ID of the first entry
            // added above.
            caltarixAnalytics_searchLookUpEdit.CALTARIX_ID = Convert.ToInt16(eTipoAnalise.Cliente_Total_Produto);
        }

        /// <summary>
        /// Clearing first means the area holds only this one filter control, even when this is
        /// called again.
        /// </summary>
        public void Carregar_Filtro()
        {
            // Controls.Clear detaches the previous child but does not dispose it. A removed filter
            // control therefore stays usable and can be added again.
            xtraUserControl_Filtros.Controls.Clear();
            xtraUserControl_Filtros.Controls.Add(myUscManutencao_Nota_Propria_Filtro);
        }

        /// <summary>
        /// Because this is async void, no exception can reach the caller and the caller cannot wait
        /// for completion. Every error is caught here and passed to Erros.Processar_Erro.
        /// </summary>
        public async void Atualizar_Grid()
        {
            // The procedure object is built inside the try and captured by the Task.Run lambda
            // below.
            CALTARIX.Stored_Procedure objSP;

            // The try wraps everything, including the reads of the filter properties. Any failure
            // while building parameters goes to the same catch as a failure of the procedure.
            try
            {
                // A new id for each refresh tags this run. It is passed to the procedure as
                // @batch_id and later to the panel, and both must get the same value.
                Guid guidBatch_id = Guid.NewGuid();

                // A new panel is built for each refresh. It is configured before the procedure
                // runs but added to the screen only afterwards.
                CALTARIXAnalytics myCALTARIXAnalytics = new CALTARIXAnalytics();
                // The panel fills the results area once it is added at the end.
                myCALTARIXAnalytics.Dock = DockStyle.Fill;
                // The panel's header and detail sections are switched off for this screen.
                myCALTARIXAnalytics.CALTARIX_Exibir_Cabecalho = false;
                myCALTARIXAnalytics.CALTARIX_Exibir_Detalhe = false;
                // The navigation menu is widened by 15 pixels over whatever width the panel starts
                // with.
                myCALTARIXAnalytics.CALTARIX_Menu_Navegacao.Width += 15;

                // The choice is read at refresh time. A new pick in the lookup takes effect only
                // on the next Atualizar_Grid.
                UtilAnalytics.Reports.Item item_selecionado = caltarixAnalytics_searchLookUpEdit.CALTARIX_Consulta_Selecionada;

                // The panel takes all its settings from the selected entry. Names and flags 04 to
                // 06 are copied even when the entry leaves them unset.
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome = item_selecionado.Col_Completo;
                // Col_Completo is not assigned in any entry above, so its value comes from the
                // Item type itself.
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome_01 = item_selecionado.CALTARIX_Dimensao_Nome_01;
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome_02 = item_selecionado.CALTARIX_Dimensao_Nome_02;
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome_03 = item_selecionado.CALTARIX_Dimensao_Nome_03;
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome_04 = item_selecionado.CALTARIX_Dimensao_Nome_04;
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome_05 = item_selecionado.CALTARIX_Dimensao_Nome_05;
                myCALTARIXAnalytics.CALTARIX_Dimensao_Nome_06 = item_selecionado.CALTARIX_Dimensao_Nome_06;

                // This is 2 for the two UF x Grupo entries. Every other entry leaves it at the
                // Item default.
                myCALTARIXAnalytics.CALTARIX_Agrupar_Dimensao = item_selecionado.CALTARIX_Agrupar_Dimensao;
                // Only the Cidade and UF x Grupo entries set this flag to true.
                myCALTARIXAnalytics.CALTARIX_Esconder_Coluna_Dimensao_01 = item_selecionado.CALTARIX_Esconder_Coluna_Dimensao_01;
                myCALTARIXAnalytics.CALTARIX_Esconder_Coluna_Dimensao_02 = item_selecionado.CALTARIX_Esconder_Coluna_Dimensao_02;
                myCALTARIXAnalytics.CALTARIX_Esconder_Coluna_Dimensao_03 = item_selecionado.CALTARIX_Esconder_Coluna_Dimensao_03;
                myCALTARIXAnalytics.CALTARIX_Esconder_Coluna_Dimensao_04 = item_selecionado.CALTARIX_Esconder_Coluna_Dimensao_04;
                myCALTARIXAnalytics.CALTARIX_Esconder_Coluna_Dimensao_05 = item_selecionado.CALTARIX_Esconder_Coluna_Dimensao_05;
                myCALTARIXAnalytics.CALTARIX_Esconder_Coluna_Dimensao_06 = item_selecionado.CALTARIX_Esconder_Coluna_Dimensao_06;

                // Each analysis runs its own procedure, but all of them receive the same parameter
                // list built below.
                objSP = new CALTARIX.Stored_Procedure(item_selecionado.Stored_Procedure);

                // Every parameter below is added on every call, with DBNull.Value when its filter
                // is empty. This way the procedure always receives the same parameter list,
                // whatever the user filled in.
                objSP.Adicionar_Parametro("@batch_id", SqlDbType.UniqueIdentifier, guidBatch_id, false);

                // Comum Filtro Avançado

                objSP.Adicionar_Parametro("@sessa_id", SqlDbType.Int, Sessao.Sessao_Atual.ID, false);

                // This and the similar checks below test only for null. When a filial is chosen,
                // its ID is sent as Char.
                if (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Filial != null)
                {
                    // The chosen filial's ID is sent as the Char value.
                    objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Filial.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Filial", SqlDbType.Char, DBNull.Value, false);
                }

                // The two dates are sent as a pair. When the date filter is not filled in, both
                // are NULL, never only one of them.
                if (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Data_Preenchida)
                {
                    // The dates are read from the filter only when CALTARIX_Data_Preenchida is
                    // true.
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Data_Inicial, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Data_Final, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                    objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
                }

                // Convert.ToInt16 sends the enum's numeric value, not its name.
                objSP.Adicionar_Parametro("@Tipo_Data", SqlDbType.TinyInt, Convert.ToInt16(myUscManutencao_Nota_Propria_Filtro.CALTARIX_Tipo_Data), false);

                // Cliente and Fornecedor are exclusive. The recipient list goes to the matching
                // parameter, and the other one is sent as NULL.
                switch (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Tipo_Destinatario)
                {
                    // For example, with Cliente chosen and recipient text filled in, @Dist_Pkey_IN
                    // is NULL and @Cust_Pkey_IN carries the text unchanged.
                    case uscManutencao_Nota_Propria_Filtro.eTipo_Destinatario.Cliente:
                        objSP.Adicionar_Parametro("@Dist_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);

                        // The SQL_IN text is sent as one VarChar value. An empty or
                        // whitespace-only string is sent as NULL instead.
                        if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Destinatario_SQL_IN.IsNullOrWhiteSpace())
                        {
                            objSP.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Destinatario_SQL_IN, false);
                        }
                        else
                        {
                            objSP.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
                        }
                        break;
                    // This case mirrors the Cliente case with the two parameters swapped.
                    case uscManutencao_Nota_Propria_Filtro.eTipo_Destinatario.Fornecedor:
                        objSP.Adicionar_Parametro("@Cust_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);

                        if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Destinatario_SQL_IN.IsNullOrWhiteSpace())
                        {
                            objSP.Adicionar_Parametro("@Dist_Pkey_IN", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Destinatario_SQL_IN, false);
                        }
                        else
                        {
                            objSP.Adicionar_Parametro("@Dist_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
                        }
                        break;
                }

                // The same pattern applies to the salesperson. The list goes to either the
                // customer's or the note's salesperson parameter, and the other one is sent as
                // NULL.
                switch (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Origem_Vendedor)
                {
                    // With Cliente chosen, the salesperson text goes to @Cliente_Sell_Pkey_IN and
                    // @Nota_Sell_Pkey_IN is NULL.
                    case uscManutencao_Nota_Propria_Filtro.eOrigem_Vendedor.Cliente:

                        if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Vendedor_SQL_IN.IsNullOrWhiteSpace())
                        {
                            objSP.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Vendedor_SQL_IN, false);
                        }
                        else
                        {
                            objSP.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
                        }
                        objSP.Adicionar_Parametro("@Nota_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
                        break;
                    // With Nota_Fiscal chosen, the salesperson text goes to @Nota_Sell_Pkey_IN and
                    // the customer parameter is NULL.
                    case uscManutencao_Nota_Propria_Filtro.eOrigem_Vendedor.Nota_Fiscal:

                        if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Vendedor_SQL_IN.IsNullOrWhiteSpace())
                        {
                            objSP.Adicionar_Parametro("@Nota_Sell_Pkey_IN", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Vendedor_SQL_IN, false);
                        }
                        else
                        {
                            objSP.Adicionar_Parametro("@Nota_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
                        }
                        objSP.Adicionar_Parametro("@Cliente_Sell_Pkey_IN", SqlDbType.VarChar, DBNull.Value, false);
                        break;
                }

                // A whitespace-only note number counts as empty. Any other text is sent as typed,
                // because nothing here trims it.
                if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Numero_Nota_Fiscal.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@Fiou_Docu_Numb", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Numero_Nota_Fiscal, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Fiou_Docu_Numb", SqlDbType.VarChar, DBNull.Value, false);
                }

                // The origin order follows the same empty-or-whitespace rule as the note number.
                if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Pedido_Origem.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@Pedido_Origem", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Pedido_Origem, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Pedido_Origem", SqlDbType.VarChar, DBNull.Value, false);
                }

                // The origin voucher is handled the same way as the origin order.
                if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_Vale_Origem.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@Vale_Origem", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Vale_Origem, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Vale_Origem", SqlDbType.VarChar, DBNull.Value, false);
                }

                // As with @Tipo_Data, the selected option is sent as its numeric value.
                objSP.Adicionar_Parametro("@Tipo_Movimento_Selecinado", SqlDbType.TinyInt, Convert.ToInt16(myUscManutencao_Nota_Propria_Filtro.CALTARIX_Tipo_Movimento_Opcao_Selecionada), false);

                if (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Tipo_Movimento != null)
                {
                    // The movement type sends its Pkey, while the filial, series and user filters
                    // send their ID.
                    objSP.Adicionar_Parametro("@Moty_Pkey", SqlDbType.Char, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Tipo_Movimento.Pkey, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Moty_Pkey", SqlDbType.Char, DBNull.Value, false);
                }

                if (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Serie_Fiscal != null)
                {
                    // A chosen fiscal series sends its ID, and an unset one sends NULL.
                    objSP.Adicionar_Parametro("@Fiou_Seri", SqlDbType.Char, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Serie_Fiscal.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Fiou_Seri", SqlDbType.Char, DBNull.Value, false);
                }

                // A situation of "0" sends NULL instead of a status code.
                if (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Situacao != "0")
                {
                    // Any value other than "0", including an empty string, is sent unchanged.
                    objSP.Adicionar_Parametro("@Fiou_Stat", SqlDbType.Char, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Situacao, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@Fiou_Stat", SqlDbType.Char, DBNull.Value, false);
                }

                // The state filter is sent as @fiou_deli_stat.
                if (!myUscManutencao_Nota_Propria_Filtro.CALTARIX_UF.IsNullOrWhiteSpace())
                {
                    objSP.Adicionar_Parametro("@fiou_deli_stat", SqlDbType.Char, myUscManutencao_Nota_Propria_Filtro.CALTARIX_UF, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@fiou_deli_stat", SqlDbType.Char, DBNull.Value, false);
                }

                if (myUscManutencao_Nota_Propria_Filtro.PV_Origem_Usuario_Criador != null)
                {
                    // A chosen creator user sends its ID. Like the other object filters, it is
                    // checked only for null.
                    objSP.Adicionar_Parametro("@selo_owne_cuse_fkey", SqlDbType.Char, myUscManutencao_Nota_Propria_Filtro.PV_Origem_Usuario_Criador.ID, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@selo_owne_cuse_fkey", SqlDbType.Char, DBNull.Value, false);
                }

                // This is checked only for null, so an empty string is sent as it is, unlike the
                // text filters above that use IsNullOrWhiteSpace.
                if (myUscManutencao_Nota_Propria_Filtro.CALTARIX_Grupo_Tipo_Movimento != null)
                {
                    objSP.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, myUscManutencao_Nota_Propria_Filtro.CALTARIX_Grupo_Tipo_Movimento, false);
                }
                else
                {
                    objSP.Adicionar_Parametro("@moty_grupo", SqlDbType.VarChar, DBNull.Value, false);
                }

                // The progress panel appears only after every parameter has been built, so an
                // error while reading the filters never shows it.
                CALTARIX_Trabalhando = true;

                // The procedure runs on a pool thread so the UI stays responsive. The await
                // resumes on the UI thread, which the control changes below need, and any
                // exception from the procedure resurfaces here and goes to the catch block.
                await Task.Run(() => Carregar_Stored_Procedure(objSP));

                // The panel loads by the same id that was passed as @batch_id, so this must come
                // after the procedure has finished. It cannot run before the await completes.
                myCALTARIXAnalytics.CALTARIX_Carregar(guidBatch_id);

                // The new panel replaces the previous one only after it has loaded, so the old
                // results stay on screen while the procedure runs.
                xtraUserControl_Consulta.Controls.Clear();
                xtraUserControl_Consulta.Controls.Add(myCALTARIXAnalytics);

                // This line is reached only when the procedure, the panel load and the swap have
                // all succeeded.
                CALTARIX_Trabalhando = false;
            }
            catch (Exception ex)
            {
                // The progress panel is also cleared on failure, so the results area is not left
                // covered. This includes errors raised before it was shown, such as when no filter
                // control has been assigned.
                CALTARIX_Trabalhando = false;
                // The exception goes to the shared error handler with null as its second argument.
                Erros.Processar_Erro(ex, null);
            }
        }

        /// <summary>
        /// This runs on the worker thread. It returns null on success and otherwise throws, and the
        /// bare rethrow keeps the original stack trace.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // This starts as null so the finally block can tell whether the constructor ever
            // produced a connection.
            CALTARIX.ConexaoSqlClient myConexaoSqlClient = null;

            try
            {
                // A new connection is opened for each call from Logon.String_Conexao, so no
                // connection is shared with the UI thread.
                myConexaoSqlClient = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // The procedure object carries the name and every parameter that Atualizar_Grid
                // added.
                myConexaoSqlClient.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch
            {
                throw;
            }
            finally
            {
                // The connection is closed on success and on failure alike, but only while it is
                // still open.
                if (myConexaoSqlClient != null && myConexaoSqlClient.Estado_Conexao == ConnectionState.Open)
                {
                    myConexaoSqlClient.Fechar();
                }
            }
        }

        /// <summary>
        /// Each call adds a new "Fechar" group with one close button to the given page. Calling it
        /// twice on the same page adds two groups.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup rpg = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            rpg.Tag = "##";

            // The same Fechar icon index is passed for both image arguments.
            DevExpress.XtraBars.BarButtonItem bbiFechar = Funcoes_RibbonControl.Criar_Botao(rpg, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar,
                eIcones_ImageIndex_16_32.Fechar, null, true, false);

            // This closes the whole hosting form, not just this control. It relies on the control
            // being placed on a form, since ParentForm is null otherwise.
            bbiFechar.ItemClick += (object e, DevExpress.XtraBars.ItemClickEventArgs s) =>
            {
                this.ParentForm.Close();

            };
        }

        /// <summary>
        /// Besides the components container, the base Dispose also disposes the child controls.
        /// These include the filter control and the current analytics panel while they are on
        /// screen.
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
        /// The results area is added first and the filter area last. With WinForms docking, that
        /// puts the filters at the top, the chooser bar under them and the results filling the
        /// rest. The lookup's CALTARIX_ID starts at int.MinValue until Inicializar_Componentes sets
        /// it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixAnalytics_searchLookUpEdit = new CALTARIXAnalytics_searchLookUpEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.xtraUserControl_Filtros = new DevExpress.XtraEditors.XtraUserControl();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            this.xtraUserControl_Consulta = new DevExpress.XtraEditors.XtraUserControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixAnalytics_searchLookUpEdit);
            this.panelControl_Opcoes_Grid.Controls.Add(this.labelControl2);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new Point(0, 185);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new Size(1002, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixAnalytics_searchLookUpEdit
            // 
            this.caltarixAnalytics_searchLookUpEdit.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.caltarixAnalytics_searchLookUpEdit.CALTARIX_ID = int.MinValue;
            this.caltarixAnalytics_searchLookUpEdit.Location = new Point(149, 9);
            this.caltarixAnalytics_searchLookUpEdit.Margin = new Padding(2);
            this.caltarixAnalytics_searchLookUpEdit.Name = "caltarixAnalytics_searchLookUpEdit";
            this.caltarixAnalytics_searchLookUpEdit.Size = new Size(844, 20);
            this.caltarixAnalytics_searchLookUpEdit.TabIndex = 5;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new Font("Tahoma", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.labelControl2.Appearance.Options.UseFont = true;
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelControl2.Dock = DockStyle.Left;
            this.labelControl2.Location = new Point(2, 2);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(142, 32);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Dimensão da Análise:";
            // 
            // xtraUserControl_Filtros
            // 
            this.xtraUserControl_Filtros.Dock = DockStyle.Top;
            this.xtraUserControl_Filtros.Location = new Point(0, 0);
            this.xtraUserControl_Filtros.Name = "xtraUserControl_Filtros";
            this.xtraUserControl_Filtros.Size = new Size(1002, 185);
            this.xtraUserControl_Filtros.TabIndex = 7;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("shipment", "image://svgimages/outlook inspired/shipment.svg");
            // 
            // xtraUserControl_Consulta
            // 
            this.xtraUserControl_Consulta.Dock = DockStyle.Fill;
            this.xtraUserControl_Consulta.Location = new Point(0, 221);
            this.xtraUserControl_Consulta.Name = "xtraUserControl_Consulta";
            this.xtraUserControl_Consulta.Size = new Size(1002, 338);
            this.xtraUserControl_Consulta.TabIndex = 8;
            // 
            // uscManutencao_Nota_Propria_Analytics
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.xtraUserControl_Consulta);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.xtraUserControl_Filtros);
            this.Name = "uscManutencao_Nota_Propria_Analytics";
            this.Size = new Size(1002, 559);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
