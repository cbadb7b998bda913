/*
 * Shows a read-only grid of entries loaded by a stored procedure, and adds ribbon buttons to
 * create, open and delete an entry and to launch the Deslocamento form. Carregar sets up the grid
 * once and then calls Atualizar_Grid. Atualizar_Grid runs the procedure on a worker thread, binds
 * the grid to the first table it returns and puts focus back on a row by its clanc_id. Any action
 * that ends with OK, or with a successful delete, calls Atualizar_Grid again and passes an ID when
 * focus should move to that entry. Gerenciar_Ribbon does nothing until Criar_Ribbon has stored the
 * ribbon, so Criar_Ribbon and Carregar may be called in either order. CALTARIX_Trabalhando, held
 * by the grid's progress panel, is the shared busy state that stops two reloads from overlapping.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios;
using BriveVan.Negocios._Especifico.CALTARIX_Sistemas;
using static BriveVan.Util;

namespace BriveVan._Especifico.CALTARIX_Sistemas.Administracao_Contratos.Lancamentos
{
    /// <summary>
    /// Lists service entries and provides the ribbon actions for them. Call Criar_Ribbon to attach
    /// the buttons and Carregar to fill the grid.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class uscCALTARIX_Lancamentos : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon checks it before it looks up
        /// any button by name.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        private System.ComponentModel.IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        /// <summary>
        /// Options bar docked on the top panel. It has no grid to control until
        /// Inicializar_Componentes assigns gridView_Sintetico to it, because the designer leaves
        /// that property null.
        /// </summary>
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        private GridColumn gridColumn_Data;
        private GridColumn gridColumn_Cliente;
        private GridColumn gridColumn_Evento;
        private GridColumn gridColumn_Quantidade;
        private GridColumn gridColumn_Unitario;
        private GridColumn gridColumn_Valor;
        private GridColumn gridColumn_Situacao;
        private GridColumn gridColumn_Tecnico;
        private GridColumn gridColumn_Local;
        private GridColumn gridColumn_Lote;
        private GridColumn gridColumn_Usuario;
        private GridColumn gridColumn_Observacoes;
        private GridColumn gridColumn_Internas;
        /// <summary>
        /// Holds the travel_car image for the Lançar Deslocamento button. InitializeComponent fills
        /// it in the constructor, so it is ready before Criar_Ribbon can run.
        /// </summary>
        private SvgImageCollection svgImageCollection;

        /// <summary>
        /// Becomes true after the first Carregar call, so Inicializar_Componentes runs only once
        /// for each instance of the control.
        /// </summary>
        private bool myCarregado = false;

        public uscCALTARIX_Lancamentos()
        {
            // Must come before the handlers below, because they subscribe to gridView_Sintetico
            // and this call creates it.
            InitializeComponent();

            // Duplo-clique abre o detalhamento
            gridView_Sintetico.DoubleClick += (s, ee) => { ObjBotao_Detalhes_ItemClick(s, null); };

            // Habilita/desabilita botões da Ribbon conforme a seleção
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            // Selection and filter changes repeat the same button check as focus changes, because
            // both can change which keys the grid reports.
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        /// <summary>
        /// Atualizar_Grid reads this to drop overlapping refreshes. Setting it shows or hides the
        /// grid's progress panel; there is no separate field behind it.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // The grid's progress panel doubles as the busy flag for this control.
            get { return gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel(); }
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #region << MÉTODOS PERSONALIZADOS >>

        /// <summary>
        /// Called only from Carregar, on the first load. It links the options bar to the grid,
        /// chooses which of the bar's buttons appear, and then applies the grid's look and
        /// behaviour through CALTARIX_Ajustar_UI.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // Controle de opções do Grid
            caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = gridView_Sintetico;
            // Shown: columns, expand and collapse, export and print. Hidden: mark, unmark, edit
            // and process, which fits a grid with no editing and no selection checkboxes.
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Editavel False keeps every cell read-only, so changes can only be made through the
            // forms the ribbon buttons open.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DefaultBoolean.False,
                Quebrar_Linha_Header = DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DefaultBoolean.False,
                Exibir_Indicador_Registro = DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DefaultBoolean.False,
                Exibir_Linhas_Verticais = DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DefaultBoolean.False,
                Exibir_Rodape = DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // Sets the buttons for the grid before any data is in it. Nothing happens here if
            // Criar_Ribbon has not run yet.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Carrega o Grid de Lançamentos
        /// </summary>
        public void Carregar()
        {
            // Grid options and layout are applied once; later calls only reload the data.
            if (!myCarregado) { Inicializar_Componentes(); }
            Atualizar_Grid();
            // Atualizar_Grid returns at its first await, so this flag is set before the data has
            // arrived.
            myCarregado = true;
        }

        /// <summary>
        /// Refresh with no requested ID, so the overload below falls back to the row that was
        /// focused before the reload.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// async void, so callers cannot await it or see its exceptions; every failure is caught
        /// here and sent to Erros.Processar_Erro.
        /// </summary>
        private async void Atualizar_Grid(string sID_Selecionado)
        {
            // Re-entrancy guard: while a load is in progress, another refresh request is dropped,
            // not queued.
            if (CALTARIX_Trabalhando) return;

            // No parameters are added before the call, so the grid shows whatever the procedure
            // returns with none.
            CALTARIX.Stored_Procedure objSP = new CALTARIX.Stored_Procedure("sp_uscCALTARIX_Lancamentos_Atualizar_Grid");

            // Set before the task starts, so a second call that arrives during the await returns
            // at the guard above.
            CALTARIX_Trabalhando = true;
            try
            {
                // The stored procedure runs on a worker thread and returns its exception rather
                // than throwing, so the grid and error handling after the await stay on the UI
                // thread.
                Exception objException = await System.Threading.Tasks.Task.Run(() => { return Carregar_Stored_Procedure(objSP); });
                if (objException == null)
                {
                    // Read the focused ID before DataSource is replaced, because rebinding the
                    // grid loses the current focus.
                    if (string.IsNullOrWhiteSpace(sID_Selecionado))
                        sID_Selecionado = ID_Focado();

                    // Only the first result set of the procedure is shown.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    // Example: after entry "42" is edited, Atualizar_Grid("42") checks the rows in
                    // order and focuses the first one whose trimmed clanc_id equals "42".
                    if (!string.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // IDs are compared as trimmed strings. If nothing matches, for example
                            // after a delete, focus stays wherever the rebind left it.
                            if (System.Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "clanc_id")).Trim() == sID_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                // Stops at the first match, so if two rows have the same ID the
                                // earlier one gets focus.
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // Ends the busy state before the error is reported; the finally block clears
                    // it again either way.
                    CALTARIX_Trabalhando = false;
                    // Failures from the procedure arrive as a returned value and are reported
                    // here. Exceptions thrown while binding or focusing go to the catch below.
                    Erros.Processar_Erro(objException);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Erros.Processar_Erro(ex);
            }
            finally
            {
                // Runs on success and on failure, so the Detalhes and Excluir buttons always match
                // the rows now in the grid.
                Gerenciar_Ribbon();
                // Cleared last, after Gerenciar_Ribbon, so the next refresh can start only once
                // the buttons match the new data.
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Never throws: returns null on success or the caught exception. The connection is closed
        /// only if it is still open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // Declared outside the try so the finally block can still close it when loading fails
            // after the connection has been created.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Each call builds its own connection from Logon.String_Conexao, so no connection
                // is shared between loads.
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                // Results stay in objSP.Retorno_DataSet, and Atualizar_Grid reads them after the
                // await.
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        /// <summary>
        /// Retorna o ID do registro focado (ou vazio se nenhum)
        /// </summary>
        private string ID_Focado()
        {
            // A negative handle means no data row has focus.
            if (gridView_Sintetico.FocusedRowHandle < 0) return string.Empty;
            // Reads clanc_id from the bound data, even though none of the designer's columns shows
            // that field.
            object objValor = gridView_Sintetico.GetFocusedRowCellValue("clanc_id");
            // Values from a DataTable row come back as DBNull rather than null when they are
            // missing, so both cases are treated as no ID.
            if (objValor == null || objValor == System.DBNull.Value) return string.Empty;
            return objValor.ToString().Trim();
        }

        #endregion

        #region << RIBBON >>

        /// <summary>
        /// Called from grid events, from the end of each reload, from Inicializar_Componentes and
        /// from Criar_Ribbon.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            // Grid events can fire before Criar_Ribbon has run; until then there are no buttons to
            // update.
            if (myRibbonControl == null) return;

            // Any exception here is swallowed, so updating the buttons never interrupts the grid
            // event or reload that called it.
            try
            {
                // Detalhes and Excluir are enabled only when exactly one key is selected. Their
                // handlers still act on the focused row.
                List<string> lstIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("clanc_id");

                // Example: if lstIDs holds three keys, both buttons are disabled even though one
                // row still has focus. With one key they are enabled.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstIDs.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (lstIDs.Count == 1);
            }
            catch { }
        }

        /// <summary>
        /// Builds three groups (Principal, Deslocamento and Fechar) on the page the host passes in,
        /// and attaches the click handlers defined below.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so Gerenciar_Ribbon can find buttons by name later.
            myRibbonControl = objRibbonPage.Ribbon;

            // GRUPO - Principal
            RibbonPageGroup ribbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            ribbonPageGroup_Principal.Tag = "##";

            // Novo
            BarButtonItem barButtonItem_Novo = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            barButtonItem_Novo.ItemClick += ObjBotao_Novo_ItemClick;

            // Detalhes
            BarButtonItem barButtonItem_Detalhes = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            barButtonItem_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            // Excluir
            BarButtonItem barButtonItem_Excluir = ribbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false);
            barButtonItem_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            // GRUPO - Deslocamento
            RibbonPageGroup ribbonPageGroup_Deslocamento = objRibbonPage.CALTARIX_Criar_Grupo("Deslocamento", "ribbonPageGroup_Deslocamento");
            ribbonPageGroup_Deslocamento.Tag = "##";

            // Lançar Deslocamento
            BarButtonItem barButtonItem_Lancar_Deslocamento = ribbonPageGroup_Deslocamento.CALTARIX_Criar_Botao("Lançar Deslocamento", "barButtonItem_Lancar_Deslocamento", svgImageCollection["travel_car"], null, true, false);
            // Uses the travel_car image that InitializeComponent loaded into svgImageCollection.
            barButtonItem_Lancar_Deslocamento.ItemClick += ObjBotao_Deslocamento_ItemClick;

            // GRUPO - Fechar
            RibbonPageGroup ribbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            ribbonPageGroup_Fechar.Tag = "##";
            BarButtonItem barButtonItem_Fechar = ribbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the whole parent form, not just this control, so the control must be placed
            // on a form when this button is clicked.
            barButtonItem_Fechar.ItemClick += (object e, ItemClickEventArgs s) =>
            {
                this.ParentForm.Close();
            };

            // Sets the initial enabled state of the buttons that were just created.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Also called from a grid double-click with e set to null, which is harmless because e is
        /// never read.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sID = ID_Focado();
            // If no row has focus, or its ID is empty, the action ends without a message.
            if (string.IsNullOrWhiteSpace(sID)) return;

            frmCALTARIX_Lancamento objForm = new frmCALTARIX_Lancamento();
            objForm.ID = sID;
            try
            {
                // Turns on the Util.Trabalho busy indicator while the form loads the entry on the
                // UI thread.
                Util.Trabalho.Iniciar(true);

                // False means the record no longer exists, so the list is reloaded instead of
                // opening an empty form.
                if (!objForm.Carregar())
                {
                    // Releases the busy indicator before the message box; the finally block calls
                    // Descansar again.
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O lançamento não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // The dialog opens only after loading succeeded and the busy indicator is released.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Refocuses the row that was edited.
                Atualizar_Grid(sID);
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No ID is set before loading, unlike in Detalhes, so the form starts as a new entry.
            frmCALTARIX_Lancamento objForm = new frmCALTARIX_Lancamento();
            try
            {
                Util.Trabalho.Iniciar(true);
                // The value returned by Carregar is not checked here, unlike in Detalhes.
                objForm.Carregar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // If the dialog is cancelled or closed, the grid is left unchanged and not reloaded.
            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // Uses the ID held by the form after it closes, so focus can move to the saved
                // entry.
                Atualizar_Grid(objForm.ID);
            }
        }

        /// <summary>
        /// Follows the same steps as Novo (load while busy, then show the dialog), but with the
        /// Deslocamento form, and reloads without a target ID.
        /// </summary>
        private void ObjBotao_Deslocamento_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmCALTARIX_Lancar_Deslocamento objForm = new frmCALTARIX_Lancar_Deslocamento();
            try
            {
                Util.Trabalho.Iniciar(true);
                // Any exception raised while loading goes to the catch below, and the dialog is
                // then not shown.
                objForm.Carregar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();
                Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objForm.ShowDialog() == DialogResult.OK)
            {
                // No ID is passed, so the previously focused row is restored if it still exists.
                Atualizar_Grid();
            }
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sID = ID_Focado();
            if (string.IsNullOrWhiteSpace(sID)) return;

            // The question text comes from the shared resource RES_LBL_00024. Only a No answer
            // stops here, before any connection is created.
            if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            // The business object is tied to the current session, and the connection it uses is
            // set and cleared in this method.
            Cadastro_Lancamento objNegocio = new Cadastro_Lancamento(Sessao.Sessao_Atual);
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception objException = null;

            try
            {
                Util.Trabalho.Iniciar(true);
                // Unlike the grid load, loading and deleting run synchronously on the UI thread.
                objConexao = new CALTARIX.ConexaoSqlClient(Logon.String_Conexao);
                objNegocio.Conexao = objConexao;

                // Excluir runs only if the entry loaded. Both calls report failure through their
                // return value.
                objException = objNegocio.Carregar(sID);
                // Example: if Carregar(sID) returns an exception because the entry is gone,
                // Excluir is skipped and that exception is reported below.
                if (objException == null) { objException = objNegocio.Excluir(); }
            }
            catch (Exception ex)
            {
                objException = ex;
            }
            finally
            {
                // The busy indicator is released before the connection closes and before any error
                // message appears.
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == ConnectionState.Open)
                    objConexao.Fechar();
                // Detaches the closed connection from the business object.
                objNegocio.Conexao = null;
            }

            // Failures that were returned and failures that were thrown both come through this one
            // reporting path.
            if (objException != null)
            {
                Erros.Processar_Erro(objException);
                return;
            }

            // Reloads only after a successful delete. The deleted ID is not found, so focus falls
            // where the rebind leaves it.
            Atualizar_Grid();
        }

        #endregion

        #region << REGION - Designer >>

        /// <summary>
        /// components owns svgImageCollection, which was created with it as its container, so
        /// disposing components also disposes the image collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout made by the designer: the options panel is docked at the top and the grid fills
        /// the rest. Each column's FieldName has to match a column of the procedure's first result
        /// table for that column to show data.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_Data = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cliente = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Evento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Quantidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Unitario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Valor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Tecnico = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Local = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Lote = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usuario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Internas = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumn_Data,
            this.gridColumn_Cliente,
            this.gridColumn_Evento,
            this.gridColumn_Quantidade,
            this.gridColumn_Unitario,
            this.gridColumn_Valor,
            this.gridColumn_Situacao,
            this.gridColumn_Tecnico,
            this.gridColumn_Local,
            this.gridColumn_Lote,
            this.gridColumn_Usuario,
            this.gridColumn_Observacoes,
            this.gridColumn_Internas});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            //
            // gridColumn_Data
            //
            this.gridColumn_Data.Caption = "Data";
            this.gridColumn_Data.FieldName = "clanc_data";
            this.gridColumn_Data.Name = "gridColumn_Data";
            this.gridColumn_Data.OptionsColumn.FixedWidth = true;
            this.gridColumn_Data.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.gridColumn_Data.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Data.Visible = true;
            this.gridColumn_Data.VisibleIndex = 0;
            this.gridColumn_Data.Width = 80;
            //
            // gridColumn_Cliente
            //
            this.gridColumn_Cliente.Caption = "Cliente";
            this.gridColumn_Cliente.FieldName = "Cliente";
            this.gridColumn_Cliente.Name = "gridColumn_Cliente";
            this.gridColumn_Cliente.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Cliente", "{0} Registros encontrados")});
            this.gridColumn_Cliente.Visible = true;
            this.gridColumn_Cliente.VisibleIndex = 1;
            this.gridColumn_Cliente.Width = 220;
            //
            // gridColumn_Evento
            //
            this.gridColumn_Evento.Caption = "Evento";
            this.gridColumn_Evento.FieldName = "Evento";
            this.gridColumn_Evento.Name = "gridColumn_Evento";
            this.gridColumn_Evento.Visible = true;
            this.gridColumn_Evento.VisibleIndex = 2;
            this.gridColumn_Evento.Width = 180;
            //
            // gridColumn_Quantidade
            //
            this.gridColumn_Quantidade.Caption = "Quantidade";
            this.gridColumn_Quantidade.FieldName = "clanc_quantidade";
            this.gridColumn_Quantidade.Name = "gridColumn_Quantidade";
            this.gridColumn_Quantidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Quantidade.DisplayFormat.FormatString = "n3";
            this.gridColumn_Quantidade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Quantidade.Visible = true;
            this.gridColumn_Quantidade.VisibleIndex = 3;
            this.gridColumn_Quantidade.Width = 80;
            //
            // gridColumn_Unitario
            //
            this.gridColumn_Unitario.Caption = "Unitário";
            this.gridColumn_Unitario.FieldName = "clanc_unitario";
            this.gridColumn_Unitario.Name = "gridColumn_Unitario";
            this.gridColumn_Unitario.OptionsColumn.FixedWidth = true;
            this.gridColumn_Unitario.DisplayFormat.FormatString = "n2";
            this.gridColumn_Unitario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Unitario.Visible = true;
            this.gridColumn_Unitario.VisibleIndex = 4;
            this.gridColumn_Unitario.Width = 80;
            //
            // gridColumn_Valor
            //
            this.gridColumn_Valor.Caption = "Valor";
            this.gridColumn_Valor.FieldName = "Valor";
            this.gridColumn_Valor.Name = "gridColumn_Valor";
            this.gridColumn_Valor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Valor.DisplayFormat.FormatString = "n2";
            this.gridColumn_Valor.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Valor.Visible = true;
            this.gridColumn_Valor.VisibleIndex = 5;
            this.gridColumn_Valor.Width = 90;
            //
            // gridColumn_Situacao
            //
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 6;
            this.gridColumn_Situacao.Width = 80;
            //
            // gridColumn_Tecnico
            //
            this.gridColumn_Tecnico.Caption = "Técnico";
            this.gridColumn_Tecnico.FieldName = "Tecnico";
            this.gridColumn_Tecnico.Name = "gridColumn_Tecnico";
            this.gridColumn_Tecnico.Visible = true;
            this.gridColumn_Tecnico.VisibleIndex = 7;
            this.gridColumn_Tecnico.Width = 110;
            //
            // gridColumn_Local
            //
            this.gridColumn_Local.Caption = "Local";
            this.gridColumn_Local.FieldName = "Local";
            this.gridColumn_Local.Name = "gridColumn_Local";
            this.gridColumn_Local.Visible = true;
            this.gridColumn_Local.VisibleIndex = 8;
            this.gridColumn_Local.Width = 120;
            //
            // gridColumn_Lote
            //
            this.gridColumn_Lote.Caption = "Lote";
            this.gridColumn_Lote.FieldName = "clanc_lote";
            this.gridColumn_Lote.Name = "gridColumn_Lote";
            this.gridColumn_Lote.Visible = true;
            this.gridColumn_Lote.VisibleIndex = 9;
            this.gridColumn_Lote.Width = 60;
            //
            // gridColumn_Usuario
            //
            this.gridColumn_Usuario.Caption = "Usuário";
            this.gridColumn_Usuario.FieldName = "Usuario";
            this.gridColumn_Usuario.Name = "gridColumn_Usuario";
            this.gridColumn_Usuario.Visible = true;
            this.gridColumn_Usuario.VisibleIndex = 10;
            this.gridColumn_Usuario.Width = 110;
            //
            // gridColumn_Observacoes
            //
            this.gridColumn_Observacoes.Caption = "Observação";
            this.gridColumn_Observacoes.FieldName = "clanc_observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 11;
            this.gridColumn_Observacoes.Width = 220;
            //
            // gridColumn_Internas
            //
            this.gridColumn_Internas.Caption = "Observação Interna";
            this.gridColumn_Internas.FieldName = "clanc_observacoes_internas";
            this.gridColumn_Internas.Name = "gridColumn_Internas";
            this.gridColumn_Internas.Visible = true;
            this.gridColumn_Internas.VisibleIndex = 12;
            this.gridColumn_Internas.Width = 200;
            //
            // svgImageCollection
            //
            this.svgImageCollection.Add("travel_car", "image://svgimages/icon builder/travel_car.svg");
            //
            // uscCALTARIX_Lancamentos
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscCALTARIX_Lancamentos";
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
