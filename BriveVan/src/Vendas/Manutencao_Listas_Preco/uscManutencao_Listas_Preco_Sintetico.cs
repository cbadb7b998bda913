/*
 * Shows price lists in a grid filled by a stored procedure, switching between current-only and all
 * lists with two check buttons, and opens edit and detail forms for the focused row. The host
 * gives Criar_Ribbon a ribbon page, which creates the buttons and stores the ribbon. Carregar then
 * sets up the grid once and loads the data. Atualizar_Grid runs the procedure, rebinds the grid,
 * focuses the same prolp_id again and calls Gerenciar_Ribbon. Gerenciar_Ribbon also runs on focus,
 * selection and filter changes, and enables Alterar and Detalhar Listagem only for a single key.
 * The new and edit dialogs reload the grid when they return OK.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using CALTARIX.Extensions;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using BriveVan.Objetos;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan._Util.Seguranca;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtRibbonControl;

namespace BriveVan.Vendas.Manutencao_Listas_Preco
{
    /// <summary>
    /// Hides the control from the designer toolbox.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Listas_Preco_Sintetico : UserControl
    {
        /// <summary>
        /// Parsed with Guid.Parse in Inicializar_Componentes and passed with the logged-in user to
        /// load saved grid layouts. If it is not a valid GUID, that call throws.
        /// </summary>
        private const string myGrid_Layout_ID = "06D79005-E35B-48DB-A5B2-4E265C03B7D5";

        /// <summary>
        /// Null until Criar_Ribbon runs. Gerenciar_Ribbon reads it inside a try block, so a null
        /// value only skips the button update.
        /// </summary>
        private RibbonControl myRibbonControl;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;

        private DevExpress.XtraEditors.CheckButton checkButton_Todos;
        private DevExpress.XtraEditors.CheckButton checkButton_Vigentes;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        /// <summary>
        /// Becomes true only after the first Carregar has loaded data. It keeps
        /// Inicializar_Componentes from running again.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;

        public uscManutencao_Listas_Preco_Sintetico()
        {
            // InitializeComponent runs before the handlers below are attached, so the designer's
            // Checked = true on Vigentes does not start a load.
            InitializeComponent();

            // Double-clicking a row opens its detailed listing, like the Detalhar Listagem button.
            // The handler ignores its event arguments, so null is passed.
            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                ObjBotao_Produtos_ItemClick(s, null);
            };

            // Focus, selection and filter changes can all change how many keys are selected, so
            // each one recomputes the button states.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            // Both buttons reload the grid. They share GroupIndex 0, so only one of them is
            // checked at a time.
            checkButton_Todos.CheckedChanged += (s, e) => Atualizar_Grid();
            checkButton_Vigentes.CheckedChanged += (s, e) => Atualizar_Grid();
        }

        /// <summary>
        /// Links the options toolbar to the grid, chooses which toolbar buttons show, loads the
        /// saved layouts and applies the grid appearance. Carregar calls it only once.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The designer leaves this property null, and this assignment is what ties the toolbar
            // to the grid.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            var locGridView_Atributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.True,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            };

            // Applies the attribute set above to the grid in one call.
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, locGridView_Atributos);

            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            // Grid options and layouts are set up on the first call only, and later calls just
            // reload the data.
            if (!myCarregado) Inicializar_Componentes();
            // myCarregado is set only after the reload, so if Atualizar_Grid throws, the next
            // Carregar runs the setup again.
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID tells the overload to keep whichever row is focused now.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid between busy-state calls: filter parameter, query, key capture, rebind,
        /// focus restore, connection close, button refresh. A non-empty sID_Item_Selecionado
        /// focuses that prolp_id, and an empty one keeps the current row.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            var locConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            var locStored = new CALTARIX.Stored_Procedure("sp_uscManutencao_Listas_Preco_Sintetico_Atualizar_Grid");

            if (checkButton_Vigentes.Checked)
                locStored.Adicionar_Parametro("@Apenas_Vigente", SqlDbType.Bit, true, false);
            else
                locStored.Adicionar_Parametro("@Apenas_Vigente", SqlDbType.Bit, false, false);

            // Runs the procedure. The rows are read later from the first table of Retorno_DataSet.
            locConexao.Carregar_Stored_Procedure(locStored);

            // With no ID given, remember the focused row's prolp_id before rebinding so that the
            // same list stays focused after the reload. A failed read, such as a null cell value,
            // just skips restoring focus.
            if (sID_Item_Selecionado.IsNullOrWhiteSpace())
            {
                if (gridView_Sintetico.FocusedRowHandle >= 0)
                {
                    try
                    {
                        sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("prolp_id").ToString();
                    }
                    catch
                    {
                        sID_Item_Selecionado = string.Empty;
                    }
                }
            }

            // Rebinding replaces all rows, and the key captured above is how focus is found again.
            gridControl_Sintetico.DataSource = locStored.Retorno_DataSet.Tables[0];

            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks the row handles from 0 to DataRowCount - 1. For example, if the list with
                // prolp_id 42 was focused and sits at handle 3 after the reload, the loop stops at
                // 3 and focuses it.
                for (int iContador = 0, loopTo = gridView_Sintetico.DataRowCount - 1; iContador <= loopTo; iContador++)
                {
                    // Match on prolp_id ignoring letter case. The first match gets focus, and if
                    // nothing matches, focus is left where the rebinding put it.
                    if (gridView_Sintetico.GetRowCellValue(iContador, "prolp_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = iContador;
                        break;
                    }
                }
            }

            locConexao.Fechar();

            // The rebind changes the rows and the focus, so the button states are recomputed.
            Gerenciar_Ribbon();

            gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Alterar and Detalhar Listagem act on one list, so they are enabled only when
                // exactly one key is selected. Errors are swallowed, so a call made before
                // Criar_Ribbon has set myRibbonControl leaves the buttons untouched.
                var locChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("prolp_id", false);

                // Example: with no row the count is 0 and with two selected rows it is 2, and both
                // cases disable the buttons. The Novo button is never changed here.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Produtos", false).Enabled = (locChaves.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Alterar", false).Enabled = (locChaves.Count == 1);
            }
            catch
            {
            }
        }

        /// <summary>
        /// This must run before Gerenciar_Ribbon can enable or disable buttons, because it is what
        /// sets myRibbonControl.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon is stored before any button exists, so Gerenciar_Ribbon can find the
            // buttons by name once they are created.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup locGrupoPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            locGrupoPrincipal.Tag = "##";
            var itemNovo = locGrupoPrincipal.CALTARIX_Criar_Botao_Novo(null, true, false);
            itemNovo.ItemClick += ObjBotao_Novo_ItemClick;

            var itemAlterar = locGrupoPrincipal.CALTARIX_Criar_Botao_Alterar(null, true, false);
            itemAlterar.ItemClick += ObjBotao_Alterar_ItemClick;

            // Gerenciar_Ribbon looks up this button by the name "barButtonItem_Produtos". If the
            // two names differ, the lookup error is swallowed and the button stays enabled.
            var itemProdutos = locGrupoPrincipal.CALTARIX_Criar_Botao("Detalhar Listagem", "barButtonItem_Produtos", svgImageCollection["currency"], null, true, false);
            itemProdutos.ItemClick += ObjBotao_Produtos_ItemClick;

            RibbonPageGroup locGrupoFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            locGrupoFechar.Tag = "##";
            var itemFechar = locGrupoFechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            itemFechar.ItemClick += (e, s) =>
            {
                // This closes the form that hosts this control, not just the control.
                ParentForm.Close();
            };
        }

        /// <summary>
        /// Opens the detail window for the focused list. It runs from the ribbon button and from a
        /// grid double-click, which passes null event arguments.
        /// </summary>
        private void ObjBotao_Produtos_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Without a focused data row there is no prolp_id to open.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            // The cast makes null pick the constructor overload that takes a clsSessao. Only the
            // ID is set before the detail form loads it.
            var locLista_Preco = new clsLista_Preco((clsSessao)null);
            locLista_Preco.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("prolp_id"));

            var locFormNovo = new frmLista_Preco_Detalhe(locLista_Preco);
            locFormNovo.Carregar();
            // The detail window opens as an MDI child rather than a modal dialog, so the list
            // screen stays usable.
            locFormNovo.MdiParent = Util.FormularioMDI;
            locFormNovo.Show();

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Loads the focused list into frmLista_Preco by its prolp_id and opens the form as a modal
        /// dialog.
        /// </summary>
        private void ObjBotao_Alterar_ItemClick(object sender, ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return;

            Util.Trabalho.Iniciar(true);

            var locFormAlterar = new frmLista_Preco();
            // Convert.ToInt32 turns the prolp_id cell value into the list ID that Carregar loads.
            locFormAlterar.ID = Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("prolp_id"));
            locFormAlterar.Carregar();
            // The busy indicator is ended before ShowDialog, which blocks until the dialog closes.
            // Otherwise it would stay on while the user edits.
            Util.Trabalho.Descansar();

            // Reload only when the dialog reports OK, and Atualizar_Grid keeps the focused list.
            if (locFormAlterar.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        /// <summary>
        /// No row is read, so this handler needs no focus check and does not show the busy
        /// indicator.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            var locFormNovo = new frmLista_Preco();

            // A new list appears only after a reload, and focus stays on the previously focused
            // row.
            if (locFormNovo.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }


        /// <summary>
        /// svgImageCollection was created with components as its container, so disposing components
        /// also releases it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(uscManutencao_Listas_Preco_Sintetico));
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            checkButton_Vigentes = new DevExpress.XtraEditors.CheckButton();
            checkButton_Todos = new DevExpress.XtraEditors.CheckButton();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(checkButton_Vigentes);
            panelControl_Opcoes_Grid.Controls.Add(checkButton_Todos);
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new System.Drawing.Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // checkButton_Vigentes
            // 
            checkButton_Vigentes.Checked = true;
            checkButton_Vigentes.GroupIndex = 0;
            checkButton_Vigentes.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            checkButton_Vigentes.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("checkButton_Vigentes.ImageOptions.SvgImage");
            checkButton_Vigentes.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Vigentes.Location = new System.Drawing.Point(132, 5);
            checkButton_Vigentes.Name = "checkButton_Vigentes";
            checkButton_Vigentes.Size = new System.Drawing.Size(125, 25);
            checkButton_Vigentes.TabIndex = 2;
            checkButton_Vigentes.Text = "Apenas Vigentes";
            // 
            // checkButton_Todos
            // 
            checkButton_Todos.GroupIndex = 0;
            checkButton_Todos.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            checkButton_Todos.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("checkButton_Todos.ImageOptions.SvgImage");
            checkButton_Todos.ImageOptions.SvgImageSize = new System.Drawing.Size(20, 20);
            checkButton_Todos.Location = new System.Drawing.Point(5, 5);
            checkButton_Todos.Name = "checkButton_Todos";
            checkButton_Todos.Size = new System.Drawing.Size(125, 25);
            checkButton_Todos.TabIndex = 1;
            checkButton_Todos.TabStop = false;
            checkButton_Todos.Text = "Todos";
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn7, gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn7
            // 
            gridColumn7.Caption = "ID";
            gridColumn7.FieldName = "prolp_id";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 0;
            gridColumn7.Width = 60;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Filial";
            gridColumn1.FieldName = "Filial";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn2.Caption = "Vigência Início";
            gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn2.FieldName = "prolp_data_vigencia_inicio";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 2;
            gridColumn2.Width = 110;
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Vigência Fim";
            gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = "prolp_data_vigencia_fim";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 3;
            gridColumn3.Width = 110;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Código";
            gridColumn4.FieldName = "prolp_codigo";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 4;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Nome";
            gridColumn5.FieldName = "prolp_nome";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 5;
            gridColumn5.Width = 201;
            // 
            // gridColumn6
            // 
            gridColumn6.Caption = "Observações";
            gridColumn6.FieldName = "prolp_observacoes";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 6;
            gridColumn6.Width = 208;
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("currency", "image://svgimages/dashboards/currency.svg");
            // 
            // uscManutencao_Listas_Preco_Sintetico
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Name = "uscManutencao_Listas_Preco_Sintetico";
            Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);

        }
    }
}
