/*
 * Builds the ribbon screen that exports an accounting TXT file for one branch and one date period.
 * Load wires the button handlers and then runs Inicializar_Componentes, which fills the branch
 * filter, restores the saved output folder, creates the in-memory log table and configures the
 * accumulator, suffix and group grids. The Gerar button checks its inputs and asks for
 * confirmation before calling Gerar_DOMINIO. That method loads the branch and attaches handlers to
 * clsArquivo_Dominio's static events only while Montar_Blocos fills the BLC_Dominio object, then
 * writes the file. Log events reach AdicionarLog, which appends rows to _dtLog and refreshes the
 * log grid.
 */
using CALTARIX.Funcoes;
using CALTARIX.Resources;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.DFe;
using BriveVan.Objetos;
using BriveVan.Objetos.DOMINIO;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace BriveVan._Especifico.AZ.Dominio
{
    /// <summary>
    /// Tela para geração do arquivo DOMÍNIO (Contabilidade/TXT).
    /// </summary>
    public partial class frmDominio : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        // === Atributos ===
        private const string sCnt_Chave_Caminho = "Dominio_Caminho";
        string cntMensagem = "Access denied to resource. The access token expired.";
        /// <summary>
        /// Log table bound to gridControl_Log. It is created in Inicializar_Componentes, so
        /// AdicionarLog drops any entry that arrives before the form has loaded.
        /// </summary>
        private DataTable _dtLog;
        private Dictionary<string, List<DataRow>> _dictDocumentos_Log;

        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Grupos;
        private DevExpress.XtraGrid.GridControl gridControl_Grupos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Grupos;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit_Grupo;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon_SPED;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Ajustes;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Vincular_XML;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Acertar_Sufixo;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelControl_Acima;
        private DevExpress.XtraEditors.PanelControl panelControl_Conteudo;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Dominio;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Dominio;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo evranoPeriodo_Periodo;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit uscFiltro_Filial_searchLookUpEdit_Filial;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Contabilista;
        private DevExpress.XtraEditors.TextEdit textEdit_Local;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Local;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog_Local;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Gerar;
        private DevExpress.XtraEditors.PanelControl panelControl_EFD_ICMS_IPI;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_0500;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_0300;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E111;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E220;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Bloco_E530;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Acmulador;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Acmulador_Sufixo;
        private DevExpress.XtraGrid.GridControl gridControl_Acumulador;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acumulador;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl_Material;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar_Material;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Remover_Material;
        private DevExpress.XtraBars.BarButtonItem barButtonItem4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraEditors.PanelControl panelControl_Acumulador_Topo;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Acumulador;
        private DevExpress.XtraEditors.PanelControl panelControl_Acumulador_Sufixo_Topo;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Acumulador_Sufixo;
        private DevExpress.XtraLayout.LayoutControl layoutControl_ICMS_IPI;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Log;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Log;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Status;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Nota;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Mensagem;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Atencao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Modelo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Categoria;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_DataEmissao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_DataEntrada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Log_Fornecedor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Log;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Log;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Log_Opcoes;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Log_Opcoes;
        private DevExpress.XtraEditors.RadioGroup radioGroup_ICMS_IPI_Movimento;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.GridControl gridControl_Acumulador_Sufixo;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Acumulador_Sufixo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.Repository.RepositoryItemSearchLookUpEdit repositoryItemSearchLookUpEdit1;
        private DevExpress.XtraGrid.Views.Grid.GridView repositoryItemSearchLookUpEdit1View;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Bloco_Lancamento_Contabil;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraEditors.TextEdit textEdit_Numero_Nota;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_NFe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_NFe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_CTe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_CTe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_NFSe;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_NFSe;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_Outros;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_Outros;
        private DevExpress.XtraEditors.CheckEdit checkEdit_Processar_Importacao;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Processar_Importacao;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Processar_Margem;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem_Processar;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;

        /// <summary>
        /// The constructor only builds the controls; handlers and data are attached later in
        /// frmDominio_Load.
        /// </summary>
        public frmDominio()
        {
            InitializeComponent();
        }

        #region UI Setup

        /// <summary>
        /// Handlers are attached before Inicializar_Componentes runs, and the grid and ribbon
        /// handlers are attached inside it. Both happen once per form instance, because Load fires
        /// once.
        /// </summary>
        private void frmDominio_Load(object sender, EventArgs e)
        {
            // Eventos
            simpleButton_Local.Click += simpleButton_Local_Click;
            barButtonItem_Gerar.ItemClick += barButtonItem_Gerar_ItemClick;
            barButtonItem_Bloco_0500.ItemClick += barButtonItem_Bloco_0500_ItemClick;
            barButtonItem_Vincular_XML.ItemClick += barButtonItem_Vincular_XML_ItemClick;
            barButtonItem_Acertar_Sufixo.ItemClick += barButtonItem_Acertar_Sufixo_ItemClick;

            // Inicializa componentes
            Inicializar_Componentes();
        }

        private void barButtonItem_Bloco_0500_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Opens the chart-of-accounts maintenance screen as a child of this form's parent
            // container, passing false as the last argument.
            Util.Abrir_Formulario_Filho(this.ParentForm, "Fiscal", "frmManutencao_Plano_Contas_Contabil", false);
        }

        /// <summary>
        /// Checks the branch and the target folder, asks for confirmation, then runs generation and
        /// reports the outcome. Exceptions from Gerar_DOMINIO end the busy state and are reported as an error.
        /// </summary>
        private void barButtonItem_Gerar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // A null Filial means no single branch is selected. Gerar_DOMINIO reads Filial.ID, so
            // this guard must run before it to avoid a null dereference.
            if (this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial == null)
            {
                Util.Mensagem.Exibir_Aviso("O arquivo DOMÍNIO não pode ser gerado para todas as filiais. Selecione uma filial e gere os arquivos separadamente.");
                return;
            }

            // Trimming first rejects a path made only of spaces as well as an empty one.
            if (string.IsNullOrEmpty(this.textEdit_Local.Text.Trim()))
            {
                Util.Mensagem.Exibir_Aviso("Informe o local para geração do arquivo.");
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma geração do arquivo?") == DialogResult.Yes)
            {
                // The busy state opened here is closed by Descansar on each of the three exits
                // below: exception, success and failure.
                Util.Trabalho.Iniciar(true);
                bool oResultado;
                try
                {
                    // Gerar_DOMINIO can fail in two ways: an exception from loading, building or
                    // writing, or a false return from GerarArquivo. The two are reported with
                    // different messages.
                    oResultado = Gerar_DOMINIO();
                }
                catch (Exception ex)
                {
                    // Descansar runs before the error dialog so the busy indicator is gone while
                    // the user reads the message; the early return skips the result check, since
                    // oResultado is unassigned here.
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Erro("Não foi possível gerar o arquivo DOMÍNIO. " + ex.Message);
                    return;
                }
                // A false here comes from oDominio.GerarArquivo, the last step of Gerar_DOMINIO.
                if (oResultado == true)
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Informacao("Arquivo DOMÍNIO gerado com sucesso.");
                }
                else
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Erro("Não foi possível gerar o arquivo DOMÍNIO.");
                }
            }
        }

        /// <summary>
        /// Only a folder chosen through this dialog is normalized and saved; text typed straight
        /// into textEdit_Local is used as it is and not stored.
        /// </summary>
        private void simpleButton_Local_Click(object sender, EventArgs e)
        {
            folderBrowserDialog_Local.Description = "Selecione o local onde o arquivo do SPED deve ser gerado.";

            if (folderBrowserDialog_Local.ShowDialog() == DialogResult.OK)
            {
                this.textEdit_Local.Text = folderBrowserDialog_Local.SelectedPath;

                // Adds a trailing backslash when it is missing. For example, C:\Saida becomes
                // C:\Saida\, while C:\Saida\ is left unchanged, so the stored path always ends in
                // a separator.
                if (Texto.Pegar_Direita(this.textEdit_Local.Text, 1) != "\\")
                {
                    this.textEdit_Local.Text += "\\";
                }

                // Stores the path under sCnt_Chave_Caminho; Inicializar_Componentes reads the same
                // key back into textEdit_Local when the screen opens.
                BriveVan.Componentes.Util.Registro.Setar(sCnt_Chave_Caminho, this.textEdit_Local.Text.Trim());
            }
        }

        #endregion

        #region Inicialização de Componentes

        /// <summary>
        /// Runs once from Load. It prepares filters, icons, the log table, the three grids and
        /// their option bars, and finally loads the lookup lists and grid data.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Filial/Filtros
            CALTARIX.ConexaoSqlClient oCnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The connection is opened only to fill the branch list and is closed and released
            // right after.
            this.uscFiltro_Filial_searchLookUpEdit_Filial.CALTARIX_Carregar(oCnx); oCnx.Fechar(); oCnx = null;
            // The period control hides its check box, so a start and end date are always supplied.
            // Both dates default to now until the user changes them.
            this.evranoPeriodo_Periodo.CALTARIX_Exibir_CheckEdit = false;
            this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial = DateTime.Now;
            this.evranoPeriodo_Periodo.CALTARIX_Data_Final = DateTime.Now;

            // Ícones
            this.simpleButton_Local.Image = (Image)CALTARIX.Resources.Icones_16.Buscar;

            // RibbonControl + Fechar + Ícones
            this.ribbon_SPED.Images = CALTARIX.Winforms.Util.Criar_ImageCollection_16();
            // The ImageIndex values set below are positions in the 16- and 32-pixel image
            // collections assigned here, so they depend on those collections' order.
            this.ribbon_SPED.LargeImages = CALTARIX.Winforms.Util.Criar_ImageCollection_32();
            // Criar_Botao_Fechar returns the new ribbon item, and its click closes the form
            // through Fechar_ItemClick.
            CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Botao_Fechar(this.ribbon_SPED.Pages[0]).ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Fechar_ItemClick);
            this.barButtonItem_Contabilista.ImageIndex = 51; this.barButtonItem_Contabilista.LargeImageIndex = 51;
            this.barButtonItem_Gerar.ImageIndex = 10; this.barButtonItem_Gerar.LargeImageIndex = 10;
            this.barButtonItem_Vincular_XML.ImageIndex = 9; this.barButtonItem_Vincular_XML.LargeImageIndex = 9;
            this.barButtonItem_Acertar_Sufixo.ImageIndex = 139; this.barButtonItem_Acertar_Sufixo.LargeImageIndex = 139;

            // Caminho salvo
            this.textEdit_Local.Text = BriveVan.Componentes.Util.Registro.Pegar(sCnt_Chave_Caminho);

            // Log
            _dtLog = new DataTable();
            // These column names are the keys AdicionarLog writes to. DataEmissao and DataEntrada
            // are typed DateTime, so any value put there must be a date or DBNull.
            _dtLog.Columns.Add("Status", typeof(string));
            _dtLog.Columns.Add("NotaFiscal", typeof(string));
            _dtLog.Columns.Add("Mensagem", typeof(string));
            _dtLog.Columns.Add("Atencao", typeof(string));
            _dtLog.Columns.Add("Modelo", typeof(string));
            _dtLog.Columns.Add("Categoria", typeof(string));
            _dtLog.Columns.Add("DataEmissao", typeof(DateTime));
            _dtLog.Columns.Add("DataEntrada", typeof(DateTime));
            _dtLog.Columns.Add("Fornecedor", typeof(string));
            // The grid shows _dtLog directly. Rows added later only appear after
            // RefreshDataSource, which AdicionarLog calls.
            this.gridControl_Log.DataSource = _dtLog;

            // The log's option bar exposes only columns, export and print; marking, editing,
            // expanding and processing buttons are hidden.
            this.caltarixOpcoesGridView_Log.CALTARIX_GridView_Controlado = this.gridView_Log;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Expandir = false;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Log.CALTARIX_Exibir_Botao_Recolher = false;

            // Aba Acumuladores
            var atributos = new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            // The same atributos object is applied to the accumulator grid, the suffix grid and,
            // through Montar_Aba_Grupos, the groups grid, so changing it affects all three.
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Acumulador, atributos);
            // Campos editáveis do Acumulador
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Acumulador, new[] { "doacc_codigo_acumulador", "doacc_conta_debito", "doacc_conta_credito", "doacc_codigo_historico" });
            // Edits in the accumulator grid go to GridView_Acumulador_CellValueChanged. Only the
            // fields named in the line above are set up for editing, after the shared attributes
            // are applied.
            this.gridView_Acumulador.CellValueChanged += GridView_Acumulador_CellValueChanged;
            // The buttons named _Material are the ones wired to add and remove accumulator rows.
            this.barButtonItem_Adicionar_Material.ItemClick += BarButtonItem_Adicionar_Acumulador_ItemClick;
            this.barButtonItem_Remover_Material.ItemClick += BarButtonItem_Remover_Acumulador_ItemClick;

            // Aba Sufixo ICMS/IPI
            ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Acumulador_Sufixo, atributos);
            // Campos editáveis do Sufixo
            ExtGridView.CALTARIX_Definir_Campos_Editaveis(this.gridView_Acumulador_Sufixo, new[] { "doac_empresa", "doac_cfop", "doac_sufixo", "doac_descricao", "doac_reg_100_codigo_grupo", "doac_doacc_id" });
            // The suffix grid has its own edit handler and its own editable field list, which
            // includes doac_doacc_id, the column that links a suffix row to an accumulator.
            this.gridView_Acumulador_Sufixo.CellValueChanged += GridView_AcumSufixo_CellValueChanged;
            // barButtonItem1 and barButtonItem2 add and remove suffix rows.
            this.barButtonItem1.ItemClick += BarButtonItem_Adicionar_AcumSufixo_ItemClick;
            this.barButtonItem2.ItemClick += BarButtonItem_Remover_AcumSufixo_ItemClick;

            // Opções dos grids
            this.caltarixOpcoesGridView_Acumulador.CALTARIX_GridView_Controlado = this.gridView_Acumulador;
            // Both accumulator option bars show only columns, export and print; other buttons keep
            // their default visibility.
            this.caltarixOpcoesGridView_Acumulador.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Acumulador.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Acumulador.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Acumulador_Sufixo.CALTARIX_GridView_Controlado = this.gridView_Acumulador_Sufixo;
            this.caltarixOpcoesGridView_Acumulador_Sufixo.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Acumulador_Sufixo.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Acumulador_Sufixo.CALTARIX_Exibir_Botao_Imprimir = true;

            // Aba Grupos
            Montar_Aba_Grupos(atributos);

            // Centralização nos grids
            Centralizar_Colunas(this.gridView_Acumulador, new[] { "doacc_id", "doacc_codigo_acumulador", "doacc_conta_debito", "doacc_conta_credito", "doacc_codigo_historico" });
            // Column names passed for centering must match the grid field names; here they use the
            // doacc_, doac_ and dgrup_ prefixes used elsewhere in this method.
            Centralizar_Colunas(this.gridView_Acumulador_Sufixo, new[] { "doac_id", "doac_empresa", "doac_cfop", "doac_sufixo" });
            Centralizar_Colunas(this.gridView_Grupos, new[] { "dgrup_codigo_grupo", "qtd_acumuladores" });

            // Repository items
            Carregar_RepositoryItem_Acumulador();
            // Lookup editors are filled before the grids load their rows, and the code keeps that
            // order.
            Carregar_RepositoryItem_Grupo();
            // Carrega grids (leitura dados)
            Carregar_Grid_Acumulador();
            // Each grid is loaded by its own method; the groups grid is loaded last.
            Carregar_Grid_Acumulador_Sufixo();
            Carregar_Grid_Grupos();
        }

        /// <summary>
        /// Bound to the Close item that Criar_Botao_Fechar adds to the first ribbon page.
        /// </summary>
        private void Fechar_ItemClick(object sender, ItemClickEventArgs e) => this.Close();

        /// <summary>
        /// Has the same signature as clsArquivo_Dominio.Status_LogDominio. Gerar_DOMINIO attaches
        /// it during a run, and it passes each message straight to AdicionarLog.
        /// </summary>
        private void ClsArquivo_Dominio_Log(string sStatus, string sNotaFiscal, string sMensagem)
        {
            AdicionarLog(sStatus, sNotaFiscal, sMensagem);
        }

        #endregion

        #region Log (DataTable em memória)

        /// <summary>
        /// Public, so it can be called outside the event path too. A call before the table exists
        /// is ignored.
        /// </summary>
        public void AdicionarLog(string status, string notaFiscal, string mensagem)
        {
            if (_dtLog == null) return;

            DataRow row = _dtLog.NewRow();
            row["Status"] = status;
            row["NotaFiscal"] = notaFiscal;
            row["Mensagem"] = mensagem;
            // The warning flag is set for any status other than OK, compared case-insensitively.
            // For example, "ok" or "OK" leaves Atencao empty, while "ERRO" or an empty status sets
            // ⚠.
            row["Atencao"] = string.Equals(status, "OK", StringComparison.OrdinalIgnoreCase) ? "" : "⚠";

            // Called after the row's first fields are set and before the row is added to the
            // table, so the rest of the row is filled in while it is still detached.
            Preencher_Dados_Documento(row);
            _dtLog.Rows.Add(row);

            // The row is added on the calling thread. Only the grid refresh and the move to the
            // newest row are sent to the UI thread, and Invoke waits for them to finish before
            // returning.
            if (this.gridControl_Log.InvokeRequired)
            {
                this.gridControl_Log.Invoke((Action)(() =>
                {
                    this.gridControl_Log.RefreshDataSource();
                    // MoveLast keeps the most recent entry focused, so the log scrolls as entries
                    // arrive.
                    this.gridView_Log.MoveLast();
                }));
            }
            else
            {
                this.gridControl_Log.RefreshDataSource();
                this.gridView_Log.MoveLast();
            }
        }

        #endregion

        #region Geração

        /// <summary>
        /// Returns GerarArquivo's result. Exceptions from loading, building or writing are not
        /// caught here, and barButtonItem_Gerar_ItemClick reports them.
        /// </summary>
        private bool Gerar_DOMINIO()
        {
            CALTARIX.Dominio.Std.BLC_Dominio oDominio = new CALTARIX.Dominio.Std.BLC_Dominio();

            CALTARIX.ConexaoSqlClient oCnx = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            clsFilial oFilial = new clsFilial(Util.Sessao.Sessao_Atual, oCnx);

            // Only the branch ID comes from the filter. ID must be set before Carregar, which
            // takes no arguments. Preparar_Log then runs with that ID before any event is
            // attached, so it comes before every log entry of this run.
            oFilial.ID = this.uscFiltro_Filial_searchLookUpEdit_Filial.Filial.ID;
            oFilial.Carregar();

            // Prepara Log
            Preparar_Log(oFilial.ID);

            // Registra eventos para capturar status e log
            clsArquivo_Dominio.Status_MontaDominio += ClsArquivo_Dominio_Status_MontaDominio;
            // The handlers are attached to events declared on the clsArquivo_Dominio type, not on
            // an instance, so they stay attached until removed.
            clsArquivo_Dominio.Status_LogDominio += ClsArquivo_Dominio_Log;
            try
            {
                // Fills oDominio with the blocks for the branch and period. The note-number text
                // is passed trimmed. Repositorio_DFe_Terceiros.Pegar_Conteudo_XML_Nota_Terceiros
                // is passed as a delegate for Montar_Blocos to call. The last five flags carry the
                // NFe, CTe, NFSe, other and import check boxes in that order.
                clsArquivo_Dominio.Montar_Blocos(
                    oCnx,
                    oDominio,
                    oFilial,
                    this.evranoPeriodo_Periodo.CALTARIX_Data_Inicial,
                    this.evranoPeriodo_Periodo.CALTARIX_Data_Final,
                    this.checkEdit_Bloco_Lancamento_Contabil.Checked,
                    this.textEdit_Numero_Nota.Text.Trim(),
                    BriveVan.Negocios.DFe.Repositorio_DFe_Terceiros.Pegar_Conteudo_XML_Nota_Terceiros,
                    this.checkEdit_Processar_NFe.Checked,
                    this.checkEdit_Processar_CTe.Checked,
                    this.checkEdit_Processar_NFSe.Checked,
                    this.checkEdit_Processar_Outros.Checked,
                    this.checkEdit_Processar_Importacao.Checked
                );
            }
            finally
            {
                // Removing the handlers in finally, even when Montar_Blocos throws, stops them
                // from piling up. Without it, a second click would attach a second copy, and each
                // log message would be added to _dtLog twice.
                clsArquivo_Dominio.Status_MontaDominio -= ClsArquivo_Dominio_Status_MontaDominio;
                clsArquivo_Dominio.Status_LogDominio -= ClsArquivo_Dominio_Log;
            }

            // The file is written only after building ends without an exception. It uses the
            // untrimmed folder text, which ends in a backslash when it came from the folder
            // dialog.
            return oDominio.GerarArquivo(this.textEdit_Local.Text);
        }

        #endregion

    }
}
