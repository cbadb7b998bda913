/*
 * A WinForms user control that lists the products of one consumption group in a contract period
 * and lets the user add, import or remove them. Carregar must run first: it stores the group, sets
 * the three ribbon buttons by whether the period is closed, and binds the grid to the group's
 * list. Each button handler opens its own SQL connection and lends it to the group through
 * Conexao. The handler then calls the group, reloads the list with Carregar_Rol, detaches the
 * connection and closes it. When the group reports that its list changed, the handler attached in
 * Carregar rebinds the grid.
 */
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Componentes.Extensoes.ExtGridView;
using BriveVan.Negocios.Servicos.Contrato;
using BriveVan.Objetos;
using CALTARIX.Extensions;
using static BriveVan.Util;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace BriveVan.Servicos.Manutencao_Contratos
{
    /// <summary>
    /// Carregar is the precondition for the add and remove buttons, since their handlers use
    /// myGrupo_Consumo without checking it for null.
    /// </summary>
    public class uscContrato_Main_Vigencias_Grupo_Consumo_Rol : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The group being edited. It is null until Carregar runs, and all three button handlers
        /// share it, setting its Conexao only for the length of one action.
        /// </summary>
        private Contrato_Vigencia_Grupo_Consumo myGrupo_Consumo;

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Adicionar;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir;
        private DevExpress.XtraBars.BarButtonItem barButtonItem_Importar;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraGrid.GridControl gridControl_Itens;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Itens;
        private BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios caltarixFormularios;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Qtde_Contratada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Contratado;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Valor_Unitario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Mascara_Descricao;
        /// <summary>
        /// Holds designer components such as caltarixFormularios; Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public uscContrato_Main_Vigencias_Grupo_Consumo_Rol()
        {
            // InitializeComponent must come first, because Inicializar_Componentes and the
            // handlers below use the controls it creates.
            InitializeComponent();
            Inicializar_Componentes();

            barButtonItem_Adicionar.ItemClick += (s, e) =>
            {
                // Nothing happens unless the search returns true; the chosen products come back in
                // Produtos.
                if (caltarixFormularios.CALTARIX_Exibir_Buscar_Produto(out List<clsProduto> Produtos))
                {
                    // The busy state starts before the connection opens, and the branch ends it on
                    // every path, including after a failed add.
                    this.CALTARIX_Trabalho_Iniciar();
                    // A new connection is built from the logon connection string on each click, so
                    // no connection is kept between actions.
                    CALTARIX.ConexaoSqlClient spdConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    myGrupo_Consumo.Conexao = spdConexao;

                    Exception erro = null;
                    foreach (clsProduto produto in Produtos)
                    {
                        // Products already in the list, matched on the trimmed product key, are
                        // skipped, so picking a duplicate in the search adds nothing and raises no
                        // error.
                        if (!myGrupo_Consumo.Grupo_Consumo_Rol.Any(item => item.GridCol_Prod_Pkey.Trim() == produto.Pkey.Trim()))
                        {
                            // Adicionar_ao_Rol returns the error instead of throwing it; null
                            // means that product was added.
                            erro = myGrupo_Consumo.Adicionar_ao_Rol(produto);
                            if (erro != null)
                            {
                                // The first failure stops the loop; products added before it stay
                                // saved, and the rest of the selection is not attempted.
                                break;
                            }
                        }
                    }

                    // The list is reloaded even after a failure, so the grid shows exactly what
                    // was saved before the loop stopped.
                    myGrupo_Consumo.Carregar_Rol();

                    // The connection is cleared from the group before it is closed, so later calls
                    // on the group cannot reach a closed connection.
                    myGrupo_Consumo.Conexao = null;
                    spdConexao.Fechar();
                    this.CALTARIX_Trabalho_Descansar();

                    // The error is shown only after the busy state ends, so the message box does
                    // not appear while the screen is still marked as working.
                    if (erro != null) Erros.Processar_Erro(erro);
                }
            };

            barButtonItem_Importar.ItemClick += (s, e) =>
            {
                // Import is ignored until Carregar has set the group; the add and remove handlers
                // have no such check.
                if (myGrupo_Consumo == null) return;

                // Chama um formulário intermediário para seleção da importação
                frmContrato_Rol_Importacao frmImportacao = new frmContrato_Rol_Importacao();
                // The import form receives this same group object, so whatever it imports goes
                // into this group's list.
                frmImportacao.Carregar(myGrupo_Consumo);
                frmImportacao.ShowDialog();

                // A connection is opened and the list reloaded only when the import form reports
                // that something was imported; cancelling leaves the list unchanged.
                if (frmImportacao.CALTARIX_Houve_Importacao)
                {
                    // The connection here serves only the reload, since the import itself happens
                    // inside the form.
                    this.CALTARIX_Trabalho_Iniciar();
                    CALTARIX.ConexaoSqlClient spdConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                    myGrupo_Consumo.Conexao = spdConexao;

                    // Recarrega os dados após a importação
                    myGrupo_Consumo.Carregar_Rol();

                    myGrupo_Consumo.Conexao = null;
                    spdConexao.Fechar();
                    this.CALTARIX_Trabalho_Descansar();
                }
            };

            barButtonItem_Excluir.ItemClick += (s, e) =>
            {
                // Keys come from the hidden ID column, which stays in the view without being shown
                // so the selected rows can be removed by ID.
                List<string> lstChaves = gridView_Itens.CALTARIX_Pegar_Chaves("GridCol_ID");
                // With nothing selected, the handler returns before asking for confirmation or
                // opening a connection.
                if (lstChaves.Count == 0) return;
                // Answering No ends the click before the busy state starts or any connection
                // opens.
                if (Mensagem.Exibir_Pergunta_Sim_Nao_Exclusao() == DialogResult.No) return;

                this.CALTARIX_Trabalho_Iniciar();
                CALTARIX.ConexaoSqlClient spdConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                myGrupo_Consumo.Conexao = spdConexao;

                Exception erro = null;
                foreach (string chave in lstChaves)
                {
                    // Only the ID is set on this object; it is passed to the group just to
                    // identify the row to remove.
                    clsContrato_Vigencia_Grupo_Consumivel_Rol oRol = new clsContrato_Vigencia_Grupo_Consumivel_Rol(null);
                    // Grid keys are strings and are converted to the numeric ID here; for example
                    // "42" becomes 42.
                    oRol.ID = chave.CALTARIX_ToInt32();
                    erro = myGrupo_Consumo.Remover_do_Rol(oRol);
                    if (erro != null)
                    {
                        // As with adding, rows removed before a failure stay removed.
                        break;
                    }
                }

                // The list is reloaded whether or not a removal failed, so rows already deleted
                // disappear from the grid.
                myGrupo_Consumo.Carregar_Rol();

                myGrupo_Consumo.Conexao = null;
                spdConexao.Fechar();
                this.CALTARIX_Trabalho_Descansar();
                if (erro != null) Erros.Processar_Erro(erro);
            };
        }

        /// <summary>
        /// Applies the shared view options to the item grid: read-only cells, wrapped headers,
        /// zebra rows, no auto-filter or search panel, a footer that holds the column summaries,
        /// and check-box row selection.
        /// </summary>
        private void Inicializar_Componentes()
        {
            GridView_Atributos atributos = new GridView_Atributos()
            {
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
                Exibir_Checkbox_Selecao = true,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = false
            };

            this.gridView_Itens.CALTARIX_Ajustar_UI(atributos);
        }

        /// <summary>
        /// Binds the grid to the group's list and enables the buttons only while the period is
        /// open.
        /// </summary>
        public void Carregar(Contrato_Vigencia_Grupo_Consumo grupo_consumo)
        {
            myGrupo_Consumo = grupo_consumo;

            // Controle de bloqueio para vigências encerradas
            bool bEncerrado = myGrupo_Consumo.Grupo_Consumivel.Vigencia.Data_Vigencia_Encerramento != DateTime.MinValue;
            // Both branches set the buttons, so a control loaded again with a different group
            // never keeps the state from the previous one.
            if (bEncerrado)
            {
                barButtonItem_Adicionar.Enabled = false;
                barButtonItem_Excluir.Enabled = false;
                barButtonItem_Importar.Enabled = false;
            }
            else
            {
                barButtonItem_Adicionar.Enabled = true;
                barButtonItem_Excluir.Enabled = true;
                barButtonItem_Importar.Enabled = true;
            }

            // Each call adds another handler to the group passed in, and none is removed when the
            // control is loaded again.
            grupo_consumo.PropertyChanged += (s, e) =>
            {
                // Other property changes on the group are ignored by this handler.
                if (e.PropertyName == "Grupo_Consumo_Rol")
                {
                    // The data source is set again when the list is replaced, because the grid
                    // would still be bound to the old list object.
                    gridControl_Itens.DataSource = grupo_consumo.Grupo_Consumo_Rol;
                    gridControl_Itens.RefreshDataSource();
                }
            };

            // The initial binding is done directly rather than waiting for a change notification
            // from the group.
            gridControl_Itens.DataSource = grupo_consumo.Grupo_Consumo_Rol;
            gridControl_Itens.RefreshDataSource();
        }

        /// <summary>
        /// Only the designer container is disposed here; the group and its change handlers are left
        /// as they are.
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
        /// Builds the ribbon with the three buttons in one page group and the grid with eight
        /// columns. The ID column is added to the view but never made visible. Footer summaries
        /// count rows on the code column and sum quantity and total value. Quantity shows up to six
        /// decimals, so 1234.5 displays as 1,234.5. The unit value keeps at least two, so 2.5
        /// displays as 2.50. The total always shows two. Separators follow the current culture.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(uscContrato_Main_Vigencias_Grupo_Consumo_Rol));
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.barButtonItem_Adicionar = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Excluir = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItem_Importar = new DevExpress.XtraBars.BarButtonItem();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gridControl_Itens = new DevExpress.XtraGrid.GridControl();
            this.gridView_Itens = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Qtde_Contratada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Contratado = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Mascara_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.caltarixFormularios = new BriveVan.Componentes.CALTARIXFormularios.CALTARIXFormularios(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).BeginInit();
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
            this.barButtonItem_Adicionar,
            this.barButtonItem_Excluir,
            this.barButtonItem_Importar});
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 22;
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
            this.ribbonControl1.Size = new System.Drawing.Size(861, 57);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // barButtonItem_Adicionar
            // 
            this.barButtonItem_Adicionar.Caption = "Adicionar";
            this.barButtonItem_Adicionar.Id = 18;
            this.barButtonItem_Adicionar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Adicionar.ImageOptions.SvgImage")));
            this.barButtonItem_Adicionar.Name = "barButtonItem_Adicionar";
            // 
            // barButtonItem_Excluir
            // 
            this.barButtonItem_Excluir.Caption = "Remover";
            this.barButtonItem_Excluir.Id = 20;
            this.barButtonItem_Excluir.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Excluir.ImageOptions.SvgImage")));
            this.barButtonItem_Excluir.Name = "barButtonItem_Excluir";
            // 
            // barButtonItem_Importar
            // 
            this.barButtonItem_Importar.Caption = "Importar";
            this.barButtonItem_Importar.Id = 21;
            this.barButtonItem_Importar.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject("barButtonItem_Importar.ImageOptions.SvgImage")));
            this.barButtonItem_Importar.Name = "barButtonItem_Importar";
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup2});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Principal";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Adicionar);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Excluir);
            this.ribbonPageGroup1.ItemLinks.Add(this.barButtonItem_Importar);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "ribbonPageGroup1";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "ribbonPageGroup2";
            // 
            // gridControl_Itens
            // 
            this.gridControl_Itens.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Itens.Location = new System.Drawing.Point(0, 57);
            this.gridControl_Itens.MainView = this.gridView_Itens;
            this.gridControl_Itens.MenuManager = this.ribbonControl1;
            this.gridControl_Itens.Name = "gridControl_Itens";
            this.gridControl_Itens.Size = new System.Drawing.Size(861, 361);
            this.gridControl_Itens.TabIndex = 2;
            this.gridControl_Itens.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Itens});
            // 
            // gridView_Itens
            // 
            this.gridView_Itens.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn_Qtde_Contratada,
            this.gridColumn_Valor_Unitario,
            this.gridColumn_Valor_Contratado,
            this.gridColumn_Mascara_Codigo,
            this.gridColumn_Mascara_Descricao});
            this.gridView_Itens.GridControl = this.gridControl_Itens;
            this.gridView_Itens.Name = "gridView_Itens";
            this.gridView_Itens.OptionsView.ColumnAutoWidth = false;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "GridCol_Codigo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "GridCol_Codigo", "{0} Itens...")});
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 150;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "GridCol_Descricao";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 686;
            // 
            // gridColumn_Qtde_Contratada
            // 
            this.gridColumn_Qtde_Contratada.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtde_Contratada.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Qtde_Contratada.Caption = "Quantidade Contratada";
            this.gridColumn_Qtde_Contratada.DisplayFormat.FormatString = "{0:#,##0.######}";
            this.gridColumn_Qtde_Contratada.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Qtde_Contratada.FieldName = "GridCol_Qtde_Contratada";
            this.gridColumn_Qtde_Contratada.Name = "gridColumn_Qtde_Contratada";
            this.gridColumn_Qtde_Contratada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtde_Contratada.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Qtde_Contratada", "{0:#,##0.######}")});
            this.gridColumn_Qtde_Contratada.Visible = true;
            this.gridColumn_Qtde_Contratada.VisibleIndex = 2;
            this.gridColumn_Qtde_Contratada.Width = 140;
            // 
            // gridColumn_Valor_Contratado
            // 
            this.gridColumn_Valor_Contratado.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Contratado.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Contratado.Caption = "Valor Total";
            this.gridColumn_Valor_Contratado.DisplayFormat.FormatString = "{0:N2}";
            this.gridColumn_Valor_Contratado.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Contratado.FieldName = "GridCol_Valor_Contratado";
            this.gridColumn_Valor_Contratado.Name = "gridColumn_Valor_Contratado";
            this.gridColumn_Valor_Contratado.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Contratado.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Sum, "GridCol_Valor_Contratado", "{0:N2}")});
            this.gridColumn_Valor_Contratado.Visible = true;
            this.gridColumn_Valor_Contratado.VisibleIndex = 4;
            this.gridColumn_Valor_Contratado.Width = 140;
            // 
            // gridColumn_Valor_Unitario
            // 
            this.gridColumn_Valor_Unitario.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Valor_Unitario.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_Valor_Unitario.Caption = "Valor Unitário";
            this.gridColumn_Valor_Unitario.DisplayFormat.FormatString = "{0:#,##0.00####}";
            this.gridColumn_Valor_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor_Unitario.FieldName = "GridCol_Valor_Unitario";
            this.gridColumn_Valor_Unitario.Name = "gridColumn_Valor_Unitario";
            this.gridColumn_Valor_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor_Unitario.Visible = true;
            this.gridColumn_Valor_Unitario.VisibleIndex = 3;
            this.gridColumn_Valor_Unitario.Width = 120;
            // 
            // gridColumn_Mascara_Codigo
            // 
            this.gridColumn_Mascara_Codigo.Caption = "Máscara de Código";
            this.gridColumn_Mascara_Codigo.FieldName = "GridCol_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.Name = "gridColumn_Mascara_Codigo";
            this.gridColumn_Mascara_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Mascara_Codigo.Visible = true;
            this.gridColumn_Mascara_Codigo.VisibleIndex = 5;
            this.gridColumn_Mascara_Codigo.Width = 150;
            // 
            // gridColumn_Mascara_Descricao
            // 
            this.gridColumn_Mascara_Descricao.Caption = "Máscara de Descrição";
            this.gridColumn_Mascara_Descricao.FieldName = "GridCol_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Name = "gridColumn_Mascara_Descricao";
            this.gridColumn_Mascara_Descricao.Visible = true;
            this.gridColumn_Mascara_Descricao.VisibleIndex = 6;
            this.gridColumn_Mascara_Descricao.Width = 300;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "ID";
            this.gridColumn3.FieldName = "GridCol_ID";
            this.gridColumn3.Name = "gridColumn3";
            // 
            // uscContrato_Main_Vigencias_Grupo_Consumo_Rol
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Itens);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "uscContrato_Main_Vigencias_Grupo_Consumo_Rol";
            this.Size = new System.Drawing.Size(861, 418);
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Itens)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Itens)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
