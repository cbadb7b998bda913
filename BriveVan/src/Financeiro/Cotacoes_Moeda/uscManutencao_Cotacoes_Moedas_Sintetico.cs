/*
 * A WinForms user control that shows currency quotes in a DevExpress grid, filled from the first
 * table returned by a stored procedure. The first Carregar binds the grid-options panel to the
 * grid, loads saved layouts and applies the view settings. Every Carregar, and each OK from the
 * new-quote dialog, reloads the data. Gerenciar_Ribbon runs after each load and on every focus,
 * selection or filter change. The myCarregado flag is the only state kept between calls, and
 * Criar_Ribbon wires the ribbon buttons independently of loading.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;

namespace BriveVan.Financeiro.Cotacoes_Moeda
{
    /// <summary>
    /// Lists currency quotes by day. The host calls Criar_Ribbon to add the ribbon buttons and
    /// Carregar to fill the grid.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Cotacoes_Moedas_Sintetico : UserControl
    {
        /// <summary>
        /// Fixed key under which this grid's saved layouts are loaded for the logged-on user.
        /// </summary>
        private const string myGrid_Layout_ID = "A3FF8753-6197-4AE4-A340-7053349C4B1B";
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        /// <summary>
        /// Bound to moqu_mone_fkey but never made visible, so the key is in each row without being
        /// shown; Gerenciar_Ribbon reads that field.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        /// <summary>
        /// Stays false until a Carregar call finishes its refresh; it decides whether
        /// Inicializar_Componentes runs.
        /// </summary>
        private bool myCarregado = false;
        private System.ComponentModel.IContainer components = null;

        public uscManutencao_Cotacoes_Moedas_Sintetico()
        {
            InitializeComponent();

            // Gerenciar o ribbon ao navegar no grid
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            // With the handler above, Gerenciar_Ribbon runs on every focus move, selection change
            // and filter change, and again at the end of each refresh.
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        private void Inicializar_Componentes()
        {
            // Configura os componentes no primeiro carregamento
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Column, expand, export, print and collapse buttons are shown; mark, unmark, edit and
            // process buttons are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Layout
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(
                Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            // Every view option is gathered here and applied in one call to CALTARIX_Ajustar_UI
            // below.
            ExtGridView.GridView_Atributos objConfiguracoes =
                new ExtGridView.GridView_Atributos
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
            ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objConfiguracoes);

            // Runs before any data is loaded, so on the first Carregar it sees an empty grid;
            // Atualizar_Grid calls it again once rows exist.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            // Panel setup and layout loading happen only on the first call; later calls just
            // refresh the grid. The flag is set after the refresh, so if loading throws, the next
            // call repeats the setup.
            if (!myCarregado) Inicializar_Componentes();
            Atualizar_Grid();
            myCarregado = true;
        }

        /// <summary>
        /// Reloads without restoring focus; Carregar and the new-quote handler both use this form.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        private void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // Marks the grid busy while the data loads; it is released after the ribbon update at
            // the end.
            ExtControl.CALTARIX_Trabalho_Iniciar(gridControl_Sintetico);

            // A new connection is opened for each refresh and closed once the grid has its data
            // and focus is set.
            CALTARIX.ConexaoSqlClient objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
            CALTARIX.Stored_Procedure objStored_Procedure =
                new CALTARIX.Stored_Procedure("sp_uscManutencao_Cotacoes_Moedas_Sintetico_Atualizar_Grid");

            // Runs the procedure with no parameters, so every refresh asks for the same full list;
            // the result arrives in objStored_Procedure.Retorno_DataSet.
            objConexao.Carregar_Stored_Procedure(objStored_Procedure);
            // The procedure's first result table feeds the grid. Its columns must match the
            // FieldName of every grid column and include ID, which the refocus loop below reads.
            gridControl_Sintetico.DataSource = objStored_Procedure.Retorno_DataSet.Tables[0];

            // A blank or empty ID skips refocusing. Otherwise IDs compare case-insensitively, the
            // first matching row gets focus, and with no match the focus is not moved.
            if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
            {
                // Walks row handles 0 to RowCount - 1 in display order. With an ID of "abc" and a
                // row whose ID is "ABC" at handle 3, handle 3 gets focus and the loop stops there.
                for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                {
                    if (gridView_Sintetico.GetRowCellValue(i, "ID").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                    {
                        gridView_Sintetico.FocusedRowHandle = i;
                        break;
                    }
                }
            }

            // Closed only after the grid is bound and the refocus loop has read its IDs.
            objConexao.Fechar();

            // The ribbon is updated while the grid is still marked busy, and only then is it
            // released.
            Gerenciar_Ribbon();
            ExtControl.CALTARIX_Trabalho_Descansar(gridControl_Sintetico);
        }

        private void Gerenciar_Ribbon()
        {
            // Every exception from reading the keys is caught here and discarded, so the grid's
            // navigation events never get an error from this method.
            try
            {
                List<string> list_Chaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("moqu_mone_fkey", false);
            }
            catch
            {
                // Ignora qualquer erro
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Keeps the ribbon that owns the page the buttons are added to.
            myRibbonControl = objRibbonPage.Ribbon;

            // Grupo: Principal
            RibbonPageGroup ribbonPageGroup_Principal =
                objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            // Botão: Novo (Registrar Cotação)
            BarButtonItem barButtonItem_Novo =
                ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            // Replaces the default text of the standard new button that CALTARIX_Criar_Botao_Novo
            // creates.
            barButtonItem_Novo.Caption = "Registrar Cotação";
            // Clicking it opens frmCotacao_Novo as a modal dialog (see ObjBotao_Novo_ItemClick).
            barButtonItem_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;

            // Grupo: Fechar
            RibbonPageGroup ribbonPageGroup_Fechar =
                CALTARIX.Winforms.Util.Funcoes_RibbonControl.Criar_Grupo(objRibbonPage, "Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            // Unlike the new button, this one keeps the default caption from
            // CALTARIX_Criar_Botao_Fechar.
            BarButtonItem barButtonItem_Fechar =
                ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the whole host form, so this control needs a parent form when the button is
            // clicked.
            barButtonItem_Fechar.ItemClick += (e, s) => { ParentForm.Close(); };
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            frmCotacao_Novo frmNovo = new frmCotacao_Novo();
            // The grid is reloaded only when the dialog ends with OK. No ID is passed, so focus is
            // not moved to the new quote.
            if (frmNovo.ShowDialog() == DialogResult.OK)
                Atualizar_Grid();
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the grid and panel are child
            // controls, and WinForms disposes them through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Six columns are created. Five are visible, in the order set by VisibleIndex: day,
        /// currency, value, registered by and registered at. The sixth, moqu_mone_fkey, stays
        /// hidden. Each column's FieldName must match a column in the procedure's result table.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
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
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            this.gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn2,
            this.gridColumn1,
            this.gridColumn3,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn4});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ColumnAutoWidth = false;
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn2
            // 
            this.gridColumn2.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn2.Caption = "Dia";
            this.gridColumn2.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn2.FieldName = "moqu_dia";
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 0;
            this.gridColumn2.Width = 100;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Moeda";
            this.gridColumn1.FieldName = "Moeda";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 1;
            this.gridColumn1.Width = 130;
            // 
            // gridColumn3
            // 
            this.gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn3.Caption = "Valor";
            this.gridColumn3.DisplayFormat.FormatString = "{0:C4}";
            this.gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn3.FieldName = "moqu_valu";
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 2;
            this.gridColumn3.Width = 90;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Registrado Por";
            this.gridColumn5.FieldName = "cuse_alia";
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 3;
            this.gridColumn5.Width = 200;
            // 
            // gridColumn6
            // 
            this.gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn6.Caption = "Registrado Em";
            this.gridColumn6.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            this.gridColumn6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn6.FieldName = "moqu_regi_date";
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 4;
            this.gridColumn6.Width = 120;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "moqu_mone_fkey";
            this.gridColumn4.FieldName = "moqu_mone_fkey";
            this.gridColumn4.Name = "gridColumn4";
            // 
            // uscManutencao_Cotacoes_Moedas_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Cotacoes_Moedas_Sintetico";
            this.Size = new System.Drawing.Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
