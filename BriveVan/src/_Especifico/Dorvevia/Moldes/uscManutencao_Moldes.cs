/*
 * Shows a list of molds, read from a stored procedure, in a DevExpress grid and routes the host's
 * ribbon buttons to create, detail and delete actions on it. The constructor wires the filter
 * container and the grid events. Carregar then sets up the grid once and reloads the list on every
 * call, while Criar_Ribbon attaches the button handlers to a page that the host owns. Every action
 * reads the record ID from the focused row's "mods_id" cell. Novo and Detalhar open a modal form
 * and, on OK, reload through Atualizar_Grid with the returned ID so focus lands on that record.
 * Excluir deletes the focused record and reloads with no reselection.
 */
#region USING

using static CALTARIX.Winforms.Util;
using DevExpress.Utils;
using DevExpress.XtraBars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;

#endregion

namespace BriveVan._Especifico.Dorvevia.Moldes
{
    /// <summary>
    /// Mold maintenance screen. It lists molds from a stored procedure and drives create, detail
    /// and delete from ribbon buttons that the host page supplies through Criar_Ribbon.
    /// </summary>
    public class uscManutencao_Moldes : System.Windows.Forms.UserControl
    {
        #region CONSTRUTOR

        public uscManutencao_Moldes()
        {
            // Must run first, because the subscriptions below use designer fields that stay null
            // until it creates them.
            InitializeComponent();

            // The filter container's refresh event reloads the list without reselecting any row.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += delegate { this.Atualizar_Grid(string.Empty); };
            // The clear-filters event only calls Limpar_Filtros, which does not reload the list
            // itself.
            this.uscMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += delegate { this.Limpar_Filtros(); };
            // Focus and selection changes both refresh the ribbon state, so keyboard and mouse
            // navigation are handled alike.
            this.gridView_Moldes.FocusedRowChanged += (s, e) => { this.Gerenciar_Ribbon(); };
            this.gridView_Moldes.SelectionChanged += (s, e) => { this.Gerenciar_Ribbon(); };

        }

        #endregion

        #region MÉTODOS


        /// <summary>
        /// Reached from the clear-filters event and once at the end of first-time initialization.
        /// </summary>
        void Limpar_Filtros()
        {

        }

        /// <summary>
        /// Called from Carregar only while myCarregado is false. It binds the options toolbar to
        /// the grid view and then applies the view settings.
        /// </summary>
        void Inicializar_Componentes()
        {
            // The designer leaves the toolbar's controlled view null, so its buttons act on
            // nothing until this assignment runs.
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Moldes;
            // The edit, mark, unmark and process buttons are hidden. Only the view-side actions
            // stay: columns, expand, export and print.
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.evranoOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;
            var oAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true
            };
            // Runs before the first Atualizar_Grid in Carregar, so the view settings are already
            // in place when rows are first bound.
            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(this.gridView_Moldes, oAtributos);
            // Limpar_Filtros is the last step, after the grid settings have been applied.
            this.Limpar_Filtros();
        }

        /// <summary>
        /// Stays false until a whole Carregar call completes. It gates the one-time setup in
        /// Inicializar_Componentes.
        /// </summary>
        bool myCarregado = false;

        /// <summary>
        /// Carregar is meant to be called by the host each time the screen is shown. Its first call
        /// also sets up the grid.
        /// </summary>
        public void Carregar()
        {
            // Grid options and toolbar buttons are applied only on the first load. The list itself
            // is reloaded on every call.
            if (!myCarregado)
                this.Inicializar_Componentes();

            // No ID is passed, so a reload from Carregar never moves focus to a particular record.
            Atualizar_Grid(string.Empty);

            // The flag is set only after a successful load, so if the first load throws, the next
            // call runs initialization again.
            myCarregado = true;
        }

