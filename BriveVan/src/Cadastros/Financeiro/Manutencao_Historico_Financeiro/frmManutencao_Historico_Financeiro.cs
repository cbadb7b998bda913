/*
 * Shows financial history records in a read-only grid inside a navigation host form, with ribbon
 * buttons to create, open, delete and close. The form adds one menu item holding the listing
 * control, and its selection handler makes that control build its buttons on the form's ribbon
 * page and then load. Loading runs a stored procedure on a worker thread, binds the first result
 * table, and refocuses a row by its hifn_pkey value. A busy flag kept on the grid's progress panel
 * makes a load requested during another load return at once. Details and Delete are enabled only
 * while exactly one key is selected.
 */
using BriveVan.Componentes.Extensoes;
using BriveVan.Negocios.Financeiro.Historico;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriveVan.Cadastros.Financeiro.Manutencao_Historico_Financeiro
{
    public class frmManutencao_Historico_Financeiro : RibbonForm
    {
        #region Atributos e Propriedades

        /// <summary>
        /// The same instance is registered as the menu item and then selected, so the selection
        /// handler receives this exact object.
        /// </summary>
        private uscManutencao_Historico_Financeiro_Sintetico mySintetico = new uscManutencao_Historico_Financeiro_Sintetico();

        #endregion

        #region Eventos do Controle
        public frmManutencao_Historico_Financeiro()
        {
            InitializeComponent();
            // Subscribing before Inicializar_Componentes means a selection event raised while the
            // menu is being filled already reaches the handler.
            caltarixMenu_Navegacao.CALTARIX_Selecionar += CaltarixMenu_Navegacao_CALTARIX_Selecionar;
            Inicializar_Componentes();
        }
        #endregion

        #region Métodos e Funções

        private void Inicializar_Componentes()
        {
            // Adding the group and item sits between BeginUpdate and EndUpdate so the menu is
            // rebuilt once, and the item is selected only after the rebuild.
            caltarixMenu_Navegacao.CALTARIX_BeginUpdate();
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Grupo("Opções", null, true);
            caltarixMenu_Navegacao.CALTARIX_Adicionar_Item("Sintético", mySintetico, true);
            caltarixMenu_Navegacao.CALTARIX_EndUpdate();
            caltarixMenu_Navegacao.CALTARIX_Selecionar_Item(mySintetico);
            // With a single item, the menu strip, title and status bar are hidden and the listing
            // fills the form.
            caltarixMenu_Navegacao.CALTARIX_Exibir_Menu = false;
            caltarixMenu_Navegacao.CALTARIX_Exibir_Titulo = false;
            ribbonStatusBar.Visible = false;
        }

        #endregion

        #region Eventos dos Componentes
        private void CaltarixMenu_Navegacao_CALTARIX_Selecionar(object sender, Componentes.CALTARIXMenu_Navegacao_SelecionarEventArgs e)
        {
            if (e.Controle is uscManutencao_Historico_Financeiro_Sintetico)
            {
                if (e.Controle is uscManutencao_Historico_Financeiro_Sintetico objSintetico)
                {
                    // The ribbon is built before Carregar so that myRibbonControl is already set
                    // when the load's final Gerenciar_Ribbon call updates the buttons.
                    objSintetico.Criar_Ribbon(ribbonPage_Principal);
                    objSintetico.Carregar();
                }
            }
        }

        #endregion

        #region Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ribbon_Principal = new RibbonControl();
            ribbonPage_Principal = new RibbonPage();
            ribbonStatusBar = new RibbonStatusBar();
            caltarixMenu_Navegacao = new Componentes.CALTARIXMenu_Navegacao();
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).BeginInit();
            SuspendLayout();
            // 
            // ribbon_Principal
            // 
            ribbon_Principal.ExpandCollapseItem.Id = 0;
            ribbon_Principal.Items.AddRange(new DevExpress.XtraBars.BarItem[] { ribbon_Principal.ExpandCollapseItem });
            ribbon_Principal.Location = new System.Drawing.Point(0, 0);
            ribbon_Principal.MaxItemId = 1;
            ribbon_Principal.Name = "ribbon_Principal";
            ribbon_Principal.Pages.AddRange(new RibbonPage[] { ribbonPage_Principal });
            ribbon_Principal.Size = new System.Drawing.Size(1100, 158);
            ribbon_Principal.StatusBar = ribbonStatusBar;
            // 
            // ribbonPage_Principal
            // 
            ribbonPage_Principal.Name = "ribbonPage_Principal";
            ribbonPage_Principal.Text = "Principal";
            // 
            // ribbonStatusBar
            // 
            ribbonStatusBar.Location = new System.Drawing.Point(0, 576);
            ribbonStatusBar.Name = "ribbonStatusBar";
            ribbonStatusBar.Ribbon = ribbon_Principal;
            ribbonStatusBar.Size = new System.Drawing.Size(1100, 24);
            // 
            // caltarixMenu_Navegacao
            // 
            caltarixMenu_Navegacao.Dock = DockStyle.Fill;
            caltarixMenu_Navegacao.Location = new System.Drawing.Point(0, 158);
            caltarixMenu_Navegacao.Name = "caltarixMenu_Navegacao";
            caltarixMenu_Navegacao.Size = new System.Drawing.Size(1100, 418);
            caltarixMenu_Navegacao.TabIndex = 7;
            // 
            // frmManutencao_Historico_Financeiro
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1100, 600);
            Controls.Add(caltarixMenu_Navegacao);
            Controls.Add(ribbonStatusBar);
            Controls.Add(ribbon_Principal);
            Name = "frmManutencao_Historico_Financeiro";
            Ribbon = ribbon_Principal;
            StatusBar = ribbonStatusBar;
            Text = "Históricos Financeiros";
            ((System.ComponentModel.ISupportInitialize)ribbon_Principal).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
        private RibbonControl ribbon_Principal;
        private RibbonPage ribbonPage_Principal;
        private RibbonStatusBar ribbonStatusBar;
        private Componentes.CALTARIXMenu_Navegacao caltarixMenu_Navegacao;
    }

    [ToolboxItem(false)]
    public partial class uscManutencao_Historico_Financeiro_Sintetico : UserControl
    {
        #region Atributos e Propriedades

        /// <summary>
        /// Stays null until Criar_Ribbon runs; until then Gerenciar_Ribbon returns without doing
        /// anything.
        /// </summary>
        private RibbonControl myRibbonControl = null;
        /// <summary>
        /// Keeps grid setup in Carregar to the first call; later calls only refresh the data.
        /// </summary>
        private bool myCarregado = false;

        /// <summary>
        /// The busy state lives in the grid's progress panel. Reading it tells whether a load is
        /// running, and setting true or false shows or hides the panel.
        /// </summary>
        public bool CALTARIX_Trabalhando
        {
            get => gridControl_Sintetico.CALTARIX_Trabalhando_ProgressPanel();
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

        #endregion

        #region Construtores

        public uscManutencao_Historico_Financeiro_Sintetico()
        {
            InitializeComponent();
            // Eventos do grid
            gridView_Sintetico.DoubleClick += (s, ee) => ObjBotao_Detalhes_ItemClick(s, null);
            // Focus, selection and filter changes can each change how many keys are selected, so
            // each one recomputes the Details and Delete buttons.
            gridView_Sintetico.FocusedRowChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.SelectionChanged += (s, e) => { Gerenciar_Ribbon(); };
            gridView_Sintetico.ColumnFilterChanged += (s, e) => { Gerenciar_Ribbon(); };
        }

        #endregion

        #region Métodos e Funções

        /// <summary>
        /// Binds the options bar to the grid with column, expand, collapse, export and print
        /// buttons. The view is made non-editable, with auto filter, search panel and footer shown.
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
            gridView_Sintetico.CALTARIX_Ajustar_UI(new ExtGridView.GridView_Atributos()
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
                Permitir_Filtrar_Coluna = true,
            });
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// The flag is set right after Atualizar_Grid is started. Because that method is async
        /// void, it returns at its first await, so the flag is already true before the data
        /// arrives.
        /// </summary>
        public void Carregar()
        {
            if (!myCarregado)
            {
                Inicializar_Componentes();
            }
            Atualizar_Grid();
            myCarregado = true;
        }

        private void Atualizar_Grid()
        {
            // An empty ID means the row focused before the refresh is focused again.
            Atualizar_Grid(string.Empty);
        }

        /// <summary>
        /// Callers cannot await this async void method, so every failure is reported inside it. The
        /// query runs off the UI thread, and the rest continues on the UI thread through the
        /// captured synchronization context.
        /// </summary>
        private async void Atualizar_Grid(string sID_Selecionado)
        {
            // A load requested while one is running is dropped, not queued.
            if (CALTARIX_Trabalhando) return;
            var objSP = new CALTARIX.Stored_Procedure("sp_uscManutencao_Historico_Financeiro_Sintetico_Atualizar_Grid");
            CALTARIX_Trabalhando = true;
            try
            {
                // Failures come back as a return value, not as an exception, and the result table
                // is read from objSP once this completes.
                Exception exErro = await Task.Run(() => Carregar_Stored_Procedure(objSP));
                if (exErro == null)
                {
                    // The current key is read before DataSource is replaced, while the old rows
                    // are still bound.
                    if (string.IsNullOrWhiteSpace(sID_Selecionado))
                        sID_Selecionado = ID_Focado();
                    gridControl_Sintetico.DataSource = objSP.Retorno_DataSet.Tables[0];
                    if (!string.IsNullOrWhiteSpace(sID_Selecionado))
                    {
                        // Linear scan comparing trimmed text: a cell value of 42 becomes "42" and
                        // matches an ID of " 42". Rows hidden by the active filter are not counted
                        // in RowCount, and with no match the focus stays where the new binding
                        // left it.
                        for (int i = 0; i < gridView_Sintetico.RowCount; i++)
                        {
                            if (Convert.ToString(gridView_Sintetico.GetRowCellValue(i, "hifn_pkey")).Trim() ==
                                sID_Selecionado.Trim())
                            {
                                gridView_Sintetico.FocusedRowHandle = i;
                                break;
                            }
                        }
                    }
                }
                else
                {
                    // The busy flag is cleared before the error is reported; finally still runs
                    // afterwards, updating the buttons and clearing the flag again.
                    CALTARIX_Trabalhando = false;
                    Util.Erros.Processar_Erro(exErro, null);
                    return;
                }
            }
            catch (Exception ex)
            {
                CALTARIX_Trabalhando = false;
                Util.Erros.Processar_Erro(ex, null);
            }
            finally
            {
                // Runs on success and on failure, so the buttons always match the rows now bound.
                Gerenciar_Ribbon();
                CALTARIX_Trabalhando = false;
            }
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls. It returns null on success or the
        /// caught exception, and it closes the connection only if it was left open.
        /// </summary>
        private Exception Carregar_Stored_Procedure(CALTARIX.Stored_Procedure objSP)
        {
            CALTARIX.ConexaoSqlClient objConn = null;
            try
            {
                objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objConn.Carregar_Stored_Procedure(objSP);
                return null;
            }
            catch (Exception ex)
            {
                return ex;
            }
            finally
            {
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
            }
        }

        private string ID_Focado()
        {
            // A negative handle, as when no data row is focused, gives an empty ID, as does a null
            // or DBNull key.
            if (gridView_Sintetico.FocusedRowHandle < 0)
                return string.Empty;
            var valor = gridView_Sintetico.GetFocusedRowCellValue("hifn_pkey");
            if (valor == null || valor == DBNull.Value)
                return string.Empty;
            return valor.ToString().Trim();
        }

        /// <summary>
        /// Both buttons need exactly one selected key. For example, 0 or 2 keys disable both and 1
        /// enables both. Any failure here, such as a button not found by name, is ignored, so the
        /// buttons keep their previous state.
        /// </summary>
        private void Gerenciar_Ribbon()
        {
            if (myRibbonControl == null) return;
            try
            {
                var lstID_Selecionados = gridView_Sintetico.CALTARIX_Pegar_Chaves("hifn_pkey", false);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Detalhes").Enabled = (lstID_Selecionados.Count == 1);
                myRibbonControl.CALTARIX_FindBarButtonItemByName("barButtonItem_Excluir").Enabled = (lstID_Selecionados.Count == 1);
            }
            catch
            {
            }
        }

        public void Criar_Ribbon(RibbonPage objRibbonPage)
        {
            // The ribbon is taken from the page so that Gerenciar_Ribbon can later find the
            // buttons by name.
            myRibbonControl = objRibbonPage.Ribbon;
            var objRibbonPageGroup_Principal = objRibbonPage.CALTARIX_Criar_Grupo("Principal", "ribbonPageGroup_Principal");
            objRibbonPageGroup_Principal.Tag = "##";
            var objBotao_Novo = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Novo();
            objBotao_Novo.ItemClick += ObjBotao_Novo_ItemClick;
            var objBotao_Detalhes = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Detalhes();
            objBotao_Detalhes.ItemClick += ObjBotao_Detalhes_ItemClick;
            var objBotao_Excluir = objRibbonPageGroup_Principal.CALTARIX_Criar_Botao_Excluir();
            objBotao_Excluir.ItemClick += ObjBotao_Excluir_ItemClick;

            var objRibbonPageGroup_Fechar = objRibbonPage.CALTARIX_Criar_Grupo("Fechar", "ribbonPageGroup_Fechar");
            objRibbonPageGroup_Fechar.Tag = "##";
            var objBotao_Fechar = objRibbonPageGroup_Fechar.CALTARIX_Criar_Botao_Fechar();
            objBotao_Fechar.ItemClick += (e, s) =>
            {
                // Closes the hosting form, not just this control.
                this.ParentForm.Close();
            };

            // Sets the first enabled state, based on whatever is selected when the buttons are
            // created.
            Gerenciar_Ribbon();
        }

        /// <summary>
        /// Double-clicking the grid also comes here, with null event args. If no row is focused,
        /// nothing happens.
        /// </summary>
        private void ObjBotao_Detalhes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var id = ID_Focado();
            if (string.IsNullOrWhiteSpace(id))
                return;
            var frm = new frmHistorico_Financeiro { ID = id };
            try
            {
                Util.Trabalho.Iniciar(true);
                // False from Carregar means the record was not found. The user is warned and the
                // list is reloaded, so the missing row disappears.
                if (!frm.Carregar())
                {
                    Util.Trabalho.Descansar();
                    Util.Mensagem.Exibir_Aviso("O histórico não foi localizado. A lista vai ser atualizada.");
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
            // Se editou algo, atualiza a grid
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // The refresh refocuses the edited record by its ID.
                Atualizar_Grid(id);
            }
        }

        private void ObjBotao_Novo_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var frm = new frmHistorico_Financeiro();
            try
            {
                Util.Trabalho.Iniciar(true);
                // The result of Carregar is not checked here, unlike the Details path.
                frm.Carregar();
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
            if (frm.ShowDialog() == DialogResult.OK)
            {
                // If frm.ID is empty after the dialog, the refresh keeps the previously focused
                // row.
                Atualizar_Grid(frm.ID);
            }
        }

        private void ObjBotao_Excluir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var id = ID_Focado();
            if (string.IsNullOrWhiteSpace(id))
                return;
            var resultado = Util.Mensagem.Exibir_Pergunta_Sim_Nao(CALTARIX.Resources.Idiomas.Compartilhado.RES_LBL_00024);
            // Only an explicit No cancels; any other answer goes on with the delete.
            if (resultado == DialogResult.No)
                return;
            var objNegocio = new Cadastro_Historico_Financeiro(Util.Sessao.Sessao_Atual);
            CALTARIX.ConexaoSqlClient objConn = null;
            Exception exErro = null;
            try
            {
                Util.Trabalho.Iniciar(true);
                objConn = new CALTARIX.ConexaoSqlClient(Util.Logon.String_Conexao);
                objNegocio.Conexao = objConn;
                // Deletion runs only if loading the record by ID succeeded. Errors from either
                // step come back as exception values and are reported together below.
                exErro = objNegocio.Carregar(id);
                if (exErro == null)
                {
                    exErro = objNegocio.Excluir(this.Name);
                }
            }
            catch (Exception ex)
            {
                exErro = ex;
            }
            finally
            {
                Util.Trabalho.Descansar();
                if (objConn != null && objConn.Estado_Conexao == ConnectionState.Open)
                {
                    objConn.Fechar();
                }
                // The business object's connection is detached after the connection is closed, so
                // it keeps no reference to a closed connection.
                objNegocio.Conexao = null;
            }
            if (exErro != null)
            {
                Util.Erros.Processar_Erro(exErro, null);
                return;
            }
            // No ID is passed, so the deleted row's key is read as the one to refocus. Since it no
            // longer exists, the focus stays where the new binding places it.
            Atualizar_Grid();
        }
        #endregion
    }
}
