/*
 * Loads card brands from a stored procedure into a read-only grid, and runs the Novo, Detalhes,
 * Excluir and Fechar buttons it adds to a ribbon page it is given. The host calls Criar_Ribbon and
 * Carregar. They can come in either order, because the ribbon refresh does nothing until the
 * ribbon is stored and runs again once it is. Atualizar_Grid sets the busy flag, runs the
 * procedure on a worker through Carregar_Stored_Procedure, rebinds the grid and refocuses a row by
 * crca_pkey. The Detalhes, Novo and Excluir actions work through frmBandeira_Cartao and
 * Cadastro_Bandeira_Cartao, then reload. Grid focus, selection and filter events and every reload
 * re-enable the selection-dependent buttons.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;
using CALTARIX;
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Cartao;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Bandeira_Cartao
{
    /// <summary>
    /// Card brand list, keyed by crca_pkey, that adds its own buttons to the host form's ribbon
    /// page and loads through Carregar.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Bandeira_Cartao_Sintetico : UserControl
    {
        /// <summary>
        /// The ribbon of the page given to Criar_Ribbon. The Detalhes and Excluir buttons are
        /// looked up in it by name each time rather than held as fields.
        /// </summary>
        private RibbonControl myRibbonControl;

        /// <summary>
        /// Set after the first Carregar so grid options and view settings are applied once; later
        /// calls only reload.
        /// </summary>
        private bool myCarregado;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        /// <summary>
        /// Bound to crca_pkey. ID_Focado, the refocus loop and Gerenciar_Ribbon read that field by
        /// its string name, so renaming it means changing those strings too.
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo;
        /// <summary>
        /// Its footer Count summary counts the rows that pass the current filter, shown for example
        /// as "12 Registros encontrados".
        /// </summary>
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bandeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Codigo_NFe;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_CNPJ;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Telefone;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Site;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Email;

        /// <summary>
        /// Busy flag backed by the grid's progress panel; Atualizar_Grid skips a reload while it is
        /// set.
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
                {
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                }
                else
                {
                    this.gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
                }
            }
        }

        public uscManutencao_Bandeira_Cartao_Sintetico()
        {
            // Creates the grid and its view, so gridView_Sintetico exists before the handlers
            // below are attached to it.
            InitializeComponent();

            // Passes null event args; the handler never reads them.
            this.gridView_Sintetico.DoubleClick += (object s, EventArgs ee) =>
            {
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            // Detalhes and Excluir depend on the selection, so focus, selection and filter changes
            // all re-evaluate them.
            this.gridView_Sintetico.FocusedRowChanged += (object s, FocusedRowChangedEventArgs e) =>
            {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.SelectionChanged += (object s, DevExpress.Data.SelectionChangedEventArgs e) =>
            {
                Gerenciar_Ribbon();
            };

            this.gridView_Sintetico.ColumnFilterChanged += (object s, EventArgs e) =>
            {
                Gerenciar_Ribbon();
            };
        }

        private void Inicializar_Componentes()
        {
            // The options bar acts on whatever view is assigned here. InitializeComponent leaves
            // it null, so its buttons have no target until the first Carregar.
            this.caltarixOpcoesGridView_Principal.CALTARIX_GridView_Controlado = this.gridView_Sintetico;

            // Marcar, Desmarcar, Editar and Processar are hidden, which matches the read-only view
            // below with selection checkboxes turned off.
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Colunas = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Desmarcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Editar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Expandir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Exportar = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Imprimir = true;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Marcar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Processar = false;
            this.caltarixOpcoesGridView_Principal.CALTARIX_Exibir_Botao_Recolher = true;

            // Applied only on the first Carregar. Later reloads keep these settings and any filter
            // the user typed, and the refocus loop searches only the rows that filter lets
            // through.
            this.gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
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

            // Runs before any rows are bound, so the buttons reflect the empty grid until the
            // finally in Atualizar_Grid calls it again.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Atualizar_Grid is async void, so Carregar returns before the data arrives. myCarregado
        /// is set as soon as the reload has started, or has been skipped because the control is
        /// busy.
        /// </summary>
        public void Carregar()
        {
            if (!this.myCarregado)
            {
                Inicializar_Componentes();
            }

            Atualizar_Grid();

            this.myCarregado = true;
        }

        /// <summary>
        /// Reload that keeps the current focus: the empty ID makes the overload read ID_Focado
        /// itself.
        /// </summary>
        private void Atualizar_Grid()
        {
            this.Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Runs the procedure off the UI thread and rebinds the grid. A call made while busy
        /// returns at once and is not queued. An empty sID_Selecionado keeps the row that was
        /// focused before the reload: if crca_pkey 17 was focused, the row with 17 is focused again
        /// when present.
        /// </summary>
        private async void Atualizar_Grid(string sID_Selecionado)
        {
            if (this.CALTARIX_Trabalhando)
            {
                return;
            }

            // A new procedure object for each reload. Its Retorno_DataSet is read only after the
            // await, back on the UI thread.
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Bandeira_Cartao_Sintetico_Atualizar_Grid");

            // Set before the await, so a second call that arrives while the worker runs sees the
            // flag and returns.
            this.CALTARIX_Trabalhando = true;
            try
            {
                // Task.Run keeps the database work off the UI thread. The await resumes on the
                // WinForms synchronization context, which is why the grid can be touched directly
                // afterwards.
                var exResult = await Task.Run(() => Carregar_Stored_Procedure(objSP));

                // A null result means the worker finished without error, and only then is the
                // returned table used.
                if (exResult == null)
                {
                    if (string.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        // Read before the DataSource swap, while focus still points into the old
                        // table.
                        sID_Selecionado = ID_Focado();
                    }

                    // Only the first table of the result is shown. Swapping the DataSource resets
                    // focus, which is why the key was read just above.
                    this.gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (!string.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        // Only rows that pass the current filter are searched, and keys are
                        // compared as trimmed strings, so "17 " matches "17". With no match, focus
                        // stays where rebinding left it.
                        for (int i = 0; i < this.gridView_Sintetico.RowCount; i++)
                        {
                            // i runs over the rows in their current filtered and sorted order, so
                            // a match is found by key value and not by position.
                            var ObjValorPermissao = this.gridView_Sintetico.GetRowCellValue(i, "crca_pkey");
                            if (Convert.ToString(ObjValorPermissao).Trim() == sID_Selecionado.Trim())
                            {
                                this.gridView_Sintetico.FocusedRowHandle = i;
                                // Returning here still runs finally, which refreshes the ribbon
                                // and clears the busy flag.
                                return;
                            }
                        }
                    }
                }
                else
                {
                    // Cleared before the error is shown so the progress panel does not cover the
                    // grid while the message is open.
                    this.CALTARIX_Trabalhando = false;

                    Util.Erros.Processar_Erro(exResult);
                }
            }
            catch (Exception ex)
            {
                // Catches exceptions thrown on the UI thread, such as binding the table or a
                // result with no tables. Worker errors arrive through exResult instead.
                this.CALTARIX_Trabalhando = false;

                Util.Erros.Processar_Erro(ex);
            }
            finally
            {
                // Rebinding can leave a different row focused and selected than before, so the
                // button state is worked out again here.
                Gerenciar_Ribbon();

                // Cleared last, after the ribbon refresh. Until this line, any new Atualizar_Grid
                // call is still skipped.
                this.CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread and touches no controls. Errors are returned rather than thrown
        /// so the caller reports them on the UI thread; the connection is closed only if it was
        /// opened.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            // Declared outside the try so the finally can still reach it if the constructor
            // succeeds and the procedure call then throws.
            ConexaoSqlClient objSQL = null;
            try
            {
                // A new connection for each reload, built from the logon connection string. This
                // method owns it and closes it.
                objSQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objSQL.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objSQL != null && objSQL.Estado_Conexao == ConnectionState.Open)
                {
                    objSQL.Fechar();
                }
            }
        }

        /// <summary>
        /// Empty when no data row is focused (negative handle) or the key is DBNull; otherwise the
        /// trimmed key.
        /// </summary>
        private string ID_Focado()
        {
            if (this.gridView_Sintetico.FocusedRowHandle < 0)
            {
                return string.Empty;
            }

            object objValor = this.gridView_Sintetico.GetFocusedRowCellValue("crca_pkey");
            if (objValor == null || objValor == DBNull.Value)
            {
                return string.Empty;
            }

            return objValor.ToString().Trim();
        }

        /// <summary>
        /// No-op until Criar_Ribbon has stored the ribbon. Both buttons are enabled only for
        /// exactly one selected key; any failure leaves them unchanged.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (this.myRibbonControl == null)
            {
                return;
            }

            try
            {
                // Collects the crca_pkey values of the selected rows. For example, three selected
                // rows give Count 3, so both buttons turn off even though one row is focused.
                var objLista = this.gridView_Sintetico.CALTARIX_Pegar_Chaves("crca_pkey", false);

                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = objLista.Count == 1;
                this.myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = objLista.Count == 1;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Gerenciar_Ribbon finds the Detalhes and Excluir buttons by the names
        /// barButtonItem_Detalhes and barButtonItem_Excluir, so these helpers must give them those
        /// names.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // Stored first, so the Gerenciar_Ribbon call at the end, and every grid event after
            // it, can find the buttons in this ribbon.
            this.myRibbonControl = objRibbonPage.Ribbon;

            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";

            BarButtonItem objBotao_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo(null, true, false);
            objBotao_Novo.ItemClick += this.ObjBotao_Novo_ItemClick;

            BarButtonItem objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes(null, true, false);
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;

            BarButtonItem objBotao_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir(null, true, false);
            objBotao_Excluir.ItemClick += this.ObjBotao_Excluir_ItemClick;

            var objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";

            var objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar(null, true, false);
            // Closes the whole form that hosts this control, reached through ParentForm, not just
            // the control itself.
            objBotao_Fechar.ItemClick += (object e, ItemClickEventArgs s) =>
            {
                this.ParentForm.Close();
            };

            // Sets Detalhes and Excluir from whatever is already selected, which matters when
            // Carregar ran before the ribbon existed.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Loads the brand before opening the dialog. If it is no longer found, the list is
        /// reloaded instead; after OK the reload refocuses this brand.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Uses the focused row, not the selection. With no focused data row or a DBNull key
            // the ID is empty and nothing opens.
            string sID = this.ID_Focado();
            if (string.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            // The braces only scope the ID assignment. Carregar below loads the form with this ID.
            frmBandeira_Cartao objDetalhe = new frmBandeira_Cartao();
            {
                objDetalhe.ID = sID;
            }

            try
            {
                Util.Trabalho.Iniciar(true);

                bool bEncontrado = objDetalhe.Carregar();

                if (!bEncontrado)
                {
                    // Stopped before the warning so the busy indicator is not left showing behind
                    // it. The finally calls Descansar again on this path.
                    Util.Trabalho.Descansar();

                    Util.Mensagem.Exibir_Aviso("A bandeira não foi localizada. A lista vai ser atualizada.");

                    // No ID is passed, so the refocus looks for the missing brand's key. It finds
                    // no match, and focus stays where rebinding left it.
                    Atualizar_Grid();
                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // Runs after the finally, outside the busy period. Cancelling or closing the dialog
            // leaves the grid untouched.
            if (objDetalhe.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(sID);
            }
        }

        /// <summary>
        /// The form starts without an ID; after OK the list refocuses on the ID the form holds once
        /// closed.
        /// </summary>
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            frmBandeira_Cartao objDetalhe = new frmBandeira_Cartao();

            try
            {
                Util.Trabalho.Iniciar(true);

                // Its return value is not checked, unlike in Detalhes, so the dialog opens
                // whatever Carregar reports.
                objDetalhe.Carregar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex);
                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            if (objDetalhe.ShowDialog() == DialogResult.OK)
            {
                // The ID is read after the dialog closes. If it is still empty, the overload falls
                // back to the row that was focused before the reload.
                Atualizar_Grid(objDetalhe.ID);
            }
        }

        /// <summary>
        /// Deletes only after a Yes answer. The brand is loaded first and Excluir runs only if
        /// loading succeeded; the connection is closed and detached from objBo on every path.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            String sID = this.ID_Focado();

            if (string.IsNullOrWhiteSpace(sID))
            {
                return;
            }

            if (Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024) == System.Windows.Forms.DialogResult.No)
            {
                return;
            }

            // Business object for one brand, tied to the current session. It gets the connection
            // below and gives it up in the finally.
            var objBo = new Cadastro_Bandeira_Cartao(Util.Sessao.Sessao_Atual);
            ConexaoSqlClient objSQL = null;
            Exception exResult = null;

            try
            {
                Util.Trabalho.Iniciar(true);

                // Created here and handed to objBo, so this method owns the connection and closes
                // it itself.
                objSQL = new ConexaoSqlClient(Util.Logon.String_Conexao);
                objBo.Conexao = objSQL;

                // Carregar and Excluir return their errors instead of throwing. A failed load
                // skips Excluir and carries its error to the check below.
                exResult = objBo.Carregar(sID);
                if (exResult == null)
                {
                    // Passes this.Name, which InitializeComponent sets to
                    // uscManutencao_Bandeira_Cartao_Sintetico.
                    exResult = objBo.Excluir(this.Name);
                }
            }
            catch (Exception ex)
            {
                // Thrown exceptions also end up in exResult, so returned and thrown errors share
                // one reporting path.
                exResult = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();

                if (objSQL != null && objSQL.Estado_Conexao == ConnectionState.Open)
                {
                    objSQL.Fechar();
                }

                // Detached on every path, so objBo keeps no reference to the closed connection.
                objBo.Conexao = null;
            }

            // On error the grid is not reloaded and still shows the brand that could not be
            // deleted.
            if (exResult != null)
            {
                Util.Erros.Processar_Erro(exResult);

                return;
            }

            // No ID is passed, so the key read before rebinding is the deleted one; with no match,
            // focus stays where rebinding left it.
            this.Atualizar_Grid();
        }

        /// <summary>
        /// Disposes the designer container when disposing. The panel and the grid are child
        /// controls in Controls, which base.Dispose disposes.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the options bar is docked at the top and the grid fills the rest. Each
        /// column's FieldName must match a column name in the procedure's first result table.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bandeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Codigo_NFe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_CNPJ = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Telefone = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Site = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Email = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumn_Bandeira,
            this.gridColumn_Codigo_NFe,
            this.gridColumn_CNPJ,
            this.gridColumn_Telefone,
            this.gridColumn_Site,
            this.gridColumn_Email});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "crca_pkey";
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
            this.gridColumn_Bandeira.Caption = "Bandeira";
            this.gridColumn_Bandeira.FieldName = "Bandeira";
            this.gridColumn_Bandeira.Name = "gridColumn_Bandeira";
            this.gridColumn_Bandeira.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Bandeira", "{0} Registros encontrados")});
            this.gridColumn_Bandeira.Visible = true;
            this.gridColumn_Bandeira.VisibleIndex = 1;
            this.gridColumn_Bandeira.Width = 240;
            this.gridColumn_Codigo_NFe.Caption = "Código na NF-e";
            this.gridColumn_Codigo_NFe.FieldName = "Codigo_NFe";
            this.gridColumn_Codigo_NFe.Name = "gridColumn_Codigo_NFe";
            this.gridColumn_Codigo_NFe.OptionsColumn.FixedWidth = true;
            this.gridColumn_Codigo_NFe.Visible = true;
            this.gridColumn_Codigo_NFe.VisibleIndex = 2;
            this.gridColumn_Codigo_NFe.Width = 80;
            this.gridColumn_CNPJ.Caption = "CNPJ";
            this.gridColumn_CNPJ.FieldName = "CNPJ";
            this.gridColumn_CNPJ.Name = "gridColumn_CNPJ";
            this.gridColumn_CNPJ.OptionsColumn.FixedWidth = true;
            this.gridColumn_CNPJ.Visible = true;
            this.gridColumn_CNPJ.VisibleIndex = 3;
            this.gridColumn_CNPJ.Width = 130;
            this.gridColumn_Telefone.Caption = "Telefone";
            this.gridColumn_Telefone.FieldName = "Telefone";
            this.gridColumn_Telefone.Name = "gridColumn_Telefone";
            this.gridColumn_Telefone.OptionsColumn.FixedWidth = true;
            this.gridColumn_Telefone.Visible = true;
            this.gridColumn_Telefone.VisibleIndex = 4;
            this.gridColumn_Telefone.Width = 110;
            this.gridColumn_Site.Caption = "Site";
            this.gridColumn_Site.FieldName = "Site";
            this.gridColumn_Site.Name = "gridColumn_Site";
            this.gridColumn_Site.Visible = true;
            this.gridColumn_Site.VisibleIndex = 5;
            this.gridColumn_Site.Width = 180;
            this.gridColumn_Email.Caption = "E-mail";
            this.gridColumn_Email.FieldName = "Email";
            this.gridColumn_Email.Name = "gridColumn_Email";
            this.gridColumn_Email.Visible = true;
            this.gridColumn_Email.VisibleIndex = 6;
            this.gridColumn_Email.Width = 180;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Bandeira_Cartao_Sintetico";
            this.Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
