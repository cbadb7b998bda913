/*
 * Loads the title portfolio list from a stored procedure on a worker thread, binds the first
 * result table to a read-only grid, and paints the Cor column as a colour swatch. The grid's
 * progress panel is the only busy state, shared by every refresh, so overlapping reloads are
 * dropped. Carregar loads the data and Criar_Ribbon attaches the host ribbon, in either order,
 * because Gerenciar_Ribbon does nothing until a ribbon exists. The New, Details and Delete actions
 * open a modal form or delete through a business object, then reload the grid and refocus a row by
 * its acpo_pkey key.
 */
using CALTARIX.Resources.Idiomas;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Carteira;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Carteira_Titulo
{
    /// <summary>
    /// User control that lists the title portfolios and drives the host ribbon's New, Details,
    /// Delete and Close buttons.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Carteira_Titulo_Sintetico : UserControl
    {
        /// <summary>
        /// Stays null until Criar_Ribbon runs, and Gerenciar_Ribbon checks it before touching any
        /// button.
        /// </summary>
        private RibbonControl myRibbonControl;
        /// <summary>
        /// Set by Carregar so that the options bar and the grid attributes are applied only on the
        /// first call.
        /// </summary>
        private bool myCarregado;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        /// <summary>
        /// Bound to acpo_pkey but never made visible. ID_Focado, the refocus loop and
        /// Gerenciar_Ribbon all read the key through this field name.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Nome;
        /// <summary>
        /// Holds a numeric colour that the RowCellStyle handler paints and CustomColumnDisplayText
        /// hides.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Cor;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Descontados;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Financeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Isolada;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Ignorar_Fluxo;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dias_Fluxo;

        /// <summary>
        /// The grid's progress panel doubles as the busy flag, so a refresh is refused while the
        /// panel is showing.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // The getter reports whether the panel is showing, so it reflects any code that
            // started or stopped the panel.
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            set
            {
                if (value) gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        public uscManutencao_Carteira_Titulo_Sintetico()
        {
            // The grid view is created here, so the event subscriptions below must come after this
            // call.
            InitializeComponent();

            // The handler never reads its event args, so passing null is enough to reuse it for
            // double-click.
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Focus, selection and filter changes can each change which keys count as selected, so
            // each one re-evaluates the Details and Delete buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.SelectionChanged += (s, e) => Gerenciar_Ribbon();
            gridView_Sintetico.ColumnFilterChanged += (s, e) => Gerenciar_Ribbon();

            gridView_Sintetico.RowCellStyle += (s, e) =>
            {
                // Cor holds a Win32 colour integer. Null, DBNull, zero and negatives keep the
                // default back colour, so pure black (0) is never painted.
                if (e.Column.FieldName != "Cor" || e.CellValue == null || e.CellValue == DBNull.Value) return;
                // Convert.ToInt32 accepts the numeric types a data column may return, such as long
                // or decimal.
                int cor = Convert.ToInt32(e.CellValue);
                // FromWin32 reads the value as 0x00BBGGRR, so 255 paints the cell red.
                if (cor > 0) e.Appearance.BackColor = System.Drawing.ColorTranslator.FromWin32(cor);
            };

            gridView_Sintetico.CustomColumnDisplayText += (s, e) =>
            {
                // Blanks the number so the Cor cell shows only its background colour.
                if (e.Column != null && e.Column.FieldName == "Cor") e.DisplayText = string.Empty;
            };
        }

        private void Inicializar_Componentes()
        {
            // Ties the options bar to this grid. Columns, Expand, Collapse, Export and Print are
            // shown, while Mark, Unmark, Edit and Process are hidden.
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

            // Applied after InitializeComponent, on top of the designer settings, and makes the
            // grid read-only with a search panel and no auto-filter row.
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Header = DevExpress.Utils.DefaultBoolean.False,
                Quebrar_Linha_Row = false,
                Exibir_Auto_Filtro = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Indicador_Registro = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Horizontais = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Linhas_Verticais = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Linhas_Zebradas = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Rodape = DevExpress.Utils.DefaultBoolean.False,
                Exibir_Painel_Agrupamento = DevExpress.Utils.DefaultBoolean.True,
                Exibir_Checkbox_Selecao = false,
                Exibir_Foco_Na_Selecao = true,
                Exibir_Painel_Busca = true,
                Permitir_Filtrar_Coluna = true
            });

            // If Criar_Ribbon ran first, this sets the buttons for the empty grid, so Details and
            // Delete start disabled.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Grid options and the ribbon state are set up once. Later calls only reload the data.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            // Atualizar_Grid is async void, so Carregar returns before the data is bound. Load
            // failures are reported inside it and are not thrown to the caller.
            Atualizar_Grid();
            // This is set as soon as Atualizar_Grid reaches its first await, before the data has
            // arrived.
            myCarregado = true;
        }

        /// <summary>
        /// With an empty key, the overload refocuses whatever row was focused before the reload.
        /// </summary>
        private void Atualizar_Grid() => Atualizar_Grid(string.Empty);

        /// <summary>
        /// Runs the load on a worker thread and then refocuses the row whose key matches
        /// sID_Selecionado. With an empty key, the row focused before the reload is kept.
        /// </summary>
        private async void Atualizar_Grid(string sID_Selecionado)
        {
            // A refresh requested while another is running is dropped, not queued.
            if (CALTARIX_Trabalhando) return;

            // Created on the UI thread, filled on the worker thread, and read here only after the
            // await has returned.
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Carteira_Titulo_Sintetico_Atualizar_Grid");
            // Set before the first await, so a second call made during the load sees the flag and
            // returns at once.
            CALTARIX_Trabalhando = true;

            try
            {
                // The stored procedure runs off the UI thread. Its failure comes back as a value,
                // so the grid is only touched here on the UI thread.
                Exception erro = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (erro == null)
                {
                    // The focused key must be read before DataSource is replaced, because
                    // rebinding moves the focus.
                    if (string.IsNullOrWhiteSpace(sID_Selecionado))
                        sID_Selecionado = ID_Focado();

                    // Replaces the previous table with the first result set. Columns are matched
                    // to it by FieldName.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!string.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        // Only rows that pass the current filter are searched. If the key is not
                        // among them, the focus stays where the rebind left it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            // Both sides are trimmed and compared as ordinal strings, so a stored
                            // "12 " matches a requested "12", but "012" does not.
                            string sIDRow = Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "acpo_pkey")).Trim();
                            if (sIDRow == sID_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The panel is hidden before the error is shown, so the message is not covered
                    // by it.
                    CALTARIX_Trabalhando = false;
                    // The error reaches the user, and the grid keeps its previous data source.
                    Util.Erros.Processar_Erro(erro);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                // Catches failures that happen on the UI thread after the await, such as a result
                // with no tables.
                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // The buttons are re-evaluated for every outcome, including failures.
                Gerenciar_Ribbon();
                // Runs after the catch and else branches have already hidden the panel, so on
                // failure the panel is turned off twice.
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Returns null on success or the caught exception. The connection is closed only if it was
        /// left open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // Declared outside the try so that finally can reach it even when the constructor or
            // the call throws.
            CALTARIX.ConexaoSqlClient objConexao = null;
            try
            {
                // Built inside the try, so a failure to connect is also returned as a value and
                // not thrown to the awaiting caller.
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConexao.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex) { return ex; }
            finally
            {
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
        }

        private string ID_Focado()
        {
            // A negative handle, as with an empty grid or no focused row, gives an empty key, and
            // the callers then do nothing.
            if (gridView_Sintetico.FocusedRowHandle < 0) return string.Empty;

            object objValor = gridView_Sintetico.GetFocusedRowCellValue("acpo_pkey");
            if (objValor == null || objValor == DBNull.Value) return string.Empty;

            return objValor.ToString().Trim();
        }

        private void Gerenciar_Ribbon()
        {
            // Nothing is done until Criar_Ribbon has attached a ribbon. Any failure while finding
            // the buttons leaves them as they were.
            if (myRibbonControl == null) return;

            try
            {
                // The keys come from the view's selection through the acpo_pkey column. Selecting
                // two rows gives Count 2, which disables both buttons.
                List<string> lstIDs = gridView_Sintetico.CALTARIX_Pegar_Chaves("acpo_pkey", false);

                // Details and Delete both need exactly one selected key. Zero or several keys
                // disable them.
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = lstIDs.Count == 1;
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = lstIDs.Count == 1;
            }
            catch { }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Kept so that later grid events can find the buttons by name on the same ribbon.
            myRibbonControl = objRibbonPage.Ribbon;

            var objRibbonPageGroup = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup.Tag = "##";

            objRibbonPageGroup.CALTARIX_Criar_Botao_Novo().ItemClick += ObjBotao_Novo_ItemClick;
            objRibbonPageGroup.CALTARIX_Criar_Botao_Detalhes().ItemClick += ObjBotao_Detalhes_ItemClick;
            objRibbonPageGroup.CALTARIX_Criar_Botao_Excluir().ItemClick += ObjBotao_Excluir_ItemClick;

            var objRibbonPageGroupF = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroupF.Tag = "##";
            objRibbonPageGroupF.CALTARIX_Criar_Botao_Fechar().ItemClick += (e, s) => { this.ParentForm.Close(); };

            // Sets the button state right away in case the data was loaded before the ribbon
            // existed.
            Gerenciar_Ribbon();
        }

        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sID = ID_Focado();
            if (string.IsNullOrWhiteSpace(sID)) return;
            // ID is assigned before Carregar so the form loads that portfolio and not a blank one.
            frmCarteira_Titulo objCarteira_Titulo = new frmCarteira_Titulo { ID = sID };

            try
            {
                // Descansar is called in catch or in the not-found branch and again in finally, so
                // the indicator is released on every path out of this block.
                Util.Trabalho.Iniciar();
                // A false result means the portfolio no longer exists, so the list is reloaded
                // instead of opening the form.
                if (!objCarteira_Titulo.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("A carteira não foi localizada. A lista vai ser atualizada.");
                    // With no key, the deleted row's old key is read and not found, so the focus
                    // stays where the rebind leaves it.
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex); return; }
            finally { Util.Trabalho.Descansar(); }

            // The list is reloaded only when the dialog returns OK, keeping the edited row
            // focused.
            if (objCarteira_Titulo.ShowDialog() == DialogResult.OK) Atualizar_Grid(sID);
        }

        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // No ID is set, so the form opens for a new portfolio.
            frmCarteira_Titulo objCarteira_Titulo = new frmCarteira_Titulo();

            try
            {
                Util.Trabalho.Iniciar();
                // The result of Carregar is ignored here, unlike the Details path.
                objCarteira_Titulo.Carregar();
            }
            catch (Exception ex) { Util.Trabalho.Descansar(); Util.Erros.Processar_Erro(ex); return; }
            finally { Util.Trabalho.Descansar(); }

            // The ID the form holds after saving is used to focus the new row.
            if (objCarteira_Titulo.ShowDialog() == DialogResult.OK) Atualizar_Grid(objCarteira_Titulo.ID);
        }

        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            string sID = ID_Focado();
            if (string.IsNullOrWhiteSpace(sID)) return;
            // Nothing is deleted unless the user answers Yes.
            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No) return;

            // The business object is bound to the current session, and the connection is supplied
            // just below.
            var objCarteira_Titulo = new Cadastro_Carteira_Titulo(Util.Sessao.Sessao_Atual);
            CALTARIX.ConexaoSqlClient objConexao = null;
            Exception erro = null;
            try
            {
                Util.Trabalho.Iniciar();
                objConexao = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objCarteira_Titulo.Conexao = objConexao;
                // Carregar and Excluir share one connection, and deletion is attempted only if the
                // load succeeded. Excluir receives this control's Name.
                erro = objCarteira_Titulo.Carregar(sID);
                if (erro == null)
                    erro = objCarteira_Titulo.Excluir(Name);
            }
            catch (Exception ex) { erro = ex; }
            finally
            {
                // The busy indicator is released before any error is shown below.
                Util.Trabalho.Descansar();
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
                // The connection is detached from the business object whether or not the delete
                // succeeded.
                objCarteira_Titulo.Conexao = null;
            }

            // Errors from connecting, loading or deleting are reported the same way, and the grid
            // is not reloaded.
            if (erro != null) { Util.Erros.Processar_Erro(erro); return; }
            // After a successful delete, the focused key belongs to a row that no longer exists,
            // so the refocus finds no match and keeps the rebind's focus.
            Atualizar_Grid();
        }

        /// <summary>
        /// Releases the designer container when it exists, then the base control and its child
        /// controls.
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
        /// Designer layout: a 36-pixel options panel docked at the top holds the options bar docked
        /// right, and the grid fills the rest. The ID column stays hidden, and the Nome column
        /// carries a row count in the footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Nome = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Cor = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Descontados = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Financeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Isolada = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Ignorar_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dias_Fluxo = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).BeginInit();
            this.panelControl_Opcoes_Grid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).BeginInit();
            this.SuspendLayout();

            this.panelControl_Opcoes_Grid.Controls.Add(this.caltarixOpcoesGridView_Principal);
            this.panelControl_Opcoes_Grid.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl_Opcoes_Grid.Location = new System.Drawing.Point(0, 0);
            this.panelControl_Opcoes_Grid.Name = "panelControl_Opcoes_Grid";
            this.panelControl_Opcoes_Grid.Size = new System.Drawing.Size(1050, 36);
            this.panelControl_Opcoes_Grid.TabIndex = 5;

            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_PivotGridControl_Controlado = null;
            this.caltarixOpcoesGridView_Principal.CALTARIX_TreeList_Controlado = null;
            this.caltarixOpcoesGridView_Principal.Dock = System.Windows.Forms.DockStyle.Right;
            this.caltarixOpcoesGridView_Principal.Location = new System.Drawing.Point(681, 2);
            this.caltarixOpcoesGridView_Principal.Name = "caltarixOpcoesGridView_Principal";
            this.caltarixOpcoesGridView_Principal.Size = new System.Drawing.Size(367, 32);
            this.caltarixOpcoesGridView_Principal.TabIndex = 0;

            this.gridControl_Sintetico.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl_Sintetico.Location = new System.Drawing.Point(0, 36);
            this.gridControl_Sintetico.MainView = this.gridView_Sintetico;
            this.gridControl_Sintetico.Name = "gridControl_Sintetico";
            this.gridControl_Sintetico.Size = new System.Drawing.Size(1050, 452);
            this.gridControl_Sintetico.TabIndex = 6;
            this.gridControl_Sintetico.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView_Sintetico});

            this.gridView_Sintetico.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn_ID,
            this.gridColumn_Codigo,
            this.gridColumn_Nome,
            this.gridColumn_Cor,
            this.gridColumn_Descontados,
            this.gridColumn_Financeira,
            this.gridColumn_Isolada,
            this.gridColumn_Ignorar_Fluxo,
            this.gridColumn_Dias_Fluxo});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;

            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "acpo_pkey";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Width = 60;

            this.gridColumn_Codigo.Caption = "Código";
            this.gridColumn_Codigo.FieldName = "Codigo";
            this.gridColumn_Codigo.Name = "gridColumn_Codigo";
            this.gridColumn_Codigo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo.Visible = true;
            this.gridColumn_Codigo.VisibleIndex = 0;
            this.gridColumn_Codigo.Width = 60;

            this.gridColumn_Nome.Caption = "Nome";
            this.gridColumn_Nome.FieldName = "Nome";
            this.gridColumn_Nome.Name = "gridColumn_Nome";
            this.gridColumn_Nome.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Nome", "{0} Registros encontrados")});
            this.gridColumn_Nome.Visible = true;
            this.gridColumn_Nome.VisibleIndex = 1;
            this.gridColumn_Nome.Width = 240;

            this.gridColumn_Cor.Caption = "Cor";
            this.gridColumn_Cor.FieldName = "Cor";
            this.gridColumn_Cor.Name = "gridColumn_Cor";
            this.gridColumn_Cor.OptionsColumn.FixedWidth = true;
            this.gridColumn_Cor.Visible = true;
            this.gridColumn_Cor.VisibleIndex = 2;
            this.gridColumn_Cor.Width = 60;

            this.gridColumn_Descontados.Caption = "Títulos descontados";
            this.gridColumn_Descontados.FieldName = "Descontados";
            this.gridColumn_Descontados.Name = "gridColumn_Descontados";
            this.gridColumn_Descontados.OptionsColumn.FixedWidth = true;
            this.gridColumn_Descontados.Visible = true;
            this.gridColumn_Descontados.VisibleIndex = 3;
            this.gridColumn_Descontados.Width = 90;

            this.gridColumn_Financeira.Caption = "Financeira";
            this.gridColumn_Financeira.FieldName = "Financeira";
            this.gridColumn_Financeira.Name = "gridColumn_Financeira";
            this.gridColumn_Financeira.Visible = true;
            this.gridColumn_Financeira.VisibleIndex = 4;
            this.gridColumn_Financeira.Width = 260;

            this.gridColumn_Isolada.Caption = "Não agrupar com outra carteira";
            this.gridColumn_Isolada.FieldName = "Isolada";
            this.gridColumn_Isolada.Name = "gridColumn_Isolada";
            this.gridColumn_Isolada.OptionsColumn.FixedWidth = true;
            this.gridColumn_Isolada.Visible = true;
            this.gridColumn_Isolada.VisibleIndex = 5;
            this.gridColumn_Isolada.Width = 100;

            this.gridColumn_Ignorar_Fluxo.Caption = "Ignorar no fluxo de caixa";
            this.gridColumn_Ignorar_Fluxo.FieldName = "Ignorar_Fluxo";
            this.gridColumn_Ignorar_Fluxo.Name = "gridColumn_Ignorar_Fluxo";
            this.gridColumn_Ignorar_Fluxo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Ignorar_Fluxo.Visible = true;
            this.gridColumn_Ignorar_Fluxo.VisibleIndex = 6;
            this.gridColumn_Ignorar_Fluxo.Width = 90;

            this.gridColumn_Dias_Fluxo.Caption = "Dias somados ao vencimento no fluxo";
            this.gridColumn_Dias_Fluxo.FieldName = "Dias_Fluxo";
            this.gridColumn_Dias_Fluxo.Name = "gridColumn_Dias_Fluxo";
            this.gridColumn_Dias_Fluxo.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dias_Fluxo.Visible = true;
            this.gridColumn_Dias_Fluxo.VisibleIndex = 7;
            this.gridColumn_Dias_Fluxo.Width = 100;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Carteira_Titulo_Sintetico";
            this.Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