        /// <summary>
        /// Rebinds the grid to a fresh procedure result and, when sID_Selecao is not blank, focuses
        /// the first row whose mods_id matches it. Carregar, the filter refresh and Excluir pass an
        /// empty string. Novo and Detalhar pass the ID their form returns. For example, "ab12"
        /// matches a cell holding "AB12" because both sides are upper-cased.
        /// </summary>
        void Atualizar_Grid(string sID_Selecao)
        {
            // Every Iniciar here is paired with a Descansar at the end of the method. If an
            // exception is thrown in between, the pair is left open.
            Util.Trabalho.Iniciar(true);
            // Each call opens its own connection, which is closed near the end of this method.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objProcedure = new CALTARIX.Stored_Procedure("sp_uscManutencao_Moldes_Atualizar_Grid");
            // No parameters are added to the procedure, and its result is read from
            // Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objProcedure);

            // Only the first result table of the procedure is shown. Rebinding resets the focused
            // row, so reselection has to run after this line, not before.
            gridControl_Moldes.DataSource = objProcedure.Retorno_DataSet.Tables[0];


            // An empty or blank ID skips reselection and leaves focus wherever the grid put it
            // after rebinding.
            if (!string.IsNullOrWhiteSpace(sID_Selecao))
            {
                // Row handles follow the view's current sort and filter, so a row hidden by the
                // auto filter is never matched and focus stays where it was.
                for (int i = 0; i < this.gridView_Moldes.RowCount; i++)
                {
                    // Both sides are upper-cased, so the ID match ignores case. The loop stops at
                    // the first matching row, and a null cell would throw here.
                    if (this.gridView_Moldes.GetRowCellValue(i, "mods_id").ToString().ToUpper() == sID_Selecao.ToUpper())
                    {
                        // A change of focus here raises FocusedRowChanged, which in turn runs
                        // Gerenciar_Ribbon through the constructor's handler.
                        this.gridView_Moldes.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // The connection is closed only after the table has been bound. The DataTable stays in
            // memory, so the grid keeps its rows.
            objConexao.Fechar();
            objConexao = null;

            Util.Trabalho.Descansar();
        }

        /// <summary>
        /// Runs on every focus or selection change of the grid, including the refocus done at the
        /// end of Atualizar_Grid.
        /// </summary>
        void Gerenciar_Ribbon()
        {

        }

        /// <summary>
        /// Buttons are created on the page passed in, which is owned by the host, and their clicks
        /// are wired to this control's handlers.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Each call adds new groups and buttons and subscribes the handlers again, so calling
            // it twice on the same page would create duplicates.
            var objRibbonPageGroup_Principal = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##"; // Todos os perfis podem visualizar os grupos da ribbon.

            // The button objects are kept only in locals, so nothing in this control changes their
            // state after creation.
            var objBotao_Novo = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Novo", "barButtonItem_Novo", eIcones_ImageIndex_16_32.Novo, eIcones_ImageIndex_16_32.Novo, null, true, false);
            objBotao_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;

            var objBotao_Detalhar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Detalhar", "barButtonItem_Detalhe", eIcones_ImageIndex_16_32.Editar, eIcones_ImageIndex_16_32.Editar, null, true, false);
            objBotao_Detalhar.ItemClick += this.ObjBotao_Detalhar_ItemClick;

            var objBotao_Excluir = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Principal, "Excluir", "barButtonItem_Excluir", eIcones_ImageIndex_16_32.Excluir, eIcones_ImageIndex_16_32.Excluir, null, true, false);
            objBotao_Excluir.ItemClick += this.ObjBotao_Excluir_ItemClick;

            var objRibbonPageGroup_Fechar = Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##"; // Todos os perfis podem visualizar os grupos da ribbon.

            var objBotao_Fechar = Funcoes_RibbonControl.Criar_Botao(objRibbonPageGroup_Fechar, "Fechar", "barButtonItem_Fechar", eIcones_ImageIndex_16_32.Fechar, eIcones_ImageIndex_16_32.Fechar, null, true, false);
            // Closing depends on this control being placed inside a form, since ParentForm is used
            // without a check.
            objBotao_Fechar.ItemClick += delegate { this.ParentForm.Close(); };
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The check counts selected rows, but the ID taken below comes from the focused row.
            // Selection and focus are expected to point at the same record.
            if (this.gridView_Moldes.SelectedRowsCount <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);
                return;
            }

            // Only an explicit No cancels the delete. Any other answer goes ahead.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao("Confirma a exclusão do registro?") == DialogResult.No)
                return;

            Util.Trabalho.Iniciar(true);
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            // The delete runs on a connection of its own, passed together with the current
            // session. The refresh below opens a separate connection.
            BriveVan.Objetos.clsFabricante objFabricante = new BriveVan.Objetos.clsFabricante(Util.Sessao.Sessao_Atual, objConexao);
            objFabricante.ID = this.gridView_Moldes.GetFocusedRowCellValue("mods_id").ToString();
            objFabricante.Excluir();
            // This closes the delete's Iniciar/Descansar pair before Atualizar_Grid opens its own
            // pair.
            Util.Trabalho.Descansar();
            // The list is refreshed with no ID because the deleted row no longer exists to be
            // reselected.
            this.Atualizar_Grid(string.Empty);
            // The delete's connection is closed only after the refresh has run. If Excluir or the
            // refresh throws, this line is not reached.
            objConexao.Fechar();
        }


        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            Util.Trabalho.Iniciar(true);
            // Unlike in Detalhar, no ID is set and Carregar is not called before the dialog is
            // shown.
            var objFrm = new BriveVan.Cadastros.Materiais.Manutencao_Fabricantes.frmFabricante();
            // The busy indicator is released before the modal dialog opens, so it is not held
            // while the user works in the form.
            Util.Trabalho.Descansar();
            // The list is reloaded only when the dialog returns OK, and then focus moves to the
            // record the form reports as saved.
            if (objFrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Atualizar_Grid(objFrm.ID);
        }

