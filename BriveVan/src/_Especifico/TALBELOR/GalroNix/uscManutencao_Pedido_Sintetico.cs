/*
 * Shows a summary grid with a filter panel above it and a grid-options bar, and adds its own
 * buttons to a ribbon page the host supplies. The host calls Criar_Ribbon to build the groups and
 * keep the ribbon, and calls Carregar to run the one-time setup and then the refresh step. Grid
 * focus, selection and filter events, and each refresh, all lead to Gerenciar_Ribbon.
 * Gerenciar_Ribbon reads the selected campo_id keys and turns ribbon buttons on or off by their
 * names. The filter panel's refresh event goes through the same refresh path, and a double-click
 * on the grid goes to the Detalhes handler.
 */
using BriveVan.Componentes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPivotGrid;
using DevExpress.XtraTreeList;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Extensoes = BriveVan.Componentes.Extensoes;

namespace BriveVan._Especifico.TALBELOR.GalroNix
{
    /// <summary>
    /// Hidden from the Visual Studio toolbox, so designers do not offer it for drag-and-drop onto
    /// other controls.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Pedido_Sintetico : UserControl
    {
        /// <summary>
        /// Key for saved grid layouts. Changing it detaches users from layouts stored under the old
        /// value.
        /// </summary>
        private const string myGrid_Layout_ID = "E432C4E9-FC86-4F68-AA16-44EF86937260";
        /// <summary>
        /// Stays null until Criar_Ribbon runs; while it is null, Gerenciar_Ribbon ends in its catch
        /// and returns without touching any button.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// False until the first Carregar finishes its refresh; it decides whether
        /// Inicializar_Componentes runs, so setup happens once for each instance.
        /// </summary>
        private bool myCarregado = false;

        public uscManutencao_Pedido_Sintetico()
        {
            InitializeComponent();

            //EVENTOS DO BOTÃO FILTRO NÍVEL 1
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) => { Atualizar_Grid(); };
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) => { Limpar_Filtros(); };

            //EVENTOS DA GRID
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        private void Limpar_Filtros()
        {
        }

        /// <summary>
        /// The options control must receive the grid before its buttons, filter panel and layouts
        /// are set. The layouts are keyed by myGrid_Layout_ID and the logged user.
        /// </summary>
        private void Inicializar_Componentes()
        {
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            // Of the nine toggles, Colunas, Expandir, Exportar, Imprimir and Recolher are shown;
            // Desmarcar, Editar, Marcar and Processar are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Guid.Parse throws on a malformed ID, so the constant must stay a valid GUID.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Turns on editing, footer, group panel, row indicator, vertical lines, search panel
            // and focus on selection; turns off auto-filter row, horizontal lines, zebra rows,
            // header and row wrapping, and selection checkboxes.
            Extensoes.ExtGridView.GridView_Atributos objGridView_Atributos = new Extensoes.ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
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
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };

