/*
 * A modal dialog for picking one sales order. The user filters by period, branch, partial number
 * and partial customer; the dialog runs sp_frmBuscar_Pedido_Venda_Carregar, shows its first result
 * table in a grid and returns the chosen row's selo_pkey through
 * CALTARIX_Pedido_Venda_Selecionado. The constructor stores the preset branch and number, then
 * InitializeComponent and Inicializar_Componentes build and configure the controls before the
 * event handlers are attached. Buscar runs from the search button, from Enter in either text
 * field, or on Shown when a number was passed in. Selecionar, Cancelar and the clear button each
 * set the property and DialogResult, then close. Buscar and Inicializar_Componentes each open
 * their own connection and close it in finally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes.Extensoes;
using BriveVan.Componentes.CALTARIXErro;
using BriveVan.Global;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Componentes.CALTARIXFormularios.Busca {
    /// <summary>
    /// Formulário para buscar e selecionar um Pedido de Venda,
    /// consumindo a SP sp_frmBuscar_Pedido_Venda_Carregar.
    /// </summary>
    public class frmBuscar_Pedido_Venda : XtraForm {
        #region Componentes do Designer
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        /// <summary>
        /// Period filter. When its check box is off, CALTARIX_Data_Preenchida is false and Buscar
        /// sends no date parameters at all.
        /// </summary>
        private CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private Filtros.CALTARIXFiltro_Filial_searchLookUpEdit caltarixFiltro_Filial_searchLookUpEdit;
        private TextEdit textEdit_Cliente;
        private TextEdit textEdit_Numero;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem_Filial;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Buscar;
        /// <summary>
        /// Each successful Buscar replaces the DataSource with the first table returned by the
        /// procedure. A failed search keeps the previous rows.
        /// </summary>
        private DevExpress.XtraGrid.GridControl gridControl_Consulta;
        /// <summary>
        /// Double click and Enter on this view both call Selecionar.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Consulta;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Cancelar;
        /// <summary>
        /// Shown only when the caller passes Permitir_Limpar_Selecao as true.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton simpleButton_Limpar;
        private DevExpress.XtraEditors.SimpleButton simpleButton_Selecionar;
        /// <summary>
        /// Armazena os ícones SVG usados na tela.
        /// </summary>
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        /// <summary>
        /// The five columns bind by field name (selo_docu_numb, selo_regi_date, cust_alia,
        /// selo_site, selo_valu). If the procedure renames a column, that grid column shows blank.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Numero;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Data;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cliente;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Filial;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor;
        #endregion

        #region Properties, Events, Delegates, Atributos
        /// <summary>
        /// Filial pré-selecionada no filtro, opcional.
        /// </summary>
        private string myFilial_ID = string.Empty;
        /// <summary>
        /// Número pré-preenchido para busca direta, opcional.
        /// </summary>
        private string myNumero = string.Empty;

        /// <summary>
        /// Propriedade que expõe o ID (selo_pkey) do Pedido de Venda selecionado.
        /// Guid.Empty caso tenha ocorrido cancelamento ou limpeza da seleção.
        /// </summary>
        public Guid CALTARIX_Pedido_Venda_Selecionado { get; private set; } = Guid.Empty;
        #endregion

        /// <summary>
        /// Variável necessária para o designer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Construtor do formulário de busca de Pedidos de Venda.
        /// </summary>
        public frmBuscar_Pedido_Venda(string sFilial_ID, string sNumero, bool Permitir_Limpar_Selecao) {
            // Armazena parâmetros antes de inicializar componentes
            myFilial_ID = sFilial_ID ?? string.Empty;
            myNumero = sNumero ?? string.Empty;

            // InitializeComponent must run first, because Inicializar_Componentes reads
            // svgImageCollection and configures controls that only exist after it. The handlers
            // below are attached last, so nothing fires while the form is being set up.
            InitializeComponent();
            Inicializar_Componentes();

            // Exibe o botão limpar seleção apenas se permitido
            simpleButton_Limpar.Visible = Permitir_Limpar_Selecao;

            // Eventos de interface
            KeyDown += (s, e) => {
                if (e.KeyCode == Keys.Escape) {
                    Cancelar();
                }
            };

            // The automatic search runs on Shown rather than in the constructor, so the form and
            // its progress panel are already on screen and focus can move to the grid.
            Shown += (s, e) => {
                // Se veio com número, executa a busca automática ao abrir o form
                if (!myNumero.IsNullOrWhiteSpace())
                    Buscar();
                else
                    textEdit_Numero.Focus();
            };

            // Busca pelo Enter no campo número /cliente
            textEdit_Numero.KeyDown += TextEdit_KeyDown;
            // Both text fields share one handler, so Enter in either field runs the same search
            // with every filter as it currently stands.
            textEdit_Cliente.KeyDown += TextEdit_KeyDown;

            // Each click re-reads the period, branch, number and customer, so changed filters take
            // effect without reopening the dialog.
            simpleButton_Buscar.Click += (s, e) => Buscar();

            simpleButton_Limpar.Click += (s, e) => {
                // Clearing returns OK with Guid.Empty. The caller tells this apart from cancelling
                // only by the DialogResult.
                CALTARIX_Pedido_Venda_Selecionado = Guid.Empty;
                DialogResult = DialogResult.OK;
                Close();
            };

            simpleButton_Selecionar.Click += (s, e) => Selecionar();
            simpleButton_Cancelar.Click += (s, e) => Cancelar();

            // Duplo clique e Enter na grid selecionam
            gridView_Consulta.DoubleClick += (s, e) => Selecionar();
            gridView_Consulta.KeyDown += (s, e) => {
                // Enter on a grid row selects it, the same as a double click.
                if (e.KeyCode == Keys.Return) {
                    Selecionar();
                }
            };
        }

        private void TextEdit_KeyDown(object sender, KeyEventArgs e) {
            // Enter in the number or customer field runs the search, and Escape closes the dialog
            // as cancelled.
            if (e.KeyCode == Keys.Return) {
                Buscar();
            } else if (e.KeyCode == Keys.Escape) {
                Cancelar();
            }
        }

        private void Cancelar() {
            // Cancelling always resets the selected id to Guid.Empty.
            CALTARIX_Pedido_Venda_Selecionado = Guid.Empty;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Applies the form chrome and icon, grid options and period defaults, and pre-fills the
        /// number. Last, it loads the branch list from the database. The period defaults are set
        /// before the number check so that Desmarcar can override them.
        /// </summary>
        private void Inicializar_Componentes() {
            // Ajuste visual do formulário
            this.CALTARIX_Ajustar_Tela_Alreraa_Sem_Botao(false);
            ((XtraForm)this).CALTARIX_Ajustar_Icone(svgImageCollection["bo_order_item"]);
            // KeyPreview makes the form see Escape even while a child control has focus.
            KeyPreview = true;

            // Parâmetros do GridView
            Extensoes.ExtGridView.GridView_Atributos gridView_Atributos_ = new Extensoes.ExtGridView.GridView_Atributos {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false,
                Permitir_Filtrar_Coluna = false
            };
            // Makes the grid read-only, with wrapped headers, zebra rows, horizontal lines only
            // and a footer, and turns off the auto-filter row, group panel, search panel, check
            // boxes and column filtering.
            gridView_Consulta.CALTARIX_Ajustar_UI(gridView_Atributos_);

            // Filtro de período: habilita CheckEdit e preenche default (90 dias)
            caltarixPeriodo.CALTARIX_Exibir_CheckEdit = true;
            // The default period covers the last 90 days up to now.
            caltarixPeriodo.CALTARIX_Data_Inicial = DateTime.Now.AddDays(-90);
            // Both ends carry the current time of day. For example, opened at 10:15, the start is
            // 10:15 ninety days back; Buscar later trims the start to midnight and extends the end
            // to 23:59:59.
            caltarixPeriodo.CALTARIX_Data_Final = DateTime.Now;

            // Se veio número, usa ele e desmarca o período
            if (!myNumero.IsNullOrWhiteSpace()) {
                textEdit_Numero.Text = myNumero;
                // A given number turns the period off, so an order older than the default 90 days
                // can still be found.
                caltarixPeriodo.Desmarcar();
            }

            // Carrega a lista de filiais (com opção "Todos")
            ConexaoSqlClient cnx = null;
            try {
                // Uses the connection string of the current global logon, the same one Buscar
                // uses.
                cnx = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Permitir_Opcao_Todos = true;
                caltarixFiltro_Filial_searchLookUpEdit.CALTARIX_Carregar(cnx);
                // The preset branch is built with only its ID set.
                if (!myFilial_ID.IsNullOrWhiteSpace())
                    caltarixFiltro_Filial_searchLookUpEdit.Filial = new BriveVan.Objetos.clsFilial(null) { ID = myFilial_ID };
            } catch (Exception ex) {
                // A failure while loading branches is reported, and the form still opens with the
                // filter left empty.
                caltarixErro caltarixErro = new caltarixErro();
                // Errors go through caltarixErro with a null second argument, the same way as in
                // Buscar.
                caltarixErro.CALTARIX_Processar_Erro(ex, null);
            } finally {
                // This runs in finally, so the connection is closed on both the success and the
                // error path.
                if (cnx != null && cnx.Estado_Conexao == ConnectionState.Open)
                    cnx.Fechar();
            }
        }

        /// <summary>
        /// Turns the grid selection into the returned key. Nothing here touches the database; it
        /// depends on the data bound by the last Buscar.
        /// </summary>
        private void Selecionar() {
            // selo_pkey is not one of the five columns defined on the view. The key is looked up
            // by that field name in the grid's data.
            List<string> nIndices = gridView_Consulta.CALTARIX_Pegar_Chaves("selo_pkey", false);
            // Only the first key is used. With no row, or a key that does not parse, the dialog
            // stays open and the selected id is left unchanged.
            if (nIndices.Count == 0 || !Guid.TryParse(nIndices[0], out Guid nValor))
                return;

            // Armazena o guid selecionado na propriedade e devolve OK
            CALTARIX_Pedido_Venda_Selecionado = nValor;
            // This is the only place the property is set from grid data. Cancelar and the clear
            // button both set Guid.Empty.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Builds the procedure call from the current filters, binds the result to the grid and
        /// moves focus to it. While the query runs, a 25%-transparent progress panel covers the
        /// grid and is removed on both the success and the error path.
        /// </summary>
        private void Buscar() {
            // Inicia ProgressPanel
            gridControl_Consulta.CALTARIX_Trabalho_Iniciar_ProgressPanel(ExtControl.eTransparencia.Transparente_25);

            ConexaoSqlClient cnx = null;
            try {
                // A fresh connection per search. It is not kept between searches.
                cnx = new ConexaoSqlClient(GlobalUtil.Logon.String_Conexao);

                // Data Final com 59 segundos e Início sem segundos
                Stored_Procedure objStoredProcedure = new Stored_Procedure("sp_frmBuscar_Pedido_Venda_Carregar");
                // When the period is unchecked, neither date parameter is sent, so the search is
                // not limited by date at all.
                if (caltarixPeriodo.CALTARIX_Data_Preenchida) {
                    // With the default range opened at 10:15, @data_inicial becomes 00:00:00 of
                    // the day ninety days back.
                    objStoredProcedure.Adicionar_Parametro("@data_inicial", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Inicial.Date, false);
                    // The final date is moved to the last second of its day. For example, a final
                    // date at 14:30 becomes 23:59:59 of that same day, so orders from any time on
                    // the last day are included. The start date is cut to midnight.
                    objStoredProcedure.Adicionar_Parametro("@data_final", SqlDbType.DateTime, caltarixPeriodo.CALTARIX_Data_Final.Date.AddDays(1).AddSeconds(-1), false);
                }
                // The number and customer are always sent, trimmed, and are empty strings when the
                // fields are blank.
                objStoredProcedure.Adicionar_Parametro("@numero", SqlDbType.VarChar, textEdit_Numero.Text.Trim(), false);
                // Both text filters go as VarChar. The procedure receives the raw trimmed text and
                // is responsible for the partial matching.
                objStoredProcedure.Adicionar_Parametro("@cliente", SqlDbType.VarChar, textEdit_Cliente.Text.Trim(), false);
                // When no branch is chosen, @selo_site is left out, so the search is not limited
                // by branch.
                if (caltarixFiltro_Filial_searchLookUpEdit.Filial != null)
                    objStoredProcedure.Adicionar_Parametro("@selo_site", SqlDbType.Char, caltarixFiltro_Filial_searchLookUpEdit.Filial.ID, false);

                // Define principal tabela como DataSource do GridControl
                cnx.Carregar_Stored_Procedure(objStoredProcedure, ConexaoSqlClient.eTipo_Retorno_SP.DATA_SET);
                // Only the first result table is shown. The grid columns bind by field name, and
                // Selecionar reads selo_pkey, so the result must carry those columns.
                gridControl_Consulta.DataSource = objStoredProcedure.Retorno_DataSet.Tables[0];

                // Encerra ProgressPanel
                gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();

                // Foca na grid
                gridView_Consulta.Focus();
            } catch (Exception ex) {
                // Encerra ProgressPanel 
                gridControl_Consulta.CALTARIX_Trabalho_Descansar_ProgressPanel();

                // Hierarquia de exceções
                caltarixErro caltarixErro = new caltarixErro();
                // The grid is not cleared on failure, so the rows from the previous successful
                // search stay visible and selectable.
                caltarixErro.CALTARIX_Processar_Erro(ex, null);
            } finally {
                // Closed only when still open, so a constructor failure (cnx null) or a connection
                // that never opened is skipped.
                if (cnx != null && cnx.Estado_Conexao == ConnectionState.Open)
                    cnx.Fechar();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // svgImageCollection was created with this container, so disposing components also
            // releases the icon collection.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código gerado pelo Designer de Componentes

        /// <summary>
        /// Método necessário para suporte ao Designer - não modifique 
        /// o conteúdo deste método com o editor de código.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmBuscar_Pedido_Venda));
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.caltarixFiltro_Filial_searchLookUpEdit = new BriveVan.Componentes.Filtros.CALTARIXFiltro_Filial_searchLookUpEdit();
            this.simpleButton_Buscar = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl_Consulta = new DevExpress.XtraGrid.GridControl();
            this.gridView_Consulta = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Numero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Filial = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.textEdit_Cliente = new DevExpress.XtraEditors.TextEdit();
            this.textEdit_Numero = new DevExpress.XtraEditors.TextEdit();
            this.caltarixPeriodo = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem_Filial = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton_Limpar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Selecionar = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton_Cancelar = new DevExpress.XtraEditors.SimpleButton();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.caltarixFiltro_Filial_searchLookUpEdit);
            this.layoutControl1.Controls.Add(this.simpleButton_Buscar);
            this.layoutControl1.Controls.Add(this.gridControl_Consulta);
            this.layoutControl1.Controls.Add(this.textEdit_Cliente);
            this.layoutControl1.Controls.Add(this.textEdit_Numero);
            this.layoutControl1.Controls.Add(this.caltarixPeriodo);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(418, 378, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(862, 401);
            this.layoutControl1.TabIndex = 0;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // caltarixFiltro_Filial_searchLookUpEdit
            // 
            this.caltarixFiltro_Filial_searchLookUpEdit.Filial = null;
            this.caltarixFiltro_Filial_searchLookUpEdit.Location = new System.Drawing.Point(321, 31);
            this.caltarixFiltro_Filial_searchLookUpEdit.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixFiltro_Filial_searchLookUpEdit.Name = "caltarixFiltro_Filial_searchLookUpEdit";
            this.caltarixFiltro_Filial_searchLookUpEdit.Size = new System.Drawing.Size(453, 20);
            this.caltarixFiltro_Filial_searchLookUpEdit.TabIndex = 5;
            // 
            // simpleButton_Buscar
            // 
            this.simpleButton_Buscar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.TopLeft;
            this.simpleButton_Buscar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Buscar.ImageOptions.SvgImage")));
            this.simpleButton_Buscar.Location = new System.Drawing.Point(781, 7);
            this.simpleButton_Buscar.Name = "simpleButton_Buscar";
            this.simpleButton_Buscar.Size = new System.Drawing.Size(74, 71);
            this.simpleButton_Buscar.StyleController = this.layoutControl1;
            this.simpleButton_Buscar.TabIndex = 8;
            this.simpleButton_Buscar.Text = "Buscar";
            // 
            // gridControl_Consulta
            // 
            this.gridControl_Consulta.Location = new System.Drawing.Point(7, 82);
            this.gridControl_Consulta.MainView = this.gridView_Consulta;
            this.gridControl_Consulta.Name = "gridControl_Consulta";
            this.gridControl_Consulta.Size = new System.Drawing.Size(848, 317);
            this.gridControl_Consulta.TabIndex = 9;
            this.gridControl_Consulta.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Consulta});
            // 
            // gridView_Consulta
            // 
            this.gridView_Consulta.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Numero,
            this.gridColumn_Data,
            this.gridColumn_Cliente,
            this.gridColumn_Filial,
            this.gridColumn_Valor});
            this.gridView_Consulta.GridControl = this.gridControl_Consulta;
            this.gridView_Consulta.Name = "gridView_Consulta";
            // 
            // gridColumn_Numero
            // 
            this.gridColumn_Numero.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Numero.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Numero.Caption = "Número";
            this.gridColumn_Numero.FieldName = "selo_docu_numb";
            this.gridColumn_Numero.Name = "gridColumn_Numero";
            this.gridColumn_Numero.OptionsColumn.FixedWidth = true;
            this.gridColumn_Numero.Visible = true;
            this.gridColumn_Numero.VisibleIndex = 0;
            this.gridColumn_Numero.Width = 100;
            // 
            // gridColumn_Data
            // 
            this.gridColumn_Data.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Data.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.FieldName = "selo_regi_date";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 1;
            this.gridColumn_Data.Width = 90;
            // 
            // gridColumn_Cliente
            // 
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "cust_alia";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 2;
            this.gridColumn_Cliente.Width = 420;
            // 
            // gridColumn_Filial
            // 
            this.gridColumn_Filial.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Filial.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Filial.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Filial.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Filial.Caption = "Filial";
            this.gridColumn_Filial.FieldName = "selo_site";
            this.gridColumn_Filial.Name = "gridColumn_Filial";
            this.gridColumn_Filial.OptionsColumn.FixedWidth = true;
            this.gridColumn_Filial.Visible = true;
            this.gridColumn_Filial.VisibleIndex = 3;
            this.gridColumn_Filial.Width = 60;
            // 
            // gridColumn_Valor
            // 
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.FieldName = "selo_valu";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 4;
            this.gridColumn_Valor.Width = 110;
            // 
            // textEdit_Cliente
            // 
            this.textEdit_Cliente.Location = new System.Drawing.Point(475, 55);
            this.textEdit_Cliente.Name = "textEdit_Cliente";
            this.textEdit_Cliente.Size = new System.Drawing.Size(299, 20);
            this.textEdit_Cliente.StyleController = this.layoutControl1;
            this.textEdit_Cliente.TabIndex = 7;
            // 
            // textEdit_Numero
            // 
            this.textEdit_Numero.Location = new System.Drawing.Point(321, 55);
            this.textEdit_Numero.Name = "textEdit_Numero";
            this.textEdit_Numero.Properties.MaxLength = 10;
            this.textEdit_Numero.Size = new System.Drawing.Size(71, 20);
            this.textEdit_Numero.StyleController = this.layoutControl1;
            this.textEdit_Numero.TabIndex = 6;
            // 
            // caltarixPeriodo
            // 
            this.caltarixPeriodo.CALTARIX_Data_Final = new System.DateTime(2013, 8, 19, 23, 59, 59, 0);
            this.caltarixPeriodo.CALTARIX_Data_Inicial = new System.DateTime(2013, 8, 19, 0, 0, 0, 0);
            this.caltarixPeriodo.CALTARIX_Exibir_Atalho = true;
            this.caltarixPeriodo.Location = new System.Drawing.Point(10, 31);
            this.caltarixPeriodo.Margin = new System.Windows.Forms.Padding(2);
            this.caltarixPeriodo.Name = "caltarixPeriodo";
            this.caltarixPeriodo.Size = new System.Drawing.Size(221, 43);
            this.caltarixPeriodo.TabIndex = 4;
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup1,
            this.layoutControlGroup2,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 0);
            this.Root.Size = new System.Drawing.Size(862, 401);
            this.Root.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(231, 75);
            this.layoutControlGroup1.Text = "Período do Pedido";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.caltarixPeriodo;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(225, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(225, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(225, 48);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem_Filial,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.layoutControlGroup2.Location = new System.Drawing.Point(231, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(543, 75);
            this.layoutControlGroup2.Text = "Outros Filtros";
            // 
            // layoutControlItem_Filial
            // 
            this.layoutControlItem_Filial.Control = this.caltarixFiltro_Filial_searchLookUpEdit;
            this.layoutControlItem_Filial.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem_Filial.Name = "layoutControlItem_Filial";
            this.layoutControlItem_Filial.Size = new System.Drawing.Size(537, 24);
            this.layoutControlItem_Filial.Text = " Filial:";
            this.layoutControlItem_Filial.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.textEdit_Numero;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(175, 0);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(175, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(175, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = " Número Parcial:";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(74, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.textEdit_Cliente;
            this.layoutControlItem3.Location = new System.Drawing.Point(175, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(362, 24);
            this.layoutControlItem3.Text = " Cliente Parcial:";
            this.layoutControlItem3.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(74, 13);
            this.layoutControlItem3.TextToControlDistance = 5;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.gridControl_Consulta;
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 75);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(852, 321);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.simpleButton_Buscar;
            this.layoutControlItem6.Location = new System.Drawing.Point(774, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(78, 0);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(78, 1);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(78, 75);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextVisible = false;
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton_Limpar);
            this.panelControl1.Controls.Add(this.simpleButton_Selecionar);
            this.panelControl1.Controls.Add(this.simpleButton_Cancelar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 401);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(862, 44);
            this.panelControl1.TabIndex = 1;
            // 
            // simpleButton_Limpar
            // 
            this.simpleButton_Limpar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.simpleButton_Limpar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Limpar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Limpar.ImageOptions.SvgImage")));
            this.simpleButton_Limpar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Limpar.Location = new System.Drawing.Point(4, 5);
            this.simpleButton_Limpar.Name = "simpleButton_Limpar";
            this.simpleButton_Limpar.Size = new System.Drawing.Size(119, 35);
            this.simpleButton_Limpar.TabIndex = 2;
            this.simpleButton_Limpar.Text = "Limpar Seleção";
            // 
            // simpleButton_Selecionar
            // 
            this.simpleButton_Selecionar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Selecionar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Selecionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Selecionar.ImageOptions.SvgImage")));
            this.simpleButton_Selecionar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Selecionar.Location = new System.Drawing.Point(674, 5);
            this.simpleButton_Selecionar.Name = "simpleButton_Selecionar";
            this.simpleButton_Selecionar.Size = new System.Drawing.Size(91, 35);
            this.simpleButton_Selecionar.TabIndex = 1;
            this.simpleButton_Selecionar.Text = "Selecionar";
            // 
            // simpleButton_Cancelar
            // 
            this.simpleButton_Cancelar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton_Cancelar.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.simpleButton_Cancelar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("simpleButton_Cancelar.ImageOptions.SvgImage")));
            this.simpleButton_Cancelar.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            this.simpleButton_Cancelar.Location = new System.Drawing.Point(769, 5);
            this.simpleButton_Cancelar.Name = "simpleButton_Cancelar";
            this.simpleButton_Cancelar.Size = new System.Drawing.Size(89, 35);
            this.simpleButton_Cancelar.TabIndex = 0;
            this.simpleButton_Cancelar.Text = "Cancelar";
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_order_item", "image://svgimages/business objects/bo_order_item.svg");
            // 
            // frmBuscar_Pedido_Venda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(862, 445);
            this.Controls.Add(this.layoutControl1);
            this.Controls.Add(this.panelControl1);
            this.Name = "frmBuscar_Pedido_Venda";
            this.Text = "Selecionar Pedido de Venda";
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Consulta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Cliente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEdit_Numero.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem_Filial)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