        private void ObjBotao_Detalhar_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Shares its path and its selection check with the grid double-click handler.
            Detalhar();
        }

        private void GridView_Fabricante_DoubleClick(object sender, EventArgs e)
        {
            Detalhar();
        }

        /// <summary>
        /// Detalhar is shared by the ribbon button and the grid double-click, so both follow the
        /// same selection check.
        /// </summary>
        void Detalhar()
        {
            if (this.gridView_Moldes.SelectedRowsCount <= 0)
            {
                Util.Mensagem.Exibir_Aviso("Selecione um item da lista primeiro!", this);
                return;
            }

            Util.Trabalho.Iniciar(true);
            var objFrm = new BriveVan.Cadastros.Materiais.Manutencao_Fabricantes.frmFabricante();
            // The ID must be set before Carregar so that the form loads that record.
            objFrm.ID = this.gridView_Moldes.GetFocusedRowCellValue("mods_id").ToString();
            objFrm.Carregar();
            Util.Trabalho.Descansar();
            // Cancelling the dialog leaves the grid untouched, so any edits saved elsewhere show
            // up only after the next refresh.
            if (objFrm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                this.Atualizar_Grid(objFrm.ID);
        }

       #endregion

    #region COMPONENTES

        /// <summary>
        /// The filter panel docked at the top, whose refresh and clear events are subscribed in the
        /// constructor.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container uscMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// The options toolbar above the grid. It is bound to gridView_Moldes in
        /// Inicializar_Componentes, not in the designer.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView evranoOpcoesGridView_Principal;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl_Grid;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage_Lista_Preco;
        private DevExpress.XtraGrid.GridControl gridControl_Moldes;
        /// <summary>
        /// The view that every handler reads IDs from, through the "mods_id" field by name rather
        /// than through a column object.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Moldes;
        /// <summary>
        /// The column bound to "mods_id", the key field used for reselection, delete and detail. It
        /// is shown first, at VisibleIndex 0.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn22;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the designer container when one exists, then leaves disposal of the child
        /// controls to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #endregion     

        #region CÓDIGO GERADO PELO DESIGNER DE WINFORMS (NÃO MODIFIQUE OS COMENTÁRIOS OU COMPONENTES ABAIXO)

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.uscMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.evranoOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.xtraTabControl_Grid = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage_Lista_Preco = new DevExpress.XtraTab.XtraTabPage();
            this.gridControl_Moldes = new DevExpress.XtraGrid.GridControl();
            this.gridView_Moldes = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn22 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).BeginInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            this.uscMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grid)).BeginInit();
            this.xtraTabControl_Grid.SuspendLayout();
            this.xtraTabPage_Lista_Preco.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Moldes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Moldes)).BeginInit();
            this.SuspendLayout();
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.Dock = System.Windows.Forms.DockStyle.Top;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new System.Drawing.Point(123, 48);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new System.Drawing.Size(525, 92);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new System.Drawing.Size(1348, 177);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new System.Drawing.Point(3, 3);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Margin = new System.Windows.Forms.Padding(6);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new System.Drawing.Size(1168, 171);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            this.uscMenu_Navegacao_Filtro_Container_Principal.Location = new System.Drawing.Point(0, 0);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Margin = new System.Windows.Forms.Padding(11);
            this.uscMenu_Navegacao_Filtro_Container_Principal.Name = "uscMenu_Navegacao_Filtro_Container_Principal";
            this.uscMenu_Navegacao_Filtro_Container_Principal.Size = new System.Drawing.Size(1348, 177);
            this.uscMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.evranoOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 177);
            this.panelControl_Opcoes_Grid.Margin = new System.Windows.Forms.Padding(6);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1348, 66);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // evranoOpcoesGridView_Principal
            // 
            this.evranoOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.evranoOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.evranoOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.evranoOpcoesGridView_Principal.Location = new System.Drawing.Point(735, 3);
            this.evranoOpcoesGridView_Principal.Margin = new System.Windows.Forms.Padding(11);
            this.evranoOpcoesGridView_Principal.Name = "evranoOpcoesGridView_Principal";
            this.evranoOpcoesGridView_Principal.Size = new System.Drawing.Size(610, 32);
            this.evranoOpcoesGridView_Principal.TabIndex = 0;
            // 
            // xtraTabControl_Grid
            // 
            this.xtraTabControl_Grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraTabControl_Grid.Location = new System.Drawing.Point(0, 243);
            this.xtraTabControl_Grid.Margin = new System.Windows.Forms.Padding(6);
            this.xtraTabControl_Grid.Name = "xtraTabControl_Grid";
            this.xtraTabControl_Grid.SelectedTabPage = this.xtraTabPage_Lista_Preco;
            this.xtraTabControl_Grid.Size = new System.Drawing.Size(1348, 523);
            this.xtraTabControl_Grid.TabIndex = 7;
            this.xtraTabControl_Grid.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage_Lista_Preco});
            // 
            // xtraTabPage_Lista_Preco
            // 
            this.xtraTabPage_Lista_Preco.Controls.Add(this.gridControl_Moldes);
            this.xtraTabPage_Lista_Preco.Margin = new System.Windows.Forms.Padding(6);
            this.xtraTabPage_Lista_Preco.Name = "xtraTabPage_Lista_Preco";
            this.xtraTabPage_Lista_Preco.Size = new System.Drawing.Size(1344, 478);
            this.xtraTabPage_Lista_Preco.Text = "Lista de Moldes";
            // 
            // gridControl_Moldes
            // 
            this.gridControl_Moldes.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Moldes.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(6);
            this.gridControl_Moldes.Location = new System.Drawing.Point(0, 0);
            this.gridControl_Moldes.MainView = this.gridView_Moldes;
            this.gridControl_Moldes.Margin = new System.Windows.Forms.Padding(6);
            this.gridControl_Moldes.Name = "gridControl_Moldes";
            this.gridControl_Moldes.Size = new System.Drawing.Size(1344, 478);
            this.gridControl_Moldes.TabIndex = 7;
            this.gridControl_Moldes.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Moldes});
            // 
            // gridView_Moldes
            // 
            this.gridView_Moldes.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Moldes.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Moldes.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn10,
            this.gridColumn14,
            this.gridColumn22,
            this.gridColumn7,
            this.gridColumn6,
            this.gridColumn5,
            this.gridColumn4,
            this.gridColumn3,
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn13,
            this.gridColumn8,
            this.gridColumn9});
            this.gridView_Moldes.DetailHeight = 646;
            this.gridView_Moldes.GridControl = this.gridControl_Moldes;
            this.gridView_Moldes.Name = "gridView_Moldes";
            this.gridView_Moldes.OptionsView.ShowFooter = true;
            // 
            // gridColumn10
            // 
            this.gridColumn10.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn10.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridColumn10.AppearanceHeader.BorderColor = System.Drawing.Color.Transparent;
            this.gridColumn10.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.gridColumn10.AppearanceHeader.Options.UseBorderColor = true;
            this.gridColumn10.AppearanceHeader.Options.UseForeColor = true;
            this.gridColumn10.Caption = "ID";
            this.gridColumn10.FieldName = "mods_id";
            this.gridColumn10.MinWidth = 37;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.OptionsColumn.FixedWidth = true;
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 0;
            this.gridColumn10.Width = 150;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Modelo";
            this.gridColumn14.FieldName = "mods_modelo";
            this.gridColumn14.MinWidth = 37;
            this.gridColumn14.Name = "gridColumn14";
            this.gridColumn14.Visible = true;
            this.gridColumn14.VisibleIndex = 1;
            this.gridColumn14.Width = 37;
            // 
            // gridColumn22
            // 
            this.gridColumn22.Caption = "A Interno";
            this.gridColumn22.FieldName = "mods_a_interno";
            this.gridColumn22.MinWidth = 37;
            this.gridColumn22.Name = "gridColumn22";
            this.gridColumn22.OptionsColumn.FixedWidth = true;
            this.gridColumn22.Visible = true;
            this.gridColumn22.VisibleIndex = 3;
            this.gridColumn22.Width = 200;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "B Interno";
            this.gridColumn7.FieldName = "mods_b_interno";
            this.gridColumn7.MinWidth = 35;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.OptionsColumn.FixedWidth = true;
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 4;
            this.gridColumn7.Width = 200;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "D Largura";
            this.gridColumn6.FieldName = "mods_d_largura";
            this.gridColumn6.MinWidth = 35;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.OptionsColumn.FixedWidth = true;
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 5;
            this.gridColumn6.Width = 200;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "C Espessura";
            this.gridColumn5.FieldName = "mods_c_espessura";
            this.gridColumn5.MinWidth = 35;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.OptionsColumn.FixedWidth = true;
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 6;
            this.gridColumn5.Width = 200;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "F Chaveta";
            this.gridColumn4.FieldName = "mods_f_chaveta";
            this.gridColumn4.MinWidth = 35;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.OptionsColumn.FixedWidth = true;
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 7;
            this.gridColumn4.Width = 200;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "E Chaveta";
            this.gridColumn3.FieldName = "mods_e_chaveta";
            this.gridColumn3.MinWidth = 35;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.OptionsColumn.FixedWidth = true;
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 8;
            this.gridColumn3.Width = 200;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Tipo de Chaveta";
            this.gridColumn2.FieldName = "mods_tipo_de_chaveta";
            this.gridColumn2.MinWidth = 35;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.OptionsColumn.FixedWidth = true;
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 9;
            this.gridColumn2.Width = 200;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Travado";
            this.gridColumn1.FieldName = "mods_travado";
            this.gridColumn1.MinWidth = 35;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.OptionsColumn.FixedWidth = true;
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 10;
            this.gridColumn1.Width = 200;
            // 
            // gridColumn13
            // 
            this.gridColumn13.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.AppearanceHeader.BorderColor = System.Drawing.Color.Transparent;
            this.gridColumn13.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
            this.gridColumn13.AppearanceHeader.Options.UseBorderColor = true;
            this.gridColumn13.AppearanceHeader.Options.UseForeColor = true;
            this.gridColumn13.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn13.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn13.Caption = "Alça";
            this.gridColumn13.DisplayFormat.FormatString = "C";
            this.gridColumn13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn13.FieldName = "mods_alca";
            this.gridColumn13.MinWidth = 37;
            this.gridColumn13.Name = "gridColumn13";
            this.gridColumn13.OptionsColumn.FixedWidth = true;
            this.gridColumn13.Visible = true;
            this.gridColumn13.VisibleIndex = 11;
            this.gridColumn13.Width = 200;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = "Situação";
            this.gridColumn8.FieldName = "mods_situacao";
            this.gridColumn8.MinWidth = 35;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.OptionsColumn.FixedWidth = true;
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 12;
            this.gridColumn8.Width = 200;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Status";
            this.gridColumn9.FieldName = "mods_status";
            this.gridColumn9.MinWidth = 35;
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.OptionsColumn.FixedWidth = true;
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 2;
            this.gridColumn9.Width = 200;
            // 
            // uscManutencao_Moldes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(11F, 24F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraTabControl_Grid);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Controls.Add(this.uscMenu_Navegacao_Filtro_Container_Principal);
            this.Margin = new System.Windows.Forms.Padding(6);
            this.Name = "uscManutencao_Moldes";
            this.Size = new System.Drawing.Size(1348, 766);
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo)).EndInit();
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            this.uscMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl_Grid)).EndInit();
            this.xtraTabControl_Grid.ResumeLayout(false);
            this.xtraTabPage_Lista_Preco.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Moldes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Moldes)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
