/*
 * Shows card records in a read-only-style list grid, filled by a stored procedure, with ribbon
 * buttons to add, open and delete a card. The host calls Criar_Ribbon to build the buttons and
 * Carregar to fill the grid. The first Carregar also configures the grid once. Each load runs the
 * procedure on a worker thread, rebinds the grid and refocuses a record by its bacd_id. Button
 * state comes from the current selection and is recomputed on focus, selection, filter and load
 * changes, but only once Criar_Ribbon has stored the ribbon.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraBars;
using BriveVan.Componentes;
using BriveVan.Componentes.Extensoes;
using static BriveVan.Util;
using CALTARIX;
using CALTARIX.Resources.Idiomas;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Cartao
{
    /// <summary>
    /// Hidden from the designer toolbox; the control is created in code and driven through Carregar
    /// and Criar_Ribbon.
    /// </summary>
    [ToolboxItem(false)]
    public class uscManutencao_Cartao_Sintetico : UserControl
    {
        #region " Atributos "

        // Ribbon
        private RibbonControl myRibbonControl;

        // Controle
        private bool myCarregado;

        #endregion

        #region " Construtores "

        /// <summary>
        /// Grid events are wired here, so they work before Carregar runs. The ribbon stays
        /// untouched until Criar_Ribbon stores it.
        /// </summary>
        public uscManutencao_Cartao_Sintetico()
        {
            InitializeComponent();

            // Eventos

            gridView_Sintetico.DoubleClick += delegate(object s, EventArgs ee)
            {
                // The args are null because ObjBotao_Detalhes_ItemClick reads only the focused
                // row, never its event arguments.
                ObjBotao_Detalhes_ItemClick(s, null);
            };

            gridView_Sintetico.FocusedRowChanged += delegate(object s, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            gridView_Sintetico.SelectionChanged += delegate(object s, DevExpress.Data.SelectionChangedEventArgs e)
            {
                Gerenciar_Ribbon();
            };

            // A filter change can hide or move the focused row, so the Detalhes/Excluir state is
            // recomputed.
            gridView_Sintetico.ColumnFilterChanged += delegate(object s, EventArgs e)
            {
                Gerenciar_Ribbon();
            };
        }

        #endregion

        #region " Métodos "

        #region " Métodos de inicialização "

        /// <summary>
        /// Runs only on the first Carregar, guarded by myCarregado. It binds the options bar to the
        /// grid and picks which of its buttons are visible, then applies the grid's visual
        /// settings.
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

            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos
            {
                Editavel = DevExpress.Utils.DefaultBoolean.True,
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

            // Does nothing if Criar_Ribbon has not run yet. Criar_Ribbon calls it again at its
            // end, so the two can run in either order.
            Gerenciar_Ribbon();
        }

        #endregion

        #region " Propriedades "

        /// <summary>
        /// Propriedade para indicar que o tratamento está sendo processado ou não
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            // Reads the progress panel state of the grid control; Atualizar_Grid uses it as a
            // guard against overlapping loads.
            get
            {
                return this.gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
            }
            set
            {
                if (value)
                    gridControl_Sintetico.CALTARIX_Trabalho_Iniciar_ProgressPanel();
                else
                    gridControl_Sintetico.CALTARIX_Trabalho_Descansar_ProgressPanel();
            }
        }

        #endregion

        #region " Métodos visuais/dados "

        /// <summary>
        /// myCarregado is set as soon as Atualizar_Grid yields at its first await, not when the
        /// data arrives. A second Carregar during a load therefore skips setup and hits the busy
        /// guard.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
                Inicializar_Componentes();

            Atualizar_Grid();

            myCarregado = true;
        }

        /// <summary>
        /// int.MinValue means no record was requested, so the load keeps whichever record is
        /// focused at that moment.
        /// </summary>
        private void Atualizar_Grid()
        {
            Atualizar_Grid(int.MinValue);
        }

        /// <summary>
        /// Loads the grid and focuses iID_Selecionado if it is found among the rows, otherwise the
        /// previously focused id. Being async void, callers continue as soon as the query starts
        /// and never see its exceptions.
        /// </summary>
        private async void Atualizar_Grid(int iID_Selecionado)
        {
            #region " Carregar dados "

            // While a load is in progress, the call returns without loading. The requested id is
            // not kept for later.
            if (CALTARIX_Trabalhando)
                return;

            Stored_Procedure objSP = new Stored_Procedure("sp_uscManutencao_Cartao_Sintetico_Atualizar_Grid");

            CALTARIX_Trabalhando = true;

            try
            {
                // The query runs on the thread pool so the UI stays responsive. The rest resumes
                // on the UI thread, where the grid may be touched. A null result means success.
                var ret = await System.Threading.Tasks.Task.Run(() => Carregar_Stored_Procedure(objSP));

                if (ret == null)
                {
                    // The current focus is read before the DataSource is replaced, because
                    // afterwards the focused row belongs to the new table.
                    if (iID_Selecionado == int.MinValue)
                        iID_Selecionado = ID_Focado();

                    // Only the first result set of the procedure is bound.
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];

                    if (iID_Selecionado != int.MinValue)
                    {
                        // Linear scan over the view's rows. For example, if id 42 is found at row
                        // 3, FocusedRowHandle becomes 3. If no row matches, the grid keeps its own
                        // default focus.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if (Convert.ToInt32(gridView_Sintetico.GetRowCellValue(i, "bacd_id")) == iID_Selecionado)
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The progress panel is hidden before the error dialog opens. The finally
                    // block clears it again, which is harmless.
                    CALTARIX_Trabalhando = false;

                    Util.Erros.Processar_Erro(ret, null);
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;

                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Runs on every path, so the buttons reflect the new rows and the busy state is
                // always released.
                Gerenciar_Ribbon();

                CALTARIX_Trabalhando = false;
            }

            #endregion
        }

        /// <summary>
        /// Runs on the worker thread and never throws: it returns the exception so the caller can
        /// report it on the UI thread. The caller reads the rows from objSP.Retorno_DataSet.
        /// </summary>
        private Exception Carregar_Stored_Procedure(Stored_Procedure objSP)
        {
            #region " Carregar dados "

            ConexaoSqlClient objConexao = null;

            try
            {
                objConexao = new ConexaoSqlClient(Util.Logon.String_Conexao);

                objConexao.Carregar_Stored_Procedure(objSP);

                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                // The connection is closed only if it was actually opened; a failed constructor
                // leaves objConexao null.
                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();
            }
            #endregion
        }

        /// <summary>
        /// int.MinValue is the "no record" sentinel. It is returned for an empty grid, for a
        /// negative handle such as a group row, and for a null or DBNull id.
        /// </summary>
        private int ID_Focado()
        {
            // Verificar se o grid está vazio
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return int.MinValue;

            // Pegar o ID do registro focado
            object objID = gridView_Sintetico.GetFocusedRowCellValue("bacd_id");

            // Verificar se o ID é válido
            if (objID == null || objID == DBNull.Value)
                return int.MinValue;
            
            return Convert.ToInt32(objID);
        }

        /// <summary>
        /// Detalhes and Excluir are enabled only when exactly one bacd_id key is selected. For
        /// example, zero or two selected rows disable both.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null)
                return;

            try
            {
                // Pegar linha focada no Grid
                List<string> lstColunas = gridView_Sintetico.CALTARIX_Pegar_Chaves("bacd_id", false);

                // Ação
                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes")).Enabled = lstColunas.Count == 1;
                ((BarButtonItem)myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir")).Enabled = lstColunas.Count == 1;
            }
            catch { }
        }

        #endregion

        #region " Métodos para Ribbon "

        /// <summary>
        /// Stores the page's ribbon for Gerenciar_Ribbon and builds two groups: one with Novo,
        /// Detalhes and Excluir, and one with Fechar.
        /// </summary>
        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            myRibbonControl = objRibbonPage.Ribbon;

            // Novo
            RibbonPageGroup rpgPrincipal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            rpgPrincipal.Tag = "##";

            ((BarButtonItem)rpgPrincipal.CALTARIX_Criar_Botao_Novo()).ItemClick += new ItemClickEventHandler(ObjBotao_Novo_ItemClick);
            ((BarButtonItem)rpgPrincipal.CALTARIX_Criar_Botao_Detalhes()).ItemClick += new ItemClickEventHandler(ObjBotao_Detalhes_ItemClick);
            ((BarButtonItem)rpgPrincipal.CALTARIX_Criar_Botao_Excluir()).ItemClick += new ItemClickEventHandler(ObjBotao_Excluir_ItemClick);

            // Fechar
            RibbonPageGroup rpgFechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            rpgFechar.Tag = "##";

            ((BarButtonItem)rpgFechar.CALTARIX_Criar_Botao_Fechar()).ItemClick += delegate(object s, ItemClickEventArgs ee)
                {
                    // Fechar formulário atual
                    this.ParentForm.Close();
                };

            #region " Gerenciar "
            // Sets the initial button state for whatever the grid holds now.
            Gerenciar_Ribbon();
            #endregion
        }

        #region " Botões "

        /// <summary>
        /// Opens the focused card in frmCartao. If the form's Carregar returns false, the record is
        /// treated as gone: the user is warned and the list is reloaded. On OK, the list is
        /// reloaded with the same card refocused.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, ItemClickEventArgs e)
        {
            int iID = ID_Focado();

            if (iID == int.MinValue)
                return;

            var objFrm = new frmCartao();

            objFrm.ID = iID;

            try
            {
                Util.Trabalho.Iniciar(true);

                if (!objFrm.Carregar())
                {
                    // The busy indicator is turned off before the modal warning. The finally block
                    // calls Descansar again on this path too.
                    Util.Trabalho.Descansar();

                    Util.Mensagem.Exibir_Aviso("O cartão não foi localizado. A lista vai ser atualizada.");
                    Atualizar_Grid();

                    return;
                }
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);

                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // The dialog opens after the finally block, so the busy indicator is already off while
            // the user edits.
            if (objFrm.ShowDialog() == DialogResult.OK)
            {
                Atualizar_Grid(iID);
            }
        }
        
        private void ObjBotao_Novo_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Criar o objeto
            var objFrm = new frmCartao();

            try
            {
                // Unlike Detalhes, the result of Carregar is not checked here.
                Util.Trabalho.Iniciar(true);

                // Carregar o formulário
                objFrm.Carregar();
            }
            catch (Exception ex)
            {
                Util.Trabalho.Descansar();

                Util.Erros.Processar_Erro(ex, null);

                return;
            }
            finally
            {
                Util.Trabalho.Descansar();
            }

            // Exibir o formulário
            if (objFrm.ShowDialog() == DialogResult.OK)
            {
                // objFrm.ID is read after the dialog closes, so the list refocuses whatever id the
                // form holds at that point.
                Atualizar_Grid(objFrm.ID);
            }
        }
        
        /// <summary>
        /// After confirmation, loads the card by id on its own connection and deletes it only if
        /// that load returned no error. The control's Name is passed to Excluir. A success reloads
        /// the list; any failure is reported once at the end.
        /// </summary>
        private void ObjBotao_Excluir_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Pegar ID selecionado
            int iID = ID_Focado();

            if (iID == int.MinValue)
                return;

            // Verificar se quer confirmar a exclusão
            if (Mensagem.Exibir_Pergunta_Sim_Nao(Compartilhado.RES_LBL_00024) == DialogResult.No)
                return;

            // Carregar cartão
            var objCadastro = new BriveVan.Negocios.Financeiro.Cartao.Cadastro_Cartao(Sessao.Sessao_Atual);

            ConexaoSqlClient objConexao = null;
            Exception ret = null;

            try
            {
                Trabalho.Iniciar(true);

                objConexao = new ConexaoSqlClient(Logon.String_Conexao);

                // The business object uses this connection for both Carregar and Excluir. It is
                // detached again in finally.
                objCadastro.Conexao = objConexao;

                // Carregar registro do cartão selecionado
                ret = objCadastro.Carregar(iID);

                // Verificar se carregou da base
                if (ret == null)
                    ret = objCadastro.Excluir(this.Name);
            }
            catch (Exception ex)
            {
                // Thrown exceptions and returned errors end up in ret, so there is a single
                // reporting path below.
                ret = ex;
            }
            finally
            {
                Trabalho.Descansar();

                if (objConexao != null && objConexao.Estado_Conexao == System.Data.ConnectionState.Open)
                    objConexao.Fechar();

                objCadastro.Conexao = null;
            }

            // Verificar se ocorreu um erro
            if (ret == null)
            {
                // The reload uses the sentinel, so focus falls back to whatever row the grid
                // focuses after the deleted one is gone.
                Atualizar_Grid();
            }
            else
            {
                Erros.Processar_Erro(ret, null);
            }
        }

        #endregion

        #endregion

        #endregion

        #region " Código gerado pelo Designer "

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelControl_Opcoes_Grid;
        private BriveVan.Componentes.CALTARIXOpcoesGridView caltarixOpcoesGridView_Principal;
        private DevExpress.XtraGrid.GridControl gridControl_Sintetico;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView_Sintetico;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_ID;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Final;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Conta;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Titular;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Bandeira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dia_Fechamento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Dia_Vencimento;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Melhor_Dia_Compra;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Limite;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Validade;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Situacao;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn_Observacoes;

        /// <summary>
        /// Disposes designer components only when called from Dispose(), then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid with twelve columns. bacd_id is never made visible but remains readable
        /// by field name for the code above. Final carries a count summary for the footer.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelControl_Opcoes_Grid = new DevExpress.XtraEditors.PanelControl();
            this.caltarixOpcoesGridView_Principal = new BriveVan.Componentes.CALTARIXOpcoesGridView();
            this.gridControl_Sintetico = new DevExpress.XtraGrid.GridControl();
            this.gridView_Sintetico = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn_ID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Final = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Conta = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Titular = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Bandeira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dia_Fechamento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Dia_Vencimento = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Melhor_Dia_Compra = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Limite = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Validade = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Situacao = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn_Observacoes = new DevExpress.XtraGrid.Columns.GridColumn();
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
            this.gridColumn_Final,
            this.gridColumn_Conta,
            this.gridColumn_Titular,
            this.gridColumn_Bandeira,
            this.gridColumn_Dia_Fechamento,
            this.gridColumn_Dia_Vencimento,
            this.gridColumn_Melhor_Dia_Compra,
            this.gridColumn_Limite,
            this.gridColumn_Validade,
            this.gridColumn_Situacao,
            this.gridColumn_Observacoes});
            this.gridView_Sintetico.GridControl = this.gridControl_Sintetico;
            this.gridView_Sintetico.Name = "gridView_Sintetico";
            this.gridView_Sintetico.OptionsView.ShowFooter = true;
            // 
            // gridColumn_ID
            // 
            this.gridColumn_ID.Caption = "ID";
            this.gridColumn_ID.FieldName = "bacd_id";
            this.gridColumn_ID.Name = "gridColumn_ID";
            this.gridColumn_ID.OptionsColumn.FixedWidth = true;
            this.gridColumn_ID.Width = 60;
            // 
            // gridColumn_Final
            // 
            this.gridColumn_Final.Caption = "Final";
            this.gridColumn_Final.FieldName = "Final";
            this.gridColumn_Final.Name = "gridColumn_Final";
            this.gridColumn_Final.OptionsColumn.FixedWidth = true;
            this.gridColumn_Final.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Count, "Final", "{0} Registros encontrados")});
            this.gridColumn_Final.Visible = true;
            this.gridColumn_Final.VisibleIndex = 0;
            this.gridColumn_Final.Width = 120;
            // 
            // gridColumn_Conta
            // 
            this.gridColumn_Conta.Caption = "Conta";
            this.gridColumn_Conta.FieldName = "Conta";
            this.gridColumn_Conta.Name = "gridColumn_Conta";
            this.gridColumn_Conta.Visible = true;
            this.gridColumn_Conta.VisibleIndex = 1;
            this.gridColumn_Conta.Width = 200;
            // 
            // gridColumn_Titular
            // 
            this.gridColumn_Titular.Caption = "Titular";
            this.gridColumn_Titular.FieldName = "Titular";
            this.gridColumn_Titular.Name = "gridColumn_Titular";
            this.gridColumn_Titular.Visible = true;
            this.gridColumn_Titular.VisibleIndex = 2;
            this.gridColumn_Titular.Width = 200;
            // 
            // gridColumn_Bandeira
            // 
            this.gridColumn_Bandeira.Caption = "Bandeira";
            this.gridColumn_Bandeira.FieldName = "Bandeira";
            this.gridColumn_Bandeira.Name = "gridColumn_Bandeira";
            this.gridColumn_Bandeira.Visible = true;
            this.gridColumn_Bandeira.VisibleIndex = 3;
            this.gridColumn_Bandeira.Width = 100;
            // 
            // gridColumn_Dia_Fechamento
            // 
            this.gridColumn_Dia_Fechamento.Caption = "Dia de fechamento";
            this.gridColumn_Dia_Fechamento.FieldName = "Dia_Fechamento";
            this.gridColumn_Dia_Fechamento.Name = "gridColumn_Dia_Fechamento";
            this.gridColumn_Dia_Fechamento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dia_Fechamento.Visible = true;
            this.gridColumn_Dia_Fechamento.VisibleIndex = 4;
            this.gridColumn_Dia_Fechamento.Width = 80;
            // 
            // gridColumn_Dia_Vencimento
            // 
            this.gridColumn_Dia_Vencimento.Caption = "Dia de vencimento";
            this.gridColumn_Dia_Vencimento.FieldName = "Dia_Vencimento";
            this.gridColumn_Dia_Vencimento.Name = "gridColumn_Dia_Vencimento";
            this.gridColumn_Dia_Vencimento.OptionsColumn.FixedWidth = true;
            this.gridColumn_Dia_Vencimento.Visible = true;
            this.gridColumn_Dia_Vencimento.VisibleIndex = 5;
            this.gridColumn_Dia_Vencimento.Width = 80;
            // 
            // gridColumn_Melhor_Dia_Compra
            // 
            this.gridColumn_Melhor_Dia_Compra.Caption = "Melhor dia de compra";
            this.gridColumn_Melhor_Dia_Compra.FieldName = "Melhor_Dia_Compra";
            this.gridColumn_Melhor_Dia_Compra.Name = "gridColumn_Melhor_Dia_Compra";
            this.gridColumn_Melhor_Dia_Compra.OptionsColumn.FixedWidth = true;
            this.gridColumn_Melhor_Dia_Compra.Visible = true;
            this.gridColumn_Melhor_Dia_Compra.VisibleIndex = 6;
            this.gridColumn_Melhor_Dia_Compra.Width = 80;
            // 
            // gridColumn_Limite
            // 
            this.gridColumn_Limite.Caption = "Limite";
            this.gridColumn_Limite.DisplayFormat.FormatString = "n2";
            this.gridColumn_Limite.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.gridColumn_Limite.FieldName = "Limite";
            this.gridColumn_Limite.Name = "gridColumn_Limite";
            this.gridColumn_Limite.OptionsColumn.FixedWidth = true;
            this.gridColumn_Limite.Visible = true;
            this.gridColumn_Limite.VisibleIndex = 7;
            this.gridColumn_Limite.Width = 90;
            // 
            // gridColumn_Validade
            // 
            this.gridColumn_Validade.Caption = "Validade";
            this.gridColumn_Validade.DisplayFormat.FormatString = "d";
            this.gridColumn_Validade.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColumn_Validade.FieldName = "Validade";
            this.gridColumn_Validade.Name = "gridColumn_Validade";
            this.gridColumn_Validade.OptionsColumn.FixedWidth = true;
            this.gridColumn_Validade.Visible = true;
            this.gridColumn_Validade.VisibleIndex = 8;
            this.gridColumn_Validade.Width = 80;
            // 
            // gridColumn_Situacao
            // 
            this.gridColumn_Situacao.Caption = "Situação";
            this.gridColumn_Situacao.FieldName = "Situacao";
            this.gridColumn_Situacao.Name = "gridColumn_Situacao";
            this.gridColumn_Situacao.OptionsColumn.FixedWidth = true;
            this.gridColumn_Situacao.Visible = true;
            this.gridColumn_Situacao.VisibleIndex = 9;
            this.gridColumn_Situacao.Width = 80;
            // 
            // gridColumn_Observacoes
            // 
            this.gridColumn_Observacoes.Caption = "Observações";
            this.gridColumn_Observacoes.FieldName = "Observacoes";
            this.gridColumn_Observacoes.Name = "gridColumn_Observacoes";
            this.gridColumn_Observacoes.Visible = true;
            this.gridColumn_Observacoes.VisibleIndex = 10;
            this.gridColumn_Observacoes.Width = 200;
            // 
            // uscManutencao_Cartao_Sintetico
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl_Sintetico);
            this.Controls.Add(this.panelControl_Opcoes_Grid);
            this.Name = "uscManutencao_Cartao_Sintetico";
            this.Size = new System.Drawing.Size(1050, 488);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl_Opcoes_Grid)).EndInit();
            this.panelControl_Opcoes_Grid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl_Sintetico)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView_Sintetico)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
