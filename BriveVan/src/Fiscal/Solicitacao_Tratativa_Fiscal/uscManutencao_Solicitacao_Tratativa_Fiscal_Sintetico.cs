/*
 * A WinForms control that lists rows keyed by stfis_id for an issue-date period and keeps its
 * ribbon buttons in step with the grid. The host calls Criar_Ribbon with a ribbon page, then
 * Carregar to set up and fill the grid. Filter-panel events, grid double-click and selection
 * changes are wired in the constructor. A refresh builds a stored-procedure call from the period,
 * runs it on a worker thread, binds the first result table and restores focus by stfis_id. The
 * details and new buttons open a modal form and reload the list when it returns OK; the grid's
 * progress panel holds the shared busy state.
 */
using CALTARIX;
using CALTARIX.Extensions;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Util;

namespace BriveVan.Fiscal.Solicitacao_Tratativa_Fiscal
{
    /// <summary>
    /// List of tax-handling requests for a chosen issue period. Call Criar_Ribbon to attach ribbon
    /// buttons and Carregar to load the list; the buttons follow the grid selection.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscManutencao_Solicitacao_Tratativa_Fiscal_Sintetico : UserControl
    {
        /// <summary>
        /// Saved grid layouts are loaded under this fixed ID for the logged-in user, so changing it
        /// points the grid at a different set of layouts.
        /// </summary>
        private const string myGrid_Layout_ID = "DA619D40-B379-403A-BA92-B78ECAB07C40";
        /// <summary>
        /// Kept from the page given to Criar_Ribbon so Gerenciar_Ribbon can later find buttons by
        /// name; it stays null until then.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set at the end of each Carregar so Inicializar_Componentes runs only on the first call
        /// and layouts and grid options are not applied twice.
        /// </summary>
        private bool myCarregado;

        private System.ComponentModel.IContainer components;
        private CALTARIXMenu_Navegacao_Filtro_Container caltarixMenu_Navegacao_Filtro_Container_Principal;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GroupControl groupControl1;
        private BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo caltarixPeriodo_Emissao;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn4;
        private GridColumn gridColumn5;
        private GridColumn gridColumn6;
        private GridColumn gridColumn7;
        private GridColumn gridColumn8;
        private GridColumn gridColumn9;
        private GridColumn gridColumn10;
        private GridColumn gridColumn11;
        private GridColumn gridColumn3;
        private GridColumn gridColumn12;

        /// <summary>
        /// The grid's progress panel state also serves as the busy flag that blocks overlapping
        /// refreshes.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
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
        /// Only wires event handlers; nothing is queried until Carregar is called.
        /// </summary>
        public uscManutencao_Solicitacao_Tratativa_Fiscal_Sintetico()
        {
            InitializeComponent();

            // The filter panel's refresh goes through the parameterless overload, so the row
            // focused before the reload is focused again if it comes back.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Atualizar_Grid += (s, e) =>
            {
                Atualizar_Grid();
            };

            // Clearing filters resets only the period dates and does not reload; the user must
            // refresh to see the effect.
            caltarixMenu_Navegacao_Filtro_Container_Principal.CALTARIX_Limpar_Filtros += (s, e) =>
            {
                Limpar_Filtros();
            };

            gridView_Sintetico.DoubleClick += (s, ee) =>
            {
                // Passes null event args; the details handler reads only the focused row.
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Focus, selection and column-filter changes can each change which keys the grid
            // reports, so each one re-evaluates the buttons.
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
        }

        /// <summary>
        /// AddMonths clamps to the last valid day, so on 31 March the start becomes 28 or 29
        /// February. Both editors also keep the current time of day, not midnight.
        /// </summary>
        private void Limpar_Filtros()
        {
            caltarixPeriodo_Emissao.dateEdit_Inicial.DateTime = DateTime.Now.AddMonths(-1);
            caltarixPeriodo_Emissao.dateEdit_Final.DateTime = DateTime.Now;
        }

        private void Inicializar_Componentes()
        {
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
            caltarixOpcoesGridView_Principal.CALTARIX_Setar_Painel_Filtro(caltarixMenu_Navegacao_Filtro_Container_Principal);
            // Guid.Parse throws on a malformed constant, which would stop the first Carregar here
            // before any data loads.
            caltarixOpcoesGridView_Principal.CALTARIX_Carregar_Layouts(Guid.Parse(myGrid_Layout_ID), Util.Logon.Usuario_Logado);

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Run before the first load so the buttons match an empty grid. It does nothing if
            // Criar_Ribbon has not been called yet.
            Gerenciar_Ribbon();
            // Overrides the designer dates with a default period from one month ago to now.
            Limpar_Filtros();
        }

        /// <summary>
        /// Only the first call sets up layouts, grid options and filter defaults; every call
        /// reloads the data.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();
            // Atualizar_Grid is async void and returns at its first await, so this flag is set
            // before loading finishes.
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID means no ID was requested, which lets the reload fall back to the row
            // that is focused now.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Any ID passed in is focused after reload. When none is given, the row focused before the
        /// reload is kept focused if it is still present.
        /// </summary>
        private async void Atualizar_Grid(string sID_Item_Selecionado)
        {
            // A refresh requested while another is running is dropped, not queued.
            if (CALTARIX_Trabalhando)
            {
                return;
            }

            // The parameters are filled on the UI thread. The same object is handed to the worker
            // and then carries the result back in Retorno_DataSet.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Solicitacao_Tratativa_Fiscal_Sintetico_Atualizar_Grid");
            // An unfilled period sends DBNull for both dates.
            if (caltarixPeriodo_Emissao.CALTARIX_Data_Preenchida)
            {
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Inicial, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, caltarixPeriodo_Emissao.CALTARIX_Data_Final, false);
            }
            else
            {
                objSP.Adicionar_Parametro("@Data_Inicial", SqlDbType.DateTime, DBNull.Value, false);
                objSP.Adicionar_Parametro("@Data_Final", SqlDbType.DateTime, DBNull.Value, false);
            }

            // Raised just before the try, so the finally block below is what lowers it on every
            // path out of the load.
            CALTARIX_Trabalhando = true;

            try
            {
                // The query runs off the UI thread. Only the stored procedure object crosses
                // threads, and the grid is touched after the await.
                var async_Return = await Task.Run(() => 
                {
                    return Carregar_Stored_Procedure(objSP);
                });

                // A null result means success. Failures come back as an exception object instead
                // of being thrown.
                if (async_Return == null)
                {
                    // The focused ID must be read before DataSource is replaced, because the new
                    // table resets focus.
                    if (sID_Item_Selecionado.IsNullOrWhiteSpace() && gridView_Sintetico.FocusedRowHandle >= 0)
                    {
                        try
                        {
                            // A null cell makes ToString throw, so that case is treated as no
                            // prior selection.
                            sID_Item_Selecionado = gridView_Sintetico.GetFocusedRowCellValue("stfis_id").ToString();
                        }
                        catch
                        {
                            sID_Item_Selecionado = string.Empty;
                        }
                    }

                    // Only the first result table is shown; any further tables the procedure
                    // returns are ignored.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!string.IsNullOrWhiteSpace(sID_Item_Selecionado))
                    {
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // IDs are compared as text, ignoring case.
                            if (gridView_Sintetico.GetRowCellValue(i, "stfis_id").ToString().ToUpper() == sID_Item_Selecionado.ToUpper())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                // Returning here still runs the finally block below.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // The worker hands its failure back as a value, so query errors and errors
                    // caught below are both reported here on the UI thread.
                    Erros.Processar_Erro(async_Return);
                }

                // Reached when no ID was given or the ID was not found in the new rows; focus then
                // stays wherever the new binding left it.
                return;
            }
            catch (Exception ex)
            {
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                // Runs on every exit path, including errors and early returns, so the buttons
                // always reflect the new rows before the busy flag clears.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread and must not touch controls. It returns the exception instead of
        /// throwing, so the caller reports it on the UI thread. The connection is closed only if it
        /// was left open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Declared outside the try so the finally block can reach it. It stays null if the
            // constructor throws, which the null check in finally covers.
            ConexaoSqlClient objConexao = null;

            try
            {
                // A new connection is opened for each refresh, using the connection string from
                // the global logon.
                objConexao = new ConexaoSqlClient(BriveVan.Global.GlobalUtil.Logon.String_Conexao);
                // Results land in objSP; this method itself reports only null for success or the
                // exception.
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null)
                {
                    if (objConexao.Estado_Conexao == ConnectionState.Open)
                    {
                        objConexao.Fechar();
                    }
                }
            }
        }

        private void Gerenciar_Ribbon()
        {
            try
            {
                // Does nothing until Criar_Ribbon has stored the ribbon. Any failure below leaves
                // the buttons as they were.
                if (myRibbonControl == null)
                {
                    return;
                }

                // For example, a count of three enables Details and disables Print document, and a
                // count of zero disables both.
                List<string> lstID = gridView_Sintetico.CALTARIX_Pegar_Chaves("stfis_id", false);

                // Details needs at least one key. Print needs exactly one.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstID.Count > 0;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Imprimir_Documento").Enabled = lstID.Count == 1;
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Only the ribbon reference is kept; the buttons are found again by name on each
            // Gerenciar_Ribbon call.
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Imprimir_Documento().ItemClick += ObjBotao_Imprimir_ItemClick;

            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            // Closes the whole form that hosts this control, not just the control.
            ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { this.ParentForm.Close(); };

            // Called after the buttons exist so they start enabled or disabled to match the rows
            // already loaded.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Imprimir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // A negative handle means no data row is focused.
            if (gridView_Sintetico.FocusedRowHandle < 0)
            {
                return;
            }

            // The busy indicator covers only loading the form, not the time the dialog is open.
            Trabalho.Iniciar(true);
            // Details uses only the focused row's ID as an int, even when several rows are
            // selected.
            frmSolicitacao_Tratativa_Fiscal frmFormulario = new frmSolicitacao_Tratativa_Fiscal(Convert.ToInt32(gridView_Sintetico.GetFocusedRowCellValue("stfis_id")));
            frmFormulario.Carregar();
            Trabalho.Descansar();
            // The list is reloaded only when the dialog returns OK.
            if (frmFormulario.ShowDialog() == DialogResult.OK)
            {
                // No ID is passed, so the reload keeps the same row focused if it is still listed.
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // int.MinValue is passed in place of an existing ID, and Carregar is not called,
            // unlike the details path.
            frmSolicitacao_Tratativa_Fiscal frmFormulario = new frmSolicitacao_Tratativa_Fiscal(int.MinValue);
            if (frmFormulario.ShowDialog() == DialogResult.OK)
            {
                // No ID is passed here either, so after saving, focus returns to the row focused
                // before, not to the new record.
                Atualizar_Grid();
            }
        }

        /// <summary>
        /// Designer components are disposed only on an explicit Dispose, not from a finalizer,
        /// before the base class releases the child controls.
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
        /// The filter panel is docked at the top, the grid-options strip below it and the grid
        /// fills the rest. Columns bind by FieldName, so the procedure's first table must provide
        /// stfis_id and the other field names. The four creation and change columns are not visible
        /// at first.
        /// </summary>
        private void InitializeComponent()
        {
            caltarixMenu_Navegacao_Filtro_Container_Principal = new CALTARIXMenu_Navegacao_Filtro_Container();
            groupControl1 = new GroupControl();
            caltarixPeriodo_Emissao = new BriveVan.Componentes.CALTARIXPeriodo.CALTARIXPeriodo();
            panelControl_Opcoes_Grid = new PanelControl();
            caltarixOpcoesGridView_Principal = new CALTARIXOpcoesGridView();
            gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            gridView_Sintetico = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn4 = new GridColumn();
            gridColumn5 = new GridColumn();
            gridColumn6 = new GridColumn();
            gridColumn7 = new GridColumn();
            gridColumn8 = new GridColumn();
            gridColumn9 = new GridColumn();
            gridColumn10 = new GridColumn();
            gridColumn11 = new GridColumn();
            gridColumn3 = new GridColumn();
            gridColumn12 = new GridColumn();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).BeginInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.SuspendLayout();
            caltarixMenu_Navegacao_Filtro_Container_Principal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
            groupControl1.SuspendLayout();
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
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.Controls.Add(groupControl1);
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
            // groupControl1
            // 
            groupControl1.Controls.Add(caltarixPeriodo_Emissao);
            groupControl1.Location = new Point(3, 3);
            groupControl1.Name = "groupControl1";
            groupControl1.Size = new Size(213, 72);
            groupControl1.TabIndex = 0;
            groupControl1.Text = "Emissão";
            // 
            // caltarixPeriodo_Emissao
            // 
            caltarixPeriodo_Emissao.CALTARIX_Data_Final = new DateTime(2013, 8, 19, 23, 59, 59, 0);
            caltarixPeriodo_Emissao.CALTARIX_Data_Inicial = new DateTime(2013, 8, 19, 0, 0, 0, 0);
            caltarixPeriodo_Emissao.CALTARIX_Exibir_Atalho = true;
            caltarixPeriodo_Emissao.Location = new Point(4, 25);
            caltarixPeriodo_Emissao.Margin = new Padding(2);
            caltarixPeriodo_Emissao.Name = "caltarixPeriodo_Emissao";
            caltarixPeriodo_Emissao.Size = new Size(205, 43);
            caltarixPeriodo_Emissao.TabIndex = 25;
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
            gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView_Sintetico });
            // 
            // gridView_Sintetico
            // 
            gridView_Sintetico.Appearance.FooterPanel.Options.UseTextOptions = true;
            gridView_Sintetico.Appearance.FooterPanel.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            gridView_Sintetico.Columns.AddRange(new GridColumn[] { gridColumn2, gridColumn1, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn3, gridColumn12 });
            gridView_Sintetico.GridControl = gridControl_Sintetico;
            gridView_Sintetico.Name = "gridView_Sintetico";
            gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Filial";
            gridColumn1.FieldName = "site_desc";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.OptionsColumn.FixedWidth = true;
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 1;
            gridColumn1.Width = 120;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "ID";
            gridColumn2.FieldName = "stfis_id";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.OptionsColumn.FixedWidth = true;
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 0;
            gridColumn2.Width = 50;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Tipo";
            gridColumn4.FieldName = "stftp_nome";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.OptionsColumn.FixedWidth = true;
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn4.Width = 130;
            // 
            // gridColumn5
            // 
            gridColumn5.Caption = "Retorno";
            gridColumn5.FieldName = "stfsr_nome";
            gridColumn5.Name = "gridColumn5";
            gridColumn5.OptionsColumn.FixedWidth = true;
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 3;
            gridColumn5.Width = 130;
            // 
            // gridColumn6
            // 
            gridColumn6.AppearanceCell.Options.UseTextOptions = true;
            gridColumn6.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn6.Caption = "Nota Vinculada";
            gridColumn6.FieldName = "fiou_docu_numb";
            gridColumn6.Name = "gridColumn6";
            gridColumn6.OptionsColumn.FixedWidth = true;
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 4;
            gridColumn6.Width = 100;
            // 
            // gridColumn7
            // 
            gridColumn7.AppearanceCell.Options.UseTextOptions = true;
            gridColumn7.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn7.Caption = "NF Emissão";
            gridColumn7.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn7.FieldName = "fiou_date";
            gridColumn7.Name = "gridColumn7";
            gridColumn7.OptionsColumn.FixedWidth = true;
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 5;
            gridColumn7.Width = 90;
            // 
            // gridColumn8
            // 
            gridColumn8.Caption = "NF Cliente";
            gridColumn8.FieldName = "fiou_cust_desc";
            gridColumn8.Name = "gridColumn8";
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 6;
            gridColumn8.Width = 132;
            // 
            // gridColumn9
            // 
            gridColumn9.Caption = "Observações";
            gridColumn9.FieldName = "stfis_observacoes";
            gridColumn9.Name = "gridColumn9";
            gridColumn9.Visible = true;
            gridColumn9.VisibleIndex = 7;
            gridColumn9.Width = 132;
            // 
            // gridColumn10
            // 
            gridColumn10.Caption = "Criado Por";
            gridColumn10.FieldName = "Cuse_Criacao";
            gridColumn10.Name = "gridColumn10";
            // 
            // gridColumn11
            // 
            gridColumn11.Caption = "Alterado Por";
            gridColumn11.FieldName = "Cuse_Alteracao";
            gridColumn11.Name = "gridColumn11";
            // 
            // gridColumn3
            // 
            gridColumn3.AppearanceCell.Options.UseTextOptions = true;
            gridColumn3.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn3.Caption = "Criado Em";
            gridColumn3.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = "stfis_criacao_data";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.OptionsColumn.FixedWidth = true;
            gridColumn3.Width = 90;
            // 
            // gridColumn12
            // 
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.AppearanceHeader.Options.UseTextOptions = true;
            gridColumn12.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            gridColumn12.Caption = "Alterado Em";
            gridColumn12.DisplayFormat.FormatString = "dd/MM/yyyy HH:mm";
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn12.FieldName = "stfis_alteracao_data";
            gridColumn12.Name = "gridColumn12";
            gridColumn12.OptionsColumn.FixedWidth = true;
            gridColumn12.Width = 90;
            // 
            // uscManutencao_Solicitacao_Tratativa_Fiscal_Sintetico
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(gridControl_Sintetico);
            Controls.Add(panelControl_Opcoes_Grid);
            Controls.Add(caltarixMenu_Navegacao_Filtro_Container_Principal);
            Name = "uscManutencao_Solicitacao_Tratativa_Fiscal_Sintetico";
            Size = new Size(909, 488);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo).EndInit();
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_panelControl_Fundo.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.InternalPanel_xtraScrollableControl.ResumeLayout(false);
            caltarixMenu_Navegacao_Filtro_Container_Principal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
            groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)panelControl_Opcoes_Grid).EndInit();
            panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)gridControl_Sintetico).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridView_Sintetico).EndInit();
            ResumeLayout(false);
        }
    }
}
