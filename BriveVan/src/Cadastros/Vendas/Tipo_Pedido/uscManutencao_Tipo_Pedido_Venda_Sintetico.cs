/*
 * Lists sales order types from a stored procedure in a read-only grid, tints one colour cell per
 * row, and drives New, Details, Delete and Close buttons on a host ribbon. The host calls
 * Criar_Ribbon with a ribbon page and then Carregar; Carregar sets up the grid options once and
 * reloads the data on every call. Grid events and every reload call Gerenciar_Ribbon, which
 * enables Details and Delete only when exactly one key is picked. Details and New open
 * frmTipo_Pedido_Venda as a dialog and reload on OK, while Delete removes the focused record
 * through clsTipo_Pedido_Venda and reloads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using static BriveVan.Util;

using BriveVan.Componentes.Extensoes;

using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraBars.Ribbon;

using BriveVan.Objetos;

namespace BriveVan.Cadastros.Vendas.Tipo_Pedido
{
    /// <summary>
    /// ToolboxItem(false) keeps the control out of the designer toolbox, so it is added to a form
    /// in code.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Tipo_Pedido_Venda_Sintetico : UserControl
    {
        // [ Variáveis ]..............................................................................................................................

        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// Stays false until the first Carregar finishes its reload, and decides whether
        /// Inicializar_Componentes runs.
        /// </summary>
        private bool myCarregado;

        /// <summary>
        /// Owns svgImageCollection and is disposed together with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// The designer leaves this panel bound to no view; Inicializar_Componentes binds it to
        /// gridView_Sintetico.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.Utils.SvgImageCollection svgImageCollection;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Bound to the tipo_op field and shown as the fourth visible column.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Tipo_OP;

        // [ Construtor da Classe ]...................................................................................................................

        public uscManutencao_Tipo_Pedido_Venda_Sintetico()
        {
            // Must run before the event wiring below, because it creates gridView_Sintetico, the
            // object the handlers attach to.
            InitializeComponent();

            // The click handler ignores its event args, so null is passed for a double-click.
            gridView_Sintetico.DoubleClick += delegate(object s, EventArgs ee) { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter can each change which keys Gerenciar_Ribbon finds, so
            // all three refresh the buttons.
            gridView_Sintetico.FocusedRowChanged += delegate(object s, FocusedRowChangedEventArgs e) { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += delegate(object s, DevExpress.Data.SelectionChangedEventArgs e) { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += delegate(object s, EventArgs e) { Gerenciar_Ribbon(); };
            // Paints the colour cell of each row; see GridView_Sintetico_RowCellStyle.
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }

        // [ Private ]................................................................................................................................

        private void Inicializar_Componentes()
        {
            // Binding the panel to this view makes its buttons act on this grid. Only the columns,
            // export and print buttons are shown; the other six are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // The view is read-only, has no auto filter row, group panel, row indicator or
            // selection checkboxes, and shows the search panel, footer, horizontal lines and zebra
            // rows.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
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
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // Applies the attributes above to the view in a single call, so this is the one place
            // to change the grid's look.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            // Relies on Criar_Ribbon having run first. Otherwise myRibbonControl is null and
            // Gerenciar_Ribbon leaves the buttons untouched without any message.
            Gerenciar_Ribbon();
        }

        // [ Private ]................................................................................................................................

        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Runs once for every painted cell, so the row value is read again for each cell.
            try
            {
                // The colour is read for every cell but applied only in the sopo_color column. A
                // null value converts to 0, and like any value of 0 or below it keeps the default
                // background. FromWin32 reads the int as a Win32 COLORREF with red in the low
                // byte, so 255 paints red and 16711680 paints blue. A value Convert cannot turn
                // into an int goes to Processar_Erro.
                int cor = Convert.ToInt32(gridView_Sintetico.GetRowCellValue(e.RowHandle, "sopo_color"));

                // Cells in other columns keep their normal look, even when the row has a colour.
                if (e.Column.FieldName == "sopo_color")
                {
                    if (cor > 0)
                    { e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(cor); }

                }
            }
            catch (Exception ex)
            {
                // The conversion runs before the column test, so a row whose value cannot be
                // converted reaches this handler once for every cell of that row that is styled.
                Util.Erros.Processar_Erro(ex);
            }
        }

        // [ Public ]................................................................................................................................

        public void Carregar()
        {
            // The grid and options panel are set up only on the first call, and later calls just
            // reload. myCarregado is set after the reload, so if the first load throws, setup runs
            // again on the next call.
            if (myCarregado == false)
            { Inicializar_Componentes(); }

            Atualizar_Grid();
            myCarregado = true;
        }

        // [ Private ]................................................................................................................................

        private void Atualizar_Grid()
        {
            // Passing an empty string skips the refocus loop, because the IsNullOrWhiteSpace test
            // treats it as no key.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Reloads the grid from the database and can refocus one row by its sopo_pkey. Callers put
        /// the grid into its busy state around this call.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Each reload opens its own connection and closes it below, after the table is bound.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The procedure is run without parameters, so every reload fetches the full list.
            CALTARIX.Stored_Procedure objStored_Procedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Tipo_Pedido_Venda_Sintetico_Atualizar_Grid");

            // Runs the procedure. The results are then read from
            // objStored_Procedure.Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);

            // Only the first result table of the procedure is shown.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // Set only by the Details path, which passes the key of the row it just edited.
            if (string.IsNullOrWhiteSpace(sID_Item_Selecionado) == false)
            {
                // Row handles follow the current sort and filter, so the row found is the one on
                // screen. Keys match case-insensitively and the first match wins. With no match,
                // the focus stays where the new data source put it.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    // Both sides are upper-cased, so a stored "ab12" matches "AB12".
                    if (gridView_Sintetico.GetRowCellValue(i, "sopo_pkey").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        // Focusing the row also raises FocusedRowChanged, which refreshes the
                        // ribbon before the call below does.
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }


            // Closed after the grid has been bound and the refocus loop has finished.
            objConexao.Fechar();
            objConexao = null;

            // Runs last, so the buttons match the new rows and the focus left by the loop.
            Gerenciar_Ribbon();
        }

        // [ Private ]................................................................................................................................

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Details and Delete need exactly one key, so none or several rows disable both.
                // Any failure here, such as a button name not found in the ribbon, is swallowed
                // and leaves the buttons as they were.
                List<string> objLista_Selecionado = gridView_Sintetico.CALTARIX_Pegar_Chaves("sopo_pkey", false);

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = objLista_Selecionado.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = objLista_Selecionado.Count == 1;

            }
            catch { }
        }

        // [ Public ]................................................................................................................................

        public void Criar_Ribbon(global::DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Kept so that Gerenciar_Ribbon can later find the Details and Delete buttons by name
            // on this ribbon.
            myRibbonControl = objRibbonPage.Ribbon;

            // The group holds the New, Details and Delete buttons, each wired to its handler
            // below.
            global::DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup_Conta_Corrente = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Conta_Corrente.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Novo = ribbonPageGroup_Conta_Corrente.CALTARIX_Criar_Botao_Novo(null, true, false);
            barButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Conta_Corrente.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            barButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            DevExpress.XtraBars.BarButtonItem barButtonItem_Excluir = ribbonPageGroup_Conta_Corrente.CALTARIX_Criar_Botao_Excluir(null, true, false);
            barButtonItem_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            // A separate group is created for the Close button, so it stands apart from the record
            // buttons.
            global::DevExpress.XtraBars.Ribbon.RibbonPageGroup objRibbonPageGroup_Fechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            DevExpress.XtraBars.BarButtonItem barButtonItem_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the hosting form, so the control must sit on a form for this button to work.
            barButtonItem_Fechar.ItemClick += delegate (object e, DevExpress.XtraBars.ItemClickEventArgs s) { this.ParentForm.Close(); };
        }

        // [ Ribbon ]................................................................................................................................

        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused. Both checks return before the busy
            // state is started, so nothing needs to be undone.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            { return; }

            // Only a No answer cancels. Any other result goes on to the delete.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
            { return; }

            // Starts the grid's busy state. The finally block ends it.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

            string sID_TIPO_PEDIDO = gridView_Sintetico.GetFocusedRowCellValue("sopo_pkey").ToString();

            // Declared outside the try so the finally block can close it.
            CALTARIX.ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);

                // ID is set in the initializer, so Excluir acts on the focused row's key through a
                // new connection and the current session.
                clsTipo_Pedido_Venda objTipo_Pedido_Venda = new clsTipo_Pedido_Venda(Util.Sessao.Sessao_Atual, objConexao) { ID = sID_TIPO_PEDIDO };
                objTipo_Pedido_Venda.Excluir();

                // No key is passed because the deleted row cannot be refocused.
                Atualizar_Grid();
            }
            catch (Exception objErro)
            {
                // Atualizar_Grid follows Excluir inside the try, so when the delete throws the
                // grid is not reloaded and still shows the row.
                Util.Erros.Processar_Erro(objErro);
            }
            finally
            {
                // Runs on failure too, so the grid's busy state is ended even when Excluir throws.
                objConexao.Fechar();
                // Runs after Fechar, on success and on failure alike.
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        /// <summary>
        /// Shows the focused type in frmTipo_Pedido_Venda and reloads the grid if the dialog
        /// returns OK. It also runs on a grid double-click, which passes null event args.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
            { return; }


            // Uses the application-wide busy state rather than the grid's, because the form is
            // loaded outside the grid.
            Util.Trabalho.Iniciar(true);



            string sID_TIPO_PEDIDO = gridView_Sintetico.GetFocusedRowCellValue("sopo_pkey").ToString();

            frmTipo_Pedido_Venda objFormBase = new frmTipo_Pedido_Venda() { ID = sID_TIPO_PEDIDO };
            // Loads the record for the ID given above before the dialog is shown.
            objFormBase.Carregar();

            // The busy state covers only the loading and ends before the modal dialog opens, so
            // the user can work in it.
            Util.Trabalho.Descansar();

            // Any result other than OK leaves the grid as it was, with no reload.
            if (objFormBase.ShowDialog() == DialogResult.OK)
            {
                // The grid's busy state covers only the reload and ends right after it.
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                // Reloads the grid and refocuses the edited row by its key.
                Atualizar_Grid(sID_TIPO_PEDIDO);

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

        }

        /// <summary>
        /// Opens an empty frmTipo_Pedido_Venda with no ID. Unlike the Details path, it calls no
        /// Carregar before showing it.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmTipo_Pedido_Venda objFormBase = new frmTipo_Pedido_Venda();

            // Only OK reloads the grid; cancelling the new record changes nothing.
            if (objFormBase.ShowDialog() == DialogResult.OK)
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();

                // A new record's key is not known here, so no row is refocused.
                Atualizar_Grid();

                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }
        }

        // [ Designer ]..............................................................................................................................

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true. The base class then
            // releases the control itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the options panel is docked at the top and the grid fills the rest. The
        /// Cor, Padrão and ID columns have no Visible setting, so they start hidden, and the
        /// RowCellStyle tint appears only in the Cor column.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tipo_OP = new DevExpress.XtraGrid.Columns.GridColumn();
            this.svgImageCollection = new DevExpress.Utils.SvgImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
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
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(909, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn_Tipo_OP});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            this.gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn1.Caption = "Código";
            this.gridColumn1.FieldName = "sopo_code";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 0;
            this.gridColumn1.Width = 99;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Descrição";
            this.gridColumn2.FieldName = "sopo_desc";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 1;
            this.gridColumn2.Width = 579;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Cor";
            this.gridColumn3.FieldName = "sopo_color";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Width = 44;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Prazo Entrega Padrão";
            this.gridColumn4.FieldName = "sopo_entrega_padrao";
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 2;
            this.gridColumn4.Width = 186;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Padrão";
            this.gridColumn5.FieldName = "sopo_default";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Width = 60;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "ID";
            this.gridColumn6.FieldName = "sopo_pkey";
            this.gridColumn6.Name = "gridColumn6";
            // 
            // gridColumn_Tipo_OP
            // 
            this.gridColumn_Tipo_OP.Caption = "Tipo de OP Gerada pelo Pedido";
            this.gridColumn_Tipo_OP.FieldName = "tipo_op";
            this.gridColumn_Tipo_OP.Name = "gridColumn_Tipo_OP";
            this.gridColumn_Tipo_OP.Visible = true;
            this.gridColumn_Tipo_OP.VisibleIndex = 3;
            this.gridColumn_Tipo_OP.Width = 200;
            // 
            // svgImageCollection
            // 
            this.svgImageCollection.Add("bo_user", "image://svgimages/business objects/bo_user.svg");
            this.svgImageCollection.Add("relations", "image://svgimages/dashboards/relations.svg");
            // 
            // uscManutencao_Tipo_Pedido_Venda_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Tipo_Pedido_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
