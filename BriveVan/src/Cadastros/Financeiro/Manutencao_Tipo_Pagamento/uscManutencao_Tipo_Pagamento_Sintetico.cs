/*
 * Lists payment types in a read-only DevExpress grid and drives create, edit and delete through
 * ribbon buttons. The host calls Criar_Ribbon to add the buttons and Carregar to set up the grid
 * once and start a load. Each load runs a stored procedure on a pool thread, adds a derived NF-e
 * payment-method text column, binds the table and refocuses a chosen row by its acpa_pkey. Grid
 * focus, selection and filter events re-run Gerenciar_Ribbon, so Detalhes and Excluir stay enabled
 * only for a single selected key. Novo and Detalhes open frmTipo_Pagamento modally and reload on
 * OK, while Excluir loads and deletes the record on its own connection and reloads only on
 * success.
 */
using CALTARIX;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Tipo_Pagamento;
using DevExpress.Data;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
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
using static BriveVan.Util;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Tipo_Pagamento
{
    /// <summary>
    /// ToolboxItem(false) keeps this control out of the designer toolbox.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Tipo_Pagamento_Sintetico : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon returns early while it is null,
        /// so Criar_Ribbon and Carregar may be called in either order.
        /// </summary>
        private DevExpress.XtraBars.Ribbon.RibbonControl myRibbonControl;
        /// <summary>
        /// False until the first Carregar, so Inicializar_Componentes runs only on that first call
        /// while every later call only reloads.
        /// </summary>
        private bool myCarregado;
        private IContainer components;
        private PanelControl panelControl_Opcoes_Grid;
        private CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private GridControl gridControl_Sintetico;
        private GridView gridView_Sintetico;
        /// <summary>
        /// The ID column binds to acpa_pkey, the same field that ID_Focado, Gerenciar_Ribbon and
        /// the refocus loop in Atualizar_Grid read.
        /// </summary>
        private GridColumn gridColumn_ID;
        private GridColumn gridColumn_Nome;
        private GridColumn gridColumn_Sigla;
        private GridColumn gridColumn_Modalidade;
        private GridColumn gridColumn_Uso_Parcelas;
        private GridColumn gridColumn_Usar_Em;
        private GridColumn gridColumn_Compensacao;
        private GridColumn gridColumn_Taxa;
        /// <summary>
        /// Bound to the Meio_NFe column that Preencher_Meio_Pagamento_NFe adds to each loaded
        /// table.
        /// </summary>
        private GridColumn gridColumn_Meio_NFe;
        private GridColumn gridColumn_Baixa;
        private GridColumn gridColumn_Consumidor;
        private GridColumn gridColumn_Ativo;

        /// <summary>
        /// Has no backing field: the progress panel shown on the grid is the state, and
        /// Atualizar_Grid reads it as its busy flag.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get
            {
                return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        /// <summary>
        /// Wires the grid events once per instance. The ribbon handlers are attached later, in
        /// Criar_Ribbon.
        /// </summary>
        public uscManutencao_Tipo_Pagamento_Sintetico()
        {
            this.InitializeComponent();
            // The handler ignores its event args, so a double-click reuses it with null.
            this.gridView_Sintetico.DoubleClick += (EventHandler)((s, ee) => this.ObjBotao_Detalhes_ItemClick(s, (ItemClickEventArgs)null));
            // Focus, selection and filter changes can each change which keys count as selected, so
            // each one re-evaluates the ribbon buttons.
            this.gridView_Sintetico.FocusedRowChanged += (FocusedRowChangedEventHandler)((s, e) => this.Gerenciar_Ribbon());
            this.gridView_Sintetico.SelectionChanged += (SelectionChangedEventHandler)((s, e) => this.Gerenciar_Ribbon());
            this.gridView_Sintetico.ColumnFilterChanged += (EventHandler)((s, e) => this.Gerenciar_Ribbon());
        }

        /// <summary>
        /// Binds the options bar to the grid and applies the read-only view layout, then syncs the
        /// ribbon. It runs only from the first Carregar.
        /// </summary>
        private void Inicializar_Componentes()
        {
            // The designer leaves CALTARIX_GridView_Controlado null, so the options bar has no
            // grid to act on until this assignment.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;
            // Editavel False and no selection checkboxes make the grid read-only with selection
            // following focus. Records change only through frmTipo_Pagamento and the delete
            // button.
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.True,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });
            // If Criar_Ribbon has not run yet, this returns at once.
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Atualizar_Grid is async void and returns at its first await, so myCarregado becomes true
        /// before the data has arrived. Only the one-time setup depends on it.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado)
                this.Inicializar_Componentes();
            this.Atualizar_Grid();
            this.myCarregado = true;
        }

        /// <summary>
        /// Reload that keeps the current row: the empty ID makes the overload fall back to
        /// ID_Focado.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Callers cannot await this method. They continue as soon as the query is handed to the
        /// pool thread, and the grid updates later on the UI thread.
        /// </summary>
        private async void Atualizar_Grid(string sID_Selecionado)
        {
            // Doubles as a reentrancy lock. A refresh requested while another is running returns
            // here, and its sID_Selecionado is lost rather than queued.
            if (this.CALTARIX_Trabalhando)
                return;
            // A new Stored_Procedure object per load carries the result back in Retorno_DataSet.
            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Tipo_Pagamento_Sintetico_Atualizar_Grid");
            this.CALTARIX_Trabalhando = true;
            try
            {
                // The query runs on a pool thread and comes back as a returned exception rather
                // than a throw. The await resumes on the UI thread, so the grid is only touched
                // there.
                Exception objErro = await Task.Run<Exception>((Func<Exception>)(() => this.Carregar_Stored_Procedure(objSP)));
                if (objErro == null)
                {
                    // The focused ID is read before the new table is bound, because binding
                    // replaces the rows the current focus refers to.
                    if (string.IsNullOrWhiteSpace(sID_Selecionado))
                        sID_Selecionado = this.ID_Focado();
                    // Only the first table of the result set is used. A result with no tables
                    // throws here and is reported by the catch below, leaving the old data bound.
                    DataTable myTipos = objSP.Retorno_DataSet.Tables[0];
                    // The grid column Meio_NFe binds to a column this call adds, so it must run
                    // before the table becomes the DataSource. Each load brings a new table, so
                    // the Columns.Add never meets an existing column.
                    uscManutencao_Tipo_Pagamento_Sintetico.Preencher_Meio_Pagamento_NFe(myTipos);
                    this.gridControl_Sintetico.DataSource = (object)myTipos;
                    if (!string.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        // Walks visible row handles, so sort and filter order apply. If the ID is
                        // filtered out or no longer exists, no row is refocused. Both sides are
                        // trimmed because the key may come back padded.
                        for (int index = 0; index < this.gridView_Sintetico.RowCount; ++index)
                        {
                            // For example, a key returned as "12  " matches a requested "12". A
                            // null cell converts to an empty string and never matches a non-blank
                            // ID.
                            if (Convert.ToString(this.gridView_Sintetico.GetRowCellValue(index, "acpa_pkey")).Trim() == sID_Selecionado.Trim())
                            {
                                this.gridView_Sintetico.FocusedRowHandle = index;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The progress panel is cleared before the error dialog so it does not stay
                    // over the grid while the message is modal. The finally block clears it again.
                    this.CALTARIX_Trabalhando = false;
                    Erros.Processar_Erro(objErro, (Control)null);
                }
            }
            catch (Exception ex)
            {
                // Reports exceptions raised after the await, such as from binding or from
                // converting tPag, the same way as a failed query.
                this.CALTARIX_Trabalhando = false;
                Erros.Processar_Erro(ex, (Control)null);
            }
            finally
            {
                // The ribbon is recomputed whether the load succeeded or failed. The panel is
                // cleared last, which releases the busy guard for the next refresh.
                this.Gerenciar_Ribbon();
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Adds a text column Meio_NFe and fills it for each row by passing the integer tPag code
        /// to Cadastro_Tipo_Pagamento.Descrever_tPag.
        /// </summary>
        private static void Preencher_Meio_Pagamento_NFe(DataTable dtTipos)
        {
            // DataTable.Columns.Add throws if the name already exists, so the table passed in must
            // not already carry Meio_NFe.
            dtTipos.Columns.Add("Meio_NFe", typeof(string));
            foreach (DataRow dataRow in dtTipos.Rows)
            {
                // A null tPag shows as empty text. Any other value must convert to an int, or the
                // exception is reported by the caller's catch and the grid keeps its old data.
                if (dataRow["tPag"] == DBNull.Value)
                    dataRow["Meio_NFe"] = (object)string.Empty;
                else
                    dataRow["Meio_NFe"] = (object)Cadastro_Tipo_Pagamento.Descrever_tPag(Convert.ToInt32(dataRow["tPag"]));
            }
        }

        /// <summary>
        /// Returns null on success and the exception otherwise, so nothing is thrown across the
        /// Task boundary. The connection is closed only if it reached the open state.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            // Declared before the try so the finally can tell whether the connection object was
            // created at all.
            ConexaoSqlClient myConexao = (ConexaoSqlClient)null;
            try
            {
                // Runs on the pool thread, so it reads only the logon string and touches no
                // control.
                myConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);
                myConexao.Carregar_Stored_Procedure(objSP);
                return (Exception)null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
            }
        }

        /// <summary>
        /// A negative handle, such as the auto-filter row, yields an empty ID, and callers treat
        /// empty as "nothing to act on".
        /// </summary>
        private string ID_Focado()
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;
            object obj = this.gridView_Sintetico.GetFocusedRowCellValue("acpa_pkey");
            // The key is trimmed, which matches the trimmed comparison in the refocus loop of
            // Atualizar_Grid.
            return obj == null || obj == DBNull.Value ? string.Empty : obj.ToString().Trim();
        }

        /// <summary>
        /// Does nothing until Criar_Ribbon has stored the ribbon. Detalhes and Excluir are enabled
        /// only when exactly one key is selected. Lookup failures, such as a missing button, are
        /// swallowed so a grid event never raises.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (this.myRibbonControl == null)
                return;
            try
            {
                // Collects the acpa_pkey values of the selected rows. The enable rule below
                // depends only on how many are returned.
                List<string> list = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("acpa_pkey", false);
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes", false).Enabled = list.Count == 1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir", false).Enabled = list.Count == 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds two groups to the host's ribbon page: Principal with Novo, Detalhes and Excluir,
        /// and Fechar with a close button. Each button is hooked to this control's handlers.
        /// </summary>
        public void Criar_Ribbon(DevExpress.XtraBars.Ribbon.RibbonPage objRibbonPage)
        {
            // Stored first so the Gerenciar_Ribbon call at the end, and every later grid event,
            // can reach the buttons.
            this.myRibbonControl = objRibbonPage.Ribbon;
            RibbonPageGroup objRibbonPageGroup1 = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup1.Tag = (object)"##";
            objRibbonPageGroup1.CALTARIX_Criar_Botao_Novo().ItemClick += new ItemClickEventHandler(this.ObjBotao_Novo_ItemClick);
            objRibbonPageGroup1.CALTARIX_Criar_Botao_Detalhes().ItemClick += new ItemClickEventHandler(this.ObjBotao_Detalhes_ItemClick);
            objRibbonPageGroup1.CALTARIX_Criar_Botao_Excluir().ItemClick += new ItemClickEventHandler(this.ObjBotao_Excluir_ItemClick);
            RibbonPageGroup objRibbonPageGroup2 = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup2.Tag = (object)"##";
            // Closes whichever form hosts this control, with ParentForm read at click time.
            objRibbonPageGroup2.CALTARIX_Criar_Botao_Fechar().ItemClick += (ItemClickEventHandler)((e, s) => this.ParentForm.Close());
            this.Gerenciar_Ribbon();
        }

        /// <summary>
        /// Reached from the ribbon and from a grid double-click. Opens the focused record in
        /// frmTipo_Pagamento and reloads with that record refocused when the dialog returns OK.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sID = this.ID_Focado();
            if (string.IsNullOrWhiteSpace(sID))
                return;
            // The using block disposes the form only after the dialog has closed and its results
            // have been used.
            using (frmTipo_Pagamento objForm = new frmTipo_Pagamento())
            {
                objForm.ID = sID;
                try
                {
                    Trabalho.Iniciar(true);
                    // A false result means the record no longer exists. The progress indicator is
                    // stopped before the warning, and the list is reloaded to drop the row.
                    if (!objForm.Carregar())
                    {
                        Trabalho.Descansar();
                        Mensagem.Exibir_Aviso("O tipo de pagamento não foi localizado. A lista vai ser atualizada.");
                        this.Atualizar_Grid();
                        return;
                    }
                }
                catch (Exception ex)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, (Control)null);
                    return;
                }
                finally
                {
                    // Stops the indicator on every path, so the warning and error paths stop it
                    // twice. Loading has finished before ShowDialog in each case.
                    Trabalho.Descansar();
                }
                // Cancel or close leaves the list unchanged. Only OK shows the save message and
                // reloads.
                if (objForm.ShowDialog() != DialogResult.OK)
                    return;
                this.Exibir_Mensagem_Gravacao(objForm);
                // The reload refocuses the edited record by its ID.
                this.Atualizar_Grid(sID);
            }
        }

        /// <summary>
        /// Same flow as Detalhes, but with no ID set and without checking the result of Carregar,
        /// since there is no existing record to miss.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (frmTipo_Pagamento objForm = new frmTipo_Pagamento())
            {
                try
                {
                    Trabalho.Iniciar(true);
                    objForm.Carregar();
                }
                catch (Exception ex)
                {
                    Trabalho.Descansar();
                    Erros.Processar_Erro(ex, (Control)null);
                    return;
                }
                finally
                {
                    Trabalho.Descansar();
                }
                if (objForm.ShowDialog() != DialogResult.OK)
                    return;
                this.Exibir_Mensagem_Gravacao(objForm);
                // objForm.ID is read after the dialog closes with OK, so a newly saved record can
                // be refocused.
                this.Atualizar_Grid(objForm.ID);
            }
        }

        /// <summary>
        /// Shows the form's save message as a toast. A null, empty or blank message shows nothing.
        /// </summary>
        private void Exibir_Mensagem_Gravacao(frmTipo_Pagamento objForm)
        {
            if (string.IsNullOrWhiteSpace(objForm.Mensagem_Gravacao))
                return;
            this.CALTARIX_Exibir_Toast(objForm.Mensagem_Gravacao, 2);
        }

        /// <summary>
        /// Deletes the focused payment type after a yes/no confirmation, using a connection opened
        /// and closed within this method, then reloads the list.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sID = this.ID_Focado();
            // An empty ID or a "No" answer ends the delete before any connection is opened.
            if (string.IsNullOrWhiteSpace(sID) || Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;
            // Bound to the current session. The connection is attached below and detached in the
            // finally.
            Cadastro_Tipo_Pagamento objTipoPagamento = new Cadastro_Tipo_Pagamento(Sessao.Sessao_Atual);
            ConexaoSqlClient myConexao = null;
            Exception objErro = null;
            try
            {
                Trabalho.Iniciar(true);
                myConexao = new ConexaoSqlClient(Logon.String_Conexao);
                objTipoPagamento.Conexao = myConexao;
                // Excluir runs only if the record loaded without error on the same connection.
                objErro = objTipoPagamento.Carregar(sID);
                if (objErro == null)
                    objErro = objTipoPagamento.Excluir(this.Name);
            }
            catch (Exception ex)
            {
                // A throw from opening the connection or from the business calls is handled like a
                // returned error, so only one reporting path remains below.
                objErro = ex;
            }
            finally
            {
                Trabalho.Descansar();
                if (myConexao != null && myConexao.Estado_Conexao == ConnectionState.Open)
                    myConexao.Fechar();
                // The connection is detached whatever the outcome, so objTipoPagamento keeps no
                // reference to a closed connection.
                objTipoPagamento.Conexao = (ConexaoSqlClient)null;
            }
            // The error is shown only after the progress indicator has stopped. The list reloads
            // only after a successful delete.
            if (objErro != null)
                Erros.Processar_Erro(objErro, (Control)null);
            else
                this.Atualizar_Grid();
        }

        /// <summary>
        /// When disposing, frees the designer container and then lets the base class dispose the
        /// control and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the options panel docks at the top with the options bar on its right,
        /// and the grid fills the rest. The column FieldNames must match the stored procedure's
        /// result columns, plus the added Meio_NFe.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Sigla = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Modalidade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Uso_Parcelas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Usar_Em = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Compensacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Taxa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Meio_NFe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Baixa = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Consumidor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ativo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl_Opcoes_Grid.BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            this.gridControl_Sintetico.BeginInit();
            this.gridView_Sintetico.BeginInit();
            this.SuspendLayout();
            this.panelControl_Opcoes_Grid.Controls.Add((Control)this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = (GridView)null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = (DevExpress.XtraPivotGrid.PivotGridControl)null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = (DevExpress.XtraTreeList.TreeList)null;
            this.caltarixOpcoesGridView_Principal.Dock = DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;
            this.gridControl_Sintetico.Dock = DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = (BaseView)this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new BaseView[1]
            {
        (BaseView) this.gridView_Sintetico
            });
            this.gridView_Sintetico.Columns.AddRange(new GridColumn[12]
            {
        this.gridColumn_ID,
        this.gridColumn_Nome,
        this.gridColumn_Sigla,
        this.gridColumn_Modalidade,
        this.gridColumn_Uso_Parcelas,
        this.gridColumn_Usar_Em,
        this.gridColumn_Compensacao,
        this.gridColumn_Taxa,
        this.gridColumn_Meio_NFe,
        this.gridColumn_Baixa,
        this.gridColumn_Consumidor,
        this.gridColumn_Ativo
            });
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "acpa_pkey";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Visible = true;
            this.gridColumn_ID.VisibleIndex = 0;
            this.gridColumn_ID.Width = 50;
            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Summary.AddRange(new GridSummaryItem[1]
            {
        (GridSummaryItem) new GridColumnSummaryItem(SummaryItemType.Count, "Nome", "{0} Registros encontrados")
            });
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 240;
            this.gridColumn_Sigla.Caption = "Sigla";
            this.gridColumn_Sigla.FieldName = "Sigla";
            this.gridColumn_Sigla.Name = "gridColumn_Sigla";
            this.gridColumn_Sigla.OptionsColumn.FixedWidth = true;
            this.gridColumn_Sigla.Visible = true;
            this.gridColumn_Sigla.VisibleIndex = 2;
            this.gridColumn_Sigla.Width = 50;
            this.gridColumn_Modalidade.Caption = "Modalidade";
            this.gridColumn_Modalidade.FieldName = "Modalidade";
            this.gridColumn_Modalidade.Name = "gridColumn_Modalidade";
            this.gridColumn_Modalidade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Modalidade.Visible = true;
            this.gridColumn_Modalidade.VisibleIndex = 3;
            this.gridColumn_Modalidade.Width = 120;
            this.gridColumn_Uso_Parcelas.Caption = "Usar nas parcelas";
            this.gridColumn_Uso_Parcelas.FieldName = "Uso_Parcelas";
            this.gridColumn_Uso_Parcelas.Name = "gridColumn_Uso_Parcelas";
            this.gridColumn_Uso_Parcelas.OptionsColumn.FixedWidth = true;
            this.gridColumn_Uso_Parcelas.Visible = true;
            this.gridColumn_Uso_Parcelas.VisibleIndex = 4;
            this.gridColumn_Uso_Parcelas.Width = 110;
            this.gridColumn_Usar_Em.Caption = "Usar em";
            this.gridColumn_Usar_Em.FieldName = "Usar_Em";
            this.gridColumn_Usar_Em.Name = "gridColumn_Usar_Em";
            this.gridColumn_Usar_Em.OptionsColumn.FixedWidth = true;
            this.gridColumn_Usar_Em.Visible = true;
            this.gridColumn_Usar_Em.VisibleIndex = 5;
            this.gridColumn_Usar_Em.Width = 110;
            this.gridColumn_Compensacao.Caption = "Compensação (dias)";
            this.gridColumn_Compensacao.FieldName = "Compensacao";
            this.gridColumn_Compensacao.Name = "gridColumn_Compensacao";
            this.gridColumn_Compensacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Compensacao.Visible = true;
            this.gridColumn_Compensacao.VisibleIndex = 6;
            this.gridColumn_Compensacao.Width = 85;
            this.gridColumn_Taxa.Caption = "Taxa (%)";
            this.gridColumn_Taxa.FieldName = "Taxa";
            this.gridColumn_Taxa.Name = "gridColumn_Taxa";
            this.gridColumn_Taxa.OptionsColumn.FixedWidth = true;
            this.gridColumn_Taxa.Visible = true;
            this.gridColumn_Taxa.VisibleIndex = 7;
            this.gridColumn_Taxa.Width = 70;
            this.gridColumn_Meio_NFe.Caption = "Meio de pagamento na NF-e";
            this.gridColumn_Meio_NFe.FieldName = "Meio_NFe";
            this.gridColumn_Meio_NFe.Name = "gridColumn_Meio_NFe";
            this.gridColumn_Meio_NFe.Visible = true;
            this.gridColumn_Meio_NFe.VisibleIndex = 8;
            this.gridColumn_Meio_NFe.Width = 200;
            this.gridColumn_Baixa.Caption = "Baixa automática";
            this.gridColumn_Baixa.FieldName = "Baixa";
            this.gridColumn_Baixa.Name = "gridColumn_Baixa";
            this.gridColumn_Baixa.Visible = true;
            this.gridColumn_Baixa.VisibleIndex = 9;
            this.gridColumn_Baixa.Width = 220;
            this.gridColumn_Consumidor.Caption = "Permitido com consumidor";
            this.gridColumn_Consumidor.FieldName = "Consumidor";
            this.gridColumn_Consumidor.Name = "gridColumn_Consumidor";
            this.gridColumn_Consumidor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Consumidor.Visible = true;
            this.gridColumn_Consumidor.VisibleIndex = 10;
            this.gridColumn_Consumidor.Width = 90;
            this.gridColumn_Ativo.Caption = "Ativo";
            this.gridColumn_Ativo.FieldName = "Ativo";
            this.gridColumn_Ativo.Name = "gridColumn_Ativo";
            this.gridColumn_Ativo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ativo.Visible = true;
            this.gridColumn_Ativo.VisibleIndex = 11;
            this.gridColumn_Ativo.Width = 55;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add((Control)this.gridControl_Sintetico);
            this.Controls.Add((Control)this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Tipo_Pagamento_Sintetico";
            this.Size = new System.Drawing.Size(1050, 488);
            this.panelControl_Opcoes_Grid.EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            this.gridControl_Sintetico.EndInit();
            this.gridView_Sintetico.EndInit();
            this.ResumeLayout(false);
        }
    }
}
