/*
 * Shows billing events in a read-only grid and handles their maintenance through ribbon buttons:
 * new, details, duplicate and delete. Carregar sets up the grid on the first call, and every call
 * reloads it through Atualizar_Grid. Atualizar_Grid runs a stored procedure on a pool thread,
 * binds the first table it returns, and refocuses a row by its cevcb_id. Criar_Ribbon builds the
 * buttons. From then on, Gerenciar_Ribbon turns them on or off whenever focus, selection or filter
 * changes. The grid's progress panel is the shared busy state, and it makes concurrent reloads
 * drop out.
 */
#region Usings

using CALTARIX;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using static BriveVan.Componentes.Extensoes.ExtControl;
using static BriveVan.Componentes.Extensoes.ExtGridView;

#endregion

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Eventos
{
    [ToolboxItem(false)]
    public class uscCALTARIX_Eventos_Cobranca : UserControl
    {
        /// <summary>
        /// Set only by Criar_Ribbon. While it is null, Gerenciar_Ribbon treats the ribbon as not
        /// yet built and does nothing.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Stays false until the first Carregar call, so the one-time grid setup in
        /// Inicializar_Componentes runs once.
        /// </summary>
        private Boolean myCarregado;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn_ID;
        private GridColumn gridColumn_Codigo;
        private GridColumn gridColumn_Descricao;
        private GridColumn gridColumn_Texto_Modelo;
        private GridColumn gridColumn_Natureza;
        private GridColumn gridColumn_Sinal;
        private GridColumn gridColumn_Unidade;
        private GridColumn gridColumn_Grupo;
        private GridColumn gridColumn_Ordem;
        private GridColumn gridColumn_Ativo;
        private GridColumn gridColumn_Exige_Horario;
        private GridColumn gridColumn_Exige_Tecnico;
        private SvgImageCollection svgImageCollection;

        /// <summary>
        /// The progress panel also serves as the busy flag that Atualizar_Grid checks to skip
        /// overlapping loads.
        /// </summary>
        public Boolean CALTARIX_Trabalhando
        {
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value == true)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel(eTransparencia.Transparente_0);
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Only grid events are wired here. Grid options and data wait for Carregar, and the
        /// buttons wait for Criar_Ribbon, so the host may call those two in either order.
        /// </summary>
        public uscCALTARIX_Eventos_Cobranca()
        {
            InitializeComponent();

            // Double-click reuses the Details action. The handler ignores its event arguments, so
            // null is passed.
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };
            // Focus, selection and filter changes can each change the set of selected keys, so
            // each of them recomputes which buttons are enabled.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Runs only from the first Carregar. It binds the options bar to this grid and picks its
        /// buttons: columns, expand, collapse, export and print are shown, while mark, unmark, edit
        /// and process are hidden.
        /// </summary>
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

            // Makes the grid read-only, with an auto-filter row, a search panel and zebra rows. It
            // also shows the footer where the record-count summary of the Descricao column
            // appears.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.True,
                Exibir_Indicador_Registro = DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DefaultBoolean.True,
                Exibir_Linhas_Verticais = DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DefaultBoolean.True,
                Exibir_Rodape = DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Does nothing if the ribbon has not been created yet, and otherwise syncs the buttons
            // with the grid as it stands.
            Gerenciar_Ribbon();
        }

        #region Carregar

        /// <summary>
        /// Public entry point that the host may call any number of times. Each call after the first
        /// only reloads data.
        /// </summary>
        public void Carregar()
        {
            // Grid options are applied only on the first load. Later calls only refresh the data.
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();
            // Atualizar_Grid is async void and returns at its first await, so this flag is set
            // while the load is still running.
            myCarregado = true;
        }

        /// <summary>
        /// Passing an empty target makes Atualizar_Grid fall back to the row that is focused at
        /// that moment, so a plain refresh keeps the user's place when that row still exists.
        /// </summary>
        private void Atualizar_Grid()
            => Atualizar_Grid(String.Empty);

        /// <summary>
        /// Because this is async void, callers can't await it or see its exceptions, so every
        /// failure is handled inside. For example, after Atualizar_Grid("12") the new table is
        /// bound and the visible rows are scanned until cevcb_id reads "12", and that row gets
        /// focus.
        /// </summary>
        private async void Atualizar_Grid(String sID_Selecionado)
        {
            // Drops a refresh requested while one is still running instead of queuing it, so a
            // Carregar or post-dialog refresh that arrives mid-load is lost and its target row is
            // not focused.
            if (CALTARIX_Trabalhando)
                return;

            // The procedure object is created on the UI thread and filled on the pool thread. Its
            // Retorno_DataSet is read only after the await has returned.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscCALTARIX_Eventos_Cobranca_Atualizar_Grid");
            // The flag is set before the first await, so a second call that arrives during the
            // load sees it and returns at once.
            CALTARIX_Trabalhando = true;
            try
            {
                // The stored procedure runs on a pool thread and returns its error instead of
                // throwing. The continuation resumes on the UI thread, so the grid can be updated
                // directly.
                Exception erro = await Task.Run(() => { return Carregar_Stored_Procedure(objSP); });
                if (erro == null)
                {
                    // The focused ID is read before the data source is replaced, so it still names
                    // the row the user had selected in the old table.
                    if (String.IsNullOrWhiteSpace(sID_Selecionado))
                        sID_Selecionado = ID_Focado();

                    // Only the first table of the result set is shown. Replacing the data source
                    // lets the grid reset focus, so the ID has to be restored by the loop below.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!String.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        // RowCount covers only rows that pass the current filter, so a target row
                        // hidden by a filter is not found and focus stays wherever the grid places
                        // it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // Both sides are compared as trimmed strings, because the ID may come
                            // back from the table as a number or as padded text.
                            if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "cevcb_id")).Trim() == sID_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The progress panel is hidden before the error dialog appears. The finally
                    // block hides it again, which has no further effect.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(erro, null);
                }
            }
            catch (Exception erro)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(erro, null);
            }
            finally
            {
                // The buttons are recomputed after every outcome, success or error, because the
                // bound table may or may not have been replaced.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Returns null on success. The connection is closed only if it is still open when the call
        /// ends.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Declared outside the try so that finally can see it. If the constructor throws, it
            // stays null and finally skips the close.
            ConexaoSqlClient Conexao = null;
            try
            {
                // Each load opens its own connection from the logon's connection string. No
                // connection is kept between calls.
                Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                Conexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception erro)
            {
                return erro;
            }
            finally
            {
                if ((Conexao != null) && (Conexao.Estado_Conexao == ConnectionState.Open))
                    Conexao.Fechar();
            }
        }

        #endregion

        #region Item focado

        /// <summary>
        /// Reads the focused row, not the selection. The result is trimmed text or an empty string,
        /// and every caller treats empty as "nothing to act on".
        /// </summary>
        private String ID_Focado()
        {
            // Negative handles mean no data row is focused, for example a group row. Every ribbon
            // action then gets an empty ID and does nothing.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return String.Empty;

            Object objValue = gridView_Sintetico.GetFocusedRowCellValue("cevcb_id");
            if ((objValue == null) || (objValue == DBNull.Value))
                return String.Empty;

            return objValue.ToString().Trim();
        }

        #endregion

        #region Ribbon

        /// <summary>
        /// Turns on the single-record buttons from the count of selected keys. For example, a count
        /// of 0 or 2 disables all three and a count of 1 enables them. The New and Close buttons
        /// are not changed here.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Grid events can fire before Criar_Ribbon has run. Until then there are no buttons to
            // update.
            if (myRibbonControl == null)
                return;

            try
            {
                // Keys are taken from the cevcb_id field of the selected rows.
                var objChaves = gridView_Sintetico.CALTARIX_Pegar_Chaves("cevcb_id");

                // Details, Duplicate and Delete are enabled only when exactly one key is selected.
                // Lookup failures are ignored, so the buttons keep their previous state.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Duplicar").Enabled = objChaves.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = objChaves.Count == 1;
            }
            catch { }
        }

        /// <summary>
        /// The host calls this with the page to fill. Storing its ribbon lets later grid events
        /// update the buttons. Two groups are built, the main actions and Close.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            RibbonPageGroup objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup.Tag = "##";
            objRibbonPageGroup.CALTARIX_Criar_Botao_Novo(null, true).ItemClick += ObjBotao_Novo_ItemClick;
            objRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes(null, true).ItemClick += ObjBotao_Detalhes_ItemClick;
            objRibbonPageGroup.CALTARIX_Criar_Botao_Duplicar(null, true).ItemClick += ObjBotao_Duplicar_ItemClick;
            objRibbonPageGroup.CALTARIX_Criar_Botao_Excluir(null, true).ItemClick += ObjBotao_Excluir_ItemClick;

            RibbonPageGroup objRibbonPageGroupFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupFechar.Tag = "##";
            // Closes the form that hosts this control, not just the control.
            objRibbonPageGroupFechar.CALTARIX_Criar_Botao_Fechar(null, true).ItemClick += (e, s) => { this.ParentForm.Close(); };

            // Sets the first button state as soon as the buttons exist, matching whatever the grid
            // holds at that moment.
            Gerenciar_Ribbon();
        }

        #endregion

        #region Itens do menu

        /// <summary>
        /// Reads the focused ID, loads the edit form under the busy indicator, and shows it. On OK
        /// the grid is reloaded with focus kept on the same ID.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            String sIDFocado = ID_Focado();
            if (String.IsNullOrWhiteSpace(sIDFocado))
                return;

            frmCALTARIX_Evento_Cobranca frmCALTARIX = new frmCALTARIX_Evento_Cobranca();
            frmCALTARIX.ID = sIDFocado;
            try
            {
                // The busy indicator is stopped on every path: at early exits first, and then
                // again by finally.
                Util.Trabalho.Iniciar(true);
                // A false result means the event no longer exists, so the list is reloaded to
                // remove it.
                if (!frmCALTARIX.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O evento não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro, null);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // The dialog opens only after finally has run, so the busy indicator is already off. A
            // cancelled dialog leaves the grid as it is.
            if (frmCALTARIX.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(sIDFocado);
        }

        /// <summary>
        /// Follows the same flow as Details. The difference is that the form is seeded from the
        /// focused event as its source instead of being opened on it.
        /// </summary>
        private void ObjBotao_Duplicar_ItemClick(object sender, ItemClickEventArgs e)
        {
            String sIDFocado = ID_Focado();
            if (String.IsNullOrWhiteSpace(sIDFocado))
                return;

            frmCALTARIX_Evento_Cobranca frmCALTARIX = new frmCALTARIX_Evento_Cobranca();
            // ID_Origem makes the form load a copy. The new record's ID is read back from ID after
            // OK so that the copy gets focus.
            frmCALTARIX.ID_Origem = sIDFocado;
            try
            {
                Util.Trabalho.Iniciar(true);
                if (!frmCALTARIX.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O evento não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro, null);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // Focus moves to the copy only if its row is visible under the current filter.
            if (frmCALTARIX.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(frmCALTARIX.ID);
        }

        /// <summary>
        /// Needs no focused row, so it works even when the grid is empty.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmCALTARIX_Evento_Cobranca frmCALTARIX = new frmCALTARIX_Evento_Cobranca();
            try
            {
                Util.Trabalho.Iniciar(true);
                // The result of Carregar is ignored here because a new event has no existing
                // record to look up.
                frmCALTARIX.Carregar();
            }
            catch (Exception erro)
            {
                Util.Trabalho.Descansar();
                Util.Erros.Processar_Erro(erro, null);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // The ID that the form holds after saving is passed on, so the new event gets focus
            // once the reload finds it.
            if (frmCALTARIX.ShowDialog() == DialogResult.OK)
                Atualizar_Grid(frmCALTARIX.ID);
        }

        /// <summary>
        /// Asks for confirmation, loads the event and then deletes it on a new connection. After
        /// that it either reports the error or reloads the grid.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            String sIDFocado = ID_Focado();
            if (String.IsNullOrWhiteSpace(sIDFocado))
                return;

            // Only an explicit No stops the deletion. Any other answer lets it continue.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            // The business object is bound to the current session before any database work.
            BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Evento_Cobranca objEvento =
                new BriveVan.Negocios._Especifico.CALTARIX_Sistemas.Cadastro_Evento_Cobranca(Util.Sessao.Sessao_Atual);

            ConexaoSqlClient Conexao = null;
            Exception erro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                Conexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objEvento.Conexao = Conexao;

                // Excluir runs only if the record loaded on the same connection. The connection is
                // closed and detached in finally whatever the outcome.
                erro = objEvento.Carregar(sIDFocado);
                if (erro == null)
                    erro = objEvento.Excluir();
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                Util.Trabalho.Descansar();
                if ((Conexao != null) && (Conexao.Estado_Conexao == ConnectionState.Open))
                    Conexao.Fechar();
                objEvento.Conexao = null;
            }

            // On failure the grid is not reloaded, so the list stays as it was before the attempt.
            if (erro != null)
            {
                Util.Erros.Processar_Erro(erro, null);
                return;
            }

            // The deleted ID is still the focused one when the refresh reads it. It is not found
            // in the new table, so focus falls to the grid's default.
            Atualizar_Grid();
        }

        #endregion

        #region Component Designer Generated Code 

        /// <summary>
        /// components holds the SVG image collection, so disposing it frees that collection. Child
        /// controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the options bar docked at the top, with the options control on its right, and
        /// the grid filling the rest. The view declares twelve columns: the ID column is not
        /// visible, and the other eleven appear in order from Código to Exige Técnico. The cevcb_id
        /// field that ID_Focado and Atualizar_Grid read is bound by both the ID and Código columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descricao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Texto_Modelo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Natureza = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sinal = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Grupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ordem = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exige_Horario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Exige_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            // 
            // caltarixOpcoesGridView_Principal
            // 
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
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
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});
            // 
            // gridView_Sintetico
            // 
            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Codigo,
            this.gridColumn_Descricao,
            this.gridColumn_Texto_Modelo,
            this.gridColumn_Natureza,
            this.gridColumn_Sinal,
            this.gridColumn_Unidade,
            this.gridColumn_Grupo,
            this.gridColumn_Ordem,
            this.gridColumn_Ativo,
            this.gridColumn_Exige_Horario,
            this.gridColumn_Exige_Tecnico});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "cevcb_id";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Codigo
            // 
            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "cevcb_id";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 60;
            // 
            // gridColumn_Descricao
            // 
            this.gridColumn_Descricao.Caption = "Descrição";
            this.gridColumn_Descricao.FieldName = "Descricao";
            this.gridColumn_Descricao.Name = "gridColumn_Descricao";
            this.gridColumn_Descricao.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Descricao", "{0} Registros encontrados")});
            this.gridColumn_Descricao.Visible = true;
            this.gridColumn_Descricao.VisibleIndex = 1;
            this.gridColumn_Descricao.Width = 220;
            // 
            // gridColumn_Texto_Modelo
            // 
            this.gridColumn_Texto_Modelo.Caption = "Texto na Fatura";
            this.gridColumn_Texto_Modelo.FieldName = "Texto_Modelo";
            this.gridColumn_Texto_Modelo.Name = "gridColumn_Texto_Modelo";
            this.gridColumn_Texto_Modelo.Visible = true;
            this.gridColumn_Texto_Modelo.VisibleIndex = 2;
            this.gridColumn_Texto_Modelo.Width = 300;
            // 
            // gridColumn_Natureza
            // 
            this.gridColumn_Natureza.Caption = "Natureza";
            this.gridColumn_Natureza.FieldName = "Natureza";
            this.gridColumn_Natureza.Name = "gridColumn_Natureza";
            this.gridColumn_Natureza.OptionsColumn.FixedWidth = true;
            this.gridColumn_Natureza.Visible = true;
            this.gridColumn_Natureza.VisibleIndex = 3;
            this.gridColumn_Natureza.Width = 100;
            // 
            // gridColumn_Sinal
            // 
            this.gridColumn_Sinal.Caption = "Sinal";
            this.gridColumn_Sinal.FieldName = "Sinal";
            this.gridColumn_Sinal.Name = "gridColumn_Sinal";
            this.gridColumn_Sinal.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sinal.Visible = true;
            this.gridColumn_Sinal.VisibleIndex = 4;
            this.gridColumn_Sinal.Width = 60;
            // 
            // gridColumn_Unidade
            // 
            this.gridColumn_Unidade.Caption = "Unidade";
            this.gridColumn_Unidade.FieldName = "Unidade";
            this.gridColumn_Unidade.Name = "gridColumn_Unidade";
            this.gridColumn_Unidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unidade.Visible = true;
            this.gridColumn_Unidade.VisibleIndex = 5;
            this.gridColumn_Unidade.Width = 70;
            // 
            // gridColumn_Grupo
            // 
            this.gridColumn_Grupo.Caption = "Grupo";
            this.gridColumn_Grupo.FieldName = "Grupo";
            this.gridColumn_Grupo.Name = "gridColumn_Grupo";
            this.gridColumn_Grupo.Visible = true;
            this.gridColumn_Grupo.VisibleIndex = 6;
            this.gridColumn_Grupo.Width = 120;
            // 
            // gridColumn_Ordem
            // 
            this.gridColumn_Ordem.Caption = "Ordem";
            this.gridColumn_Ordem.FieldName = "Ordem";
            this.gridColumn_Ordem.Name = "gridColumn_Ordem";
            this.gridColumn_Ordem.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ordem.Visible = true;
            this.gridColumn_Ordem.VisibleIndex = 7;
            this.gridColumn_Ordem.Width = 60;
            // 
            // gridColumn_Ativo
            // 
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "Ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            this.gridColumn_Ativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ativo.Visible = true;
            this.gridColumn_Ativo.VisibleIndex = 8;
            this.gridColumn_Ativo.Width = 60;
            // 
            // gridColumn_Exige_Horario
            // 
            this.gridColumn_Exige_Horario.Caption = "Exige Hora?";
            this.gridColumn_Exige_Horario.FieldName = "Exige_Horario";
            this.gridColumn_Exige_Horario.Name = "gridColumn_Exige_Horario";
            this.gridColumn_Exige_Horario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Exige_Horario.Visible = true;
            this.gridColumn_Exige_Horario.VisibleIndex = 9;
            this.gridColumn_Exige_Horario.Width = 80;
            // 
            // gridColumn_Exige_Tecnico
            // 
            this.gridColumn_Exige_Tecnico.Caption = "Exige Técnico?";
            this.gridColumn_Exige_Tecnico.FieldName = "Exige_Tecnico";
            this.gridColumn_Exige_Tecnico.Name = "gridColumn_Exige_Tecnico";
            this.gridColumn_Exige_Tecnico.OptionsColumn.FixedWidth = true;
            this.gridColumn_Exige_Tecnico.Visible = true;
            this.gridColumn_Exige_Tecnico.VisibleIndex = 10;
            this.gridColumn_Exige_Tecnico.Width = 80;
            // 
            // uscCALTARIX_Eventos_Cobranca
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscCALTARIX_Eventos_Cobranca";
            this.Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.svgImageCollection)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
