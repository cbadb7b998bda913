/*
 * Lists production-order status records in a DevExpress grid, loads them on a worker thread, and
 * drives the Novo, Detalhes and Excluir buttons on a ribbon page supplied by the host. The host
 * calls Criar_Ribbon to hand over the page and Carregar to set up the grid and load it; before
 * Criar_Ribbon runs, button updates do nothing. Every load, save and delete ends in
 * Atualizar_Grid, which rebinds the grid and refocuses a row by its "post_pkey" key.
 * Gerenciar_Ribbon recounts the selected keys after focus and filter changes and after each
 * reload. Cells in the colour column are painted from a Win32 colour value in the row data.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Producao.Tipo_Status_OP;
using static BriveVan.Util;

namespace BriveVan.Cadastros.Producao.Manutencao_Tipo_Status_OP
{
    /// <summary>
    /// This control is kept out of the designer toolbox and is hosted by a form that supplies the
    /// ribbon page.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Status_OP_Sintetico : UserControl
    {
        /// <summary>
        /// This reflects the grid's progress panel, and Atualizar_Grid uses it as its busy flag.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }

            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Status_OP_Sintetico()
        {
            InitializeComponent();
            // Double-clicking a row does the same as the Detalhes button. Detalhar returns without
            // doing anything when no data row is focused.
            gridView_Sintetico.DoubleClick += (s, e) =>
            {
                Detalhar();
            };

            // Both focus and filter changes can change which keys are selected, so the button
            // state is worked out again after each.
            gridView_Sintetico.FocusedRowChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.ColumnFilterChanged += (s, e) =>
            {
                Gerenciar_Ribbon();
            };

            // This handler is raised for every cell as it is painted, so it returns as early as it
            // can.
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }

        private void GridView_Sintetico_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            // Only the colour column is restyled. Every other cell keeps its normal appearance.
            if (e.Column != gridColumn_Cor)
                return;
            // The colour is read from the row data, not from a grid column.
            object objREF = gridView_Sintetico.GetRowCellValue(e.RowHandle, "GridCol_Cor_Win32");
            if (objREF == null || objREF == DBNull.Value)
                return;
            int lngCor = Convert.ToInt32(objREF);
            // Values flagged as having no colour keep the default cell background.
            if (Status_OP.Eh_Sem_Cor(lngCor))
                return;
            // FromWin32 reads the int as 0x00BBGGRR. For example, 255 (0x0000FF) gives pure red.
            e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(lngCor);
        }

        /// <summary>
        /// This is the ribbon of the host's page, stored by Criar_Ribbon. It stays null until that
        /// call.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// This is set after the first Carregar, so grid setup in Inicializar_Componentes runs
        /// once.
        /// </summary>
        private bool myCarregado;

        private void Inicializar_Componentes()
        {
            // The options bar is linked to this grid view first, so its buttons act on this grid.
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;

            // Only the Colunas, Exportar and Imprimir buttons are shown. The grid is read-only, so
            // the edit, mark and process buttons are hidden.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = false;

            // These settings give a read-only grid with an auto-filter row, a search panel, a
            // group panel, a row indicator and vertical lines only.
            ExtGridView.GridView_Atributos objGridViewAtributos = new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true
            };
            gridView_Sintetico.CALTARIX_Ajustar_UI(objGridViewAtributos);

            // This sets the buttons from the still-empty grid when Criar_Ribbon ran before
            // Carregar.
            Gerenciar_Ribbon();
        }

        public void Carregar()
        {
            // Grid options and buttons are set up on the first call only. Later calls just reload.
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            // Atualizar_Grid returns at its first await, so Carregar returns, and myCarregado is
            // set, before any rows are bound.
            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// This is async void, so callers continue before the data arrives. Every exception is
        /// handled inside.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado = "")
        {
            // A reload requested while another is running is dropped, including the post-save
            // reload carrying the new ID, so that row may not be focused afterwards.
            if (this.CALTARIX_Trabalhando) return;

            // This is filled through the out parameter inside the worker lambda. It stays null
            // when that call throws.
            DataTable dados = null;

            this.CALTARIX_Trabalhando = true;

            try
            {
                // The lookup runs on a worker thread so the UI stays responsive. Errors come back
                // as a return value rather than a throw, and "dados" is filled through the out
                // parameter and read only after the await, back on the UI thread.
                Exception exceptionREF = await Task.Run(() =>
                {
                    try
                    {
                        // A null result means success. Any Exception, whether returned here or
                        // thrown and caught below, takes the error branch.
                        return Status_OP.Atualizar_Grid(out dados, null);
                    }
                    catch (Exception e)
                    {
                        return e;
                    }
                });

                if (exceptionREF == null)
                {
                    // The current selection is captured before DataSource is replaced, because
                    // rebinding moves the focused row.
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                        sID_Item_Selecionado = Status_Selecionado();

                    gridControl_Sintetico.DataSource = dados;

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Row handles 0 to RowCount-1 are checked in order, and the loop stops at
                        // the first match. For example, with key "7" and rows keyed "3", "7", "7",
                        // handle 1 gets focus, so with duplicate keys the first visible one wins.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // Keys are compared as trimmed strings, so " 12" matches "12". Only
                            // rows currently visible through the filter are searched. When nothing
                            // matches, focus stays wherever the rebind left it.
                            if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "post_pkey")).Trim() == sID_Item_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The busy state is cleared before the error is shown, so the progress panel
                    // does not stay over the grid while the message is open.
                    this.CALTARIX_Trabalhando = false;
                    Erros.Processar_Erro(exceptionREF);
                }
            }
            catch (Exception e)
            {
                // This catches failures on the UI thread, such as the rebind or the row search.
                // Busy is cleared before the message for the same reason as in the branch above.
                this.CALTARIX_Trabalhando = false;
                Erros.Processar_Erro(e);
            }
            finally
            {
                // This runs on every path, so the ribbon buttons always reflect the freshly bound
                // rows.
                Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// This returns the focused row's post_pkey as text. It returns an empty string when the
        /// focused handle is negative (no row, or a non-data row such as a group or filter row) or
        /// when the key is null or DBNull. Callers treat the empty string as nothing selected.
        /// </summary>
        private string Status_Selecionado()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;

            object objREF = gridView_Sintetico.GetFocusedRowCellValue("post_pkey");
            if (objREF == null || objREF == DBNull.Value)
                return string.Empty;
            else
                return objREF.ToString();
        }

        /// <summary>
        /// Detalhes and Excluir are enabled only when exactly one key is selected. myRibbonControl
        /// stays null until Criar_Ribbon runs, and the empty catch absorbs focus and filter events
        /// raised before that.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // With two or more keys selected, both buttons are disabled, just as with none.
                List<string> lstChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("post_pkey");

                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lstChaves.Count == 1;
            }
            catch { }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon is kept so that Gerenciar_Ribbon can later find the buttons by name.
            myRibbonControl = objRibbonPage.Ribbon;

            var ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            // Each button starts its own action. Detalhes and Excluir are then enabled or disabled
            // by Gerenciar_Ribbon.
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += (s, e) => { Novo(); };
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += (s, e) => { Detalhar(); };
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir().ItemClick += (s, e) => { Excluir(); };

            var ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (s, e) =>
            {
                // The control closes its host form rather than itself.
                this.ParentForm.Close();
            };

            // This sets the first button state from whatever the grid already holds.
            Gerenciar_Ribbon();
        }

        private void Novo()
        {
            // The dialog is disposed when the using block ends. Any result other than OK leaves
            // the grid as it is.
            using (frmStatus_OP frm = new frmStatus_OP())
            {
                // Passing the saved ID lets the reload focus that row.
                if (frm.ShowDialog(this) == DialogResult.OK)
                    Atualizar_Grid(frm.ID);
            }
        }

        private void Detalhar()
        {
            // This uses the focused row, not the key list that Gerenciar_Ribbon counts.
            string sId_Status_OP_Selecionado = Status_Selecionado();

            if (sId_Status_OP_Selecionado == string.Empty)
                return;

            using (frmStatus_OP frm = new frmStatus_OP())
            {
                // The ID must be set before frm.Carregar so that the form loads this record.
                frm.ID = sId_Status_OP_Selecionado;
                // When the record cannot be loaded, the list is refreshed instead of opening the
                // form.
                if (!frm.Carregar())
                {
                    Atualizar_Grid();
                    return;
                }

                // The edited record's ID is passed on, so its row can get focus again after the
                // reload.
                if (frm.ShowDialog(this) == DialogResult.OK)
                    Atualizar_Grid(frm.ID);
            }
        }

        private void Excluir()
        {
            string sId_Status_OP = Status_Selecionado();

            if (sId_Status_OP == string.Empty)
                return;

            // The question shows the focused row's code and name. Only a No answer cancels. Any
            // other result goes on to delete.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(string.Format("Confirma a exclusão do status de OP {0} - {1}?", gridView_Sintetico.GetFocusedRowCellValue("GridCol_Codigo"),
                                                                                                                 gridView_Sintetico.GetFocusedRowCellValue("GridCol_Nome"))) == DialogResult.No)
                return;

            Exception exceptionREF = null;

            // The delete runs synchronously on the UI thread, under a different busy indicator
            // from the reload's progress panel.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            try
            {
                // Errors can come back as a return value or as a throw. Both end up in
                // exceptionREF.
                exceptionREF = Status_OP.Excluir(sId_Status_OP, null);
            }
            catch (Exception e)
            {
                exceptionREF = e;
            }
            finally
            {
                // This runs before any error is reported, so the busy indicator is gone when the
                // message appears.
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

            if (exceptionREF != null)
            {
                Erros.Processar_Erro(exceptionREF);
                return;
            }

            // The deleted key is no longer in the data, so no row is refocused.
            Atualizar_Grid();
        }

        /// <summary>
        /// Nothing shown assigns this container, so Dispose only reaches base.Dispose unless it is
        /// set elsewhere.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel holding the options bar docked right, and the grid
        /// filling the rest with four columns bound by FieldName. The panel is added last, so
        /// WinForms docks it first and the grid fills the space below it. The "post_pkey" and
        /// "GridCol_Cor_Win32" values are read from the row data but have no column here.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_OPs = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1000, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(631, 2);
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
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1000, 334);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Cor,
            this.gridColumn_OPs});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Codigo.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "GridCol_Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 60;
            // 
            // gridColumn_Nome
            // 
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "GridCol_Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 300;
            // 
            // gridColumn_Cor
            // 
            this.gridColumn_Cor.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Cor.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Cor.Caption = "Cor";
            this.gridColumn_Cor.FieldName = "GridCol_Cor";
            this.gridColumn_Cor.Name = "gridColumn_Cor";
            this.gridColumn_Cor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cor.Visible = true;
            this.gridColumn_Cor.VisibleIndex = 2;
            this.gridColumn_Cor.Width = 70;
            // 
            // gridColumn_OPs
            // 
            this.gridColumn_OPs.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_OPs.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColumn_OPs.Caption = "OPs";
            this.gridColumn_OPs.DisplayFormat.FormatString = "n0";
            this.gridColumn_OPs.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_OPs.FieldName = "GridCol_OPs";
            this.gridColumn_OPs.Name = "gridColumn_OPs";
            this.gridColumn_OPs.OptionsColumn.FixedWidth = true;
            this.gridColumn_OPs.Visible = true;
            this.gridColumn_OPs.VisibleIndex = 3;
            this.gridColumn_OPs.Width = 80;
            // 
            // uscManutencao_Status_OP_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Status_OP_Sintetico";
            this.Size = new System.Drawing.Size(1000, 370);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// These designer-created fields back the layout. The RowCellStyle handler compares
        /// gridColumn_Cor against the cell's column.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_OPs;
    }
}
