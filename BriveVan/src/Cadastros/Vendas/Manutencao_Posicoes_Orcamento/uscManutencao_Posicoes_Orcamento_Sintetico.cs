/*
 * A WinForms user control lists quote positions in a DevExpress grid and adds Novo, Detalhes,
 * Excluir and Fechar buttons to the ribbon page the host passes in. The list is loaded by the
 * business layer's Atualizar_Grid on a worker thread, bound to the grid as a DataTable, and the
 * focused row is then restored by its bupo_pkey key. Novo and Detalhar open frmPosicao_Orcamento
 * as a modal dialog, Excluir calls the business delete, and each of them reloads the list on
 * success. Two pieces of state are shared: the grid's progress panel acts as the busy flag, and
 * myRibbonControl lets Gerenciar_Ribbon reach the buttons whenever focus, filter or data change.
 */
using BriveVan.Componentes.Extensoes;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Vendas.Manutencao_Posicoes_Orcamento
{
    /// <summary>
    /// Synthetic list of quote positions. Carregar and Criar_Ribbon must both be called by the
    /// host, and the ribbon buttons call back into this control.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Posicoes_Orcamento_Sintetico : UserControl
    {
        // CALTARIX_Componentes
        public bool CALTARIX_Trabalhando
        {
            // There is no backing field: the busy state lives on the grid's progress panel, so
            // reading this property asks the grid whether that panel is showing.
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        /// <summary>
        /// Stays null until Criar_Ribbon runs, so any ribbon access before then fails inside
        /// Gerenciar_Ribbon's empty catch.
        /// </summary>
        private RibbonControl myRibbonControl;

        // Variaveis
        private bool myCarregado = false;

        /// <summary>
        /// InitializeComponent never assigns this, so Dispose finds it null and only the base
        /// disposal runs.
        /// </summary>
        private IContainer components = null;
        private PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Toolbar docked at the right of the top panel; it is only bound to gridView_Sintetico in
        /// Inicializar_Componentes, not in the designer code.
        /// </summary>
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Final_Bloqueada;
        private GridColumn gridColumn_Bloquear_Uso_Manual;
        private GridColumn gridColumn_Inativa;
        private GridColumn gridColumn_Exigencias;
        private GridColumn gridColumn_Grupo;
        /// <summary>
        /// Each column binds to a GridCol_ field; bupo_pkey and Cor_Argb are read from the data row
        /// without any column showing them.
        /// </summary>
        private GridColumn gridColumn_Qtd_Orcamentos;

        public uscManutencao_Posicoes_Orcamento_Sintetico()
        {
            this.InitializeComponent();

            // A double-click runs the same path as the Detalhes button, and Detalhar returns at
            // once when no data row is focused.
            gridView_Sintetico.DoubleClick += (s, e) => Detalhar();
            // Moving focus or changing a column filter can change which keys CALTARIX_Pegar_Chaves
            // reports, so the button state is recomputed on both.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.RowCellStyle += GridView_Sintetico_RowCellStyle;
        }
        /// <summary>
        /// Tints only the code and name cells of data rows; negative handles, such as group rows,
        /// are skipped. Cor_Argb is read from the data row even though no column shows it. It holds
        /// a packed ARGB int, e.g. -65536 is 0xFFFF0000, opaque red.
        /// </summary>
        private void GridView_Sintetico_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.RowHandle < 0) return;
            if (e.Column.FieldName != "GridCol_Codigo" && e.Column.FieldName != "GridCol_Nome") return;

            object objCor = gridView_Sintetico.GetRowCellValue(e.RowHandle, "Cor_Argb");
            if (objCor == null || objCor == DBNull.Value) return;

            // Color.FromArgb(int) takes alpha from the top byte, so a stored value such as
            // 16711680 (0x00FF0000) gives a fully transparent red rather than an opaque one.
            e.Appearance.BackColor = Color.FromArgb(Convert.ToInt32(objCor));
        }

        private void Inicializar_Componentes()
        {
            // The toolbar is pointed at the view first, then only the Colunas, Exportar and
            // Imprimir buttons are turned on; the marking, editing, grouping and processing
            // buttons are hidden.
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

            // Makes the grid read-only, wraps header text but not row text, hides the auto-filter
            // row, group panel and vertical lines, and shows the search panel, footer, zebra
            // striping and the focused row as the selection.
            BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos objAtributos = new BriveVan.Componentes.Extensoes.ExtGridView.GridView_Atributos()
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

            BriveVan.Componentes.Extensoes.ExtGridView.CALTARIX_Ajustar_UI(gridView_Sintetico, objAtributos);

            // Sets the button state once before any data has arrived; if the ribbon has not been
            // created yet, the call does nothing.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Component setup happens only on the first call, but every call reloads the list.
        /// Atualizar_Grid returns at its first await, so myCarregado is set while the load may
        /// still be running.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            this.Atualizar_Grid(String.Empty);

            myCarregado = true;
        }

        /// <summary>
        /// Reloads the list off the UI thread, then focuses the row whose bupo_pkey matches
        /// sID_Item_Selecionado. A call made while a load is still running returns at once without
        /// loading, because the busy flag doubles as the guard.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            if (this.CALTARIX_Trabalhando) { return; }

            // The table is only bound when the business call reports no error, so a failed load
            // leaves the previous rows in the grid.
            System.Data.DataTable objDados = null;

            this.CALTARIX_Trabalhando = true;
            try
            {
                // Exceptions from the business call are returned rather than thrown, so both paths
                // reach the same error handling below. objDados is filled inside the task and only
                // read after the await.
                var erro = await Task.Run(() =>
                {
                    try
                    {
                        // The business method signals failure by returning an Exception (null on
                        // success) and hands back the rows through the out parameter.
                        var exErro = BriveVan.Negocios.Vendas.Posicoes_Orcamento.Posicoes_Orcamento.Atualizar_Grid(out objDados);
                        return exErro;
                    }
                    catch (Exception ex) { return ex; }
                });

                if (erro == null)
                {
                    // The current key must be read before DataSource is replaced, since the new
                    // data resets focus. An empty argument therefore keeps the user on the same
                    // position after a plain refresh.
                    if (string.IsNullOrWhiteSpace(sID_Item_Selecionado)) { sID_Item_Selecionado = Posicao_Selecionada(); }

                    gridControl_Sintetico.DataSource = objDados;

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        // Handles 0 to RowCount-1 are the rows the view currently shows, in sort
                        // and filter order, so a key hidden by a filter or search is not found and
                        // focus stays where the new binding put it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // Keys are compared as trimmed strings. This matches values such as
                            // "12 " padded by the data source, and stops at the first hit.
                            if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "bupo_pkey")).Trim() == sID_Item_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The progress panel is removed before the error is shown, so the message is
                    // not covered. The finally block clears it again harmlessly.
                    this.CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(erro);
                }
            }
            catch (Exception ex)
            {
                // Catches what is thrown after the await on the UI thread, for example while
                // binding the new table or reading cell values.
                this.CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and failure alike, so Detalhes and Excluir always follow the
                // rows left in the grid.
                Gerenciar_Ribbon();
                // Cleared last, after Gerenciar_Ribbon, so the guard stays up until the whole
                // refresh is finished.
                this.CALTARIX_Trabalhando = false;
            }
        }
        /// <summary>
        /// Returns the focused row's key as text, or an empty string when no data row is focused or
        /// the key is null or DBNull; Detalhar and Excluir treat the empty string as nothing
        /// selected.
        /// </summary>
        private string Posicao_Selecionada()
        {
            if (gridView_Sintetico.FocusedRowHandle < 0) return string.Empty;

            object objValor = gridView_Sintetico.GetFocusedRowCellValue("bupo_pkey");
            if (objValor == null || objValor == DBNull.Value) return string.Empty;

            return objValor.ToString();
        }
        /// <summary>
        /// Detalhes and Excluir are enabled only when exactly one key is found. This runs from grid
        /// events and from Inicializar_Componentes, which can happen before Criar_Ribbon sets
        /// myRibbonControl, so any failure here is ignored and the buttons keep their state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            try
            {
                // With two keys, or none, Count is not 1, so both buttons are disabled.
                var ids = gridView_Sintetico.CALTARIX_Pegar_Chaves("bupo_pkey", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = ids.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = ids.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// The ribbon is stored before the groups are built, so that Gerenciar_Ribbon can find the
        /// buttons by name. The buttons get their enabled state only at the next Gerenciar_Ribbon
        /// call, from a grid event or a reload, because this method does not call it.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ribbonPageGroup_Crud = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Crud.Tag = "##";

            BarButtonItem barButtonItem_Novo = ribbonPageGroup_Crud.CALTARIX_Criar_Botao_Novo(null, true);
            barButtonItem_Novo.ItemClick += (s, e) => Novo();

            BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Crud.CALTARIX_Criar_Botao_Detalhes(null, true);
            barButtonItem_Detalhes.ItemClick += (s, e) => Detalhar();

            BarButtonItem barButtonItem_Excluir = ribbonPageGroup_Crud.CALTARIX_Criar_Botao_Excluir(null, true);
            barButtonItem_Excluir.ItemClick += (s, e) => Excluir();

            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";

            BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true);
            // Closes the containing form, so the control must be placed on a form for this button
            // to work.
            barButtonItem_Fechar.ItemClick += (s, e) => this.ParentForm.Close();
        }

        private void Novo()
        {
            // The using block disposes the dialog only after its result and ID have been read.
            using (BriveVan.Cadastros.Vendas.Manutencao_Posicoes_Orcamento.Posicao_Orcamento.frmPosicao_Orcamento objFrm = new Posicao_Orcamento.frmPosicao_Orcamento())
            {
                // Any result other than OK, such as Cancel, leaves the list as it is without a
                // reload.
                if (objFrm.ShowDialog(this) == DialogResult.OK)
                {
                    // The new position's ID is passed so it is focused once the list reloads.
                    Atualizar_Grid(objFrm.ID);
                }
            }
        }
        private void Detalhar()
        {
            string sID = Posicao_Selecionada();
            if (sID == String.Empty) return;

            using (BriveVan.Cadastros.Vendas.Manutencao_Posicoes_Orcamento.Posicao_Orcamento.frmPosicao_Orcamento objFrm = new Posicao_Orcamento.frmPosicao_Orcamento())
            {
                objFrm.ID = sID;

                // If the form cannot load this position, the list is reloaded instead of opening
                // the form.
                if (objFrm.Carregar() == false)
                {
                    Atualizar_Grid(String.Empty);
                    return;
                }

                if (objFrm.ShowDialog(this) == DialogResult.OK)
                {
                    // The refresh refocuses the edited position by its ID.
                    Atualizar_Grid(objFrm.ID);
                }
            }
        }
        private void Excluir()
        {
            string sID = Posicao_Selecionada();
            if (sID == String.Empty) return;

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(String.Format("Confirma a exclusão da posição {0} - {1}?",
                gridView_Sintetico.GetFocusedRowCellValue("GridCol_Codigo"),
                gridView_Sintetico.GetFocusedRowCellValue("GridCol_Nome"))) == DialogResult.No) { return; }

            // The delete runs on the UI thread, with the grid marked busy until it returns. A
            // failure is reported and leaves the list unchanged.
            Exception objErro = null;
            // The delete is synchronous, so the UI is blocked while it runs; the finally block
            // removes the busy mark even when the call throws.
            gridControl_Sintetico.CALTARIX_Trabalho_Iniciar();
            try
            {
                objErro = BriveVan.Negocios.Vendas.Posicoes_Orcamento.Posicoes_Orcamento.Excluir(sID);
            }
            catch (Exception ex) { objErro = ex; }
            finally
            {
                gridControl_Sintetico.CALTARIX_Trabalho_Descansar();
            }

            // An error returns before the refresh, so the row stays focused and the user can try
            // again.
            if (objErro != null) { Util.Erros.Processar_Erro(objErro); return; }

            // The deleted key is no longer in the data, so the refresh cannot refocus it.
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Disposes designer-owned components when disposing is true, then lets UserControl release
        /// the child controls.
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
        /// Designer layout: a 36-pixel options panel docks at the top and the grid fills the rest.
        /// The grid is added to Controls before the panel, so WinForms docks the panel first and
        /// the grid's Fill docking takes only the space below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new GridView();
            this.gridColumn_Codigo = new GridColumn();
            this.gridColumn_Nome = new GridColumn();
            this.gridColumn_Situacao = new GridColumn();
            this.gridColumn_Final_Bloqueada = new GridColumn();
            this.gridColumn_Bloquear_Uso_Manual = new GridColumn();
            this.gridColumn_Inativa = new GridColumn();
            this.gridColumn_Exigencias = new GridColumn();
            this.gridColumn_Grupo = new GridColumn();
            this.gridColumn_Qtd_Orcamentos = new GridColumn();
            ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();
            // 
            // panelControl_Opcoes_Grid
            // 
            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new Size(1000, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new Point(631, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            // 
            // gridControl_Sintetico
            // 
            this.gridControl_Sintetico.Dock = DockStyle.Fill;
            this.gridControl_Sintetico.Location = new Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new Size(1000, 354);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new GridColumn[] {
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Situacao,
            this.gridColumn_Final_Bloqueada,
            this.gridColumn_Bloquear_Uso_Manual,
            this.gridColumn_Inativa,
            this.gridColumn_Exigencias,
            this.gridColumn_Grupo,
            this.gridColumn_Qtd_Orcamentos});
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
            this.gridColumn_Nome.Width = 220;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "GridCol_Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 2;
            this.gridColumn_Situacao.Width = 110;
            // 
            // gridColumn_Final_Bloqueada
            // 
            this.gridColumn_Final_Bloqueada.Caption = "Posição Final";
            this.gridColumn_Final_Bloqueada.FieldName = "GridCol_Final_Bloqueada";
            this.gridColumn_Final_Bloqueada.Name = "gridColumn_Final_Bloqueada";
            this.gridColumn_Final_Bloqueada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Final_Bloqueada.Visible = true;
            this.gridColumn_Final_Bloqueada.VisibleIndex = 3;
            this.gridColumn_Final_Bloqueada.Width = 70;
            // 
            // gridColumn_Bloquear_Uso_Manual
            // 
            this.gridColumn_Bloquear_Uso_Manual.Caption = "Só o Sistema Usa";
            this.gridColumn_Bloquear_Uso_Manual.FieldName = "GridCol_Bloquear_Uso_Manual";
            this.gridColumn_Bloquear_Uso_Manual.Name = "gridColumn_Bloquear_Uso_Manual";
            this.gridColumn_Bloquear_Uso_Manual.OptionsColumn.FixedWidth = true;
            this.gridColumn_Bloquear_Uso_Manual.Visible = true;
            this.gridColumn_Bloquear_Uso_Manual.VisibleIndex = 4;
            this.gridColumn_Bloquear_Uso_Manual.Width = 70;
            // 
            // gridColumn_Inativa
            // 
            this.gridColumn_Inativa.Caption = "Inativa";
            this.gridColumn_Inativa.FieldName = "GridCol_Inativa";
            this.gridColumn_Inativa.Name = "gridColumn_Inativa";
            this.gridColumn_Inativa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Inativa.Visible = true;
            this.gridColumn_Inativa.VisibleIndex = 5;
            this.gridColumn_Inativa.Width = 60;
            // 
            // gridColumn_Exigencias
            // 
            this.gridColumn_Exigencias.Caption = "Exigências";
            this.gridColumn_Exigencias.FieldName = "GridCol_Exigencias";
            this.gridColumn_Exigencias.Name = "gridColumn_Exigencias";
            this.gridColumn_Exigencias.Visible = true;
            this.gridColumn_Exigencias.VisibleIndex = 6;
            this.gridColumn_Exigencias.Width = 220;
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo de Usuários";
            this.gridColumn_Grupo.FieldName = "GridCol_Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 7;
            this.gridColumn_Grupo.Width = 120;
            // 
            // gridColumn_Qtd_Orcamentos
            // 
            this.gridColumn_Qtd_Orcamentos.AppearanceCell.Options.UseTextOptions = true;
            this.gridColumn_Qtd_Orcamentos.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtd_Orcamentos.AppearanceHeader.Options.UseTextOptions = true;
            this.gridColumn_Qtd_Orcamentos.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridColumn_Qtd_Orcamentos.Caption = "Orçamentos na Posição";
            this.gridColumn_Qtd_Orcamentos.FieldName = "GridCol_Qtd_Orcamentos";
            this.gridColumn_Qtd_Orcamentos.Name = "gridColumn_Qtd_Orcamentos";
            this.gridColumn_Qtd_Orcamentos.OptionsColumn.FixedWidth = true;
            this.gridColumn_Qtd_Orcamentos.Visible = true;
            this.gridColumn_Qtd_Orcamentos.VisibleIndex = 8;
            this.gridColumn_Qtd_Orcamentos.Width = 90;
            // 
            // uscManutencao_Posicoes_Orcamento_Sintetico
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Posicoes_Orcamento_Sintetico";
            this.Size = new Size(1000, 390);
            ((ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