            // Applied after the layouts are loaded, so within setup these are the last settings
            // written to the view.
            Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objGridView_Atributos);
            // Runs once during setup so the buttons match the grid before the first refresh, as
            // long as the ribbon already exists.
            Gerenciar_Ribbon();
            Limpar_Filtros();
        }

        /// <summary>
        /// Public entry point. The one-time setup runs only on the first call. Later calls only
        /// refresh the grid, so filter panel wiring and layout loading are not repeated.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();
            // The flag is set after the refresh, so if the first refresh throws, the next call
            // runs the setup again.
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // Used by Carregar and by the filter panel event; it forwards an empty selection ID.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// The work state begins before the refresh and ends after it. Any loading code belongs
        /// between the two calls, and the ribbon is reevaluated once the rows are known.
        /// </summary>
        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            Extensoes.ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

            Gerenciar_Ribbon();
            Extensoes.ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);

        }

        /// <summary>
        /// Enables ribbon buttons from the selected keys in "campo_id": Detalhes needs at least one
        /// key, Qualquer exactly one. With 0 keys both are off, with 3 only Detalhes is on. It runs
        /// on focus, selection and filter changes because each can change that set.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // Only the number of keys matters here; for example, exactly 1 key turns on both
                // Detalhes and Qualquer.
                List<string> myLista_IDs_Filhos = Extensoes.ExtGridView.CALTARIX_Pegar_Chaves(gridView_Sintetico, "campo_id");
                // myRibbonControl is set only in Criar_Ribbon, so a grid event raised before the
                // ribbon is created lands in the catch block.
                Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes").Enabled = myLista_IDs_Filhos.Count > 0;
                Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Qualquer").Enabled = myLista_IDs_Filhos.Count == 1;
            }
            catch
            {
                // When the ribbon exists but the keys cannot be read, both buttons end up off, the
                // same state as an empty selection.
                if (myRibbonControl == null)
                    return;
                Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Detalhes").Enabled = false;
                Extensoes.ExtRibbonControl.CALTARIX_FindBarButtonItemByName(myRibbonControl, "barButtonItem_Qualquer").Enabled = false;
            }
        }

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon and builds the Principal and Fechar
        /// groups. The button names must match the names Gerenciar_Ribbon looks up.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            DevExpress.XtraBars.Ribbon.RibbonPageGroup rpgPrincipal = Extensoes.ExtRibbonPage.CALTARIX_Criar_Grupo(objRibbonPage, "Principal", "ribbonPageGroup_Principal");
            // Both groups this method creates carry the same "##" tag.
            rpgPrincipal.Tag = "##";

            // Novo and Detalhes come from helpers that set their own caption and name; the same
            // name must be the one Gerenciar_Ribbon searches for.
            DevExpress.XtraBars.BarButtonItem objBotao_Novo = Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Novo(rpgPrincipal, null);
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            DevExpress.XtraBars.BarButtonItem objBotao_Detalhe = Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(rpgPrincipal, null);
            objBotao_Detalhe.ItemClick += ObjBotao_Detalhes_ItemClick;

            // Caption "Botão Qualquer" with icons from the Icones_16 and Icones_32 resources; its
            // name is the one Gerenciar_Ribbon turns on only for exactly one key.
            DevExpress.XtraBars.BarButtonItem objBotao_Qualquer = Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao(rpgPrincipal, "Botão Qualquer", "barButtonItem_Qualquer",
                CALTARIX.Resources.Icones_16.Atmos_1, CALTARIX.Resources.Icones_32.Atmos_1, null);
            objBotao_Qualquer.ItemClick += ObjBotao_Qualquer_ItemClick;

            // The Fechar group is built with Funcoes_RibbonControl.Criar_Grupo instead of the
            // extension used for Principal, but it gets the same tag.
            DevExpress.XtraBars.Ribbon.RibbonPageGroup objGrupoFechar = CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            objGrupoFechar.Tag = "##";
            // Gerenciar_Ribbon never touches Fechar, so it stays enabled whatever the selection.
            DevExpress.XtraBars.BarButtonItem objBotaoFechar = Extensoes.ExtRibbonPageGroup.CALTARIX_Criar_Botao_Fechar(objGrupoFechar, null);
            // Closes the hosting form, so this control must be placed on a form. Otherwise
            // ParentForm is null.
            objBotaoFechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }

        private void ObjBotao_Qualquer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }

        #region Designer
        /// <summary>
        /// Docked at the top; the constructor wires its refresh and clear events.
        /// </summary>
        private BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Sits inside panelControl_Opcoes_Grid, docked right; the designer leaves all three
        /// controlled targets null, and Inicializar_Componentes gives it the grid view.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        /// <summary>
        /// These three columns have captions and visible indexes 0 to 2, but InitializeComponent
        /// gives them no FieldName.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            caltarixMenu_Navegacao_Filtro_Container_Principal = new BriveVan.Componentes.CALTARIXMenu_Navegacao_Filtro_Container();
            panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).BeginInit();
            panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).BeginInit();
            SuspendLayout();
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.Dock = DockStyle.Top;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Name = "InternalPanel";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Size = new Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.TabIndex = 3;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Name = "InternalPanel_panelControl_Fundo";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.Size = new Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.TabIndex = 6;
            // 
            // caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl
            // 
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Location = new Point(2, 2);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Name = "InternalPanel_xtraScrollableControl";
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ScrollBarSmallChange = 3;
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.Size = new Size(810, 92);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.TabIndex = 5;
            caltarixMenu_Navegacao_Filtro_Container_Principal.Location = new Point(0, 0);
            caltarixMenu_Navegacao_Filtro_Container_Principal.Name = "caltarixMenu_Navegacao_Filtro_Container_Principal";
            caltarixMenu_Navegacao_Filtro_Container_Principal.Size = new Size(909, 96);
            caltarixMenu_Navegacao_Filtro_Container_Principal.TabIndex = 2;
            // 
            // panelControl_Opcoes_Grid
            // 
            panelControl_Opcoes_Grid.Controls.Add(caltarixOpcoesGridView_Principal);
            panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            panelControl_Opcoes_Grid.Location = new Point(0, 96);
            panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            panelControl_Opcoes_Grid.Size = new Size(909, 36);
            panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            caltarixOpcoesGridView_Principal.Location = new Point(540, 2);
            caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            gridControl_Sintetico.Dock = DockStyle.Fill;
            gridControl_Sintetico.Location = new Point(0, 132);
            gridControl_Sintetico.MainView = gridView_Sintetico;
            gridControl_Sintetico.Name = "gridControl_Sintetico";
            gridControl_Sintetico.Size = new Size(909, 356);
            gridControl_Sintetico.TabIndex = 6;
            gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "gridColumn1";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "gridColumn2";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "gridColumn3";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // uscManutencao_XXXXX_Sintetico
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_XXXXX_Sintetico";
            Size = new Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }

        #endregion
        #endregion
    }
}
